/*
 * Models the American exercise branch of an equity option in two layers.
 * __EQ_OP_ExerciceTypeAmerican is the shared definition built from a RuleSet. It registers itself
 * on the parent exercise-type definition and declares two XML-only properties read from fixed
 * Swbml XPaths under equityAmericanExercise. __EQ_OP_ExerciceTypeAmerican_ is the per-trade
 * instance that mirrors it. Build creates the exercise-type instance and then the American
 * instance, which creates its property instances and its CommencementDate and ExpiryDate child
 * instances. Delete tears these down in reverse order and also deletes the parent exercise-type
 * instance.
 */
#pragma warning disable 1591

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_OP_ExerciceTypeAmerican : MonoInheritingModeSupplementExtensionOptional
	{
		public __EQ_OP_ExerciceType __EQ_OP_ExerciceType;
		public Property_WithoutControl_Date ExpiryDate_XmlOnlyBefore;
		public Property_WithoutControl_String EquityExpirationTimeType_XmlOnlyBefore;
		/// <summary>
		/// Filled in by the CommencementDate definition's constructor, which assigns itself here;
		/// the ExpiryDate definition's constructor likewise fills _ExpiryDate.
		/// </summary>
		public __EQ_OP_ExerciceTypeAmerican_CommencementDate _CommencementDate;
		public __EQ_OP_ExerciceTypeAmerican_ExpiryDate _ExpiryDate;

		#region EQ_OP_ExerciceTypeAmerican
		public __EQ_OP_ExerciceTypeAmerican(RuleSet dataStorage)
			: base(dataStorage, "EQ_OP_ExerciceTypeAmerican", dataStorage.__EQ_OP_ExerciceType, "American")
		{
			this.__EQ_OP_ExerciceType = dataStorage.__EQ_OP_ExerciceType;
			// The back-link lets code holding the exercise-type definition reach the American
			// branch.
			this.__EQ_OP_ExerciceType._American = this;

			// Reads the unadjusted expiration date from an absolute XPath; the value is not
			// propagated to trade-set legs.
			this.ExpiryDate_XmlOnlyBefore = new Property_WithoutControl_Date(this, "ExpiryDate_XmlOnlyBefore", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/FpML/trade/equityOptionTransactionSupplement/equityExercise/equityAmericanExercise/expirationDate/adjustableDate/unadjustedDate", cloneable: true)}), IsValuePropagatedToTradeSetLegs.False);
			this.EquityExpirationTimeType_XmlOnlyBefore = new Property_WithoutControl_String(this, "EquityExpirationTimeType_XmlOnlyBefore", new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/FpML/trade/equityOptionTransactionSupplement/equityExercise/equityAmericanExercise/equityExpirationTimeType", cloneable: true)}), IsValuePropagatedToTradeSetLegs.False);
		}
		#endregion EQ_OP_ExerciceTypeAmerican
	}

	public class __EQ_OP_ExerciceTypeAmerican_ : TypedExtensionInstance
	{
		public __EQ_OP_ExerciceType_ __EQ_OP_ExerciceType_;

		public __EQ_OP_ExerciceTypeAmerican_CommencementDate_ _CommencementDate_;
		public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_ _ExpiryDate_;

		public __EQ_OP_ExerciceTypeAmerican TypedExtension;

		public __EQ_OP_ExerciceTypeAmerican__ExpiryDate_XmlOnlyBefore ExpiryDate_XmlOnlyBefore;
		public __EQ_OP_ExerciceTypeAmerican__EquityExpirationTimeType_XmlOnlyBefore EquityExpirationTimeType_XmlOnlyBefore;


		#region EQ_OP_ExerciceTypeAmerican
		public __EQ_OP_ExerciceTypeAmerican_(__EQ_OP_ExerciceType_ __eq_op_exerciceType_)
			: base(__eq_op_exerciceType_, __eq_op_exerciceType_.RuleSet.__EQ_OP_ExerciceTypeAmerican)
		{
			this.__EQ_OP_ExerciceType_ = __eq_op_exerciceType_;
			// DealDescription.Compute checks this link on the parent to label the exercise type
			// "A".
			this.__EQ_OP_ExerciceType_._American_ = this;

			// The property instances read TypedExtension's property definitions in their base
			// constructors, so it is assigned before they are created.
			this.TypedExtension = RuleSet.__EQ_OP_ExerciceTypeAmerican;
			this.ExpiryDate_XmlOnlyBefore = new __EQ_OP_ExerciceTypeAmerican__ExpiryDate_XmlOnlyBefore(this);
			this.EquityExpirationTimeType_XmlOnlyBefore = new __EQ_OP_ExerciceTypeAmerican__EquityExpirationTimeType_XmlOnlyBefore(this);

			_CommencementDate_ = new __EQ_OP_ExerciceTypeAmerican_CommencementDate_(this);
			// The ExpiryDate instance constructor does not register itself on this object, so this
			// assignment is its only link from here.
			_ExpiryDate_ = new __EQ_OP_ExerciceTypeAmerican_ExpiryDate_(this);
		}

		/// <summary>
		/// Reads __eq_op._ExerciceType_ right after creating the exercise-type instance, so it
		/// relies on that constructor having registered the new instance on __eq_op.
		/// </summary>
		public static void Build(__EQ_OP_ __eq_op)
		{
			new __EQ_OP_ExerciceType_(__eq_op);
			new __EQ_OP_ExerciceTypeAmerican_(__eq_op._ExerciceType_);
		}

		/// <summary>
		/// Children go first, expiry before commencement, then the property instances. The parent
		/// exercise-type instance is deleted as well, so Delete undoes both objects that Build
		/// creates.
		/// </summary>
		public override void Delete()
		{
			_ExpiryDate_.Delete();
			_ExpiryDate_ = null;

			_CommencementDate_.Delete();
			_CommencementDate_ = null;

			ExpiryDate_XmlOnlyBefore.Delete();
			ExpiryDate_XmlOnlyBefore = null;

			EquityExpirationTimeType_XmlOnlyBefore.Delete();
			EquityExpirationTimeType_XmlOnlyBefore = null;


			this.TypedExtension = null;

			this.__EQ_OP_ExerciceType_.Delete();
			// Clearing the parent's _American_ matters because DealDescription.Compute tests it.
			this.__EQ_OP_ExerciceType_._American_ = null;
			this.__EQ_OP_ExerciceType_ = null;

			base.Delete();
		}
		#endregion EQ_OP_ExerciceTypeAmerican
	}

	public class __EQ_OP_ExerciceTypeAmerican__ExpiryDate_XmlOnlyBefore : TypedPropertyInstance_Date
	{
		public __EQ_OP_ExerciceTypeAmerican_ __EQ_OP_ExerciceTypeAmerican_;

		#region ExpiryDate
		public __EQ_OP_ExerciceTypeAmerican__ExpiryDate_XmlOnlyBefore(__EQ_OP_ExerciceTypeAmerican_ __eq_op_exerciceTypeAmerican_)
			: base(__eq_op_exerciceTypeAmerican_, __eq_op_exerciceTypeAmerican_.TypedExtension.ExpiryDate_XmlOnlyBefore)
		{
			this.__EQ_OP_ExerciceTypeAmerican_ = __eq_op_exerciceTypeAmerican_;
		}

		public override void Delete()
		{
			__EQ_OP_ExerciceTypeAmerican_ = null;
			base.Delete();
		}

		/// <summary>
		/// Called while loading from XML. The loaded expiry date is copied into the parent's
		/// ExpiryDate_GuiOnly, which DealDescription.Compute reads for its expiry part.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			__EQ_OP_ExerciceTypeAmerican_.__EQ_OP_ExerciceType_.ExpiryDate_GuiOnly.Value = this.Value;
		}
		#endregion ExpiryDate
	}

	public class __EQ_OP_ExerciceTypeAmerican__EquityExpirationTimeType_XmlOnlyBefore : TypedPropertyInstance_String
	{
		public __EQ_OP_ExerciceTypeAmerican_ __EQ_OP_ExerciceTypeAmerican_;

		#region EquityExpirationTimeType
		public __EQ_OP_ExerciceTypeAmerican__EquityExpirationTimeType_XmlOnlyBefore(__EQ_OP_ExerciceTypeAmerican_ __eq_op_exerciceTypeAmerican_)
			: base(__eq_op_exerciceTypeAmerican_, __eq_op_exerciceTypeAmerican_.TypedExtension.EquityExpirationTimeType_XmlOnlyBefore)
		{
			this.__EQ_OP_ExerciceTypeAmerican_ = __eq_op_exerciceTypeAmerican_;
		}

		public override void Delete()
		{
			__EQ_OP_ExerciceTypeAmerican_ = null;
			base.Delete();
		}

		public override void ValueChanged_WhileLoadingFromXml()
		{
			// Mirrors the loaded expiration time type into the parent's
			// EquityExpirationTimeType_GuiOnly, the same way as the expiry date.
			__EQ_OP_ExerciceTypeAmerican_.__EQ_OP_ExerciceType_.EquityExpirationTimeType_GuiOnly.Value = this.Value;
		}
		#endregion EquityExpirationTimeType
	}
}
