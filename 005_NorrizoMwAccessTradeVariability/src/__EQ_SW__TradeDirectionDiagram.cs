/*
 * Derives the trade direction label by checking which party's legal entity BIC equals the entity
 * receiving the equity leg performance. The result is "A long EQ." or "B long EQ.", or an empty
 * string when no receiver is set or neither BIC matches.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW__TradeDirectionDiagram : TypedPropertyInstance_String
	{
		public __EQ_SW_ __EQ_SW_;

		public __EQ_SW__TradeDirectionDiagram(__EQ_SW_ __eq_sw_)
			:
		base(__eq_sw_, __eq_sw_.TypedExtension.TradeDirectionDiagram)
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

            string r = s.LEReceivingEquityLegPerformance.Value;
            if (r == null)
            {
                __EQ_SW_.TradeDirectionDiagram.Value = "";
                return;
            }

            string longParty;
            var partyA = DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC.Value;
            // Party A is tested first, so if both parties share the receiver's BIC the label is "A
            // long EQ.".
            if (partyA != null && partyA == r)
                longParty = "A";
            else
            {
                var partyB = DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC.Value;
                if (partyB != null && partyB == r)
                    longParty = "B";
                else
                    longParty = null;
            }

            if (longParty == null)
            {
                __EQ_SW_.TradeDirectionDiagram.Value = "";
                return;
            }

            __EQ_SW_.TradeDirectionDiagram.Value = longParty + " long EQ.";
        }
    }
}
