/*
 * Per-trade instance of the payment date offset extension. The constructor stores the parent
 * instance, registers itself in the parent's _PaymentDateOffset_ slot, takes the rule-set
 * definition as TypedExtension and creates a typed property for the period multiplier; the other
 * three definition properties get no instance here. Delete reverses these steps, deleting the
 * property before clearing the links and calling base.Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset_ : TypedExtensionInstance
	{
		//============================================================
		#region Member Declarations.
		//============================================================

		public __EQ_SW_SH_EU_2010_ReturnTotal_ __EQ_SW_SH_EU_2010_ReturnTotal_;
		public __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset TypedExtension;
		public __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier;
		#endregion Member Declarations.

		//============================================================
		#region Constructors.
		//============================================================

		public __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset_(__EQ_SW_SH_EU_2010_ReturnTotal_ theParentTypedExtension) : base(theParentTypedExtension, theParentTypedExtension.RuleSet.__EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset)
		{
			this.__EQ_SW_SH_EU_2010_ReturnTotal_ = theParentTypedExtension;
			this.__EQ_SW_SH_EU_2010_ReturnTotal_._PaymentDateOffset_ = this;
			this.TypedExtension = this.RuleSet.__EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset;
			// The property's constructor reads TypedExtension and walks up through
			// __EQ_SW_SH_EU_2010_ReturnTotal_, so both fields must be set above before this line.
			this.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = new __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(this);
		}

		public override void Delete()
		{
			// Deleting the property first removes its subscription to the equity payment offset
			// before this instance is torn down.
			this.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier.Delete();
			this.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier = null;
			this.TypedExtension = null;
			this.__EQ_SW_SH_EU_2010_ReturnTotal_._PaymentDateOffset_ = null;
			this.__EQ_SW_SH_EU_2010_ReturnTotal_ = null;
			base.Delete();
		}
		#endregion Constructors.

	}
}
