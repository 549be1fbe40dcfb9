
/*
 * Ties one trade's declared-cash-dividend-percentage block to its parent return-total instance and
 * to the single rule-set definition of that block. The constructor links the two in both
 * directions and then builds the decimal property instance. Delete undoes those links in reverse
 * order.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage_ : TypedExtensionInstance
	{
		/// <summary>
		/// Parent instance. It also holds a back-pointer to this object, which Delete clears.
		/// </summary>
		public __EQ_SW_IN_AM_2009_ReturnTotal_ __EQ_SW_IN_AM_2009_ReturnTotal_;
		public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage TypedExtension;
		public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage__returnLeg_return_dividendConditions_declaredCashDividendPercentage returnLeg_return_dividendConditions_declaredCashDividendPercentage;

		// Parent type constructor
		public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage_(__EQ_SW_IN_AM_2009_ReturnTotal_ theParentTypedExtension)
			: base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_ = theParentTypedExtension;
			this.__EQ_SW_IN_AM_2009_ReturnTotal_._DeclaredCashDividendPercentage_ = this;
			// This must be set before the property instance below is built, because that
			// instance's constructor reads TypedExtension to find its property definition.
			TypedExtension = this.RuleSet.__EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage;
			returnLeg_return_dividendConditions_declaredCashDividendPercentage = new __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage__returnLeg_return_dividendConditions_declaredCashDividendPercentage(this);
		}
		public override void Delete()
		{
			returnLeg_return_dividendConditions_declaredCashDividendPercentage.Delete();
			returnLeg_return_dividendConditions_declaredCashDividendPercentage = null;
			TypedExtension = null;
			// This runs while the parent field is still set; nulling the parent first would make
			// this line throw.
			this.__EQ_SW_IN_AM_2009_ReturnTotal_._DeclaredCashDividendPercentage_ = null;
			this.__EQ_SW_IN_AM_2009_ReturnTotal_ = null;
			base.Delete();
		}
	}
}
