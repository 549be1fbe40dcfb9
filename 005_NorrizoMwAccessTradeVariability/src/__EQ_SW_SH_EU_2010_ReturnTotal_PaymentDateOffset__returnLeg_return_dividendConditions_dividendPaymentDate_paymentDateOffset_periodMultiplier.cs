/*
 * Keeps the period multiplier of the dividend payment date offset equal to the __EQ_SW_ ancestor's
 * EquityPaymentOffset value. The constructor walks up the parent chain to find that source and
 * subscribes to its ValueChangedEvent. InitializeValue copies the current value once, and the
 * handler copies every later change. Delete unsubscribes before dropping its references.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier : TypedPropertyInstance_Integer
	{
		//============================================================
		#region Member Declarations.
		//============================================================

		public __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset_ __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset_;
		private __EQ_SW__EquityPaymentOffset equityPaymentOffset;

		#endregion Member Declarations.

		//============================================================
		#region Constructors.
		//============================================================

		public __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset__returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier(__EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier)
		{
			this.__EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset_ = thisTypedExtension;
			// Each link in this parent chain must already be set, otherwise construction throws a
			// NullReferenceException.
			this.equityPaymentOffset = this.__EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset_.__EQ_SW_SH_EU_2010_ReturnTotal_.__EQ_SW_SH_EU_2010_.__EQ_SW_SH_EU_.__EQ_SW_SH_.__EQ_SW_.EquityPaymentOffset;
			this.equityPaymentOffset.ValueChangedEvent += new EventDelegate(EquityPaymentOffset_ValueChangedEvent);
		}

		public override void Delete()
		{
			// Removing a newly created delegate works because delegates compare equal by target
			// and method. Without this line, the source would keep calling into a deleted
			// instance.
			this.equityPaymentOffset.ValueChangedEvent -= new EventDelegate(EquityPaymentOffset_ValueChangedEvent);
			this.equityPaymentOffset = null;
			this.__EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset_ = null;
			base.Delete();
		}
		#endregion Constructors.

		private void EquityPaymentOffset_ValueChangedEvent()
		{
			// Value is assigned directly, so any change at the source overwrites whatever the
			// multiplier held before.
			this.Value = equityPaymentOffset.Value;
		}

		#region Typed Property Events.

		public override void InitializeValue()
		{
			this.Value = this.equityPaymentOffset.Value;
		}
		#endregion Typed Property Events.

	}
}
