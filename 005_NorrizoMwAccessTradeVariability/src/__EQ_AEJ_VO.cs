/*
 * Ties the AEJ and VO extensions of a rule set together and, for trades that have both, adds an
 * optional FX feature block to the volatility swap's Swbml output. Definition classes, built once
 * per RuleSet, describe each property with its XML placement and GUI layout. The matching classes
 * with a trailing underscore hold the values for one document and link back both ways to their
 * parents. IsHongKongLike is derived from the exchange code, and HasFxFeature defaults to its
 * negation. When HasFxFeature is true, the FxFeature instance is built; its determination method
 * in turn sets whether a specified FX spot rate source exists. Each Delete removes child instances
 * first and then clears the back-links it set.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using System;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using Norrizo.MwAccess.MwAccessCommon;
    
    
    /// <summary>
    /// Definition-level extension with code "EQ_AEJ_VO", registered under AEJ with code "VO" and
    /// under VO with code "AEJ", so it can be reached from either parent.
    /// </summary>
    public class __EQ_AEJ_VO : MultiInheritingModeDocumentTypeExtension {
        
        public __EQ_AEJ __EQ_AEJ;

        public __EQ_VO __EQ_VO;
        
        public __EQ_VO_SH_AEJ _SH;

        public __EQ_VO_IN_AEJ _IN;

        public Property_WithoutControl_Boolean IsHongKongLike;

        public Property_WithoutControl_Boolean HasFxFeature;

        public __EQ_AEJ_VO_FxFeature _FxFeature;

        public __EQ_AEJ_VO_HongKongLike _HongKongLike;

        #region MultiMode
        
        public __EQ_AEJ_VO(RuleSet dataStorage) : 
                base(dataStorage, "EQ_AEJ_VO", new MultiInheritedDocumentTypeExtensionIdentification[] {
                        new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AEJ, "VO"),
                        new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VO, "AEJ") }) {
            // Back-links: the parents' _VO and _AEJ fields point here, so code in either parent
            // can reach this extension; the instance class mirrors this with _VO_ and _AEJ_.
            this.__EQ_AEJ = dataStorage.__EQ_AEJ;
            this.__EQ_AEJ._VO = this;
            this.__EQ_VO = dataStorage.__EQ_VO;
            this.__EQ_VO._AEJ = this;
            // Passes no XML adapter, so this flag is never read from or written to the Swbml; the
            // instance recomputes it from the exchange code, even while loading.
            this.IsHongKongLike = new Property_WithoutControl_Boolean(this, "IsHongKongLike", (PropertyXmlAdapter)null, IsValuePropagatedToTradeSetLegs.False);
            // Stored as the presence or absence of an fxFeature node, placed after the VO
            // settlement currency node inside the volatility leg; a present node means true.
            this.HasFxFeature = new Property_WithoutControl_Boolean(this, "HasFxFeature", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                        new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_VO.swVolatilityLeg, "fxFeature", this.RuleSet.__EQ_VO.SettlementCurrency, new XmlValueExtractor_ThereNotThere())}), IsValuePropagatedToTradeSetLegs.False);
        }
        #endregion
    }

    /// <summary>
    /// Per-document instance of __EQ_AEJ_VO, built with the AEJ and VO instances it joins and
    /// linked into both of them.
    /// </summary>
    public class __EQ_AEJ_VO_ : TypedExtensionInstance {

        public __EQ_AEJ_ __EQ_AEJ;

        public __EQ_VO_ __EQ_VO;

        public __EQ_AEJ_VO TypedExtension;

        public __EQ_AEJ_VO__IsHongKongLike IsHongKongLike;

        public __EQ_AEJ_VO__HasFxFeature HasFxFeature;
        
        public __EQ_VO_SH_AEJ_ _SH_;
        
        public __EQ_VO_IN_AEJ_ _IN_;

        public __EQ_AEJ_VO_HongKongLike_ _HongKongLike_;

        public __EQ_AEJ_VO_FxFeature_ _FxFeature_;

        /// <summary>
        /// Currency code of the selected EQ master agreement, read once when this instance is
        /// constructed.
        /// </summary>
        public string UnderlyingCurrencyCode;

        public __EQ_AEJ_VO_(__EQ_AEJ_ __eq_aej, __EQ_VO_ __eq_vo) : 
                base(__eq_aej, __eq_aej.RuleSet.__EQ_AEJ_VO) {
            this.__EQ_AEJ = __eq_aej;
            this.__EQ_AEJ._VO_ = this;
            this.__EQ_VO = __eq_vo;
            this.__EQ_VO._AEJ_ = this;
            this.TypedExtension = this.RuleSet.__EQ_AEJ_VO;
            // IsHongKongLike is created before HasFxFeature because HasFxFeature's default value
            // reads it.
            this.IsHongKongLike = new __EQ_AEJ_VO__IsHongKongLike(this);
            this.HasFxFeature = new __EQ_AEJ_VO__HasFxFeature(this);
            // Assigned before the sub-instances are created below, because ReferenceCurrency in
            // the FxFeature instance takes its initial value from this field.
            this.UnderlyingCurrencyCode = this.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.CurrencyCode.Value;
            // Builds the HongKongLike sub-instance when the flag is already true; the null check
            // prevents a second sub-instance from being created if one is already attached.
            if ((this.IsHongKongLike.ValueBoolean == true) && (this._HongKongLike_ == null)) {
                this.IsHongKongLike.SetTypedVariables();
            }
            if ((this.HasFxFeature.ValueBoolean == true) && (this._FxFeature_ == null)) {
                this.HasFxFeature.SetTypedVariables();
            }
        }
        
        /// <summary>
        /// Removes sub-instances first, through the flags' ResetTypedVariables, while the flag
        /// properties they depend on still exist. It then deletes the properties, clears both
        /// parent back-links and finishes with the base teardown.
        /// </summary>
        public override void Delete() {
            if ((this._FxFeature_ != null)) {
                this.HasFxFeature.ResetTypedVariables(null);
            }
            if ((this._HongKongLike_ != null)) {
                this.IsHongKongLike.ResetTypedVariables(null);
            }
            this.HasFxFeature.Delete();
            this.HasFxFeature = null;
            this.IsHongKongLike.Delete();
            this.IsHongKongLike = null;
            this.TypedExtension = null;
            this.__EQ_VO._AEJ_ = null;
            this.__EQ_VO = null;
            this.__EQ_AEJ._VO_ = null;
            this.__EQ_AEJ = null;
            base.Delete();
        }
    }

    public class __EQ_AEJ_VO__IsHongKongLike : TypedPropertyInstance_Boolean {

        public __EQ_AEJ_VO_ __EQ_AEJ_VO_;

        public __EQ_AEJ_VO__IsHongKongLike(__EQ_AEJ_VO_ __eq_aej_vo_) : 
                base(__eq_aej_vo_, __eq_aej_vo_.TypedExtension.IsHongKongLike) {
            this.__EQ_AEJ_VO_ = __eq_aej_vo_;
        }
        
        public override void Delete() {
            this.__EQ_AEJ_VO_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Deletes the HongKongLike sub-instance without a null check, so the caller must make sure
        /// one exists; Delete above checks before calling.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) {
            this.__EQ_AEJ_VO_._HongKongLike_.Delete();
        }
        
        public override void SetTypedVariables() {
            new __EQ_AEJ_VO_HongKongLike_(this.__EQ_AEJ_VO_);
        }
        
        /// <summary>
        /// True when Tools.IsAejLikeHK accepts the exchange code of the selected EQ master
        /// agreement, and false otherwise.
        /// </summary>
        public override void InitializeValue() {
            if ((Tools.IsAejLikeHK(this.__EQ_AEJ_VO_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExchangeCode.Value) == true)) {
                this.ValueBoolean = true;
            }
            else {
                this.ValueBoolean = false;
            }
        }
        
        /// <summary>
        /// Recomputed rather than read, because the definition gives this flag no XML adapter.
        /// </summary>
        public override void InitializeValueWhileLoading() {
            this.InitializeValue();
        }
    }

    public class __EQ_AEJ_VO__HasFxFeature : TypedPropertyInstance_Boolean {

        public __EQ_AEJ_VO_ __EQ_AEJ_VO_;

        public __EQ_AEJ_VO__HasFxFeature(__EQ_AEJ_VO_ __EQ_AEJ_VO_) : 
                base(__EQ_AEJ_VO_, __EQ_AEJ_VO_.TypedExtension.HasFxFeature) {
            this.__EQ_AEJ_VO_ = __EQ_AEJ_VO_;
        }
        
        public override void Delete() {
            this.__EQ_AEJ_VO_ = null;
            base.Delete();
        }
        
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) {
            // Deletes the FxFeature sub-instance without a null check; the caller must make sure
            // one exists.
            this.__EQ_AEJ_VO_._FxFeature_.Delete();
        }
        
        public override void SetTypedVariables() {
            new __EQ_AEJ_VO_FxFeature_(this.__EQ_AEJ_VO_);
        }
        
        /// <summary>
        /// Defaults to the negation of IsHongKongLike: trades flagged Hong Kong-like start without
        /// the FX feature, and all others start with it.
        /// </summary>
        public override void InitializeValue() {
            if ((this.__EQ_AEJ_VO_.IsHongKongLike.ValueBoolean == true)) {
                this.ValueBoolean = false;
            }
            else {
                this.ValueBoolean = true;
            }
        }
        
        /// <summary>
        /// Mirrors the flag into the VO extension's HasFxFeature as the string "True" or "False",
        /// then rebuilds the VO settlement currency item list so that both sides reflect the same
        /// choice.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml() {
            this.__EQ_AEJ_VO_.__EQ_VO.HasFxFeature.Value = (this.ValueBoolean ? "True" : "False");
            this.__EQ_AEJ_VO_.__EQ_VO.SettlementCurrency.InitializeItemList();
        }
        
        /// <summary>
        /// A GUI change runs the loading path and then also reinitializes the VO settlement
        /// currency and period multiplier values; during loading these values are left as they were
        /// read.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui() {
            this.ValueChanged_WhileLoadingFromXml();
            this.__EQ_AEJ_VO_.__EQ_VO.SettlementCurrency.InitializeValue();
            this.__EQ_AEJ_VO_.__EQ_VO.PeriodMultiplier.InitializeValue();
        }
    }

    /// <summary>
    /// Definition of the optional "Feature" supplement under __EQ_AEJ_VO, switched on and off by
    /// its HasFxFeature flag.
    /// </summary>
    public class __EQ_AEJ_VO_FxFeature : BaseSupplementExtensionOptional {

        public __EQ_AEJ_VO __EQ_AEJ_VO;

        public Property_TextEdit_Decimal SettlementCurrencyVegaNotionalAmount;
        
        public Property_TextEdit_Decimal VegaFxSpotRate;
        
        public Property_TextEdit_String ReferenceCurrency;
        
        public Property_WithoutControl_WithoutValue crossCurrency;

        public Property_ComboBox_WithDisplayedItems_Constant FxDeterminationMethod;

        public Property_WithoutControl_Boolean HasSpecifiedFxSpotRateSource;

        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource _SpecifiedFxSpotRateSource;

        public __EQ_AEJ_VO_FxFeature(RuleSet ruleSet) : 
                base(ruleSet, "EQ_AEJ_VO_FxFeature", ruleSet.__EQ_AEJ_VO, "Feature", ruleSet.__EQ_AEJ_VO.HasFxFeature) {
            this.__EQ_AEJ_VO = ruleSet.__EQ_AEJ_VO;
            // This back-link must be set before any property is built, because the
            // FxDeterminationMethod layout below reaches ReferenceCurrency through it.
            this.__EQ_AEJ_VO._FxFeature = this;
            // XML anchors form a chain: this node goes after VO's swbExpectedNOverride,
            // VegaFxSpotRate after this node, crossCurrency after referenceCurrency, and
            // fxSpotRateSource inside crossCurrency. Properties must therefore be created in this
            // order, so that each anchor exists before it is used.
            this.SettlementCurrencyVegaNotionalAmount = new Property_TextEdit_Decimal(this, "SettlementCurrencyVegaNotionalAmount", "Settl. Curr. Vega Notional", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                            new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, ruleSet._MasterAgreementSelectingEQ_VO.swbVolatilitySwapDetails, "swbSettlementCurrencyVegaNotionalAmount", this.__EQ_AEJ_VO.__EQ_VO.swbExpectedNOverride, new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToSeveralUps(), IsValuePropagatedToTradeSetLegs.False);
            this.VegaFxSpotRate = new Property_TextEdit_Decimal(this, "VegaFxSpotRate", "FX Rate", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                            new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, ruleSet._MasterAgreementSelectingEQ_VO.swbVolatilitySwapDetails, "swbVegaFxSpotRate", this.SettlementCurrencyVegaNotionalAmount, new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(this.SettlementCurrencyVegaNotionalAmount), IsValuePropagatedToTradeSetLegs.False);
            // Inserted as the first child of the fxFeature node that HasFxFeature represents, and
            // laid out below the VO settlement currency field.
            this.ReferenceCurrency = new Property_TextEdit_String(this, "ReferenceCurrency", "Reference Currency", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                            new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.__EQ_AEJ_VO.HasFxFeature, "referenceCurrency", new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(this.__EQ_AEJ_VO.__EQ_VO.SettlementCurrency), null, true, IsValuePropagatedToTradeSetLegs.False);
            // A node with no value and no control; its role here is to contain the
            // fxSpotRateSource node.
            this.crossCurrency = new Property_WithoutControl_WithoutValue(this, "crossCurrency", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                            new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.__EQ_AEJ_VO.HasFxFeature, "crossCurrency", this.ReferenceCurrency)}));
            // Two constant codes with their display labels, appended as the last child of the swap
            // details node; the default is "SpecifiedSource".
            this.FxDeterminationMethod = new Property_ComboBox_WithDisplayedItems_Constant(this, "FxDeterminationMethod", "FX determination method", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                            new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, this.RuleSet._MasterAgreementSelectingEQ_VO.swbVolatilitySwapDetails, "swbFxDeterminationMethod", new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(this.__EQ_AEJ_VO._FxFeature.ReferenceCurrency), new string[] {
                            "SpecifiedSource",
                            "AsSpecifiedInMasterConfirmation"}, new string[] {
                            "Specified Source",
                            "As specified in Master Confirmation"}, "SpecifiedSource", IsValuePropagatedToTradeSetLegs.False);
            // True when fxSpotRateSource is present as the first child of crossCurrency; the
            // instance class derives this value from FxDeterminationMethod.
            this.HasSpecifiedFxSpotRateSource = new Property_WithoutControl_Boolean(this, "HasSpecifiedFxSpotRateSource", new PropertyXmlAdapter(new XmlAdaptingInfo[] {
                            new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.crossCurrency, "fxSpotRateSource", new XmlValueExtractor_ThereNotThere())}), IsValuePropagatedToTradeSetLegs.False);
        }
    }

    /// <summary>
    /// Per-document FX feature values, created by HasFxFeature.SetTypedVariables and registered on
    /// the parent as _FxFeature_.
    /// </summary>
    public class __EQ_AEJ_VO_FxFeature_ : TypedExtensionInstance {

        public __EQ_AEJ_VO_ __EQ_AEJ_VO_;

        public __EQ_AEJ_VO_FxFeature TypedExtension;

        public __EQ_AEJ_VO_FxFeature__SettlementCurrencyVegaNotionalAmount SettlementCurrencyVegaNotionalAmount;
        
        public __EQ_AEJ_VO_FxFeature__VegaFxSpotRate VegaFxSpotRate;
        
        public __EQ_AEJ_VO_FxFeature__ReferenceCurrency ReferenceCurrency;
        
        public __EQ_AEJ_VO_FxFeature__FxDeterminationMethod FxDeterminationMethod;

        public __EQ_AEJ_VO_FxFeature__HasSpecifiedFxSpotRateSource HasSpecifiedFxSpotRateSource;

        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ _SpecifiedFxSpotRateSource_;

        public __EQ_AEJ_VO_FxFeature_(__EQ_AEJ_VO_ __eq_aej_vo_) : 
                base(__eq_aej_vo_, __eq_aej_vo_.RuleSet.__EQ_AEJ_VO_FxFeature) {
            this.__EQ_AEJ_VO_ = __eq_aej_vo_;
            this.__EQ_AEJ_VO_._FxFeature_ = this;
            this.TypedExtension = this.RuleSet.__EQ_AEJ_VO_FxFeature;
            this.SettlementCurrencyVegaNotionalAmount = new __EQ_AEJ_VO_FxFeature__SettlementCurrencyVegaNotionalAmount(this);
            this.VegaFxSpotRate = new __EQ_AEJ_VO_FxFeature__VegaFxSpotRate(this);
            this.ReferenceCurrency = new __EQ_AEJ_VO_FxFeature__ReferenceCurrency(this);
            this.FxDeterminationMethod = new __EQ_AEJ_VO_FxFeature__FxDeterminationMethod(this);
            // Created after FxDeterminationMethod because both of this flag's initializers call
            // into that property.
            this.HasSpecifiedFxSpotRateSource = new __EQ_AEJ_VO_FxFeature__HasSpecifiedFxSpotRateSource(this);
            // Builds the specified-source sub-instance only when the flag is true and no
            // sub-instance is attached yet.
            if ((this.HasSpecifiedFxSpotRateSource.ValueBoolean == true) && (this._SpecifiedFxSpotRateSource_ == null)) {
                this.HasSpecifiedFxSpotRateSource.SetTypedVariables();
            }
        }
        
        /// <summary>
        /// Detaches the specified-source sub-instance while its flag still exists, then deletes the
        /// properties and unlinks from the parent.
        /// </summary>
        public override void Delete() {
            if ((this._SpecifiedFxSpotRateSource_ != null)) {
                this.HasSpecifiedFxSpotRateSource.ResetTypedVariables(null);
            }
            this.ReferenceCurrency.Delete();
            this.ReferenceCurrency = null;
            this.FxDeterminationMethod.Delete();
            this.FxDeterminationMethod = null;
            this.HasSpecifiedFxSpotRateSource.Delete();
            this.HasSpecifiedFxSpotRateSource = null;
            this.SettlementCurrencyVegaNotionalAmount.Delete();
            this.SettlementCurrencyVegaNotionalAmount = null;
            this.VegaFxSpotRate.Delete();
            this.VegaFxSpotRate = null;
            this.TypedExtension = null;
            this.__EQ_AEJ_VO_._FxFeature_ = null;
            this.__EQ_AEJ_VO_ = null;
            base.Delete();
        }
    }

    public class __EQ_AEJ_VO_FxFeature__SettlementCurrencyVegaNotionalAmount : TypedPropertyInstance_Decimal {

        public __EQ_AEJ_VO_FxFeature_ EQ_AEJ_VO_FxFeature;

        public __EQ_AEJ_VO_FxFeature__SettlementCurrencyVegaNotionalAmount(__EQ_AEJ_VO_FxFeature_ __eq_aej_vo_fxFeature_) : 
                base(__eq_aej_vo_fxFeature_, __eq_aej_vo_fxFeature_.TypedExtension.SettlementCurrencyVegaNotionalAmount) {
            this.EQ_AEJ_VO_FxFeature = __eq_aej_vo_fxFeature_;
        }
        
        public override void Delete() {
            this.EQ_AEJ_VO_FxFeature = null;
            base.Delete();
        }
        
        /// <summary>
        /// When both the settlement-currency vega notional and the FX rate are set, writes their
        /// product, rounded to two places, into VO's FX feature VegaNotionalAmount; otherwise it
        /// clears that amount. decimal.Round sends midpoints to the even digit: 2 × 1.0625 = 2.125
        /// gives 2.12, and 10000 × 7.8 gives 78000.0. This runs only on GUI edits and requires VO's
        /// _FxFeature_._True_ to exist.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui() {
            if ((this.ValueDecimal != null)) {
                if ((this.EQ_AEJ_VO_FxFeature.VegaFxSpotRate.ValueDecimal != null)) {
                    this.EQ_AEJ_VO_FxFeature.__EQ_AEJ_VO_.__EQ_VO._FxFeature_._True_.VegaNotionalAmount.ValueDecimal = decimal.Round((((decimal)(this.ValueDecimal)) * ((decimal)(this.EQ_AEJ_VO_FxFeature.VegaFxSpotRate.ValueDecimal))), 2);
                }
                else {
                    this.EQ_AEJ_VO_FxFeature.__EQ_AEJ_VO_.__EQ_VO._FxFeature_._True_.VegaNotionalAmount.ValueDecimal = null;
                }
            }
            else {
                this.EQ_AEJ_VO_FxFeature.__EQ_AEJ_VO_.__EQ_VO._FxFeature_._True_.VegaNotionalAmount.ValueDecimal = null;
            }
        }
    }

    public class __EQ_AEJ_VO_FxFeature__VegaFxSpotRate : TypedPropertyInstance_Decimal {

        public __EQ_AEJ_VO_FxFeature_ EQ_AEJ_VO_FxFeature;

        public __EQ_AEJ_VO_FxFeature__VegaFxSpotRate(__EQ_AEJ_VO_FxFeature_ __eq_aej_vo_fxFeature_) : 
                base(__eq_aej_vo_fxFeature_, __eq_aej_vo_fxFeature_.TypedExtension.VegaFxSpotRate) {
            this.EQ_AEJ_VO_FxFeature = __eq_aej_vo_fxFeature_;
        }
        
        public override void Delete() {
            this.EQ_AEJ_VO_FxFeature = null;
            base.Delete();
        }
        
        /// <summary>
        /// Computes the same product as the notional field's handler, so editing either operand
        /// refreshes VegaNotionalAmount and clearing either one clears it.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui() {
            if ((this.ValueDecimal != null)) {
                if ((this.EQ_AEJ_VO_FxFeature.SettlementCurrencyVegaNotionalAmount.ValueDecimal != null)) {
                    this.EQ_AEJ_VO_FxFeature.__EQ_AEJ_VO_.__EQ_VO._FxFeature_._True_.VegaNotionalAmount.ValueDecimal = decimal.Round((((decimal)(this.EQ_AEJ_VO_FxFeature.SettlementCurrencyVegaNotionalAmount.ValueDecimal)) * ((decimal)(this.ValueDecimal))), 2);
                }
                else {
                    this.EQ_AEJ_VO_FxFeature.__EQ_AEJ_VO_.__EQ_VO._FxFeature_._True_.VegaNotionalAmount.ValueDecimal = null;
                }
            }
            else {
                this.EQ_AEJ_VO_FxFeature.__EQ_AEJ_VO_.__EQ_VO._FxFeature_._True_.VegaNotionalAmount.ValueDecimal = null;
            }
        }
    }

    public class __EQ_AEJ_VO_FxFeature__ReferenceCurrency : TypedPropertyInstance_String {

        public __EQ_AEJ_VO_FxFeature_ __EQ_AEJ_VO_FxFeature_;

        public __EQ_AEJ_VO_FxFeature__ReferenceCurrency(__EQ_AEJ_VO_FxFeature_ __eq_aej_vo_fxFeature_) : 
                base(__eq_aej_vo_fxFeature_, __eq_aej_vo_fxFeature_.TypedExtension.ReferenceCurrency) {
            this.__EQ_AEJ_VO_FxFeature_ = __eq_aej_vo_fxFeature_;
        }
        
        public override void Delete() {
            this.__EQ_AEJ_VO_FxFeature_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Defaults to the underlying currency code that the parent instance read from the master
        /// agreement.
        /// </summary>
        public override void InitializeValue() {
            this.Value = this.__EQ_AEJ_VO_FxFeature_.__EQ_AEJ_VO_.UnderlyingCurrencyCode;
        }
    }

    public class __EQ_AEJ_VO_FxFeature__FxDeterminationMethod : TypedPropertyInstance_ItemList_Constant {

        public __EQ_AEJ_VO_FxFeature_ __EQ_AEJ_VO_FxFeature_;

        public __EQ_AEJ_VO_FxFeature__FxDeterminationMethod(__EQ_AEJ_VO_FxFeature_ __eq_aej_vo_fxFeature_) : 
                base(__eq_aej_vo_fxFeature_, __eq_aej_vo_fxFeature_.TypedExtension.FxDeterminationMethod) {
            this.__EQ_AEJ_VO_FxFeature_ = __eq_aej_vo_fxFeature_;
        }
        
        public override void Delete() {
            this.__EQ_AEJ_VO_FxFeature_ = null;
            base.Delete();
        }

        /// <summary>
        /// Maps the chosen code onto HasSpecifiedFxSpotRateSource: "SpecifiedSource" gives true and
        /// "AsSpecifiedInMasterConfirmation" gives false. Any other value, including an empty one,
        /// throws.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml() {
            Boolean __value;
            switch (this.Value) {
                case "SpecifiedSource": {
                        __value = true;
                        break;
                    }
                case "AsSpecifiedInMasterConfirmation": {
                        __value = false;
                        break;
                    }
                default: {
                        throw new Exception();
                    }
            }
            this.__EQ_AEJ_VO_FxFeature_.HasSpecifiedFxSpotRateSource.ValueBoolean = __value;
        }

        public override void ValueChanged_OccuringInTheGui() {
            this.ValueChanged_WhileLoadingFromXml();
        }
    }
    
    /// <summary>
    /// This flag has no control, and both of its initializers take its value from
    /// FxDeterminationMethod instead of setting it directly.
    /// </summary>
    public class __EQ_AEJ_VO_FxFeature__HasSpecifiedFxSpotRateSource : TypedPropertyInstance_Boolean {

        public __EQ_AEJ_VO_FxFeature_ __EQ_AEJ_VO_FxFeature_;

        public __EQ_AEJ_VO_FxFeature__HasSpecifiedFxSpotRateSource(__EQ_AEJ_VO_FxFeature_ __eq_aej_vo_fxFeature_) : 
                base(__eq_aej_vo_fxFeature_, __eq_aej_vo_fxFeature_.TypedExtension.HasSpecifiedFxSpotRateSource) {
            this.__EQ_AEJ_VO_FxFeature_ = __eq_aej_vo_fxFeature_;
        }
        
        public override void Delete() {
            this.__EQ_AEJ_VO_FxFeature_ = null;
            base.Delete();
        }

        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) {
            // Deletes the specified-source sub-instance without a null check; the caller must make
            // sure one exists.
            this.__EQ_AEJ_VO_FxFeature_._SpecifiedFxSpotRateSource_.Delete();
        }

        public override void SetTypedVariables() {
            new __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_(this.__EQ_AEJ_VO_FxFeature_);
        }

        public override void InitializeValue() {
            this.__EQ_AEJ_VO_FxFeature_.FxDeterminationMethod.ValueChanged_WhileLoadingFromXml();
        }
        
        public override void InitializeValueWhileLoading() {
            this.__EQ_AEJ_VO_FxFeature_.FxDeterminationMethod.ValueChanged_WhileLoadingFromXml();
        }
    }
}
