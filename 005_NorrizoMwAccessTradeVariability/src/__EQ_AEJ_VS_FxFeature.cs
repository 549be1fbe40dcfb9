/*
 * Defines the optional FX feature of the AEJ variance swap at two levels. __EQ_AEJ_VS_FxFeature
 * and __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox describe, once per RuleSet, the properties
 * and where they go in the Swbml document. The classes ending in an underscore hold one trade's
 * values. In the document, referenceCurrency is written first under FxFeature, then an empty
 * crossCurrency node, and fxSpotRateSource is inserted inside crossCurrency. Two boolean flags
 * each switch an optional sub-extension on or off through SetTypedVariables and
 * ResetTypedVariables: ShowFxSpotRateSourceCheckBox for the checkbox, HasFxSpotRateSource for the
 * spot rate source. Both flags are derived from whether the EQ instance's exchange passes
 * Tools.IsAejLikeHK, but in opposite directions.
 */
using System.Windows.Forms;
using System.Drawing;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using Norrizo.MwAccess.TradeVariability;
using ArrayList = System.Collections.ArrayList;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DialogResult = System.Windows.Forms.DialogResult;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Structure = Norrizo.MwAccess.TradeVariability.__EQ_AEJ_VS;
using DerivedClassStructure = Norrizo.MwAccess.TradeVariability.__EQ_AEJ_VS;

namespace Norrizo.MwAccess.TradeVariability
{
  //===============================  
  public class __EQ_AEJ_VS_FxFeature : BaseSupplementExtensionOptional
  {    
    /// <summary>
    /// Optional FX feature of the variance swap, holding the reference currency, a crossCurrency
    /// anchor node and the FX spot rate source flags.
    /// </summary>
    public __EQ_AEJ_VS __EQ_AEJ_VS;
    public Property_TextEdit_String     ReferenceCurrency;
    public Property_WithoutControl_WithoutValue crossCurrency;
    /// <summary>
    /// Built without an XML adapter, so this flag lives only in the model and only decides whether
    /// the checkbox sub-extension exists.
    /// </summary>
    public Property_WithoutControl_Boolean ShowFxSpotRateSourceCheckBox;
    /// <summary>
    /// Its boolean is read through XmlValueExtractor_ThereNotThere rather than from a node value.
    /// Because it is inserted under crossCurrency, that property has to be built before this one.
    /// </summary>
    public Property_WithoutControl_Boolean HasFxSpotRateSource;

    /// <summary>
    /// Set by the constructor of the checkbox sub-extension, not here.
    /// </summary>
    public __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox                    _FxSpotRateSourceCheckBox;
    public __EQ_AEJ_VS_FxFeature_FxSpotRateSource                    _FxSpotRateSource                    ;    // sub-level Extension
    //--------------------------------------
    public __EQ_AEJ_VS_FxFeature(RuleSet ruleSet) : base(ruleSet, "EQ_AEJ_VS_FxFeature", ruleSet.__EQ_AEJ_VS, "Feature", ruleSet.__EQ_AEJ_VS.FxFeature)
    {
        // The RuleSet's __EQ_AEJ_VS definition must already be built. It is read here and gets
        // this object as _FxFeature.
        this.__EQ_AEJ_VS                                   = ruleSet.__EQ_AEJ_VS;
        this.__EQ_AEJ_VS._FxFeature                        = this;
        
          // Laid out below the variance swap's PeriodMultiplier control and written as the first
          // child of FxFeature. crossCurrency is then placed after this node.
          ReferenceCurrency                                = new Property_TextEdit_String((Extension)this, "ReferenceCurrency", "Reference Currency", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, __EQ_AEJ_VS.FxFeature, "referenceCurrency",  new XmlValueExtractor_NodeValue())), new PropertyControlLayout_RelativeToUp(__EQ_AEJ_VS.__EQ_VS.PeriodMultiplier), null, true, IsValuePropagatedToTradeSetLegs.False);
        
            // This has no control and no value. It only places the crossCurrency node after
            // referenceCurrency, and the fxSpotRateSource node is inserted under it.
            crossCurrency                              = new Property_WithoutControl_WithoutValue(this, "crossCurrency", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_AEJ_VS.FxFeature, "crossCurrency", ReferenceCurrency)));
        
        //-----------------------------------------
        // ShowFxSpotRateSourceCheckBox
        ShowFxSpotRateSourceCheckBox                     = new Property_WithoutControl_Boolean((Extension)this, "ShowFxSpotRateSourceCheckBox", null, IsValuePropagatedToTradeSetLegs.False);
      //-----------------------------------------
      // HasFxSpotRateSource  
      HasFxSpotRateSource                              = new Property_WithoutControl_Boolean((Extension)this, "HasFxSpotRateSource", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, crossCurrency, "fxSpotRateSource", new XmlValueExtractor_ThereNotThere())), IsValuePropagatedToTradeSetLegs.False);
    }    
  }
  
  //-------------------------------
  public class __EQ_AEJ_VS_FxFeature_ : TypedExtensionInstance                 
  {
      public __EQ_AEJ_VS_ __EQ_AEJ_VS_;
      public __EQ_AEJ_VS_FxFeature          TypedExtension;
    public __EQ_AEJ_VS_FxFeature__ReferenceCurrency                   ReferenceCurrency  ;    // sub-level Extension
    public __EQ_AEJ_VS_FxFeature__ShowFxSpotRateSourceCheckBox        ShowFxSpotRateSourceCheckBox;
    public __EQ_AEJ_VS_FxFeature__FxSpotRateSource                    FxSpotRateSource;

    /// <summary>
    /// Null until the flag's SetTypedVariables builds the sub-extension. The constructor's null
    /// check relies on this field.
    /// </summary>
    public __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_                   _FxSpotRateSourceCheckBox_;
    public __EQ_AEJ_VS_FxFeature_FxSpotRateSource_                   _FxSpotRateSource_                   ;    // sub-level Extension
    //---------------------------------
    public __EQ_AEJ_VS_FxFeature_(__EQ_AEJ_VS_ __eq_aej_vs_) : base(__eq_aej_vs_, __eq_aej_vs_.RuleSet.__EQ_AEJ_VS_FxFeature)
    {
      this.__EQ_AEJ_VS_ = __eq_aej_vs_;
      this.__EQ_AEJ_VS_._FxFeature_ = this;
      TypedExtension                          = RuleSet.__EQ_AEJ_VS_FxFeature;
        // The three property instances are built before the flag checks below, because those
        // checks read their values.
        ReferenceCurrency                     = new __EQ_AEJ_VS_FxFeature__ReferenceCurrency(this);
      ShowFxSpotRateSourceCheckBox            = new __EQ_AEJ_VS_FxFeature__ShowFxSpotRateSourceCheckBox(this);
        FxSpotRateSource                      = new __EQ_AEJ_VS_FxFeature__FxSpotRateSource(this);
        // Optional sub-extensions are created only when their flags are already true on
        // construction, and the null check avoids creating them twice.
        if (ShowFxSpotRateSourceCheckBox.ValueBoolean && _FxSpotRateSourceCheckBox_ == null) { ShowFxSpotRateSourceCheckBox.SetTypedVariables(); }
        if (FxSpotRateSource.ValueBoolean && _FxSpotRateSource_ == null) { FxSpotRateSource.SetTypedVariables(); }
    }
    public override void Delete()
    {
        // Sub-extensions are torn down through ResetTypedVariables before the flag properties they
        // depend on are deleted.
        if (_FxSpotRateSource_ != null) { FxSpotRateSource.ResetTypedVariables(null); }
        if (_FxSpotRateSourceCheckBox_ != null) { ShowFxSpotRateSourceCheckBox.ResetTypedVariables(null); }
        ReferenceCurrency.Delete();               ReferenceCurrency         = null;
        ShowFxSpotRateSourceCheckBox.Delete();    ShowFxSpotRateSourceCheckBox = null;
        FxSpotRateSource.Delete();                FxSpotRateSource = null;
        TypedExtension = null;
        // Unlike the VS-level instances in the master agreement chain, this Delete does not delete
        // its parent. It only clears the parent's link to this feature.
        __EQ_AEJ_VS_._FxFeature_ = null;
        __EQ_AEJ_VS_=null;
        base.Delete();
    }
  }
  
  //============================================
  public class __EQ_AEJ_VS_FxFeature__ReferenceCurrency : TypedPropertyInstance_String
  {
    public __EQ_AEJ_VS_FxFeature_ __EQ_AEJ_VS_FxFeature_;

    /// <summary>
    /// Binds to the definition's ReferenceCurrency through the feature's TypedExtension, so the
    /// feature must set TypedExtension before building this.
    /// </summary>
    public __EQ_AEJ_VS_FxFeature__ReferenceCurrency(__EQ_AEJ_VS_FxFeature_ __eq_aej_vs_WithFxRateEntry_) : base(__eq_aej_vs_WithFxRateEntry_, __eq_aej_vs_WithFxRateEntry_.TypedExtension.ReferenceCurrency)
    {
      this.__EQ_AEJ_VS_FxFeature_                       = __eq_aej_vs_WithFxRateEntry_;
    }
    public override void Delete()
    {
      this.__EQ_AEJ_VS_FxFeature_                       = null;
      base.Delete();
    }
    public override void InitializeValue()
    {
      // The reference currency defaults to the underlying's currency code.
      Value = __EQ_AEJ_VS_FxFeature_.__EQ_AEJ_VS_.UnderlyingCurrencyCode;
    }
  }

  //============================================
  public class __EQ_AEJ_VS_FxFeature__ShowFxSpotRateSourceCheckBox : TypedPropertyInstance_Boolean
  {
    public __EQ_AEJ_VS_FxFeature_ __EQ_AEJ_VS_FxFeature_;

    public __EQ_AEJ_VS_FxFeature__ShowFxSpotRateSourceCheckBox(__EQ_AEJ_VS_FxFeature_ __eq_aej_vs_WithFxRateEntry_) : base(__eq_aej_vs_WithFxRateEntry_, __eq_aej_vs_WithFxRateEntry_.TypedExtension.ShowFxSpotRateSourceCheckBox)
    {
      this.__EQ_AEJ_VS_FxFeature_ = __eq_aej_vs_WithFxRateEntry_;
    }
    public override void Delete()
    {
      this.__EQ_AEJ_VS_FxFeature_ = null;
      base.Delete();
    }
    public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
    {
      // This assumes the sub-extension exists, so callers check _FxSpotRateSourceCheckBox_ for
      // null first.
      __EQ_AEJ_VS_FxFeature_._FxSpotRateSourceCheckBox_.Delete();
    }
    public override void SetTypedVariables()
    {
      // The constructor of the new instance links itself into the parent, so the result is not
      // kept here.
      new __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox_(__EQ_AEJ_VS_FxFeature_);
    }
    /// <summary>
    /// Reads the exchange through the document's _MasterAgreementSelecting_._EQ_, so that chain
    /// must exist before loading reaches this property. This class overrides only the loading hook,
    /// not InitializeValue.
    /// </summary>
    public override void InitializeValueWhileLoading()
    {
      // When a trade is loaded, the checkbox is shown only for exchanges that IsAejLikeHK accepts.
      if (Tools.IsAejLikeHK(__EQ_AEJ_VS_FxFeature_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExchangeCode.Value))
          { ValueBoolean = true; } else { ValueBoolean = false; }
    }
  }

  //============================================
  public class __EQ_AEJ_VS_FxFeature__FxSpotRateSource : TypedPropertyInstance_Boolean
  {
    public __EQ_AEJ_VS_FxFeature_ __EQ_AEJ_VS_FxFeature_;

    /// <summary>
    /// Although the field is named FxSpotRateSource, this instance is bound to the definition's
    /// HasFxSpotRateSource property.
    /// </summary>
    public __EQ_AEJ_VS_FxFeature__FxSpotRateSource(__EQ_AEJ_VS_FxFeature_ __eq_aej_vs_WithFxRateEntry_) : base(__eq_aej_vs_WithFxRateEntry_, __eq_aej_vs_WithFxRateEntry_.TypedExtension.HasFxSpotRateSource)
    {
      this.__EQ_AEJ_VS_FxFeature_ = __eq_aej_vs_WithFxRateEntry_;
    }
    public override void Delete()
    {
      this.__EQ_AEJ_VS_FxFeature_ = null;
      base.Delete();
    }
    /// <summary>
    /// Like the checkbox flag, this assumes _FxSpotRateSource_ is set. The feature's Delete checks
    /// it for null before calling.
    /// </summary>
    public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
    {
        __EQ_AEJ_VS_FxFeature_._FxSpotRateSource_.Delete();
    }
    /// <summary>
    /// As with the checkbox flag, the new object is not kept here.
    /// </summary>
    public override void SetTypedVariables()
    {
      new __EQ_AEJ_VS_FxFeature_FxSpotRateSource_(__EQ_AEJ_VS_FxFeature_);
    }
    /// <summary>
    /// Example: for an exchange that IsAejLikeHK accepts, this defaults to false, while the
    /// checkbox flag becomes true on load. Any other exchange gives the reverse.
    /// </summary>
    public override void InitializeValue()
    {
      // This is the opposite of the checkbox rule: a new trade defaults to having an FX spot rate
      // source only for exchanges that are not HK-like.
      if (!Tools.IsAejLikeHK(__EQ_AEJ_VS_FxFeature_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExchangeCode.Value))
          { ValueBoolean = true; } else { ValueBoolean = false; }
    }
  }


  //=======================================================
  //============================================
  //============================================
  public class __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox : BaseSupplementExtensionOptional
  {
    /// <summary>
    /// Read from the RuleSet, and the constructor stores this object in the feature's
    /// _FxSpotRateSourceCheckBox. The feature definition must therefore be built first.
    /// </summary>
    public __EQ_AEJ_VS_FxFeature __EQ_AEJ_VS_FxFeature;
    
    /// <summary>
    /// The only property of this sub-extension: a checkbox labelled "Specific FX source", laid out
    /// directly below the ReferenceCurrency control.
    /// </summary>
    public Property_CheckBox            FxSpotRateSource;

    /// <summary>
    /// The base receives the feature's ShowFxSpotRateSourceCheckBox flag, and that flag switches
    /// this optional part on and off.
    /// </summary>
    public __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox(RuleSet ruleSet) : base(ruleSet, "EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox", ruleSet.__EQ_AEJ_VS_FxFeature, "FxSpotRateSourceCheckBox", ruleSet.__EQ_AEJ_VS_FxFeature.ShowFxSpotRateSourceCheckBox)
    {
      this.__EQ_AEJ_VS_FxFeature = ruleSet.__EQ_AEJ_VS_FxFeature;      
      this.__EQ_AEJ_VS_FxFeature._FxSpotRateSourceCheckBox = this;
      
        // Unlike the other properties, this value is propagated to the trade set legs.
        FxSpotRateSource = new Property_CheckBox((Extension)this, "FxSpotRateSource", "Specific FX source", null, new PropertyControlLayout_RelativeToUp(__EQ_AEJ_VS_FxFeature.ReferenceCurrency), IsValuePropagatedToTradeSetLegs.True);
    }
  }
}
