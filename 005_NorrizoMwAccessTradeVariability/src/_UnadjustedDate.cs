using System;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// A shown, unadjusted date written as adjustableDate/unadjustedDate under the node the
	/// subscriber names (for instance the premium payment date of an option); the label and the
	/// place of the date control come from the subscribing.
	/// </summary>
	public class _UnadjustedDate : BaseSharedInfoExtensionExNihilo
	{
		public Property_WithoutControl_WithoutValue adjustableDate;
		public Property_DateEdit UnadjustedDate;
		public Property_WithoutControl_WithoutValue dateAdjustments;
		public Property_WithoutControl_WithoutValue businessDayConvention;

		public _UnadjustedDate(RuleSet ruleSet)
			: base(ruleSet, "UnadjustedDate")
		{
			adjustableDate = new Property_WithoutControl_WithoutValue(this, "adjustableDate", new PropertyXmlAdapter(
				new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, null, "adjustableDate")));
			UnadjustedDate = new Property_DateEdit(this, "UnadjustedDate", null, new PropertyXmlAdapter(
				new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, adjustableDate, "unadjustedDate", new XmlValueExtractor_NodeValue())),
				null, IsValuePropagatedToTradeSetLegs.False);
			dateAdjustments = new Property_WithoutControl_WithoutValue(this, "dateAdjustments", new PropertyXmlAdapter(
				new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, adjustableDate, "dateAdjustments", UnadjustedDate)));
			businessDayConvention = new Property_WithoutControl_WithoutValue(this, "businessDayConvention", new PropertyXmlAdapter(
				new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, dateAdjustments, "businessDayConvention", "NotApplicable", new XmlAttributeDefinition_None(), null)));
		}
	}

	/// <summary>The premium payment date of an option: the shared _UnadjustedDate of its payment date.</summary>
	public class __EQ_OP_PaymentDate_UnadjustedDate_ : TypedExtensionInstance
	{
		public __EQ_OP_PaymentDate_ __EQ_OP_PaymentDate_;
		public _UnadjustedDate TypedExtension;
		public __EQ_OP_PaymentDate_UnadjustedDate__UnadjustedDate UnadjustedDate;

		public __EQ_OP_PaymentDate_UnadjustedDate_(__EQ_OP_PaymentDate_ __eq_op_paymentDate_)
			: base(__eq_op_paymentDate_, __eq_op_paymentDate_.RuleSet._UnadjustedDate)
		{
			this.__EQ_OP_PaymentDate_ = __eq_op_paymentDate_;
			this.TypedExtension = this.RuleSet._UnadjustedDate;
			this.UnadjustedDate = new __EQ_OP_PaymentDate_UnadjustedDate__UnadjustedDate(this);
		}

		public override void Delete()
		{
			this.UnadjustedDate.Delete();
			this.UnadjustedDate = null;
			this.TypedExtension = null;
			this.__EQ_OP_PaymentDate_ = null;
			base.Delete();
		}
	}

	public class __EQ_OP_PaymentDate_UnadjustedDate__UnadjustedDate : TypedPropertyInstance_Date
	{
		public __EQ_OP_PaymentDate_UnadjustedDate_ __EQ_OP_PaymentDate_UnadjustedDate_;

		public __EQ_OP_PaymentDate_UnadjustedDate__UnadjustedDate(__EQ_OP_PaymentDate_UnadjustedDate_ __eq_op_paymentDate_unadjustedDate_)
			: base(__eq_op_paymentDate_unadjustedDate_, __eq_op_paymentDate_unadjustedDate_.TypedExtension.UnadjustedDate)
		{
			this.__EQ_OP_PaymentDate_UnadjustedDate_ = __eq_op_paymentDate_unadjustedDate_;
		}

		public override void Delete()
		{
			this.__EQ_OP_PaymentDate_UnadjustedDate_ = null;
			base.Delete();
		}

		/// <summary>
		/// The premium is paid the exchange's cash settlement delay, in working days of the
		/// underlying's exchange, after the trade date. Without overwrite a date already set is
		/// kept; the client overwrites it when a cloned trade takes today as its trade date.
		/// </summary>
		public void Compute(bool overwrite)
		{
			if (!overwrite && ValueDate != null)
			{
				return;
			}
			DateTime? tradeDate = DocumentTypeInstance._ProductTypeSelecting_.TradeDate.ValueDate;
			_MasterAgreementSelectingEQ_ underlying = DocumentTypeInstance._MasterAgreementSelecting_._EQ_;
			if (tradeDate == null || underlying.Underlying == null)
			{
				return;
			}
			ValueDate = SeveralWorkingDaysJumper.Compute(tradeDate.Value, underlying.Underlying.ExchangeRow.CashSettlementDelay, "F", underlying.HolidayDays);
		}
	}
}
