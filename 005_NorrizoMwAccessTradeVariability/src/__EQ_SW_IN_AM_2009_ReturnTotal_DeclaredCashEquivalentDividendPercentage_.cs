
/*
 * Per-trade instance of the declared-cash-equivalent-dividend-percentage block. It links to its
 * parent return-total instance and to the shared rule-set definition, and it owns the decimal
 * property instance that converts between GUI percentages and XML fractions. Construction and
 * Delete mirror each other.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ : TypedExtensionInstance
	{
		public __EQ_SW_IN_AM_2009_ReturnTotal_ __EQ_SW_IN_AM_2009_ReturnTotal_;
		/// <summary>
		/// Shared rule-set definition. The property instance built in the constructor takes its
		/// decimal property definition from here.
		/// </summary>
		public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage TypedExtension;
		public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage;

		// Parent type constructor
		public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_(__EQ_SW_IN_AM_2009_ReturnTotal_ theParentTypedExtension)
			: base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_ = theParentTypedExtension;
			this.__EQ_SW_IN_AM_2009_ReturnTotal_._DeclaredCashEquivalentDividendPercentage_ = this;
			TypedExtension = this.RuleSet.__EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage;
			// This is built last because its constructor needs TypedExtension already assigned.
			returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage = new __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage(this);
		}
		public override void Delete()
		{
			// The child property instance is deleted before this object's own links are cleared,
			// and base.Delete runs last.
			returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage.Delete();
			returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage = null;
			TypedExtension = null;
			// This must precede nulling the parent field below, or the assignment would throw.
			this.__EQ_SW_IN_AM_2009_ReturnTotal_._DeclaredCashEquivalentDividendPercentage_ = null;
			this.__EQ_SW_IN_AM_2009_ReturnTotal_ = null;
			base.Delete();
		}
	}
}
