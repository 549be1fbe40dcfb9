/*
 * Builds and tears down, for one equity-option trade, the per-document instances of the 2005 and
 * 2008 extensions, the optional FX feature and its option sub-type, plus the rule-set definitions
 * those instances bind to. Each definition class registers itself on its parent definition, and
 * each extension-instance class registers on its parent instance in its constructor and clears
 * that back-reference in Delete. Build therefore creates the parent chain first, and Delete
 * releases children before the instance itself. Within the FX feature, the notional amount and the
 * number of options are derived from each other through the implied level, the reference FX rate
 * and the multiplier, and a reentry flag stops the two derivations from triggering each other. The
 * option sub-type property builds or deletes one of three branch instances according to its
 * selected code.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Per-document instance of the 2005 extension under a __EQ_OP_IN_AEJ_ instance; it owns one
    /// boolean property instance and is reachable from its parent through _2005_.
    /// </summary>
    public class __EQ_OP_IN_AEJ_2005_: TypedExtensionInstance
    {
        
        /// <summary>
        /// Parent instance, and also the route Delete walks to find the master-agreement tail, so
        /// it must stay set until that tail is captured.
        /// </summary>
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_ __EQ_OP_IN_AEJ_;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_2005 TypedExtension;
        
        /// <summary>
        /// Boolean property instance bound to the definition's initialized property; it is created
        /// last in the constructor and deleted first in Delete.
        /// </summary>
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_2005__initialized initialized;
        
        /// <summary>
        /// The base receives the rule set's 2005 definition, taken from the parent, so the parent
        /// must already be attached to a rule set. TypedExtension is read from this.RuleSet only
        /// after the base constructor has run. The initialized property is created last because its
        /// own constructor reads TypedExtension.initialized.
        /// </summary>
        public __EQ_OP_IN_AEJ_2005_(Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_ __eq_op_sh_eu_) : 
                base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_IN_AEJ_2005)
        {
            this.__EQ_OP_IN_AEJ_ = __eq_op_sh_eu_;
            this.__EQ_OP_IN_AEJ_._2005_ = this;
            this.TypedExtension = this.RuleSet.__EQ_OP_IN_AEJ_2005;
            this.initialized = new __EQ_OP_IN_AEJ_2005__initialized(this);
        }
        
        /// <summary>
        /// Builds the parent chain first through __EQ_OP_IN_AEJ_.Build, so that
        /// _mast_.___._EQ_._OP_._IN_._AEJ_ resolves to a live instance, and then attaches a new
        /// 2005 instance to it. The new object is not stored here; it stays reachable through the
        /// _2005_ back-reference its constructor sets on the parent.
        /// </summary>
        public static void Build(Norrizo.MwAccess.TradeVariability._MasterAgreementSelectingTail_ _mast_)
        {
            Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_.Build(_mast_);
            new __EQ_OP_IN_AEJ_2005_(_mast_.___._EQ_._OP_._IN_._AEJ_);
        }
        
        /// <summary>
        /// Tears down in child-first order: the property instance, then this instance's own links,
        /// then the base, and last the node reached from the master-agreement tail.
        /// </summary>
        public override void Delete()
        {
            this.initialized.Delete();
            this.initialized = null;
            this.TypedExtension = null;
            // The tail must be captured here, because the chain to it starts at __EQ_OP_IN_AEJ_,
            // which is nulled just below.
            Norrizo.MwAccess.TradeVariability._MasterAgreementSelectingTail_ _mast_ = this.__EQ_OP_IN_AEJ_.__EQ_AEJ_OP_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;
            this.__EQ_OP_IN_AEJ_._2005_ = null;
            this.__EQ_OP_IN_AEJ_ = null;
            base.Delete();
            // Runs only after base.Delete has finished, using the tail captured before the links
            // were cleared.
            _mast_.___._EQ_._AEJ_._OP_._IN_.Delete();
        }
    }
    /// <summary>
    /// Boolean property instance for the 2005 extension's initialized flag; it holds a
    /// back-reference to its owning extension instance.
    /// </summary>
    public class __EQ_OP_IN_AEJ_2005__initialized : TypedPropertyInstance_Boolean
    {
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_2005_ __EQ_OP_IN_AEJ_2005_;
        
        public __EQ_OP_IN_AEJ_2005__initialized(Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_2005_ __eq_op_sh_eu_2005_) : 
                base(__eq_op_sh_eu_2005_, __eq_op_sh_eu_2005_.TypedExtension.initialized)
        {
            this.__EQ_OP_IN_AEJ_2005_ = __eq_op_sh_eu_2005_;
        }
        
        public override void Delete()
        {
            this.__EQ_OP_IN_AEJ_2005_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Sets no default, so a newly created flag keeps whatever value the base class leaves it
        /// with.
        /// </summary>
        public override void InitializeValue()
        {
        }
    }
    /// <summary>
    /// Rule-set definition of the 2008 extension, registered under the __EQ_OP_IN_AEJ definition;
    /// __EQ_OP_IN_AEJ_2008_ instances bind to it through TypedExtension.
    /// </summary>
    public class __EQ_OP_IN_AEJ_2008 : MonoInheritingModeDocumentTypeExtension
    {
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ __EQ_OP_IN_AEJ;
        
        public Property_WithoutControl_Boolean initialized;
        
        /// <summary>
        /// Passes the name "EQ_OP_IN_AEJ_2008", the parent definition and the code "2008" to the
        /// base, then stores itself as the parent's _2008.
        /// </summary>
        public __EQ_OP_IN_AEJ_2008(RuleSet dataStorage) : 
                base(dataStorage, "EQ_OP_IN_AEJ_2008", dataStorage.__EQ_OP_IN_AEJ, "2008")
        {
            this.__EQ_OP_IN_AEJ = dataStorage.__EQ_OP_IN_AEJ;
            this.__EQ_OP_IN_AEJ._2008 = this;
            // The flag has no GUI control and no XML adapter (null), and its value is not copied
            // to trade-set legs.
            this.initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
        }
    }
    /// <summary>
    /// Per-document instance of the 2008 extension. It mirrors the 2005 instance and differs only
    /// in the definition it binds to and the parent slot _2008_ it occupies.
    /// </summary>
    public class __EQ_OP_IN_AEJ_2008_ : TypedExtensionInstance
    {
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_ __EQ_OP_IN_AEJ_;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_2008 TypedExtension;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_2008__initialized initialized;
        
        public __EQ_OP_IN_AEJ_2008_(Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_ __eq_op_sh_eu_) : 
                base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_IN_AEJ_2008)
        {
            this.__EQ_OP_IN_AEJ_ = __eq_op_sh_eu_;
            this.__EQ_OP_IN_AEJ_._2008_ = this;
            this.TypedExtension = this.RuleSet.__EQ_OP_IN_AEJ_2008;
            this.initialized = new __EQ_OP_IN_AEJ_2008__initialized(this);
        }
        
        /// <summary>
        /// Same order as the 2005 Build: the parent chain first, then the instance, which stays
        /// reachable only through the parent's _2008_ slot.
        /// </summary>
        public static void Build(Norrizo.MwAccess.TradeVariability._MasterAgreementSelectingTail_ _mast_)
        {
            Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_.Build(_mast_);
            new __EQ_OP_IN_AEJ_2008_(_mast_.___._EQ_._OP_._IN_._AEJ_);
        }
        
        /// <summary>
        /// Same teardown as the 2005 instance: the tail is read before __EQ_OP_IN_AEJ_ is nulled,
        /// and the node reached from the tail is deleted last.
        /// </summary>
        public override void Delete()
        {
            this.initialized.Delete();
            this.initialized = null;
            this.TypedExtension = null;
            Norrizo.MwAccess.TradeVariability._MasterAgreementSelectingTail_ _mast_ = this.__EQ_OP_IN_AEJ_.__EQ_AEJ_OP_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;
            this.__EQ_OP_IN_AEJ_._2008_ = null;
            this.__EQ_OP_IN_AEJ_ = null;
            base.Delete();
            _mast_.___._EQ_._AEJ_._OP_._IN_.Delete();
        }
    }
    /// <summary>
    /// Boolean property instance for the 2008 initialized flag. Its base reads
    /// TypedExtension.initialized, so the owning instance's TypedExtension must be set before this
    /// is constructed.
    /// </summary>
    public class __EQ_OP_IN_AEJ_2008__initialized : TypedPropertyInstance_Boolean
    {
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_2008_ __EQ_OP_IN_AEJ_2008_;
        
        public __EQ_OP_IN_AEJ_2008__initialized(Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_2008_ __eq_op_sh_eu_2008_) : 
                base(__eq_op_sh_eu_2008_, __eq_op_sh_eu_2008_.TypedExtension.initialized)
        {
            this.__EQ_OP_IN_AEJ_2008_ = __eq_op_sh_eu_2008_;
        }
        
        public override void Delete()
        {
            this.__EQ_OP_IN_AEJ_2008_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Leaves the flag without a default, as in the 2005 variant.
        /// </summary>
        public override void InitializeValue()
        {
        }
    }
    /// <summary>
    /// Rule-set definition of the optional FX feature under __EQ_OP_IN_AEJ. It declares the
    /// feature's properties, their GUI labels and layouts, their Swbml XML mapping and whether each
    /// value propagates to trade-set legs.
    /// </summary>
    public class __EQ_OP_IN_AEJ_FxFeature : BaseSupplementExtensionOptional
    {
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ __EQ_OP_IN_AEJ;
        
        public Property_TextEdit_Decimal ReferenceFxRate;
        
        public Property_WithoutControl_WithoutValue swbNotional;
        
        public Property_TextEdit_String NotionalCurrency;
        
        public Property_TextEdit_Decimal NotionalAmount;
        
        public Property_WithoutControl_String ReferenceCurrency;
        
        public Property_WithoutControl_ItemList_Constant OptionSubType;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_OptionSubType _OptionSubType;
        
        /// <summary>
        /// The parent's HasFxFeature is handed to the base together with the parent definition, and
        /// is reused below as the XML anchor for ReferenceCurrency and OptionSubType.
        /// </summary>
        public __EQ_OP_IN_AEJ_FxFeature(RuleSet dataStorage) : 
                base(dataStorage, "EQ_OP_IN_AEJ_FxFeature", dataStorage.__EQ_OP_IN_AEJ, "FxFeature", dataStorage.__EQ_OP_IN_AEJ.HasFxFeature)
        {
            this.__EQ_OP_IN_AEJ = dataStorage.__EQ_OP_IN_AEJ;
            this.__EQ_OP_IN_AEJ._FxFeature = this;
            // ReferenceFxRate is labelled "FX". In Swbml it maps to swbReferenceFXRate, inserted
            // as the first child under swbEquityOptionDetails. It is laid out relative to the
            // settlement type, naming SettlementCurrency twice, once through each of two
            // cash-settlement subscribings. It is the only property here that passes True for
            // propagation to trade-set legs.
            this.ReferenceFxRate = new Property_TextEdit_Decimal(this, "ReferenceFxRate", "FX", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                            new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.RuleSet._MasterAgreementSelectingEQ_OP.swbEquityOptionDetails, "swbReferenceFXRate", new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToSeveralUps(this.RuleSet.__EQ_OP.SettlementType, new IPropertyIdentifying[] {
                            new PropertyIdentification(new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] {
                                        this.RuleSet.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash.__subscribing__SettlementCash}), this.RuleSet._SettlementCash.SettlementCurrency),
                            new PropertyIdentification(new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] {
                                        this.RuleSet.__EQ_OP_SettlementTypeCash.__subscribing__SettlementCash}), this.RuleSet._SettlementCash.SettlementCurrency)}), IsValuePropagatedToTradeSetLegs.True);
            this.swbNotional = new Property_WithoutControl_WithoutValue(this, "swbNotional", null);
            // NotionalCurrency is a text field labelled "Notional Currency" with a cash-flow
            // currency layout; its instance class gives it the default "USD".
            this.NotionalCurrency = new Property_TextEdit_String(this, "NotionalCurrency", "Notional Currency", null, new PropertyControlLayout_CashFlowCurrency(null), null, true, IsValuePropagatedToTradeSetLegs.False);
            // NotionalAmount, labelled "Notional", is laid out relative to the Multiplier field
            // and has no XML adapter (null); its value is derived by the instance class.
            this.NotionalAmount = new Property_TextEdit_Decimal(this, "NotionalAmount", "Notional", null, new PropertyControlLayout_RelativeToUp(this.RuleSet.__EQ_OP_IN.Multiplier), IsValuePropagatedToTradeSetLegs.False);
            // ReferenceCurrency has no control; in Swbml it is the referenceCurrency node,
            // inserted first under the HasFxFeature node.
            this.ReferenceCurrency = new Property_WithoutControl_String(this, "ReferenceCurrency", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                            new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.__EQ_OP_IN_AEJ.HasFxFeature, "referenceCurrency", new XmlValueExtractor_NodeValue())}), IsValuePropagatedToTradeSetLegs.False);
            // OptionSubType is placed in Swbml after the referenceCurrency node and read through
            // XmlValueExtractor_NodeName, so the element's name, not its text, carries the code.
            // That name is one of quanto, crossCurrency or composite, each paired with a flag. The
            // same three codes form the constant item list that SetTypedVariables and
            // ResetTypedVariables switch on.
            this.OptionSubType = new Property_WithoutControl_ItemList_Constant(this, "OptionSubType", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                            new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.__EQ_OP_IN_AEJ.HasFxFeature, "{#}", this.ReferenceCurrency, new XmlValueExtractor_NodeName(new string[] {
                                "quanto",
                                "crossCurrency",
                                "composite"}, new bool[] {
                                    true,
                                    false,
                                    false}))}), new string[] {
                        "quanto",
                        "crossCurrency",
                        "composite"}, null, IsValuePropagatedToTradeSetLegs.False);
        }
    }
    
    /// <summary>
    /// Per-document instance of the FX feature. It owns one property instance for each definition
    /// property except swbNotional, and holds the sub-type instance in _OptionSubType_ when one
    /// exists.
    /// </summary>
    public class __EQ_OP_IN_AEJ_FxFeature_ : TypedExtensionInstance
    {
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_ __EQ_OP_IN_AEJ_;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature TypedExtension;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature__ReferenceFxRate ReferenceFxRate;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature__NotionalCurrency NotionalCurrency;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature__NotionalAmount NotionalAmount;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature__ReferenceCurrency ReferenceCurrency;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature__OptionSubType OptionSubType;
        
        /// <summary>
        /// Set by the __EQ_OP_IN_AEJ_FxFeature_OptionSubType_ constructor and cleared by its
        /// Delete; it is null while no sub-type instance exists.
        /// </summary>
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_ _OptionSubType_;
        
        /// <summary>
        /// The parent link and TypedExtension are set before any property is created. Each property
        /// constructor reads TypedExtension, and NotionalAmount also walks __EQ_OP_IN_AEJ_ to
        /// subscribe to the option count, the multiplier and the implied level.
        /// </summary>
        public __EQ_OP_IN_AEJ_FxFeature_(Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_ __eq_op_sh_aej_) : 
                base(__eq_op_sh_aej_, __eq_op_sh_aej_.RuleSet.__EQ_OP_IN_AEJ_FxFeature)
        {
            this.__EQ_OP_IN_AEJ_ = __eq_op_sh_aej_;
            this.__EQ_OP_IN_AEJ_._FxFeature_ = this;
            this.TypedExtension = this.RuleSet.__EQ_OP_IN_AEJ_FxFeature;
            // ReferenceFxRate is created before NotionalAmount because NotionalAmount's handlers
            // read it through this instance. OptionSubType comes last, so the check below sees its
            // initial value.
            this.ReferenceFxRate = new __EQ_OP_IN_AEJ_FxFeature__ReferenceFxRate(this);
            this.NotionalCurrency = new __EQ_OP_IN_AEJ_FxFeature__NotionalCurrency(this);
            this.NotionalAmount = new __EQ_OP_IN_AEJ_FxFeature__NotionalAmount(this);
            this.ReferenceCurrency = new __EQ_OP_IN_AEJ_FxFeature__ReferenceCurrency(this);
            this.OptionSubType = new __EQ_OP_IN_AEJ_FxFeature__OptionSubType(this);
            // A sub-type code that is already set when the instance is built gets its branch built
            // at once. The null check on _OptionSubType_ skips this when a sub-type instance
            // already exists.
            if (((this.OptionSubType.Value != null) 
                        && (this._OptionSubType_ == null)))
            {
                this.OptionSubType.SetTypedVariables();
            }
        }
        
        /// <summary>
        /// The sub-type branch is torn down first, while OptionSubType still holds its code,
        /// because ResetTypedVariables picks the branch from that code. The properties are then
        /// deleted in reverse order of creation before the links are cleared.
        /// </summary>
        public override void Delete()
        {
            if (((this.OptionSubType.Value != null) 
                        && (this._OptionSubType_ != null)))
            {
                this.OptionSubType.ResetTypedVariables(this.OptionSubType.Value);
            }
            this.OptionSubType.Delete();
            this.OptionSubType = null;
            this.ReferenceCurrency.Delete();
            this.ReferenceCurrency = null;
            this.NotionalAmount.Delete();
            this.NotionalAmount = null;
            this.NotionalCurrency.Delete();
            this.NotionalCurrency = null;
            this.ReferenceFxRate.Delete();
            this.ReferenceFxRate = null;
            this.TypedExtension = null;
            this.__EQ_OP_IN_AEJ_._FxFeature_ = null;
            this.__EQ_OP_IN_AEJ_ = null;
            base.Delete();
        }
    }
    
    /// <summary>
    /// Reference FX rate property instance. A GUI edit of it re-derives the strike and
    /// price-per-option figures and reconciles the notional amount with the option count.
    /// </summary>
    public class __EQ_OP_IN_AEJ_FxFeature__ReferenceFxRate : TypedPropertyInstance_Decimal
    {
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ __EQ_OP_IN_AEJ_FxFeature_;

        public __EQ_OP_IN_AEJ_FxFeature__ReferenceFxRate(Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ __eq_op_sh_aej_fxFeature_) : 
                base(__eq_op_sh_aej_fxFeature_, __eq_op_sh_aej_fxFeature_.TypedExtension.ReferenceFxRate)
        {
            this.__EQ_OP_IN_AEJ_FxFeature_ = __eq_op_sh_aej_fxFeature_;
        }
        
        public override void Delete()
        {
            this.__EQ_OP_IN_AEJ_FxFeature_ = null;
            base.Delete();
        }

        /// <summary>
        /// Runs three steps in order: the strike pair, then the notional or the option count, then
        /// the price per option. The rate feeds all of them, so each is redone after the edit.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ _eq_op_sh_aej_fxFeature_ = this.__EQ_OP_IN_AEJ_FxFeature_;
            Norrizo.MwAccess.TradeVariability.__EQ_OP_ __eq_op_ = this.__EQ_OP_IN_AEJ_FxFeature_.__EQ_OP_IN_AEJ_.__EQ_OP_IN_.__EQ_OP_;
            // Re-derives the strike percentage and strike price for the new rate, passing the
            // OTC_or_XCH value and two true flags.
            Norrizo.MwAccess.TradeVariability.__EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.ComputePriceOrPricePercentage(_eq_op_sh_aej_fxFeature_.__EQ_OP_IN_AEJ_._EquityOptionPercentInput_.StrikePercentage, _eq_op_sh_aej_fxFeature_.__EQ_OP_IN_AEJ_.__EQ_OP_IN_.__EQ_OP_.StrikePrice, this.__EQ_OP_IN_AEJ_FxFeature_.__EQ_OP_IN_AEJ_.__EQ_AEJ_OP_.OTC_or_XCH.Value, true, true);
            Norrizo.MwAccess.TradeVariability.__EQ_OP__NumberOfOptions _eq_op__NumberOfOptions_ = __eq_op_.NumberOfOptions;
            Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature__NotionalAmount _eq_op_sh_aej_fxFeature__NotionalAmount_ = _eq_op_sh_aej_fxFeature_.NotionalAmount;
            // With neither the option count nor the notional set, nothing is derived. With only a
            // count, the notional is computed from it. With only a notional, the count is derived
            // from it. With both set, the count is kept and the notional is recomputed, so the
            // notional is the value that gives way.
            if ((_eq_op__NumberOfOptions_.ValueInteger.HasValue 
                        || _eq_op_sh_aej_fxFeature__NotionalAmount_.ValueDecimal.HasValue))
            {
                if ((_eq_op__NumberOfOptions_.ValueInteger.HasValue 
                            && !_eq_op_sh_aej_fxFeature__NotionalAmount_.ValueDecimal.HasValue))
                {
                    _eq_op_sh_aej_fxFeature__NotionalAmount_.Compute();
                }
                else
                {
                    if ((!_eq_op__NumberOfOptions_.ValueInteger.HasValue 
                                && _eq_op_sh_aej_fxFeature__NotionalAmount_.ValueDecimal.HasValue))
                    {
                        _eq_op_sh_aej_fxFeature__NotionalAmount_.UpdateTheNumberOfOptions();
                    }
                    else
                    {
                        _eq_op_sh_aej_fxFeature__NotionalAmount_.Compute();
                    }
                }
            }
            // Price per option is redone after the count and notional step, with the same
            // OTC_or_XCH value and flags.
            Norrizo.MwAccess.TradeVariability.__EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.ComputePriceOrPricePercentage(_eq_op_sh_aej_fxFeature_.__EQ_OP_IN_AEJ_._EquityOptionPercentInput_.PricePerOptionPercentage, _eq_op_sh_aej_fxFeature_.__EQ_OP_IN_AEJ_.__EQ_OP_IN_.__EQ_OP_.PricePerOptionValue, this.__EQ_OP_IN_AEJ_FxFeature_.__EQ_OP_IN_AEJ_.__EQ_AEJ_OP_.OTC_or_XCH.Value, true, true);
        }
    }
    
    /// <summary>
    /// Notional amount property instance, tied to the option count by notional = count ÷ reference
    /// FX rate × implied level × multiplier. Compute goes from the count to the notional, and
    /// UpdateTheNumberOfOptions goes the other way.
    /// </summary>
    public class __EQ_OP_IN_AEJ_FxFeature__NotionalAmount : TypedPropertyInstance_Decimal
    {
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ __EQ_OP_IN_AEJ_FxFeature_;
        
        /// <summary>
        /// Cached at construction so that the constructor can subscribe Compute to their change
        /// events and Delete can unsubscribe from the same objects.
        /// </summary>
        private Norrizo.MwAccess.TradeVariability.__EQ_OP__NumberOfOptions numberOfOptions;

        private Norrizo.MwAccess.TradeVariability.__EQ_OP_IN__Multiplier multiplier;
        
        private Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_EquityOptionPercentInput__ImpliedLevel impliedLevel;
        
        /// <summary>
        /// Set for the span of either derivation. UpdateTheNumberOfOptions writes the option count,
        /// and any change event that reaches Compute returns at once instead of overwriting the
        /// notional being converted.
        /// </summary>
        private bool isMyProcessing = false;
        
        /// <summary>
        /// Subscribes Compute to changes of the option count, the multiplier and the implied level,
        /// so editing any of them recomputes the notional. The reference FX rate is not subscribed;
        /// its GUI handler calls into this class directly.
        /// </summary>
        public __EQ_OP_IN_AEJ_FxFeature__NotionalAmount(Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ __eq_op_sh_aej_fxFeature_) : 
                base(__eq_op_sh_aej_fxFeature_, __eq_op_sh_aej_fxFeature_.TypedExtension.NotionalAmount)
        {
            this.__EQ_OP_IN_AEJ_FxFeature_ = __eq_op_sh_aej_fxFeature_;
            this.numberOfOptions = this.__EQ_OP_IN_AEJ_FxFeature_.__EQ_OP_IN_AEJ_.__EQ_OP_IN_.__EQ_OP_.NumberOfOptions;
            this.numberOfOptions.ValueChangedEvent += new EventDelegate(this.Compute);
            this.multiplier = this.__EQ_OP_IN_AEJ_FxFeature_.__EQ_OP_IN_AEJ_.__EQ_OP_IN_.Multiplier;
            this.multiplier.ValueChangedEvent += new EventDelegate(this.Compute);
            this.impliedLevel = this.__EQ_OP_IN_AEJ_FxFeature_.__EQ_OP_IN_AEJ_.__EQ_OP_IN_._EquityOptionPercentInput_.ImpliedLevel;
            this.impliedLevel.ValueChangedEvent += new EventDelegate(this.Compute);
        }
        
        /// <summary>
        /// Removes the three handlers before dropping the references. C# delegate removal matches
        /// on target and method, so a new EventDelegate for this.Compute removes the one added in
        /// the constructor.
        /// </summary>
        public override void Delete()
        {
            this.impliedLevel.ValueChangedEvent -= new EventDelegate(this.Compute);
            this.impliedLevel = null;
            this.multiplier.ValueChangedEvent -= new EventDelegate(this.Compute);
            this.multiplier = null;
            this.numberOfOptions.ValueChangedEvent -= new EventDelegate(this.Compute);
            this.numberOfOptions = null;
            this.__EQ_OP_IN_AEJ_FxFeature_ = null;
            base.Delete();
        }

        /// <summary>
        /// A user edit of the notional is always turned into an option count; it never goes through
        /// Compute.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            this.UpdateTheNumberOfOptions();
        }
        
        /// <summary>
        /// Derives count = round(notional ÷ implied level × FX rate ÷ multiplier) to a whole
        /// number, with halves rounded away from zero. Example: 1,000,000 ÷ 250 = 4,000, × 0.5 =
        /// 2,000, ÷ 100 = 20 options.
        /// </summary>
        public void UpdateTheNumberOfOptions()
        {
            if (this.isMyProcessing)
            {
                return;
            }
            this.isMyProcessing = true;
            Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ _eq_op_sh_aej_fxFeature_ = this.__EQ_OP_IN_AEJ_FxFeature_;
            decimal? impliedLevelValue = _eq_op_sh_aej_fxFeature_.__EQ_OP_IN_AEJ_._EquityOptionPercentInput_.ImpliedLevel.ValueDecimal;
            decimal? referenceFxRate = _eq_op_sh_aej_fxFeature_.ReferenceFxRate.ValueDecimal;
            decimal? notionalAmount = this.ValueDecimal;
            long? multiplierValue = _eq_op_sh_aej_fxFeature_.__EQ_OP_IN_AEJ_.__EQ_OP_IN_.Multiplier.ValueInteger;
            // All four inputs must be present, and the implied level and the multiplier must be
            // non-zero because both are divisors. The FX rate may be zero, which yields a count of
            // 0.
            if (((((notionalAmount.HasValue 
                        && (impliedLevelValue.HasValue 
                        && (impliedLevelValue.Value != 0m))) 
                        && (referenceFxRate.HasValue 
                        && multiplierValue.HasValue)) 
                        && (multiplierValue.Value != 0))))
            {
                decimal multiplierDecimal = System.Convert.ToDecimal(multiplierValue.Value);
                decimal optionCount = System.Math.Round(notionalAmount.Value / impliedLevelValue.Value 
                                    * referenceFxRate.Value / multiplierDecimal, MidpointRounding.AwayFromZero);
                // The rounded decimal is converted to long before the assignment. Any change event
                // this raises reaches Compute while the flag is set, so Compute returns without
                // changing the notional.
                this.numberOfOptions.ValueInteger = new Nullable<long>(System.Convert.ToInt64(optionCount));
            }
            else
            {
                // Missing inputs, or a zero divisor, clear the count by writing an empty string
                // through Value.
                this.numberOfOptions.Value = "";
            }
            this.isMyProcessing = false;
        }
        
        /// <summary>
        /// Derives notional = count ÷ FX rate × implied level × multiplier, rounded to 2 decimals
        /// with halves away from zero. Example: 20 ÷ 0.5 = 40, × 250 = 10,000, × 100 =
        /// 1,000,000.00. With 3 options, rate 0.7, level 100 and multiplier 1: 3 ÷ 0.7 = 4.2857…, ×
        /// 100 = 428.57…, giving 428.57.
        /// </summary>
        public void Compute()
        {
            if (this.isMyProcessing)
            {
                return;
            }
            this.isMyProcessing = true;
            Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ _eq_op_sh_aej_fxFeature_ = this.__EQ_OP_IN_AEJ_FxFeature_;
            decimal? impliedLevelValue = _eq_op_sh_aej_fxFeature_.__EQ_OP_IN_AEJ_._EquityOptionPercentInput_.ImpliedLevel.ValueDecimal;
            decimal? referenceFxRate = _eq_op_sh_aej_fxFeature_.ReferenceFxRate.ValueDecimal;
            long? optionCount = this.numberOfOptions.ValueInteger;
            long? multiplierValue = _eq_op_sh_aej_fxFeature_.__EQ_OP_IN_AEJ_.__EQ_OP_IN_.Multiplier.ValueInteger;
            // Only the FX rate is a divisor here, so only it must be non-zero. A zero implied
            // level or multiplier gives a notional of 0 rather than clearing it.
            if ((((optionCount.HasValue 
                        && (impliedLevelValue.HasValue 
                        && referenceFxRate.HasValue)) 
                        && ((referenceFxRate.Value != 0m) 
                        && multiplierValue.HasValue))))
            {
                this.ValueDecimal = new Nullable<decimal>(System.Math.Round(System.Convert.ToDecimal(optionCount.Value) / referenceFxRate.Value * impliedLevelValue.Value * System.Convert.ToDecimal(multiplierValue.Value), 2, MidpointRounding.AwayFromZero));
            }
            else
            {
                // Any missing input, or a zero rate, empties the notional.
                this.ValueDecimal = default(Nullable<decimal>);
            }
            this.isMyProcessing = false;
        }
    }
    
    public class __EQ_OP_IN_AEJ_FxFeature__NotionalCurrency : TypedPropertyInstance_String
    {
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ __EQ_OP_IN_AEJ_FxFeature_;
        
        public __EQ_OP_IN_AEJ_FxFeature__NotionalCurrency(Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ __eq_op_sh_aej_fxFeature_) : 
                base(__eq_op_sh_aej_fxFeature_, __eq_op_sh_aej_fxFeature_.TypedExtension.NotionalCurrency)
        {
            this.__EQ_OP_IN_AEJ_FxFeature_ = __eq_op_sh_aej_fxFeature_;
        }
        
        public override void Delete()
        {
            this.__EQ_OP_IN_AEJ_FxFeature_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Fresh instances start at "USD", and InitializeValueWhileLoading below sets the same
        /// default on the loading path.
        /// </summary>
        public override void InitializeValue()
        {
            this.Value = "USD";
        }
        
        /// <summary>
        /// Same default when the instance is created during loading; no value is read from the
        /// document here.
        /// </summary>
        public override void InitializeValueWhileLoading()
        {
            this.Value = "USD";
        }
    }
    
    public class __EQ_OP_IN_AEJ_FxFeature__ReferenceCurrency : TypedPropertyInstance_String
    {
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ __EQ_OP_IN_AEJ_FxFeature_;
        
        public __EQ_OP_IN_AEJ_FxFeature__ReferenceCurrency(Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ __eq_op_sh_aej_fxDetails_) : 
                base(__eq_op_sh_aej_fxDetails_, __eq_op_sh_aej_fxDetails_.TypedExtension.ReferenceCurrency)
        {
            this.__EQ_OP_IN_AEJ_FxFeature_ = __eq_op_sh_aej_fxDetails_;
        }
        
        public override void Delete()
        {
            this.__EQ_OP_IN_AEJ_FxFeature_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Copies the trade's equity currency code once, when the value is initialised; nothing in
        /// this class follows later changes to that code.
        /// </summary>
        public override void InitializeValue()
        {
            this.Value = this.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.CurrencyCode.Value;
        }
    }

    /// <summary>
    /// Option sub-type selector: each code maps to one branch instance, which SetTypedVariables
    /// builds and ResetTypedVariables deletes.
    /// </summary>
    public class __EQ_OP_IN_AEJ_FxFeature__OptionSubType : TypedPropertyInstance_ItemList_Constant
    {
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ __EQ_OP_IN_AEJ_FxFeature_;
        
        public __EQ_OP_IN_AEJ_FxFeature__OptionSubType(Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ __eq_op_sh_aej_fxDetails_) : 
                base(__eq_op_sh_aej_fxDetails_, __eq_op_sh_aej_fxDetails_.TypedExtension.OptionSubType)
        {
            this.__EQ_OP_IN_AEJ_FxFeature_ = __eq_op_sh_aej_fxDetails_;
        }
        
        public override void Delete()
        {
            this.__EQ_OP_IN_AEJ_FxFeature_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Deletes the branch for the given code through the feature's _OptionSubType_, which must
        /// be non-null for any of the three known codes. Null does nothing, and any other code
        /// throws.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            switch (managedModePropertySelectedExtensionCode)
            {
                case "quanto":
                    this.__EQ_OP_IN_AEJ_FxFeature_._OptionSubType_._quanto_.Delete();
                    return;
                case "crossCurrency":
                    this.__EQ_OP_IN_AEJ_FxFeature_._OptionSubType_._crossCurrency_.Delete();
                    return;
                case "composite":
                    this.__EQ_OP_IN_AEJ_FxFeature_._OptionSubType_._composite_.Delete();
                    return;
                default:
                    throw new System.Exception(("Unexpected OptionSubType = \'" 
                                    + (managedModePropertySelectedExtensionCode + "\'.")));
                // C# matches case null wherever it appears in the switch, so a null code returns
                // quietly instead of reaching default.
                case null:
                    return;
            }
        }
        
        /// <summary>
        /// Builds the branch for the current Value by calling that branch class's static Build with
        /// the owning feature instance. Null builds nothing, and any other code throws.
        /// </summary>
        public override void SetTypedVariables()
        {
            string selectedCode = this.Value;
            switch (selectedCode)
            {
                case "quanto":
                    Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto_.Build(this.__EQ_OP_IN_AEJ_FxFeature_);
                    return;
                case "crossCurrency":
                    Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency_.Build(this.__EQ_OP_IN_AEJ_FxFeature_);
                    return;
                case "composite":
                    Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite_.Build(this.__EQ_OP_IN_AEJ_FxFeature_);
                    return;
                default:
                    throw new System.Exception(("Unexpected DefaultSettlementMethod = \'" 
                                    + (selectedCode + "\'.")));
                case null:
                    return;
            }
        }
        
        /// <summary>
        /// While loading from XML, the loaded code is copied to the OptionSubType property of the
        /// _OptionSubType_ instance on the __EQ_OP_IN_AEJ_ parent. That is a different object from
        /// this feature's own sub-type holder.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml()
        {
            this.__EQ_OP_IN_AEJ_FxFeature_.__EQ_OP_IN_AEJ_._OptionSubType_.OptionSubType.Value = Value;
        }
        
        public override void InitializeValue()
        {
        }
    }
    
    /// <summary>
    /// Rule-set definition of the option sub-type, placed under the FX feature definition; its
    /// branch definitions register themselves in _quanto, _crossCurrency and _composite.
    /// </summary>
    public class __EQ_OP_IN_AEJ_FxFeature_OptionSubType : BaseSupplementExtensionOptional
    {
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature __EQ_OP_IN_AEJ_FxFeature;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto _quanto;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency _crossCurrency;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite _composite;
        
        /// <summary>
        /// Hands the FX feature's OptionSubType property to the base along with the parent
        /// definition, then stores itself as the parent's _OptionSubType.
        /// </summary>
        public __EQ_OP_IN_AEJ_FxFeature_OptionSubType(RuleSet dataStorage) : 
                base(dataStorage, "EQ_OP_IN_AEJ_FxFeature_OptionSubType", dataStorage.__EQ_OP_IN_AEJ_FxFeature, "OptionSubType", dataStorage.__EQ_OP_IN_AEJ_FxFeature.OptionSubType)
        {
            this.__EQ_OP_IN_AEJ_FxFeature = dataStorage.__EQ_OP_IN_AEJ_FxFeature;
            this.__EQ_OP_IN_AEJ_FxFeature._OptionSubType = this;
        }
    }
    
    /// <summary>
    /// Per-document holder of the sub-type branch instances; it registers itself as the feature's
    /// _OptionSubType_ so the selector can reach the branches.
    /// </summary>
    public class __EQ_OP_IN_AEJ_FxFeature_OptionSubType_ : TypedExtensionInstance
    {
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ __EQ_OP_IN_AEJ_FxFeature_;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_OptionSubType TypedExtension;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto_ _quanto_;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency_ _crossCurrency_;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite_ _composite_;
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ _FxSpotRateSource_;
        
        /// <summary>
        /// Returns the crossCurrency branch if one is present, otherwise the composite branch,
        /// otherwise null. A quanto branch is never returned, and crossCurrency wins if both of the
        /// others exist.
        /// </summary>
        public Norrizo.MwAccess.TradeVariability.I__EQ_OP_IN_AEJ_FxFeature_OptionSubType__ _ContributorOfFxSpotRateSource_
        {
            get
            {
                if ((this._crossCurrency_ != null))
                {
                    return this._crossCurrency_;
                }
                if ((this._composite_ != null))
                {
                    return this._composite_;
                }
                return null;
            }
        }
        
        /// <summary>
        /// The base receives the rule set's sub-type definition. The back-reference on the feature
        /// instance is set before TypedExtension is read from RuleSet.
        /// </summary>
        public __EQ_OP_IN_AEJ_FxFeature_OptionSubType_(Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_ __eq_op_sh_aej_fxDetails_) : 
                base(__eq_op_sh_aej_fxDetails_, __eq_op_sh_aej_fxDetails_.RuleSet.__EQ_OP_IN_AEJ_FxFeature_OptionSubType)
        {
            this.__EQ_OP_IN_AEJ_FxFeature_ = __eq_op_sh_aej_fxDetails_;
            this.__EQ_OP_IN_AEJ_FxFeature_._OptionSubType_ = this;
            this.TypedExtension = this.RuleSet.__EQ_OP_IN_AEJ_FxFeature_OptionSubType;
        }
        
        /// <summary>
        /// Clears only this holder's own links; the branch instances are deleted through the
        /// selector's ResetTypedVariables, which the feature instance runs before its own teardown.
        /// </summary>
        public override void Delete()
        {
            this.TypedExtension = null;
            this.__EQ_OP_IN_AEJ_FxFeature_._OptionSubType_ = null;
            this.__EQ_OP_IN_AEJ_FxFeature_ = null;
            base.Delete();
        }
    }
    
    /// <summary>
    /// Rule-set definition of the composite branch, registered as the sub-type definition's
    /// _composite.
    /// </summary>
    public class __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite : MonoInheritingModeSupplementExtensionOptional
    {
        
        public Norrizo.MwAccess.TradeVariability.__EQ_OP_IN_AEJ_FxFeature_OptionSubType __EQ_OP_IN_AEJ_FxFeature_OptionSubType;
        
        public SharedInfoExtensionSubscribing __subscribing__FxSpotRateSource;
        
        public __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite(RuleSet dataStorage) : 
                base(dataStorage, "EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite", dataStorage.__EQ_OP_IN_AEJ_FxFeature_OptionSubType, "EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite")
        {
            this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType = dataStorage.__EQ_OP_IN_AEJ_FxFeature_OptionSubType;
            this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType._composite = this;
            // Subscribes the composite branch, under its own name, to the shared FX spot-rate
            // source definition, in line with _ContributorOfFxSpotRateSource_ returning a
            // composite branch.
            this.__subscribing__FxSpotRateSource = new SharedInfoExtensionSubscribing(this, this.RuleSet.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource, "EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite", null);
        }
    }
}
