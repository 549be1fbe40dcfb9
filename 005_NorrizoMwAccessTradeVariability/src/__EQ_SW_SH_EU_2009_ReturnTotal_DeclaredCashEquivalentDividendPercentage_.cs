/*
 * Per-trade instance of the declared cash equivalent dividend percentage extension. The
 * constructor stores the parent instance, registers itself in the parent's
 * _DeclaredCashEquivalentDividendPercentage_ slot, takes the rule-set definition as TypedExtension
 * and creates the one typed property that carries the percentage. Delete works in reverse: the
 * property first, then TypedExtension, then the parent's back-reference, and base.Delete last.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_ : TypedExtensionInstance
	{
		//============================================================
		#region Member Declarations.
		//============================================================

		public __EQ_SW_SH_EU_2009_ReturnTotal_ __EQ_SW_SH_EU_2009_ReturnTotal_;
		public __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage TypedExtension;

		public __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage;
		#endregion Member Declarations.

		//============================================================
		#region Constructors.
		//============================================================

		public __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_(__EQ_SW_SH_EU_2009_ReturnTotal_ theParentTypedExtension) : base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage)
		{
			this.__EQ_SW_SH_EU_2009_ReturnTotal_ = theParentTypedExtension;
			this.__EQ_SW_SH_EU_2009_ReturnTotal_._DeclaredCashEquivalentDividendPercentage_ = this;
			TypedExtension = this.RuleSet.__EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage;

			// The property's constructor reads TypedExtension from this object, so TypedExtension
			// has to be assigned above before this line runs.
			returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage = new __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage__returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage(this);

		}

		public override void Delete()
		{
			this.returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage.Delete();
			this.returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage = null;
			this.TypedExtension = null;
			// The parent's slot is cleared while the parent reference is still set; swapping this
			// line with the next one would throw a NullReferenceException.
			this.__EQ_SW_SH_EU_2009_ReturnTotal_._DeclaredCashEquivalentDividendPercentage_ = null;
			this.__EQ_SW_SH_EU_2009_ReturnTotal_ = null;
			base.Delete();
		}
		#endregion Constructors.
	}
}
