/*
 * Computes a short direction label for an __EQ_DS_ instance from the legal entity chosen as paying
 * the variable upcoming dividends. That name is compared with party A's LegalEntityBIC and then
 * with party B's. A match gives "A pays." or "B pays.", while a null paying entity or no match
 * gives an empty string.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_DS__TradeDirectionDiagram: TypedPropertyInstance_String
    {
        public __EQ_DS_ __EQ_DS_;

        public __EQ_DS__TradeDirectionDiagram( __EQ_DS_ __eq_op_)
            : base( __eq_op_, __eq_op_.TypedExtension.TradeDirectionDiagram)
        {
            __EQ_DS_ = __eq_op_;
        }

        public override void Delete()
        {
            __EQ_DS_ = null;
            base.Delete();
        }

        public void Compute()
        {         
            string nameOfLegalEntityPayingTheDividends = __EQ_DS_.LEPayingVariableUpcomingDividends.Value;

            if (nameOfLegalEntityPayingTheDividends == null)
            {
                __EQ_DS_.TradeDirectionDiagram.Value = "";
                return;
            }

            // Search the party that pays the dividends
            string partyNamingTheDividends;
            // Party A is tested first, so if both parties carry the same BIC the label is "A
            // pays.".
            if (DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC.Value != null
                && DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC.Value == nameOfLegalEntityPayingTheDividends)
            {
                partyNamingTheDividends = "A";
            }
            else if (DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC.Value != null
                && DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC.Value == nameOfLegalEntityPayingTheDividends)
            {
                partyNamingTheDividends = "B";
            }
            else
                partyNamingTheDividends = null;

            if( partyNamingTheDividends == null)
            {
                __EQ_DS_.TradeDirectionDiagram.Value = "";
                return;
            }
            
            __EQ_DS_.TradeDirectionDiagram.Value = partyNamingTheDividends + " pays.";        
        }
    }
}
