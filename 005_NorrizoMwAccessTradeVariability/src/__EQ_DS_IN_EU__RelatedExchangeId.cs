/*
 * Constant item-list property that, when its value is initialized, derives a related exchange code
 * from the ExchangeCode of the document's _EQ_.
 */
using System;
namespace Norrizo.MwAccess.TradeVariability
{
  public class __EQ_DS_IN_EU__RelatedExchangeId
    : TypedPropertyInstance_ItemList_Constant
  {
    public __EQ_DS_IN_EU_ __EQ_DS_IN_EU_;

    public __EQ_DS_IN_EU__RelatedExchangeId(__EQ_DS_IN_EU_ __eq_ds_in_eu_)
      : base(__eq_ds_in_eu_, __eq_ds_in_eu_.TypedExtension.RelatedExchangeId)
    {
      __EQ_DS_IN_EU_ = __eq_ds_in_eu_;
    }

    public override void Delete()
    {
      __EQ_DS_IN_EU_ = null;
      base.Delete();
    }
    /// <summary>
    /// Maps ExchangeCode through a fixed table. For example, "BRU" becomes "BFX", and "GER", "HEX",
    /// "SWX" and "VTX" all become "EUX"; codes such as "AEX" map to themselves. A code that is not
    /// listed, null included, falls to the default and gives an empty value.
    /// </summary>
    public override void InitializeValue()
    {
      System.String exchangeId;
      exchangeId = __EQ_DS_IN_EU_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExchangeCode.Value;
      switch( exchangeId )
      {
      case "AEX": Value = "AEX"; break;
      case "BRU": Value = "BFX"; break;
      case "BUD": Value = "OTB"; break;
      case "CPH": Value = "CPH"; break;
      case "GER": Value = "EUX"; break;
      case "HEX": Value = "EUX"; break;
      case "ISE": Value = "LIF"; break;
      case "LIS": Value = "LIS"; break;
      case "LSE": Value = "LIF"; break;
      case "MCE": Value = "MRV"; break;
      case "MIL": Value = "MIL"; break;
      case "OSL": Value = "OSL"; break;
      case "PAR": Value = "MNP"; break;
      case "STO": Value = "STO"; break;
      case "SWX": Value = "EUX"; break;
      case "VIE": Value = "OTB"; break;
      case "VTX": Value = "EUX"; break;
      default: Value = ""; break;
      }
    }
  }
}
