/*
 * Typed instance of the related exchange list. InitializeValue derives its starting value from the
 * master agreement's exchange code, and Delete drops the parent link before the base class cleans
 * up.
 */
namespace Norrizo.MwAccess.TradeVariability
{
      
    public class __EQ_DS_SH_EU__RelatedExchangeId : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_DS_SH_EU_ __EQ_DS_SH_EU_;
        
        public __EQ_DS_SH_EU__RelatedExchangeId(__EQ_DS_SH_EU_ __eq_ds_sh_eu_) : base(__eq_ds_sh_eu_, __eq_ds_sh_eu_.TypedExtension.RelatedExchangeId)
        {
            __EQ_DS_SH_EU_=__eq_ds_sh_eu_;
        }

        public override void Delete()
        {
            __EQ_DS_SH_EU_=null;
            base.Delete();
        }

        public override void InitializeValue()
        {
            // Maps the master agreement exchange code to a related exchange code. Several codes
            // share one target: GER, HEX, SWX and VTX all give EUX, ISE and LSE give LIF, and BUD
            // and VIE give OTB. Any code without a case leaves the value as an empty string, so a
            // new code needs its own case here.
            switch (__EQ_DS_SH_EU_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExchangeCode.Value)
            {
                case "AEX":
                    Value = "AEX";
                    break;

                case "BRU":
                    Value = "BFX";
                    break;

                case "BUD":
                    Value = "OTB";
                    break;

                case "CPH":
                    Value = "CPH";
                    break;

                case "GER":
                    Value = "EUX";
                    break;

                case "HEX":
                    Value = "EUX";
                    break;

                case "ISE":
                    Value = "LIF";
                    break;

                case "LIS":
                    Value = "LIS";
                    break;

                case "LSE":
                    Value = "LIF";
                    break;

                case "MCE":
                    Value = "MRV";
                    break;

                case "MIL":
                    Value = "MIL";
                    break;

                case "OSL":
                    Value = "OSL";
                    break;

                case "PAR":
                    Value = "MNP";
                    break;

                case "STO":
                    Value = "STO";
                    break;

                case "SWX":
                    Value = "EUX";
                    break;

                case "VIE":
                    Value = "OTB";
                    break;

                case "VTX":
                    Value = "EUX";
                    break;

                default:
                    Value = "";
                    break;
            }
        }
    }
}
