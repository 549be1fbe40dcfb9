/*
 * Builds the typed extension instance that joins one __EQ_OP_ and one __EQ_IN_, together with its
 * typed property instances, and the rule-set definition __EQ_OP_IN_AEJ with the instance that
 * joins three parents. Each instance constructor stores its parents, writes a back-reference into
 * each of them, and only then builds its property instances, because every property reads its
 * definition through TypedExtension. Boolean flag properties create or delete dependent typed
 * variables through SetTypedVariables and ResetTypedVariables. Other properties follow values
 * owned by __EQ_OP_ through ValueChangedEvent handlers. Delete methods run these steps in reverse
 * order.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;
namespace Norrizo.MwAccess.TradeVariability
{
	#region Class __EQ_OP_IN_

	/// <summary>
	/// Holds two-way links to both parents: the constructor writes this object into __EQ_OP_._IN_
	/// and __EQ_IN._OP, and Delete clears both before the base teardown.
	/// </summary>
	public class __EQ_OP_IN_ : TypedExtensionInstance, IContributor__of__Underlyer_
	{
		private __EQ_OP_ __eq_op_;
		public __EQ_OP_ __EQ_OP_
		{
			get
			{
				return this.__eq_op_;
			}
			set
			{
				this.__eq_op_ = value;
			}
		}
		public __EQ_IN_ __EQ_IN;
		/// <summary>
		/// Rule-set definition for this instance. It must be set before any property instance is
		/// built, since each property constructor reads its own definition from it, such as
		/// TypedExtension.Multiplier.
		/// </summary>
		public __EQ_OP_IN TypedExtension;
		public __EQ_OP_IN__FuturesPriceValuation FuturesPriceValuation;
		public __EQ_OP_IN__HasExchangeTradedContractNearest HasExchangeTradedContractNearest;
		public __EQ_OP_IN__HasMultipleExchangeIndexAnnexFallback HasMultipleExchangeIndexAnnexFallback;
		public __EQ_OP_IN__HasComponentSecurityIndexAnnexFallback HasComponentSecurityIndexAnnexFallback;
		public __EQ_OP_IN__StrikeCurrency StrikeCurrency;
		public __EQ_OP_IN__Multiplier Multiplier;
		public __EQ_OP_IN__DeltaCross DeltaCross;
		public __EQ_OP_IN__SettlementTypeEcho SettlementTypeEcho;

		/// <summary>
		/// Built last among the children in the constructor and deleted first in Delete.
		/// </summary>
		private _Underlyer_ _underlyer_;
		public _Underlyer_ _Underlyer_
		{
			get
			{
				return this._underlyer_;
			}
			set
			{
				this._underlyer_ = value;
			}
		}
	/// <summary>
	/// The flag classes' SetTypedVariables only construct these objects and never assign these
	/// fields; the constructor and Delete read the fields with null checks to decide whether to
	/// create or reset.
	/// </summary>
	public __EQ_OP_IN_DeltaCross_ _DeltaCross_;
	public __EQ_OP_IN_ExchangeTradedContractNearest_ _ExchangeTradedContractNearest_;
	public __EQ_OP_IN_MultipleExchangeIndexAnnexFallback_ _MultipleExchangeIndexAnnexFallback_;
	public __EQ_OP_IN_ComponentSecurityIndexAnnexFallback_ _ComponentSecurityIndexAnnexFallback_;
		/// <summary>
		/// Written by the __EQ_OP_IN_AEJ_ constructor and cleared by its Delete. The flag defaults
		/// test whether _AEJ_, _EU_ and _EMEA_ are null.
		/// </summary>
		public __EQ_OP_IN_AEJ_ _AEJ_;
		public __EQ_OP_IN_AM_ _AM_;
		public __EQ_OP_IN_EU_ _EU_;
		public __EQ_OP_IN_JP_ _JP_;
		public __EQ_OP_IN_EMEA_ _EMEA_;
		public __EQ_OP_IN_EquityOptionPercentInput_ _EquityOptionPercentInput_;

		/// <summary>
		/// Tries _JP_ first and returns its percent input, then falls back to _AEJ_, which
		/// implements the interface itself. Returns null when neither is present; the as cast also
		/// gives null for an object that lacks the interface.
		/// </summary>
		public IContributorOf__EQ_OP_IN_EquityOptionPercentInput_ _ContributorOf__EQ_OP_EquityOptionPercentInput_ { get { if ( this._JP_ != null ) return this._JP_._EquityOptionPercentInput_ as IContributorOf__EQ_OP_IN_EquityOptionPercentInput_; if ( this._AEJ_ != null ) return this._AEJ_ as IContributorOf__EQ_OP_IN_EquityOptionPercentInput_; return null; } }

		/// <summary>
		/// Dereferences __eq_op to reach its RuleSet, so a null __eq_op fails before the body runs.
		/// </summary>
		public __EQ_OP_IN_(__EQ_OP_ __eq_op, __EQ_IN_ __eq_sh) : base(__eq_op, __eq_op.RuleSet.__EQ_OP_IN)
		{
			this.__EQ_OP_ = __eq_op;
			this.__EQ_OP_._IN_ = this;
			this.__EQ_IN = __eq_sh;
			this.__EQ_IN._OP = this;
			this.TypedExtension = this.RuleSet.__EQ_OP_IN;
			this.FuturesPriceValuation = new __EQ_OP_IN__FuturesPriceValuation(this);
			this.HasExchangeTradedContractNearest = new __EQ_OP_IN__HasExchangeTradedContractNearest(this);
			this.HasMultipleExchangeIndexAnnexFallback = new __EQ_OP_IN__HasMultipleExchangeIndexAnnexFallback(this);
			this.HasComponentSecurityIndexAnnexFallback = new __EQ_OP_IN__HasComponentSecurityIndexAnnexFallback(this);
			this.StrikeCurrency = new __EQ_OP_IN__StrikeCurrency(this);
			this.Multiplier = new __EQ_OP_IN__Multiplier(this);
			this.DeltaCross = new __EQ_OP_IN__DeltaCross(this);
			this.SettlementTypeEcho = new __EQ_OP_IN__SettlementTypeEcho(this);
			this._Underlyer_ = new _Underlyer_(this);
			// Runs only after every flag exists. A flag whose InitializeValue already made it true
			// gets its typed variable here; the null guard stops a second object from being built
			// when one is already present.
			if (this.DeltaCross.ValueBoolean && this._DeltaCross_ == null) this.DeltaCross.SetTypedVariables();
			if (this.HasExchangeTradedContractNearest.ValueBoolean && this._ExchangeTradedContractNearest_ == null) this.HasExchangeTradedContractNearest.SetTypedVariables();
			if (this.HasMultipleExchangeIndexAnnexFallback.ValueBoolean && this._MultipleExchangeIndexAnnexFallback_ == null) this.HasMultipleExchangeIndexAnnexFallback.SetTypedVariables();
			if (this.HasComponentSecurityIndexAnnexFallback.ValueBoolean && this._ComponentSecurityIndexAnnexFallback_ == null) this.HasComponentSecurityIndexAnnexFallback.SetTypedVariables();
		}

		/// <summary>
		/// Resets typed variables first, in reverse order of creation, while the flag objects still
		/// exist. Each reset runs only when the flag is true and its variable is present, because
		/// ResetTypedVariables calls Delete on that field unconditionally.
		/// </summary>
		public override void Delete()
		{
			if (this.HasComponentSecurityIndexAnnexFallback.ValueBoolean && this._ComponentSecurityIndexAnnexFallback_ != null) this.HasComponentSecurityIndexAnnexFallback.ResetTypedVariables(null);
			if (this.HasMultipleExchangeIndexAnnexFallback.ValueBoolean && this._MultipleExchangeIndexAnnexFallback_ != null) this.HasMultipleExchangeIndexAnnexFallback.ResetTypedVariables(null);
			if (this.HasExchangeTradedContractNearest.ValueBoolean && this._ExchangeTradedContractNearest_ != null) this.HasExchangeTradedContractNearest.ResetTypedVariables(null);
			if (this.DeltaCross.ValueBoolean && this._DeltaCross_ != null) this.DeltaCross.ResetTypedVariables(null);
			// Children are deleted in reverse order of construction, from _Underlyer_ back to
			// FuturesPriceValuation, and each field is nulled once it is deleted.
			this._Underlyer_.Delete();
			this._Underlyer_ = null;
			this.SettlementTypeEcho.Delete();
			this.SettlementTypeEcho = null;
			this.DeltaCross.Delete();
			this.DeltaCross = null;
			this.Multiplier.Delete();
			this.Multiplier = null;
			this.HasComponentSecurityIndexAnnexFallback.Delete();
			this.HasComponentSecurityIndexAnnexFallback = null;
			this.HasMultipleExchangeIndexAnnexFallback.Delete();
			this.HasMultipleExchangeIndexAnnexFallback = null;
			this.HasExchangeTradedContractNearest.Delete();
			this.HasExchangeTradedContractNearest = null;
			this.FuturesPriceValuation.Delete();
			this.FuturesPriceValuation = null;
			this.TypedExtension = null;
			// Back-references are cleared through the parent fields before those fields are
			// nulled; after nulling, the parents can no longer be reached.
			this.__EQ_IN._OP = null;
			this.__EQ_IN = null;
			this.__EQ_OP_._IN_ = null;
			this.__EQ_OP_ = null;
			base.Delete();
		}
	}
		#region Class __EQ_OP_IN__FuturesPriceValuation

		public class __EQ_OP_IN__FuturesPriceValuation : TypedPropertyInstance_Boolean
		{
			public __EQ_OP_IN_ __EQ_OP_IN_;
			public __EQ_OP_IN__FuturesPriceValuation(__EQ_OP_IN_ __eq_op_in_) : base(__eq_op_in_, __eq_op_in_.TypedExtension.FuturesPriceValuation) {this.__EQ_OP_IN_ = __eq_op_in_;}
			public override void Delete() {this.__EQ_OP_IN_ = null; base.Delete();}

			/// <summary>
			/// Defaults to true.
			/// </summary>
			public override void InitializeValue()
			{
				this.ValueBoolean = true;
			}
			/// <summary>
			/// When the owner, its _AM_ and that object's _2004_ are all non-null, the new value
			/// selects the GUI-only expiration time type on __EQ_OP_._ExerciceType_: "OSP" for true
			/// and "Close" for false. A null anywhere in the chain skips the update. Both paths
			/// return false.
			/// </summary>
			public override bool BeforeChanging(object oldValue, object newValue)
			{
				if (this.__EQ_OP_IN_?._AM_?._2004_ != null)
				{
					if ((bool)newValue) this.__EQ_OP_IN_.__EQ_OP_._ExerciceType_.EquityExpirationTimeType_GuiOnly.Value = "OSP";
					else this.__EQ_OP_IN_.__EQ_OP_._ExerciceType_.EquityExpirationTimeType_GuiOnly.Value = "Close";
				}
				return false;
			}
		}

		#endregion
		#region Class __EQ_OP_IN__HasExchangeTradedContractNearest

		public class __EQ_OP_IN__HasExchangeTradedContractNearest : TypedPropertyInstance_Boolean
		{
			public __EQ_OP_IN_ __EQ_OP_IN_;
			public __EQ_OP_IN__HasExchangeTradedContractNearest(__EQ_OP_IN_ __eq_op_in_) : base(__eq_op_in_, __eq_op_in_.TypedExtension.HasExchangeTradedContractNearest) {this.__EQ_OP_IN_ = __eq_op_in_;}
			public override void Delete() {this.__EQ_OP_IN_ = null; base.Delete();}

			/// <summary>
			/// True when _EMEA_ or _EU_ is present, otherwise false. For example, an owner with
			/// only _AEJ_ set gets false.
			/// </summary>
			public override void InitializeValue() { if (this.__EQ_OP_IN_._EMEA_ != null || this.__EQ_OP_IN_._EU_ != null) { this.ValueBoolean = true; return; } this.ValueBoolean = false; }
			/// <summary>
			/// Loading applies the same rule, so the default does not depend on how the document
			/// was opened.
			/// </summary>
			public override void InitializeValueWhileLoading() { this.InitializeValue(); }
			/// <summary>
			/// Calls Delete on the typed variable without a null check, so callers must make sure
			/// it exists, as the owner's Delete does.
			/// </summary>
			public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) { this.__EQ_OP_IN_._ExchangeTradedContractNearest_.Delete(); }
			public override void SetTypedVariables() { new __EQ_OP_IN_ExchangeTradedContractNearest_(this.__EQ_OP_IN_); }
		}

		#endregion
		#region Class __EQ_OP_IN__HasMultipleExchangeIndexAnnexFallback

		public class __EQ_OP_IN__HasMultipleExchangeIndexAnnexFallback : TypedPropertyInstance_Boolean
		{
			public __EQ_OP_IN_ __EQ_OP_IN_;
			public __EQ_OP_IN__HasMultipleExchangeIndexAnnexFallback(__EQ_OP_IN_ __eq_op_in_) : base(__eq_op_in_, __eq_op_in_.TypedExtension.HasMultipleExchangeIndexAnnexFallback) {this.__EQ_OP_IN_ = __eq_op_in_;}
			public override void Delete() {this.__EQ_OP_IN_ = null; base.Delete();}

			/// <summary>
			/// True when _AEJ_ or _EU_ is present. An owner with only _EMEA_ gets false here but
			/// true for the two neighbouring flags.
			/// </summary>
			public override void InitializeValue() { if (this.__EQ_OP_IN_._AEJ_ != null || this.__EQ_OP_IN_._EU_ != null) { this.ValueBoolean = true; return; } this.ValueBoolean = false; }
			public override void InitializeValueWhileLoading() { this.InitializeValue(); }
			/// <summary>
			/// A value read from XML is replaced at once by the rule in InitializeValue, so what is
			/// stored in the file does not decide this flag.
			/// </summary>
			public override void ValueChanged_WhileLoadingFromXml() { this.InitializeValue(); }
			public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) { this.__EQ_OP_IN_._MultipleExchangeIndexAnnexFallback_.Delete(); }
			public override void SetTypedVariables() { new __EQ_OP_IN_MultipleExchangeIndexAnnexFallback_(this.__EQ_OP_IN_); }
		}

		#endregion
		#region Class __EQ_OP_IN__HasComponentSecurityIndexAnnexFallback

		public class __EQ_OP_IN__HasComponentSecurityIndexAnnexFallback : TypedPropertyInstance_Boolean
		{
			public __EQ_OP_IN_ __EQ_OP_IN_;
			public __EQ_OP_IN__HasComponentSecurityIndexAnnexFallback(__EQ_OP_IN_ __eq_op_in_) : base(__eq_op_in_, __eq_op_in_.TypedExtension.HasComponentSecurityIndexAnnexFallback) {this.__EQ_OP_IN_ = __eq_op_in_;}
			public override void Delete() {this.__EQ_OP_IN_ = null; base.Delete();}

			/// <summary>
			/// True only when _EMEA_ is present.
			/// </summary>
			public override void InitializeValue() { if (this.__EQ_OP_IN_._EMEA_ != null) { this.ValueBoolean = true; return; } this.ValueBoolean = false; }
			public override void InitializeValueWhileLoading() { this.InitializeValue(); }
			public override void ValueChanged_WhileLoadingFromXml() { this.InitializeValue(); }
			public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) { this.__EQ_OP_IN_._ComponentSecurityIndexAnnexFallback_.Delete(); }
			public override void SetTypedVariables() { new __EQ_OP_IN_ComponentSecurityIndexAnnexFallback_(this.__EQ_OP_IN_); }
		}

		#endregion
		#region Class __EQ_OP_IN__StrikeCurrency

		public class __EQ_OP_IN__StrikeCurrency : TypedPropertyInstance_String
		{
			public __EQ_OP_IN_ __EQ_OP_IN_;
			public __EQ_OP_IN__StrikeCurrency(__EQ_OP_IN_ __eq_op_in_) : base(__eq_op_in_, __eq_op_in_.TypedExtension.StrikeCurrency) {this.__EQ_OP_IN_ = __eq_op_in_;}
			public override void Delete() {this.__EQ_OP_IN_ = null; base.Delete();}
		}

		#endregion
		#region Class __EQ_OP_IN__Multiplier

		public class __EQ_OP_IN__Multiplier : TypedPropertyInstance_Integer
		{
			public __EQ_OP_IN_ __EQ_OP_IN_;
			public __EQ_OP_IN__Multiplier(__EQ_OP_IN_ __eq_op_in_)
				: base(__eq_op_in_, __eq_op_in_.TypedExtension.Multiplier)
			{
				this.__EQ_OP_IN_ = __eq_op_in_;
			}
			public override void Delete()
			{
				this.__EQ_OP_IN_ = null;
				base.Delete();
			}

	/// <summary>
	/// Raised only for changes made in the GUI, before the quantity is recomputed.
	/// </summary>
	public event EventDelegate ValueChangedEvent;
			/// <summary>
			/// The integer default is assigned as the string "1".
			/// </summary>
			public override void InitializeValue() { this.Value = "1"; }
			/// <summary>
			/// While loading, the economical quantity on __EQ_OP_ is only recomputed. The GUI path
			/// below also raises ValueChangedEvent and calls TriggerChanged.
			/// </summary>
			public override void ValueChanged_WhileLoadingFromXml() { this.__EQ_OP_IN_.__EQ_OP_.EconomicalQuantity.Compute(); }
			public override void ValueChanged_OccuringInTheGui() { if (ValueChangedEvent != null) ValueChangedEvent(); this.__EQ_OP_IN_.__EQ_OP_.EconomicalQuantity.Compute(); this.__EQ_OP_IN_.__EQ_OP_.EconomicalQuantity.TriggerChanged(); }
		}

		#endregion
		#region Class __EQ_OP_IN__DeltaCross

		public class __EQ_OP_IN__DeltaCross : TypedPropertyInstance_Boolean
		{
			public __EQ_OP_IN_ __EQ_OP_IN_;
			public __EQ_OP_IN__DeltaCross(__EQ_OP_IN_ __eq_op_in_) : base(__eq_op_in_, __eq_op_in_.TypedExtension.DeltaCross) {this.__EQ_OP_IN_ = __eq_op_in_;}
			public override void Delete() {this.__EQ_OP_IN_ = null; base.Delete();}

		public event EventDelegate ValueChangedEvent;

			/// <summary>
			/// Loading only raises the event; no price is copied.
			/// </summary>
			public override void ValueChanged_WhileLoadingFromXml()
			{
		if (ValueChangedEvent != null) ValueChangedEvent();
			}
			/// <summary>
			/// A GUI change first raises the event through the loading handler. If the flag is now
			/// true, it copies the reference price of the deal matched by the intraday trade id
			/// into _DeltaCross_.PriceAmount. This step dereferences _DeltaCross_, so that object
			/// must exist whenever the flag is true.
			/// </summary>
			public override void ValueChanged_OccuringInTheGui()
			{
				ValueChanged_WhileLoadingFromXml();
				if (this.ValueBoolean)
				{
					// Nothing is copied when the intraday trade id is not set.
					long? broker_trade_id = this.DocumentTypeInstance._ProductTypeSelecting_.BrokerSpecificIntradayTradeId.ValueInteger;
					// Checking the key before indexing means an id with no matching deal leaves
					// the price unchanged instead of failing the lookup.
					if (broker_trade_id != null && this.DocumentTypeInstance.TradeIds__UtsDeals.ContainsKey(broker_trade_id.Value))
					{
						UtsDeal uts_deal = this.DocumentTypeInstance.TradeIds__UtsDeals[broker_trade_id.Value];
						// A deal without a reference price leaves any price already entered in
						// place.
						if (uts_deal.ReferencePrice.HasValue)
						{
							this.__EQ_OP_IN_._DeltaCross_.PriceAmount.ValueDecimal = uts_deal.ReferencePrice;
						}
					}
				}
			}
			public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) { this.__EQ_OP_IN_._DeltaCross_.Delete(); }
			public override void SetTypedVariables() { new __EQ_OP_IN_DeltaCross_(this.__EQ_OP_IN_); }
		}

		#endregion
		#region Class __EQ_OP_IN__SettlementTypeEcho

		/// <summary>
		/// Mirrors __EQ_OP_.SettlementType. When that value is "Election", it mirrors the
		/// election's DefaultSettlementMethod instead. For example, SettlementType "Cash" gives
		/// "Cash"; "Election" with a default method of "Cash" also gives "Cash", and it updates
		/// when that default changes.
		/// </summary>
		public class __EQ_OP_IN__SettlementTypeEcho : TypedPropertyInstance_String
		{
			public __EQ_OP_IN_ __EQ_OP_IN_;
			private __EQ_OP_ __eq_op_;
			private __EQ_OP__SettlementType settlementType;
			/// <summary>
			/// Non-null, and subscribed, only while the settlement type is "Election".
			/// </summary>
			private __EQ_OP_SettlementTypeElection__DefaultSettlementMethod defaultSettlementMethod;

			public __EQ_OP_IN__SettlementTypeEcho(__EQ_OP_IN_ _eq_op_in_) : base(_eq_op_in_, _eq_op_in_.TypedExtension.SettlementTypeEcho)
			{
				this.__EQ_OP_IN_ = _eq_op_in_;
				this.__eq_op_ = this.__EQ_OP_IN_.__EQ_OP_;
				this.settlementType = this.__eq_op_.SettlementType;
				this.settlementType.ValueChangedEvent += new EventDelegate(this.settlementType_ValueChangedEvent);
				// The default method must be fetched before the next line reads
				// defaultSettlementMethod.Value for the "Election" case.
				if (this.settlementType.Value == "Election") this.set_defaultSettlementMethod();
				this.Value = this.settlementType.Value == "Election" ? this.defaultSettlementMethod.Value : this.settlementType.Value;
			}

			public override void Delete()
			{
				// Both handlers are detached. Removing with a newly built delegate works because
				// C# delegates compare equal by target and method.
				this.clear_defaultSettlementMethod();
				this.settlementType.ValueChangedEvent -= new EventDelegate(this.settlementType_ValueChangedEvent);
				this.settlementType = null;
				this.__EQ_OP_IN_ = null;
				base.Delete();
			}

			/// <summary>
			/// Fetches the election's default method from __EQ_OP_._SettlementType_._Election_ and
			/// subscribes to it, so its later changes reach this echo.
			/// </summary>
			private void set_defaultSettlementMethod()
			{
				this.defaultSettlementMethod = __EQ_OP_IN_.__EQ_OP_._SettlementType_._Election_.DefaultSettlementMethod;
				this.defaultSettlementMethod.ValueChangedEvent += new EventDelegate(this.defaultSettlementMethod_ValueChangedEvent);
			}
			private void clear_defaultSettlementMethod()
			{
				if (this.defaultSettlementMethod != null)
				{
					this.defaultSettlementMethod.ValueChangedEvent -= new EventDelegate(this.defaultSettlementMethod_ValueChangedEvent);
					this.defaultSettlementMethod = null;
				}
			}
			/// <summary>
			/// Leaving "Election" drops the default-method subscription and copies the type itself.
			/// Entering "Election" subscribes first, then copies the default method's current
			/// value.
			/// </summary>
			private void settlementType_ValueChangedEvent()
			{
				string settlementType = this.settlementType.Value;
				if (settlementType != "Election")
				{
					this.clear_defaultSettlementMethod();
					this.Value = settlementType;
				}
				else
				{
					this.set_defaultSettlementMethod();
					this.Value = defaultSettlementMethod.Value;
				}
			}
			/// <summary>
			/// Forwards the default method's value unchanged.
			/// </summary>
			private void defaultSettlementMethod_ValueChangedEvent()
			{
				string settlementType = this.defaultSettlementMethod.Value;
				this.Value = settlementType;
			}
		}

		#endregion
	#endregion

	#region __EQ_OP_IN_AEJ

	/// <summary>
	/// Rule-set definition that inherits from three definitions, each under its own code:
	/// __EQ_OP_IN with "AEJ", __EQ_IN_AEJ with "OP" and __EQ_AEJ_OP with "IN". The constructor
	/// registers this object on all three.
	/// </summary>
	public class __EQ_OP_IN_AEJ : MultiInheritingModeDocumentTypeExtension
	{
		public __EQ_OP_IN __EQ_OP_IN;
		public __EQ_IN_AEJ __EQ_IN_AEJ;
		public __EQ_AEJ_OP __EQ_AEJ_OP;
		public Property_WithoutControl_WithoutValue swbEquityOptionPercentInput;
		public Property_WithoutControl_Boolean HasFxFeature;
		public Property_WithoutControl_Boolean IsCashSettlement;
		public __EQ_OP_IN_AEJ_FxFeature _FxFeature;
		public __EQ_OP_IN_AEJ_OptionSubType _OptionSubType;
		public __EQ_OP_IN_AEJ_2005 _2005;
		public __EQ_OP_IN_AEJ_2008 _2008;

		public SharedInfoExtensionSubscribing __subscribing__EQ_OP_IN_EquityOptionPercentInput;

		public __EQ_OP_IN_AEJ(RuleSet ruleSet) : base(ruleSet, "EQ_OP_IN_AEJ", new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_OP_IN, "AEJ") , new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_IN_AEJ, "OP") , new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_AEJ_OP, "IN"))
		{
			this.__EQ_OP_IN = ruleSet.__EQ_OP_IN;
			this.__EQ_OP_IN._AEJ = this;
			this.__EQ_IN_AEJ = ruleSet.__EQ_IN_AEJ;
			this.__EQ_IN_AEJ._OP = this;
			this.__EQ_AEJ_OP = ruleSet.__EQ_AEJ_OP;
			this.__EQ_AEJ_OP._IN = this;
			// A property with no value, appended as the last child named
			// swbEquityOptionPercentInput under swbEquityOptionDetails in the Swbml document.
			this.swbEquityOptionPercentInput = new Property_WithoutControl_WithoutValue(this, "swbEquityOptionPercentInput", new PropertyXmlAdapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, this.RuleSet._MasterAgreementSelectingEQ_OP.swbEquityOptionDetails, "swbEquityOptionPercentInput")));
			// The boolean comes from whether an fxFeature element is present, placed after the
			// equityExercise sibling. The value is not propagated to trade set legs.
			this.HasFxFeature = new Property_WithoutControl_Boolean((Extension) this, "HasFxFeature", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement, "fxFeature", this.__EQ_OP_IN.__EQ_OP.equityExercise, new XmlValueExtractor_ThereNotThere())), IsValuePropagatedToTradeSetLegs.False);
			// Passing null as the adapter means this flag is not mapped to XML.
			this.IsCashSettlement = new Property_WithoutControl_Boolean((Extension)this, "IsCashSettlement", null, IsValuePropagatedToTradeSetLegs.False);
			// Must follow the swbEquityOptionPercentInput line, because that property is passed in
			// here. The subscription joins the shared __EQ_OP_IN_EquityOptionPercentInput under
			// code "AEJ", with its control laid out relative to LegalEntitySellingTheOptions.
			this.__subscribing__EQ_OP_IN_EquityOptionPercentInput = new SharedInfoExtensionSubscribing(this, this.RuleSet.__EQ_OP_IN_EquityOptionPercentInput, "AEJ", new SharedInfoExtensionSubscribingComplement(null, new PropertyControlLayout_RelativeToUp(this.__EQ_OP_IN.__EQ_OP.LegalEntitySellingTheOptions), null, this.swbEquityOptionPercentInput, null, null));
		}
	}

	#region Class __EQ_OP_IN_AEJ_TypedExtensionInstance

	/// <summary>
	/// Joins three parent instances, writing a back-reference into each. It serves as its own
	/// percent-input contributor, which is why the owner's contributor lookup can return it
	/// directly.
	/// </summary>
	public class __EQ_OP_IN_AEJ_ : TypedExtensionInstance, IContributorOf__EQ_OP_IN_EquityOptionPercentInput_, IContributorOf__EQ_OP_EquityOptionPercentInput_
	{
		public __EQ_OP_IN_ __EQ_OP_IN_;
		public __EQ_IN_AEJ_ __EQ_IN_AEJ_;
		public __EQ_AEJ_OP_ __EQ_AEJ_OP_;
		public __EQ_OP_IN_AEJ TypedExtension;
		public __EQ_OP_IN_AEJ__HasFxFeature HasFxFeature;
		public __EQ_OP_IN_AEJ__IsCashSettlement IsCashSettlement;
		public __EQ_OP_IN_AEJ_FxFeature_ _FxFeature_;
		public __EQ_OP_IN_AEJ_OptionSubType_ _OptionSubType_;
		/// <summary>
		/// Created in the constructor with the owner instance, and deleted in Delete.
		/// </summary>
		private __EQ_OP_IN_EquityOptionPercentInput_ _equityOptionPercentInput_;
		public __EQ_OP_IN_AEJ_2005_ _2005_;
		public __EQ_OP_IN_AEJ_2008_ _2008_;
		/// <summary>
		/// The same object as __EQ_OP_.NumberOfOptions. Its changes are copied into the economical
		/// quantity.
		/// </summary>
		public __EQ_OP__NumberOfOptions NumberOfOptions;

		/// <summary>
		/// Returns the subscription held by the rule-set definition, which is shared by every
		/// instance of that definition.
		/// </summary>
		public SharedInfoExtensionSubscribing SharedInfoExtensionSubscribing { get { return this.TypedExtension.__subscribing__EQ_OP_IN_EquityOptionPercentInput; } }
		__EQ_OP_IN_ IContributorOf__EQ_OP_IN_EquityOptionPercentInput_.__EQ_OP_IN_ { get { return this.__EQ_OP_IN_; } }
		public __EQ_OP_IN_EquityOptionPercentInput_ _EquityOptionPercentInput_ { get { return this._equityOptionPercentInput_; } }

		public __EQ_OP_IN_AEJ_(__EQ_OP_IN_ __eq_op_sh, __EQ_IN_AEJ_ __eq_sh_AEJ, __EQ_AEJ_OP_ __eq_AEJ_op) : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_OP_IN_AEJ)
		{
			this.__EQ_OP_IN_ = __eq_op_sh;
			this.__EQ_OP_IN_._AEJ_ = this;
			this.__EQ_IN_AEJ_ = __eq_sh_AEJ;
			this.__EQ_IN_AEJ_._OP_ = this;
			this.__EQ_AEJ_OP_ = __eq_AEJ_op;
			this.__EQ_AEJ_OP_._IN_ = this;
			this.TypedExtension = this.RuleSet.__EQ_OP_IN_AEJ;
			this.HasFxFeature = new __EQ_OP_IN_AEJ__HasFxFeature(this);
			this.IsCashSettlement = new __EQ_OP_IN_AEJ__IsCashSettlement(this);
			// Built after the back-references are written, so the new object can already reach
			// this instance through __EQ_OP_IN_._AEJ_.
			this._equityOptionPercentInput_ = new __EQ_OP_IN_EquityOptionPercentInput_(this.__EQ_OP_IN_);
			this.NumberOfOptions = this.__EQ_OP_IN_.__EQ_OP_.NumberOfOptions;
			this.NumberOfOptions.ValueChangedEvent += new EventDelegate(this.NumberOfOptions_ValueChangedEvent);
			// The cash-settlement flag copies __EQ_OP_.IsCashSettlement during construction
			// handling. When it is true, the option subtype variable is created right away.
			if (this.HasFxFeature.ValueBoolean && this._FxFeature_ == null) this.HasFxFeature.SetTypedVariables();
			if (this.IsCashSettlement.ValueBoolean && this._OptionSubType_ == null) this.IsCashSettlement.SetTypedVariables();
		}

		/// <summary>
		/// Copies the value string directly rather than recomputing. For example, NumberOfOptions
		/// "100" sets EconomicalQuantity to "100".
		/// </summary>
		private void NumberOfOptions_ValueChangedEvent()
		{
			this.__EQ_OP_IN_.__EQ_OP_.EconomicalQuantity.Value = this.NumberOfOptions.Value;

		}

		/// <summary>
		/// Builds the whole chain in dependency order: the root, then __EQ_, its three children,
		/// the three pairwise instances, and finally this class. Each later call reads objects
		/// reached through _mast_.___ that earlier calls produced, so the order cannot be changed.
		/// </summary>
		public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			new ___(_mast_);
			new __EQ_(_mast_.___);
			new __EQ_OP_(_mast_.___._EQ_);
			new __EQ_IN_(_mast_.___._EQ_);
			new __EQ_AEJ_(_mast_.___._EQ_);
			new __EQ_OP_IN_(_mast_.___._EQ_._OP_, _mast_.___._EQ_._IN_);
			new __EQ_IN_AEJ_(_mast_.___._EQ_._IN_, _mast_.___._EQ_._AEJ_);
			new __EQ_AEJ_OP_(_mast_.___._EQ_._AEJ_, _mast_.___._EQ_._OP_);
			new __EQ_OP_IN_AEJ_(_mast_.___._EQ_._OP_._IN_, _mast_.___._EQ_._IN_._AEJ_, _mast_.___._EQ_._AEJ_._OP_);
		}
		public override void Delete()
		{
			// The master agreement is captured first because the path to it runs through
			// __EQ_AEJ_OP_, which is cleared further down.
			_MasterAgreementSelectingTail_ mast = this.__EQ_AEJ_OP_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;
			if (this.IsCashSettlement.ValueBoolean && this._OptionSubType_ != null) this.IsCashSettlement.ResetTypedVariables(null);
			if (this.HasFxFeature.ValueBoolean && this._FxFeature_ != null) this.HasFxFeature.ResetTypedVariables(null);
			this._equityOptionPercentInput_.Delete();
			this._equityOptionPercentInput_ = null;
			if (this._FxFeature_ != null) {this._FxFeature_.Delete(); this._FxFeature_ = null;}
			this.IsCashSettlement.Delete();
			this.IsCashSettlement = null;
			this.HasFxFeature.Delete();
			this.HasFxFeature = null;
			this.__EQ_AEJ_OP_._IN_ = null;
			this.__EQ_AEJ_OP_ = null;
			this.__EQ_IN_AEJ_._OP_ = null;
			this.__EQ_IN_AEJ_ = null;
			this.__EQ_OP_IN_._AEJ_ = null;
			this.__EQ_OP_IN_ = null;
			this.TypedExtension = null;
			base.Delete();
			// After its own teardown, this object deletes every object made by Build, in reverse
			// order, so deleting it removes the entire chain.
			mast.___._EQ_._AEJ_._OP_.Delete();
			mast.___._EQ_._IN_._AEJ_.Delete();
			mast.___._EQ_._OP_._IN_.Delete();
			mast.___._EQ_._AEJ_.Delete();
			mast.___._EQ_._IN_.Delete();
			mast.___._EQ_._OP_.Delete();
			mast.___._EQ_.Delete();
			mast.___.Delete();
		}
	}

	#endregion

	#region __EQ_OP_IN_AEJ__HasFxFeature

	public class __EQ_OP_IN_AEJ__HasFxFeature : TypedPropertyInstance_Boolean
	{
		public __EQ_OP_IN_AEJ_ __EQ_OP_IN_AEJ_;
		public __EQ_OP_IN_AEJ__HasFxFeature(__EQ_OP_IN_AEJ_ __eq_op_sh_aej_) : base(__eq_op_sh_aej_, __eq_op_sh_aej_.TypedExtension.HasFxFeature) {this.__EQ_OP_IN_AEJ_ = __eq_op_sh_aej_;}
		public override void Delete() {this.__EQ_OP_IN_AEJ_ = null; base.Delete();}

			/// <summary>
			/// While loading, an absent FX feature combined with cash settlement sets the option
			/// subtype to "vanilla". This needs _OptionSubType_ to exist, which the cash-settlement
			/// flag creates when true.
			/// </summary>
			public override void ValueChanged_WhileLoadingFromXml()
			{
				if (this.ValueBoolean == false)
				{
					if (this.__EQ_OP_IN_AEJ_.IsCashSettlement.ValueBoolean == true)
					{
						this.__EQ_OP_IN_AEJ_.IsCashSettlement.ValueBoolean = true;
						this.__EQ_OP_IN_AEJ_._OptionSubType_.OptionSubType.Value = "vanilla";
					}
				}
			}

		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) { this.__EQ_OP_IN_AEJ_._FxFeature_.Delete(); }
		public override void SetTypedVariables() { new __EQ_OP_IN_AEJ_FxFeature_(this.__EQ_OP_IN_AEJ_); }

	}

	#endregion
		#region Class __EQ_OP_IN_AEJ__IsCashSettlement

		/// <summary>
		/// Mirrors __EQ_OP_.IsCashSettlement. InitializeValue is the change handler, so each change
		/// there copies the value again.
		/// </summary>
		public class __EQ_OP_IN_AEJ__IsCashSettlement : TypedPropertyInstance_Boolean
		{
			public __EQ_OP_IN_AEJ_ __EQ_OP_IN_AEJ_;
			private __EQ_OP__IsCashSettlement isCashSettlement;
			public __EQ_OP_IN_AEJ__IsCashSettlement(__EQ_OP_IN_AEJ_ __eq_op_sh_aej_)
				: base(__eq_op_sh_aej_, __eq_op_sh_aej_.TypedExtension.IsCashSettlement)
			{
				this.__EQ_OP_IN_AEJ_ = __eq_op_sh_aej_;
				this.isCashSettlement = this.__EQ_OP_IN_AEJ_.__EQ_OP_IN_.__EQ_OP_.IsCashSettlement;
				this.isCashSettlement.ValueChangedEvent += new EventDelegate(this.InitializeValue);
			}
			public override void Delete()
			{
				this.isCashSettlement.ValueChangedEvent -= new EventDelegate(this.InitializeValue);
				this.isCashSettlement = null;
				this.__EQ_OP_IN_AEJ_ = null;
				base.Delete();
			}

			/// <summary>
			/// Copies the string value, so this flag always matches its source after each change.
			/// </summary>
			public override void InitializeValue() { this.Value = this.isCashSettlement.Value; }
			/// <summary>
			/// Calls Delete on the subtype variable without a null check; the owner's Delete only
			/// calls this when the variable exists.
			/// </summary>
			public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) { this.__EQ_OP_IN_AEJ_._OptionSubType_.Delete(); }
			public override void SetTypedVariables() { new __EQ_OP_IN_AEJ_OptionSubType_(this.__EQ_OP_IN_AEJ_); }
		}

	#endregion
	#endregion

	#region __EQ_OP_IN_AEJ_2005

	/// <summary>
	/// Inherits from __EQ_OP_IN_AEJ under code "2005" and registers itself as that definition's
	/// _2005.
	/// </summary>
	public class __EQ_OP_IN_AEJ_2005 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_OP_IN_AEJ __EQ_OP_IN_AEJ;

	public Property_WithoutControl_Boolean initialized;

		public __EQ_OP_IN_AEJ_2005(RuleSet dataStorage) : base(dataStorage, "EQ_OP_IN_AEJ_2005", dataStorage.__EQ_OP_IN_AEJ , "2005")
		{
			this.__EQ_OP_IN_AEJ = dataStorage.__EQ_OP_IN_AEJ;
			this.__EQ_OP_IN_AEJ._2005 = this;
			// Has no XML adapter and is not propagated to trade set legs.
			this.initialized = new Property_WithoutControl_Boolean((Extension) this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
		}
	}

	#endregion
}
