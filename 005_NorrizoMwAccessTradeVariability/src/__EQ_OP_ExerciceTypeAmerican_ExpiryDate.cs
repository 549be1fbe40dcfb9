/*
 * Defines the expiry-date part of an American equity option exercise and its per-trade instance.
 * The definition places a value-less expirationDate element directly after the commencement date's
 * commencementDate node. It places an equityExpirationTimeType element directly after
 * expirationDate and reads that element's node value. It also declares the same
 * NotApplicable/ComboAndLocation token used for the commencement date. The instance creates the
 * token and the expiration-time-type instance, builds the token's unadjusted-date variant when
 * none is attached, and resets that variant before deleting its properties.
 */
#pragma warning disable 1591

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_OP_ExerciceTypeAmerican_ExpiryDate : SupplementExtensionAlwaysPresent
	{
		public __EQ_OP_ExerciceTypeAmerican __EQ_OP_ExerciceTypeAmerican;
		public Property_WithoutControl_WithoutValue expirationDate;
		public Property_WithoutControl_ItemList_Constant InheritanceToken_of_UnadjustableDateExtension;
		public Property_WithoutControl_String EquityExpirationTimeType_XmlOnlyAfter;
		public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate _UnadjustedDate;

		#region EQ_OP_ExerciceTypeAmerican_ExpiryDate
		public __EQ_OP_ExerciceTypeAmerican_ExpiryDate(RuleSet dataStorage)
			: base(dataStorage, "EQ_OP_ExerciceTypeAmerican_ExpiryDate", dataStorage.__EQ_OP_ExerciceTypeAmerican, "ExpiryDate")
		{
			this.__EQ_OP_ExerciceTypeAmerican = RuleSet.__EQ_OP_ExerciceTypeAmerican;
			this.__EQ_OP_ExerciceTypeAmerican._ExpiryDate = this;

			// Reaches the CommencementDate definition through the American definition, so the
			// CommencementDate definition must be constructed first.
			this.expirationDate = new Property_WithoutControl_WithoutValue(this, "expirationDate", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet.__EQ_OP.ExerciceType, "expirationDate", this.__EQ_OP_ExerciceTypeAmerican._CommencementDate.commencementDate)}));
			this.InheritanceToken_of_UnadjustableDateExtension = new Property_WithoutControl_ItemList_Constant(this, "InheritanceToken_of_UnadjustableDateExtension", null, new string[]{"NotApplicable", "ComboAndLocation"}, xdefInitialValue: null, IsValuePropagatedToTradeSetLegs.False);
			// Positioned relative to expirationDate, so expirationDate must be assigned on the
			// line above. Unlike the _XmlOnlyBefore properties, this one is located by sibling
			// rather than by absolute XPath.
			this.EquityExpirationTimeType_XmlOnlyAfter = new Property_WithoutControl_String(this, "EquityExpirationTimeType_XmlOnlyAfter", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet.__EQ_OP.ExerciceType, "equityExpirationTimeType", this.expirationDate, new XmlValueExtractor_NodeValue())}), IsValuePropagatedToTradeSetLegs.False);
		}
		#endregion EQ_OP_ExerciceTypeAmerican_ExpiryDate
	}

	public class __EQ_OP_ExerciceTypeAmerican_ExpiryDate_ : TypedExtensionInstance
	{
		public __EQ_OP_ExerciceTypeAmerican_ __EQ_OP_ExerciceTypeAmerican_;

		public __EQ_OP_ExerciceTypeAmerican_ExpiryDate TypedExtension;

		public __EQ_OP_ExerciceTypeAmerican_ExpiryDate__InheritanceToken_of_UnadjustableDateExtension InheritanceToken_of_UnadjustableDateExtension;
		public __EQ_OP_ExerciceTypeAmerican_ExpiryDate__EquityExpirationTimeType_XmlOnlyAfter EquityExpirationTimeType_XmlOnlyAfter;

		public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_ _UnadjustedDate_;

		#region EQ_OP_ExerciceTypeAmerican_ExpiryDate
		public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_(__EQ_OP_ExerciceTypeAmerican_ __eq_op_exerciceTypeAmerican)
			: base(__eq_op_exerciceTypeAmerican, __eq_op_exerciceTypeAmerican.RuleSet.__EQ_OP_ExerciceTypeAmerican_ExpiryDate)
		{
			// Unlike the CommencementDate instance, this constructor does not set a field on the
			// parent; the American instance constructor assigns _ExpiryDate_ itself.
			this.__EQ_OP_ExerciceTypeAmerican_ = __eq_op_exerciceTypeAmerican;

			this.TypedExtension = RuleSet.__EQ_OP_ExerciceTypeAmerican_ExpiryDate;
			this.InheritanceToken_of_UnadjustableDateExtension = new __EQ_OP_ExerciceTypeAmerican_ExpiryDate__InheritanceToken_of_UnadjustableDateExtension(this);
			this.EquityExpirationTimeType_XmlOnlyAfter = new __EQ_OP_ExerciceTypeAmerican_ExpiryDate__EquityExpirationTimeType_XmlOnlyAfter(this);

			// Uses the same guard as the commencement date: the variant is built only when the
			// token has a value and no variant is attached.
			if (InheritanceToken_of_UnadjustableDateExtension.Value != null && _UnadjustedDate_ == null)
				InheritanceToken_of_UnadjustableDateExtension.SetTypedVariables();
		}

		public override void Delete()
		{
			// Resetting with the current token value removes the variant it built before the token
			// itself is deleted.
			if (InheritanceToken_of_UnadjustableDateExtension.Value != null && _UnadjustedDate_ != null)
				InheritanceToken_of_UnadjustableDateExtension.ResetTypedVariables(InheritanceToken_of_UnadjustableDateExtension.Value);
			
			InheritanceToken_of_UnadjustableDateExtension.Delete();
			InheritanceToken_of_UnadjustableDateExtension = null;
			EquityExpirationTimeType_XmlOnlyAfter.Delete();
			EquityExpirationTimeType_XmlOnlyAfter = null;

			this.TypedExtension = null;

			this.__EQ_OP_ExerciceTypeAmerican_ = null;
			base.Delete();
		}
		#endregion EQ_OP_ExerciceTypeAmerican_ExpiryDate
	}
}
