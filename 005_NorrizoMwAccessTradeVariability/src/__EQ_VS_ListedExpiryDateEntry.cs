/*
 * Optional supplement under EQ_VS, controlled by the HasListedExpiryDateEntry property passed to
 * its base. It registers itself in the parent's _ListedExpiryDateEntry slot and defines two combo
 * boxes with lists filled at runtime. The year box sits below the HasListedExpiryDateEntry
 * control, and the month box sits below the year.
 */
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_VS_ListedExpiryDateEntry
    : BaseSupplementExtensionOptional
    {
        public __EQ_VS __EQ_VS;

        public Property_ComboBox_WithoutDisplayedItems_Variable ExpiryYear;
        public Property_ComboBox_WithoutDisplayedItems_Variable ExpiryMonth;

        public __EQ_VS_ListedExpiryDateEntry(RuleSet ruleSet)
        : base(ruleSet, "EQ_VS_ListedExpiryDateEntry", ruleSet.__EQ_VS, "ListedExpiryDateEntry", ruleSet.__EQ_VS.HasListedExpiryDateEntry)
        {
            this.__EQ_VS = ruleSet.__EQ_VS;
            this.__EQ_VS._ListedExpiryDateEntry = this;
            
            // Neither combo box is propagated to trade set legs.
            ExpiryYear = new Property_ComboBox_WithoutDisplayedItems_Variable(this, "ExpiryYear", "Expiry Year", null, new PropertyControlLayout_RelativeToUp(__EQ_VS.HasListedExpiryDateEntry), IsValuePropagatedToTradeSetLegs.False);
            ExpiryMonth = new Property_ComboBox_WithoutDisplayedItems_Variable(this, "ExpiryMonth", "Expiry Month", null, new PropertyControlLayout_RelativeToUp(ExpiryYear), IsValuePropagatedToTradeSetLegs.False);
        }
    }
}
