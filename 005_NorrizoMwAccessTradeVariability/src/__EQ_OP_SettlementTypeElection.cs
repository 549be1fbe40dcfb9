/*
 * Models the Election settlement type of an option as a definition built once per RuleSet and a
 * per-trade instance. The definition adds a Cash or Physical DefaultSettlementMethod combo,
 * written after the exercise's settlement type node. The per-trade instance creates the typed
 * property, which builds the settlement details of the chosen method through SetTypedVariables and
 * removes them through ResetTypedVariables. Value changes, from the GUI or from an XML load, are
 * passed to the listeners of ValueChangedEvent.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// The "Election" settlement type of an option: the settlement method is elected later, and
	/// the default method (Cash or Physical) applies until then; each default brings the
	/// settlement details of that method (the DefaultSettlementMethod supplement and its modes).
	/// </summary>
	public class __EQ_OP_SettlementTypeElection : MonoInheritingModeSupplementExtensionOptional
	{
		public __EQ_OP_SettlementType __EQ_OP_SettlementType;
		public Property_ComboBox_WithoutDisplayedItems_Constant DefaultSettlementMethod;
		/// <summary>
		/// Child supplement holding the Cash and Physical settlement details of the default method.
		/// </summary>
		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethod _DefaultSettlementMethod;

		public __EQ_OP_SettlementTypeElection(RuleSet dataStorage)
			: base(dataStorage, "EQ_OP_SettlementTypeElection", dataStorage.__EQ_OP_SettlementType, "Election")
		{
			this.__EQ_OP_SettlementType = this.RuleSet.__EQ_OP_SettlementType;
			this.__EQ_OP_SettlementType._Election = this;

			// The parent option definition supplies the exercise node, the settlement type sibling
			// and the control the combo is laid out under.
			__EQ_OP __eq_op = this.__EQ_OP_SettlementType.__EQ_OP;

			// Written right after the settlement type of the exercise.
			DefaultSettlementMethod = new Property_ComboBox_WithoutDisplayedItems_Constant(this, "DefaultSettlementMethod", "Default Settlement Method",
				new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __eq_op.equityExercise, "defaultSettlementMethod", __eq_op.settlementType, new XmlValueExtractor_NodeValue())),
				new PropertyControlLayout_RelativeToUp(__eq_op.SettlementType),
				new string[] { "Cash", "Physical" }, "Cash", IsValuePropagatedToTradeSetLegs.False);
		}
	}

	public class __EQ_OP_SettlementTypeElection_ : TypedExtensionInstance
	{
		public __EQ_OP_SettlementType_ __EQ_OP_SettlementType_;
		public __EQ_OP_SettlementTypeElection TypedExtension;
		public __EQ_OP_SettlementTypeElection__DefaultSettlementMethod DefaultSettlementMethod;
		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethod_ _DefaultSettlementMethod_;

		/// <summary>
		/// TypedExtension is set before DefaultSettlementMethod is created because the property's
		/// base reads TypedExtension.DefaultSettlementMethod.
		/// </summary>
		public __EQ_OP_SettlementTypeElection_(__EQ_OP_SettlementType_ __eq_op_settlementType)
			: base(__eq_op_settlementType, __eq_op_settlementType.RuleSet.__EQ_OP_SettlementTypeElection)
		{
			this.__EQ_OP_SettlementType_ = __eq_op_settlementType;
			this.__EQ_OP_SettlementType_._Election_ = this;
			this.TypedExtension = this.RuleSet.__EQ_OP_SettlementTypeElection;

			DefaultSettlementMethod = new __EQ_OP_SettlementTypeElection__DefaultSettlementMethod(this);
			// The details are built only when a method is chosen and none exist yet; a null value
			// builds nothing.
			if (DefaultSettlementMethod.Value != null && _DefaultSettlementMethod_ == null)
			{
				DefaultSettlementMethod.SetTypedVariables();
			}
		}

		/// <summary>
		/// The parent settlement type instance is created first, because it sets
		/// __eq_op._SettlementType_ for the following constructor.
		/// </summary>
		public static void Build(__EQ_OP_ __eq_op)
		{
			new __EQ_OP_SettlementType_(__eq_op);
			new __EQ_OP_SettlementTypeElection_(__eq_op._SettlementType_);
		}

		public override void Delete()
		{
			// The settlement details are removed before the property is deleted, while its Value
			// can still pick which of them exists.
			if (DefaultSettlementMethod.Value != null && _DefaultSettlementMethod_ != null)
			{
				DefaultSettlementMethod.ResetTypedVariables(DefaultSettlementMethod.Value);
			}
			DefaultSettlementMethod.Delete();
			DefaultSettlementMethod = null;
			TypedExtension = null;
			__EQ_OP_SettlementType_.Delete();
			__EQ_OP_SettlementType_._Election_ = null;
			__EQ_OP_SettlementType_ = null;
			base.Delete();
		}
	}

	/// <summary>
	/// Cash or Physical: builds the settlement details of the default method, and tells the
	/// listeners (the settlement type echoes) of each change.
	/// </summary>
	public class __EQ_OP_SettlementTypeElection__DefaultSettlementMethod : TypedPropertyInstance_ItemList_Constant
	{
		public __EQ_OP_SettlementTypeElection_ __EQ_OP_SettlementTypeElection_;

		public event EventDelegate ValueChangedEvent;

		public __EQ_OP_SettlementTypeElection__DefaultSettlementMethod(__EQ_OP_SettlementTypeElection_ __eq_op_settlementTypeElection_)
			: base(__eq_op_settlementTypeElection_, __eq_op_settlementTypeElection_.TypedExtension.DefaultSettlementMethod)
		{
			this.__EQ_OP_SettlementTypeElection_ = __eq_op_settlementTypeElection_;
		}

		public override void Delete()
		{
			this.__EQ_OP_SettlementTypeElection_ = null;
			base.Delete();
		}

		/// <summary>
		/// Same default as the definition's, so a new trade starts on Cash.
		/// </summary>
		public override void InitializeValue()
		{
			Value = "Cash";
		}

		public override void SetTypedVariables()
		{
			// Cash and Physical each build their own details; a null value builds nothing, and any
			// other string, for example "Mixed", throws.
			switch (Value)
			{
				case "Cash":
					__EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash_.Build(__EQ_OP_SettlementTypeElection_);
					break;
				case "Physical":
					__EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical_.Build(__EQ_OP_SettlementTypeElection_);
					break;
				case null:
					break;
				default:
					throw new System.Exception("Unexpected DefaultSettlementMethod (" + Value + ").");
			}
		}

		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			__EQ_OP_SettlementTypeElection_DefaultSettlementMethod_ defaultSettlementMethod_ = __EQ_OP_SettlementTypeElection_._DefaultSettlementMethod_;
			if (defaultSettlementMethod_ == null)
			{
				return;
			}
			// Deletes whichever child exists, Cash first, then Physical; if neither exists, the
			// bare default-method container is deleted.
			if (defaultSettlementMethod_._Cash_ != null)
			{
				defaultSettlementMethod_._Cash_.Delete();
			}
			else if (defaultSettlementMethod_._Physical_ != null)
			{
				defaultSettlementMethod_._Physical_.Delete();
			}
			else
			{
				defaultSettlementMethod_.Delete();
			}
		}

		public override void ValueChanged_OccuringInTheGui()
		{
			if (ValueChangedEvent != null)
			{
				ValueChangedEvent();
			}
		}

		public override void ValueChanged_WhileLoadingFromXml()
		{
			// An XML load goes through the same path, so listeners hear a change whether it came
			// from the GUI or from loading.
			ValueChanged_OccuringInTheGui();
		}
	}
}
