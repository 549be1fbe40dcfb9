/*
 * Defines the commencement-date part of an American equity option exercise and its per-trade
 * instance. The definition declares three things: a value-less commencementDate element inserted
 * as the first child of the exercise-type node in the Swbml document, a constant token choosing
 * between "NotApplicable" and "ComboAndLocation", and an unadjusted date with no XML mapping. At
 * trade level the token is derived from whether the option is on a share or an index.
 * SetTypedVariables builds the matching unadjusted-date variant, and ResetTypedVariables deletes
 * it again on teardown. The unadjusted date subscribes to the trade date and copies it into the
 * variant's adjustable-date field whenever it changes.
 */
using System;
#pragma warning disable 1591

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_OP_ExerciceTypeAmerican_CommencementDate : SupplementExtensionAlwaysPresent
	{
		public __EQ_OP_ExerciceTypeAmerican __EQ_OP_ExerciceTypeAmerican;
		public Property_WithoutControl_WithoutValue commencementDate;
		public Property_WithoutControl_ItemList_Constant InheritanceToken_of_UnadjustableDateExtension;
		public Property_WithoutControl_Date UnadjustedDate;
		public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate _UnadjustedDate;

		#region EQ_OP_ExerciceTypeAmerican_CommencementDate_
		public __EQ_OP_ExerciceTypeAmerican_CommencementDate(RuleSet dataStorage)
			: base(dataStorage, "EQ_OP_ExerciceTypeAmerican_CommencementDate", dataStorage.__EQ_OP_ExerciceTypeAmerican, "CommencementDate")
		{
			// Reads the parent definition from RuleSet, so the American definition must be
			// constructed before this one.
			this.__EQ_OP_ExerciceTypeAmerican = RuleSet.__EQ_OP_ExerciceTypeAmerican;
			// The ExpiryDate definition uses this back-link to place its expirationDate element
			// after commencementDate, so this definition must exist before that one.
			this.__EQ_OP_ExerciceTypeAmerican._CommencementDate = this;

			this.commencementDate = new Property_WithoutControl_WithoutValue(this, "commencementDate", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, RuleSet.__EQ_OP.ExerciceType, "commencementDate")}));
			// Has no XML adapter because the token is computed, not read. The two strings must
			// match the cases in the instance's switch statements.
			this.InheritanceToken_of_UnadjustableDateExtension = new Property_WithoutControl_ItemList_Constant(this, "InheritanceToken_of_UnadjustableDateExtension", null, new string[]{"NotApplicable", "ComboAndLocation"}, xdefInitialValue: null, IsValuePropagatedToTradeSetLegs.False);
			this.UnadjustedDate = new Property_WithoutControl_Date(this, "UnadjustableDate", null, IsValuePropagatedToTradeSetLegs.False);
		}
		#endregion EQ_OP_ExerciceTypeAmerican_CommencementDate_
	}

	public class __EQ_OP_ExerciceTypeAmerican_CommencementDate_ : TypedExtensionInstance
	{
		public __EQ_OP_ExerciceTypeAmerican_ __EQ_OP_ExerciceTypeAmerican;

		public __EQ_OP_ExerciceTypeAmerican_CommencementDate TypedExtension;

		public __EQ_OP_ExerciceTypeAmerican_CommencementDate__InheritanceToken_of_UnadjustableDateExtension InheritanceToken_of_UnadjustableDateExtension;
		public __EQ_OP_ExerciceTypeAmerican_CommencementDate__UnadjustedDate UnadjustedDate;

		public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate_ _UnadjustedDate_;

		#region EQ_OP_ExerciceTypeAmerican_CommencementDate_
		public __EQ_OP_ExerciceTypeAmerican_CommencementDate_(__EQ_OP_ExerciceTypeAmerican_ __eq_op_exerciceTypeAmerican)
			: base(__eq_op_exerciceTypeAmerican, __eq_op_exerciceTypeAmerican.RuleSet.__EQ_OP_ExerciceTypeAmerican_CommencementDate)
		{
			this.__EQ_OP_ExerciceTypeAmerican = __eq_op_exerciceTypeAmerican;
			this.__EQ_OP_ExerciceTypeAmerican._CommencementDate_ = this;

			this.TypedExtension = RuleSet.__EQ_OP_ExerciceTypeAmerican_CommencementDate;
			this.UnadjustedDate = new __EQ_OP_ExerciceTypeAmerican_CommencementDate__UnadjustedDate(this);
			this.InheritanceToken_of_UnadjustableDateExtension = new __EQ_OP_ExerciceTypeAmerican_CommencementDate__InheritanceToken_of_UnadjustableDateExtension(this);

			// Builds the date variant only when the token already has a value and _UnadjustedDate_
			// is still null. A non-null _UnadjustedDate_ means a variant is attached, which
			// prevents a second build.
			if (InheritanceToken_of_UnadjustableDateExtension.Value != null && _UnadjustedDate_ == null)
				InheritanceToken_of_UnadjustableDateExtension.SetTypedVariables();
		}

		public override void Delete()
		{
			// Only an attached variant is reset, and it is reset with the token's current value,
			// so the variant deleted is the one that value selects.
			if (InheritanceToken_of_UnadjustableDateExtension.Value != null && _UnadjustedDate_ != null)
				InheritanceToken_of_UnadjustableDateExtension.ResetTypedVariables(InheritanceToken_of_UnadjustableDateExtension.Value);
			InheritanceToken_of_UnadjustableDateExtension.Delete();
			InheritanceToken_of_UnadjustableDateExtension = null;
			// Deleting UnadjustedDate also unsubscribes it from the trade-date event.
			UnadjustedDate.Delete();
			UnadjustedDate = null;

			this.TypedExtension = null;
			this.__EQ_OP_ExerciceTypeAmerican = null;
			base.Delete();
		}
		#endregion EQ_OP_ExerciceTypeAmerican_CommencementDate_
	}

	public class __EQ_OP_ExerciceTypeAmerican_CommencementDate__InheritanceToken_of_UnadjustableDateExtension : TypedPropertyInstance_ItemList_Constant
	{
		public __EQ_OP_ExerciceTypeAmerican_CommencementDate_ __EQ_OP_ExerciceTypeAmerican_CommencementDate_;

		#region InheritanceToken_of_UnadjustableDateExtension
		public __EQ_OP_ExerciceTypeAmerican_CommencementDate__InheritanceToken_of_UnadjustableDateExtension(__EQ_OP_ExerciceTypeAmerican_CommencementDate_ __eq_op_exerciceTypeAmerican_CommencementDate_)
			: base(__eq_op_exerciceTypeAmerican_CommencementDate_, __eq_op_exerciceTypeAmerican_CommencementDate_.TypedExtension.InheritanceToken_of_UnadjustableDateExtension)
		{
			this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_ = __eq_op_exerciceTypeAmerican_CommencementDate_;
		}

		public override void Delete()
		{
			__EQ_OP_ExerciceTypeAmerican_CommencementDate_ = null;
			base.Delete();
		}

		/// <summary>
		/// Deletes the variant named by inheritanceToken. Null does nothing, and any value other
		/// than the two listed ones throws with the value in the message.
		/// </summary>
		public override void ResetTypedVariables(string inheritanceToken)
		{
			switch(inheritanceToken)
			{
				case null:
					break;
				case "NotApplicable":
					__EQ_OP_ExerciceTypeAmerican_CommencementDate_._UnadjustedDate_._NotApplicable_.Delete();
					break;
				case "ComboAndLocation":
					__EQ_OP_ExerciceTypeAmerican_CommencementDate_._UnadjustedDate_._ComboAndLocation_.Delete();
					break;
				default:
					throw new Exception("Unexpected InheritanceToken_of_UnadjustableDateExtension = '" + inheritanceToken + "'.");
			}
		}

		/// <summary>
		/// Uses the same mapping as ResetTypedVariables, but is driven by the current Value and
		/// calls the chosen variant's static Build on this token's owner.
		/// </summary>
		public override void SetTypedVariables()
		{
			switch(Value)
			{
				case null:
					break;
				case "NotApplicable":
					__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable_.Build(__EQ_OP_ExerciceTypeAmerican_CommencementDate_);
					break;
				case "ComboAndLocation":
					__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation_.Build(__EQ_OP_ExerciceTypeAmerican_CommencementDate_);
					break;
				default:
					throw new Exception("Unexpected InheritanceToken_of_UnadjustableDateExtension = '" + Value + "'.");
			}
		}

		/// <summary>
		/// For a share option the share/index test is true and the token becomes "NotApplicable";
		/// for an index option it becomes "ComboAndLocation".
		/// </summary>
		public override void InitializeValue()
		{
			if (__EQ_OP_ExerciceTypeAmerican_CommencementDate_.__EQ_OP_ExerciceTypeAmerican.__EQ_OP_ExerciceType_.__EQ_OP_.TrueForShare__OR__FalseForIndex())
				Value = "NotApplicable";
			else
				Value = "ComboAndLocation";
		}
		
		/// <summary>
		/// The token has no XML mapping, so loading recomputes it from the share/index test instead
		/// of reading it.
		/// </summary>
		public override void InitializeValueWhileLoading()
		{
			InitializeValue();
		}
		#endregion InheritanceToken_of_UnadjustableDateExtension
	}
	
	public class __EQ_OP_ExerciceTypeAmerican_CommencementDate__UnadjustedDate : TypedPropertyInstance_Date
	{
		public __EQ_OP_ExerciceTypeAmerican_CommencementDate_ __EQ_OP_ExerciceTypeAmerican_CommencementDate_;
		private _ProductTypeSelecting__TradeDate _productTypeSelecting__tradeDate;

		#region UnadjustedDate
		public __EQ_OP_ExerciceTypeAmerican_CommencementDate__UnadjustedDate(__EQ_OP_ExerciceTypeAmerican_CommencementDate_ __eq_op_exerciceTypeAmerican_CommencementDate_)
			: base(__eq_op_exerciceTypeAmerican_CommencementDate_, __eq_op_exerciceTypeAmerican_CommencementDate_.TypedExtension.UnadjustedDate)
		{
			this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_ = __eq_op_exerciceTypeAmerican_CommencementDate_;
			// The trade date comes from the document's product-type selection, and each change to
			// it reruns InitializeValue through the event.
			this._productTypeSelecting__tradeDate = DocumentTypeInstance._ProductTypeSelecting_.TradeDate;
			this._productTypeSelecting__tradeDate.ValueChangedEvent += InitializeValue;
		}

		public override void Delete()
		{
			// Unsubscribing first keeps the trade-date event from calling InitializeValue on a
			// deleted instance.
			this._productTypeSelecting__tradeDate.ValueChangedEvent -= InitializeValue;
			this._productTypeSelecting__tradeDate = null;
			__EQ_OP_ExerciceTypeAmerican_CommencementDate_ = null;
			base.Delete();
		}

		/// <summary>
		/// Takes the trade date as the commencement date, then writes it into the variant chosen by
		/// the same share/index test that sets the token. That variant must therefore already be
		/// built under _UnadjustedDate_. For example, changing the trade date of a share option
		/// updates both this value and the NotApplicable variant's date.
		/// </summary>
		public override void InitializeValue()
		{
			var commencementDte = _productTypeSelecting__tradeDate.Value;

			Value = commencementDte;

			if (__EQ_OP_ExerciceTypeAmerican_CommencementDate_.__EQ_OP_ExerciceTypeAmerican.__EQ_OP_ExerciceType_.__EQ_OP_.TrueForShare__OR__FalseForIndex())
				__EQ_OP_ExerciceTypeAmerican_CommencementDate_._UnadjustedDate_._NotApplicable_._AdjustableDate_XmlOnly_NotApplicable_.UnadjustedDate.Value = Value;
			else
				__EQ_OP_ExerciceTypeAmerican_CommencementDate_._UnadjustedDate_._ComboAndLocation_._AdjustableDate_XmlOnly_ComboAndLocation_.UnadjustedDate.Value = Value;
		}
		#endregion UnadjustedDate
	}
}
