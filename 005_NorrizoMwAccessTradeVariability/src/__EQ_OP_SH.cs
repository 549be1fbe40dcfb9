/*
 * Models the combination of the equity option and the SH extension, as one shared definition per
 * RuleSet plus one instance per trade document. The definition class links itself into both parent
 * definitions, opens a Delta-Cross tab, subscribes to shared underlyer info, and declares four
 * properties with their XML position and layout. The instance class mirrors it: it links into its
 * two parent instances, creates one typed property instance per declared property and an underlyer
 * contributor, and Delete undoes all of this in a set order. The property classes react to
 * changes: strike currency replays the AEJ strike percentage, option entitlement recomputes
 * economical quantity, Delta-Cross creates or removes its sub-extension and copies a reference
 * price, and the settlement echo mirrors EQ_OP's settlement type.
 */
using System.Windows.Forms;

using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.TradeVariability
{

	public class __EQ_OP_SH : MultiInheritingModeDocumentTypeExtension
	{
		/// <summary>
		/// Back-references to both parent definitions; the constructor also sets each parent's
		/// pointer back to this definition.
		/// </summary>
		public __EQ_OP __EQ_OP;
		public __EQ_SH __EQ_SH;

		public TabPageControlManager _tab__DeltaCross;

		public Property_TextEdit_String StrikeCurrency;
		public Property_TextEdit_Integer OptionEntitlement;
		public Property_CheckBox DeltaCross;
		public Property_WithoutControl_String SettlementTypeEcho;

		public SharedInfoExtensionSubscribing __subscribing__Underlyer;

		/// <summary>
		/// Child definitions are filled in by their own constructors, as the EU definition does
		/// with _EU; each stays null until that child is built.
		/// </summary>
		public __EQ_OP_SH_DeltaCross _DeltaCross;
		public __EQ_OP_SH_AEJ _AEJ;
		public __EQ_OP_SH_AM _AM;
		public __EQ_OP_SH_EU _EU;
		public __EQ_OP_SH_JP _JP;
		public __EQ_OP_SH_EMEA _EMEA;

		/// <summary>
		/// Registered twice, each parent paired with the code of the other side, so the combination
		/// is reached both as EQ_OP plus "SH" and as EQ_SH plus "OP".
		/// </summary>
		public __EQ_OP_SH(RuleSet dataStorage)
			: base(dataStorage, "EQ_OP_SH",
				new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_OP, "SH"),
				new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH, "OP")
			)
		{
			this.__EQ_OP = dataStorage.__EQ_OP;
			this.__EQ_OP._SH = this;
			this.__EQ_SH = dataStorage.__EQ_SH;
			this.__EQ_SH._OP = this;

			_tab__DeltaCross = new TabPageControlManager(this, "EQ_OP_SH_DeltaCross", "Delta-Cross", 5);

			// Subscribes under this extension's code to the shared underlyer info; the complement
			// carries the single "equity" entry, the equity option transaction supplement node and
			// EQ_OP's option type.
			__subscribing__Underlyer = new SharedInfoExtensionSubscribing(
				this, 
				this.RuleSet._Underlyer, 
				this.Code,
				new SharedInfoExtensionSubscribingComplement(
					new string[] { "equity" }, 
					null,
					null,
					RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement,
					RuleSet.__.__EQ._OP.OptionType,
					null
				)
			);

			// Read from a "currency" node placed after the strike price under the strike node, and
			// shown just below the strike price.
			StrikeCurrency = new Property_TextEdit_String(
				this,
				"StrikeCurrency",
				"Strike Currency",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_AfterSibling(
						TypeOfXmlDocument.Swbml,
						__EQ_OP.strike,
						"currency",
						__EQ_OP.StrikePrice,
						new XmlValueExtractor_NodeValue()
					)
				),
				new PropertyControlLayout_RelativeToUp(__EQ_OP.StrikePrice),
				null,
				true,
				IsValuePropagatedToTradeSetLegs.False
			);

			// Written as "optionEntitlement" in the supplement and shown below Number of Options;
			// the only property here whose value is propagated to trade set legs.
			OptionEntitlement = new Property_TextEdit_Integer(
				this,
				"OptionEntitlement",
				"Option Entitlement",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_AfterSiblings(
						TypeOfXmlDocument.Swbml,
						RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement,
						"optionEntitlement",
						null,
						new XmlValueExtractor_NodeValue()
					)
				),
				new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_OP.NumberOfOptions),
				IsValuePropagatedToTradeSetLegs.True
			);

			// Stored as "swbDeltaCross" after the message text in the extended trade details,
			// using a there/not-there extractor instead of the node value, and shown top-left on
			// the Delta-Cross tab.
			DeltaCross = new Property_CheckBox(
				this,
				"DeltaCross",
				"Delta-Cross",
				new PropertyXmlAdapter(
					new XmlAdaptingInfo_AfterSibling(
						TypeOfXmlDocument.Swbml,
						RuleSet._ProductTypeSelecting.swbExtendedTradeDetails,
						"swbDeltaCross",
						RuleSet._ProductTypeSelecting.MessageText,
						new XmlValueExtractor_ThereNotThere()
					)
				),
				new PropertyControlLayout_TopLeft(_tab__DeltaCross),
				IsValuePropagatedToTradeSetLegs.False
			);

			// No control and no XML adapter; its value comes from __EQ_OP_SH__SettlementTypeEcho,
			// which mirrors EQ_OP's settlement type.
			SettlementTypeEcho = new Property_WithoutControl_String(this, "SettlementTypeEcho", null, IsValuePropagatedToTradeSetLegs.False);
		}
	}

	public class __EQ_OP_SH_
		: TypedExtensionInstance, IContributor__of__Underlyer_
	{
		public __EQ_OP_ __EQ_OP_;
		public __EQ_SH_ __EQ_SH;
		public __EQ_OP_SH TypedExtension;

		public __EQ_OP_SH__StrikeCurrency StrikeCurrency;
		public __EQ_OP_SH__OptionEntitlement OptionEntitlement;
		public __EQ_OP_SH__DeltaCross DeltaCross;
		public __EQ_OP_SH__SettlementTypeEcho SettlementTypeEcho;

		private _Underlyer_? _underlyer_;
		public _Underlyer_? _Underlyer_
		{
			get
			{
				return _underlyer_;
			}
			set
			{
				_underlyer_ = value;
			}
		}

		/// <summary>
		/// SetTypedVariables discards the object it creates, so this field depends on that
		/// constructor assigning itself here; the constructor and Delete check it before creating
		/// or removing.
		/// </summary>
		public __EQ_OP_SH_DeltaCross_? _DeltaCross_;

		public __EQ_OP_SH_AEJ_? _AEJ_;
		public __EQ_OP_SH_AM_? _AM_;
		public __EQ_OP_SH_EU_? _EU_;
		public __EQ_OP_SH_JP_? _JP_;
		public __EQ_OP_SH_EMEA_? _EMEA_;

		public __EQ_OP_SH_EquityOptionPercentInput_? _EquityOptionPercentInput_;

		/// <summary>
		/// If both JP and AEJ sub-instances exist, JP's percent input wins; with only AEJ, the AEJ
		/// instance itself is the contributor; with neither, null.
		/// </summary>
		public IContributorOf__EQ_OP_SH_EquityOptionPercentInput_? _ContributorOf__EQ_OP_EquityOptionPercentInput_
		{
			get
			{
				if (_JP_ is not null)
					return _JP_._EquityOptionPercentInput_;

				if (_AEJ_ is not null)
					return _AEJ_;

				return null;
			}
		}

		public __EQ_OP_SH_(__EQ_OP_ @__eq_op, __EQ_SH_ @__eq_sh)
			: base(@__eq_op, __eq_op.RuleSet.__EQ_OP_SH)
		{
			this.__EQ_OP_ = @__eq_op;
			this.__EQ_OP_._SH_ = this;
			this.__EQ_SH = @__eq_sh;
			this.__EQ_SH._OP = this;

			this.TypedExtension = this.RuleSet.__EQ_OP_SH;

			// Property instances must exist before the Delta-Cross check below, which reads
			// DeltaCross.ValueBoolean.
			StrikeCurrency = new __EQ_OP_SH__StrikeCurrency(this);
			OptionEntitlement = new __EQ_OP_SH__OptionEntitlement(this);
			DeltaCross = new __EQ_OP_SH__DeltaCross(this);
			SettlementTypeEcho = new __EQ_OP_SH__SettlementTypeEcho(this);

			this._Underlyer_ = new _Underlyer_(this);

			// after construct: SetTypedVariables if DeltaCross.Value
			if (DeltaCross.ValueBoolean && _DeltaCross_ is null)
				DeltaCross.SetTypedVariables();
		}

		/// <summary>
		/// Delta-Cross is removed first, while the DeltaCross property still exists to do it; then
		/// each child is deleted and nulled, and both parents' back-links are cleared before the
		/// base delete.
		/// </summary>
		public override void Delete()
		{
			// before destruct: ResetTypedVariables
			if (DeltaCross.ValueBoolean && _DeltaCross_ is not null)
				DeltaCross.ResetTypedVariables(null);

			_Underlyer_!.Delete();
			_Underlyer_ = null;
			StrikeCurrency.Delete();
			StrikeCurrency = null;
			OptionEntitlement.Delete();
			OptionEntitlement = null;
			DeltaCross.Delete();
			DeltaCross = null;
			SettlementTypeEcho.Delete();
			SettlementTypeEcho = null;
			TypedExtension = null;
			__EQ_SH._OP = null;
			__EQ_SH = null;
			__EQ_OP_._SH_ = null;
			__EQ_OP_ = null;

			base.Delete();
		}
	}

	public class __EQ_OP_SH__StrikeCurrency : TypedPropertyInstance_String
	{
		public __EQ_OP_SH_ __EQ_OP_SH_;

		public __EQ_OP_SH__StrikeCurrency(__EQ_OP_SH_ @__eq_op_sh_)
			: base(@__eq_op_sh_, @__eq_op_sh_.TypedExtension.StrikeCurrency)
		{
			this.__EQ_OP_SH_ = @__eq_op_sh_;
		}

		public override void Delete()
		{
			this.__EQ_OP_SH_ = null;
			base.Delete();
		}

		/// <summary>
		/// Only when a strike price is set and an AEJ instance with an FX feature exists, the
		/// strike percentage change handler is replayed so it reacts to the new currency.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			if (__EQ_OP_SH_.__EQ_OP_.StrikePrice.ValueDecimal != null)
			{
				if (__EQ_OP_SH_._AEJ_ != null && __EQ_OP_SH_._AEJ_._FxFeature_ != null)
				{
					__EQ_OP_SH_._AEJ_._EquityOptionPercentInput_.StrikePercentage.ValueChanged_OccuringInTheGui();
				}
			}
		}
	}

	public class __EQ_OP_SH__OptionEntitlement : TypedPropertyInstance_Integer
	{
		public __EQ_OP_SH_ __EQ_OP_SH_;

		/// <summary>
		/// Raised only on GUI changes, not while loading from XML.
		/// </summary>
		public event EventDelegate ValueChangedEvent;

		public __EQ_OP_SH__OptionEntitlement(__EQ_OP_SH_ @__eq_op_sh_)
			: base(@__eq_op_sh_, @__eq_op_sh_.TypedExtension.OptionEntitlement)
		{
			this.__EQ_OP_SH_ = @__eq_op_sh_;
		}

		public override void Delete()
		{
			this.__EQ_OP_SH_ = null;
			base.Delete();
		}

		/// <summary>
		/// A new option entitlement starts at 1.
		/// </summary>
		public override void InitializeValue()
		{
			Value = "1";
		}

		/// <summary>
		/// While loading, economical quantity is only recomputed; the GUI path below also raises
		/// the event and calls TriggerChanged.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			__EQ_OP_SH_.__EQ_OP_.EconomicalQuantity.Compute();
		}

		public override void ValueChanged_OccuringInTheGui()
		{
			if (ValueChangedEvent != null)
				ValueChangedEvent();

			__EQ_OP_SH_.__EQ_OP_.EconomicalQuantity.Compute();
			__EQ_OP_SH_.__EQ_OP_.EconomicalQuantity.TriggerChanged();
		}
	}

	public class __EQ_OP_SH__DeltaCross : TypedPropertyInstance_Boolean
	{
		public __EQ_OP_SH_ __EQ_OP_SH_;

		public __EQ_OP_SH__DeltaCross(__EQ_OP_SH_ @__eq_op_sh_)
			: base(@__eq_op_sh_, @__eq_op_sh_.TypedExtension.DeltaCross)
		{
			this.__EQ_OP_SH_ = @__eq_op_sh_;
		}

		public override void Delete()
		{
			this.__EQ_OP_SH_ = null;
			base.Delete();
		}

		public event EventDelegate ValueChangedEvent;

		/// <summary>
		/// Loading from XML only notifies listeners; the GUI path reuses this and then may copy a
		/// price.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			if (ValueChangedEvent != null)
				ValueChangedEvent();
		}

		/// <summary>
		/// Example: checked, intraday trade id 42 found in TradeIds__UtsDeals with reference price
		/// 101.5, so Delta-Cross PriceAmount becomes 101.5; no id, an unknown id or a null price
		/// leaves it unchanged.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			ValueChanged_WhileLoadingFromXml();
			if(ValueBoolean)
			{
				// Nothing is copied when the intraday trade id is not set.
				long? brokerSpecificIntradayTradeId = DocumentTypeInstance._ProductTypeSelecting_.BrokerSpecificIntradayTradeId.ValueInteger;
				if(brokerSpecificIntradayTradeId is not null && DocumentTypeInstance.TradeIds__UtsDeals.ContainsKey(brokerSpecificIntradayTradeId.Value))
				{
					var utsDeal = DocumentTypeInstance.TradeIds__UtsDeals[brokerSpecificIntradayTradeId.Value];
					if (utsDeal.ReferencePrice is not null)
						__EQ_OP_SH_._DeltaCross_!.PriceAmount.ValueDecimal = utsDeal.ReferencePrice;
				}
			}
		}

		public override bool BeforeChanging(object? oldValue, object? newValue)
		{
			return false;
		}

		/// <summary>
		/// The argument is ignored; the Delta-Cross sub-instance is deleted.
		/// </summary>
		public override void ResetTypedVariables(string? managedModePropertySelectedExtensionCode)
		{
			__EQ_OP_SH_._DeltaCross_!.Delete();
		}

		public override void SetTypedVariables()
		{
			new __EQ_OP_SH_DeltaCross_(__EQ_OP_SH_);
		}
	}

	/// <summary>
	/// Echoes the settlement type, or, when that is "Election", the election's default settlement
	/// method. Example: "Cash" gives "Cash"; "Election" with default "Physical" gives "Physical".
	/// </summary>
	public class __EQ_OP_SH__SettlementTypeEcho : TypedPropertyInstance_String
	{
		public __EQ_OP_SH_ __EQ_OP_SH_;

		private __EQ_OP_ __eq_op_;
		private __EQ_OP__SettlementType settlementType;
		/// <summary>
		/// Non-null only while the settlement type is "Election"; holds the subscription to the
		/// default method's changes.
		/// </summary>
		private __EQ_OP_SettlementTypeElection__DefaultSettlementMethod? defaultSettlementMethod;

		public __EQ_OP_SH__SettlementTypeEcho(__EQ_OP_SH_ @_eq_op_sh_)
			: base(@_eq_op_sh_, @_eq_op_sh_.TypedExtension.SettlementTypeEcho)
		{
			__EQ_OP_SH_ = @_eq_op_sh_;

			__eq_op_ = __EQ_OP_SH_.__EQ_OP_;
			settlementType = __eq_op_.SettlementType;
			// Subscribed before the initial value is set, so later settlement type changes keep
			// the echo current.
			settlementType.ValueChangedEvent += settlementType_ValueChangedEvent;

			// When the value is "Election", EQ_OP's settlement type instance must already hold its
			// election sub-instance, which set_defaultSettlementMethod dereferences.
			if (settlementType.Value == "Election")
				set_defaultSettlementMethod();
			Value = settlementType.Value == "Election" ? defaultSettlementMethod!.Value : settlementType.Value;
		}

		/// <summary>
		/// Both subscriptions are removed so the deleted echo no longer receives change events.
		/// </summary>
		public override void Delete()
		{
			clear_defaultSettlementMethod();

			settlementType.ValueChangedEvent -= settlementType_ValueChangedEvent;
			settlementType = null;

			__EQ_OP_SH_ = null;
			base.Delete();
		}

		private void set_defaultSettlementMethod()
		{
			defaultSettlementMethod = __EQ_OP_SH_.__EQ_OP_._SettlementType_!._Election_!.DefaultSettlementMethod;
			defaultSettlementMethod.ValueChangedEvent += defaultSettlementMethod_ValueChangedEvent;
		}

		private void clear_defaultSettlementMethod()
		{
			if (defaultSettlementMethod is not null)
			{
				defaultSettlementMethod.ValueChangedEvent -= defaultSettlementMethod_ValueChangedEvent;
				defaultSettlementMethod = null;
			}
		}

		/// <summary>
		/// Switching away from "Election" drops the default-method subscription before copying the
		/// new type; switching to it subscribes and copies the default method instead.
		/// </summary>
		private void settlementType_ValueChangedEvent()
		{
			string? newSettlementTypeValue = settlementType.Value;

			if (newSettlementTypeValue != "Election")
			{
				clear_defaultSettlementMethod();

				Value = newSettlementTypeValue;
			}
			else
			{
				set_defaultSettlementMethod();

				Value = defaultSettlementMethod!.Value;
			}
		}

		private void defaultSettlementMethod_ValueChangedEvent()
		{
			string? newDefaultSettlementMethodValue = defaultSettlementMethod!.Value;

			Value = newDefaultSettlementMethodValue;
		}
	}
}
