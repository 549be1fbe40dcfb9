/*
 * Builds a one-line deal summary and stores it in the DealDescription property. The summary
 * combines the share or basket count, a maturity text and the interest-leg rate, with placeholder
 * texts wherever a piece is missing.
 */
using System.Globalization;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__DealDescription : TypedPropertyInstance_String
    {
        public __EQ_SW_ __EQ_SW_;

        public __EQ_SW__DealDescription(__EQ_SW_ __eq_sw_)
            :
        base(__eq_sw_, __eq_sw_.TypedExtension.DealDescription)
        {
            __EQ_SW_ = __eq_sw_;
        }

        public override void Delete()
        {
            __EQ_SW_ = null;

            base.Delete();
        }

        public void Compute()
        {
            var s = __EQ_SW_;

            var nb = s.GetTheNumberOfSharesOrTheNumberOfBaskets();
            string number;
            if (nb != null)
            {
                // The pattern groups digits by thousands with commas under the invariant culture
                // and keeps a final 0, so 1234567 gives "1,234,567" and 0 gives "0".
                number = nb.Value.ToString("#,###,###,###,##0", CultureInfo.InvariantCulture);
            }
            else
            {
                number = "N";
            }

            string maturity;
            // Branches on whether the return leg's effective date is set. If it is, the return
            // leg's termination date text is used; otherwise the text is "Xp".
            if (s.returnLeg_effectiveDate_adjustableDate_UnadjustedDate.ValueDate != null)
            {
                maturity = s.returnLeg_terminationDate_adjustableDate_UnadjustedDate.Value;
            }
            else
            {
                maturity = "Xp";
            }

            string rate;
            if (s._FixedRate_ != null)
            {
                // A floating rate (_No_) shows the spread followed by "BP", and a fixed rate
                // (_Yes_) shows the rate followed by "%". An empty entry gives "SpreadBP" or
                // "Rate%", and with no rate choice at all the text is "Rate".
                if (s._FixedRate_._No_ != null)
                {
                    rate = s._FixedRate_._No_.interestLeg_interestCalculation_spreadSchedule_InitialValue.Value;
                    if (rate == null || rate == "")
                    {
                        rate = "SpreadBP";
                    }
                    else
                    {
                        rate += "BP";
                    }
                }
                else
                {
                    if (s._FixedRate_._Yes_ != null)
                    {
                        rate = s._FixedRate_._Yes_.interestLeg_interestCalculation_FixedRate.Value;
                        if (rate == null || rate == "")
                        {
                            rate = "Rate%";
                        }
                        else
                        {
                            rate += "%";
                        }
                    }
                    else
                        rate = "Rate";
                }
            }
            else
                rate = "Rate";

            string description = "";
            // type starts as the empty string, so the rate is appended directly. For example,
            // 1234567 shares, no effective date and a spread of "25" give "1,234,567 [SW Xp] @
            // 25BP".
            string type = description;
            description = description + number + " [SW ";
            description = description + maturity + "] @ ";
            if (type != "")
                description = description + "( " + rate + " ; " + type + ")";
            else
                description += rate;

            s.DealDescription.Value = description;
        }
    }
}
