/*
 * Declares the optional listed-expiry entry supplement of the volatility document type, tied to
 * the HasListedExpiryDateEntry property passed to the base. It adds two combo boxes, Expiry Year
 * and then Expiry Month, each laid out below the previous control and not propagated to trade-set
 * legs. Their item lists are supplied per trade by the instance classes.
 */
namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_ListedExpiryDateEntry : BaseSupplementExtensionOptional {

		public __EQ_VO __EQ_VO;
		public Property_ComboBox_WithoutDisplayedItems_Variable ExpiryYear;
		public Property_ComboBox_WithoutDisplayedItems_Variable ExpiryMonth;

		public __EQ_VO_ListedExpiryDateEntry (RuleSet ruleSet) : base (ruleSet, "EQ_VO_ListedExpiryDateEntry", ruleSet.__EQ_VO, "ListedExpiryDateEntry", ruleSet.__EQ_VO.HasListedExpiryDateEntry) {
			__EQ_VO = ruleSet.__EQ_VO;
			__EQ_VO._ListedExpiryDateEntry = this;
			ExpiryYear = new Property_ComboBox_WithoutDisplayedItems_Variable (this, "ExpiryYear", "Expiry Year", null, new PropertyControlLayout_RelativeToUp (__EQ_VO.HasListedExpiryDateEntry), IsValuePropagatedToTradeSetLegs.False);
			ExpiryMonth = new Property_ComboBox_WithoutDisplayedItems_Variable (this, "ExpiryMonth", "Expiry Month", null, new PropertyControlLayout_RelativeToUp (ExpiryYear), IsValuePropagatedToTradeSetLegs.False);
		}

	}
}
