/*
 * Boolean flag for listed-like expiries on an equity swap. It starts true for an underlying on the
 * OSA exchange when an _IN_ part exists. Toggling it re-runs the tenor's GUI handler if a tenor is
 * set. It refuses to be switched on when the equity valuation period is daily or weekly.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__IsListedExpiries : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_ __EQ_SW_;

        public __EQ_SW__IsListedExpiries(__EQ_SW_ __eq_sw_)
            : 
base(__eq_sw_, __eq_sw_.TypedExtension.IsListedExpiries)
        {
            this.__EQ_SW_ = __eq_sw_;
        }

        public override void Delete()
        {
            this.__EQ_SW_ = null;
            base.Delete();
        }

        public override void InitializeValue()
        {
            if (this.__EQ_SW_._MasterAgreementSelecting_EQ_.Underlying.ExchangeCode == "OSA" && this.__EQ_SW_._IN_ != null)
                ValueBoolean = true;
        }

        public override void ValueChanged_OccuringInTheGui()
        {
            if (!string.IsNullOrEmpty(this.__EQ_SW_.Tenor.Value)) this.__EQ_SW_.Tenor.ValueChanged_OccuringInTheGui();
        }

        public override bool BeforeChanging(object oldValue, object newValue)
        {
            if ((bool)newValue == true)
            {
                // The period defaults to T, which passes the check. It is replaced by the
                // BulletEquityNo valuation period only when BEFR exists with a NoNo or NoYes
                // branch.
                string PeriodOfEquityValuationDate = "T";

                if (this.__EQ_SW_._SchedulingMethod_._ListDateEntry_._BEFR_ != null)
                {
                    if (this.__EQ_SW_._SchedulingMethod_._ListDateEntry_._BEFR_._NoNo_ != null)
                        PeriodOfEquityValuationDate = this.__EQ_SW_._SchedulingMethod_._ListDateEntry_._BulletEquityNo_.swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Period.Value;
                    else if (this.__EQ_SW_._SchedulingMethod_._ListDateEntry_._BEFR_._NoYes_ != null)
                        PeriodOfEquityValuationDate = this.__EQ_SW_._SchedulingMethod_._ListDateEntry_._BulletEquityNo_.swbEquitySwapDetails_swbScheduleFrequencies_swbValuationDate_Period.Value;
                }

                // Returning true refuses the change after telling the user, as the
                // SchedulingMethod override documents; switching the flag off is never refused.
                if ((PeriodOfEquityValuationDate == "D") || (PeriodOfEquityValuationDate == "W"))
                {
                    MessageBox.Show("Daily (D) and Weekly (W) periodicities are not allowed for Listed-Like Expiry Equity Swaps.", "Wrong Periodicity", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }


            }
            return false;

        }
    }
}
