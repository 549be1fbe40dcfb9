
/*
 * String property created from the trade's
 * xPath__returnLeg_rateOfReturn_initialPrice_netPrice_Currency extension; it keeps a reference to
 * the owning trade, which Delete clears before the base cleanup, and adds no other behaviour.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__xPath__returnLeg_rateOfReturn_initialPrice_netPrice_Currency : TypedPropertyInstance_String
    {
        public __EQ_SW_ __EQ_SW_;

        public __EQ_SW__xPath__returnLeg_rateOfReturn_initialPrice_netPrice_Currency(__EQ_SW_ __eq_sw_fixedRateNo_)
            :
base(__eq_sw_fixedRateNo_, __eq_sw_fixedRateNo_.TypedExtension.xPath__returnLeg_rateOfReturn_initialPrice_netPrice_Currency)
        {
            this.__EQ_SW_ = __eq_sw_fixedRateNo_;
        }

        public override void Delete()
        {
            this.__EQ_SW_ = null;
            base.Delete();
        }
    }
}
