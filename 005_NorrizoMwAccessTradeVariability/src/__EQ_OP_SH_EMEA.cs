/*
 * Defines the EQ_OP_SH_EMEA extension of the trade editor. __EQ_OP_SH_EMEA describes its
 * properties once per rule set, and __EQ_OP_SH_EMEA_ holds one trade's values for them. The
 * definition joins three two-part extensions and writes itself into each of them; the instance
 * does the same with the three matching instances. Build creates the whole chain of instances from
 * the ___ root downward, and Delete tears that chain down in exact reverse. GUI edits flow from
 * ExchangeLookAlike to RelatedExchange_GuiOnly to HasRelatedExchange, and a subscription keeps
 * EconomicalQuantity equal to NumberOfOptions.
 */
using System.Windows.Forms;

using System.Xml.XPath;


namespace Norrizo.MwAccess.TradeVariability
{
//Generated class-generating GuiCodePrefs.ClassesToGenerate.TradeEditor

//============================ExtensionsDefinitions============================

public class __EQ_OP_SH_EMEA: MultiInheritingModeDocumentTypeExtension
{
  /// <summary>
  /// The three parent extensions, each combining two of OP, SH and EMEA. The constructor takes them
  /// from the rule set and writes this extension into the slot each one keeps for the missing third
  /// part.
  /// </summary>
  public __EQ_OP_SH __EQ_OP_SH;
  public __EQ_SH_EMEA __EQ_SH_EMEA;
  public __EQ_EMEA_OP __EQ_EMEA_OP;

  //fundamental properties
  public Property_CheckBox ExchangeLookAlike;
  /// <summary>
  /// Shown only in the GUI. It has no XML adapter, so its choice reaches the XML only through
  /// HasRelatedExchange and the related-exchange instance.
  /// </summary>
  public Property_ComboBox_WithDisplayedItems_Constant RelatedExchange_GuiOnly;
  public Property_WithoutControl_Boolean HasRelatedExchange;
  public Property_WithoutControl_WithoutValue extraordinaryEvents;
  public Property_WithoutControl_WithoutValue additionalDisruptionEvents;
  public Property_CheckBox HedgingDisruption;
  public Property_CheckBox ForeignOwnershipEvent;

  //foreign extensions
  public __EQ_OP_SH_EMEA_2010 _2010;
  public __EQ_OP_SH_EMEA_RelatedExchange _RelatedExchange;

  public SharedInfoExtensionSubscribing __subscribing___EQ_OP_SH___OptionEntitlement;

  //Constructor
  public __EQ_OP_SH_EMEA(RuleSet ruleSet): 
    base(ruleSet, "EQ_OP_SH_EMEA", 
	new MultiInheritedDocumentTypeExtensionIdentification[]{

  	new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_OP_SH, "EMEA"), 

  	new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_SH_EMEA, "OP"), 

  	new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_EMEA_OP, "SH")})
  {

    //assignment of inherited datastorage
    this.__EQ_OP_SH = ruleSet.__EQ_OP_SH; 
	this.__EQ_OP_SH._EMEA = this;
    this.__EQ_SH_EMEA = ruleSet.__EQ_SH_EMEA; 
	this.__EQ_SH_EMEA._OP = this;
    this.__EQ_EMEA_OP = ruleSet.__EQ_EMEA_OP; 
	this.__EQ_EMEA_OP._SH = this;
	

    //instantiating automatic fundamental storage properties for this extension
    ExchangeLookAlike = new Property_CheckBox(this, "ExchangeLookAlike", "Exchange-look-alike", 
      new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement, 
    "exchangeLookAlike", RuleSet.__EQ_OP.equityPremium, new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_OP_SH.StrikeCurrency)
      , IsValuePropagatedToTradeSetLegs.False);
    // Item codes and display texts are parallel arrays of 14 entries each, matched by position, so
    // "NotApplicable" shows as "(not applicable)" and is the default. __EQ_OP_SH._EMEA was set to
    // this extension above, so the combo is placed under ExchangeLookAlike.
    RelatedExchange_GuiOnly = new Property_ComboBox_WithDisplayedItems_Constant(this, "RelatedExchange", "Related Exchange", 
		null, 
		new PropertyControlLayout_RelativeToUp(__EQ_OP_SH._EMEA.ExchangeLookAlike)
		,new string[]{"NotApplicable","ABD","ATH","BUD","CAI","DBX","DSM","KUW","MCX","MSI","PRA","RTS","TLS","WSE"}
		,new string[]{"(not applicable)","ABD","ATH","BUD","CAI","DBX","DSM","KUW","MCX","MSI","PRA","RTS","TLS","WSE"}
		,"NotApplicable",
     IsValuePropagatedToTradeSetLegs.False
	); 
    // This flag has no control. It is kept through a relatedExchangeId element with an
    // exchangeIdScheme attribute. The element is positioned by the same parent-then-sibling
    // arguments as ExchangeLookAlike, with underlyerType and InstrumentId both found through the
    // Underlyer subscription of __EQ_OP_SH.
    HasRelatedExchange = new Property_WithoutControl_Boolean(this, "HasRelatedExchange", 
      new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, 
    	new PropertyIdentification(new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[]{RuleSet.__EQ_OP_SH.__subscribing__Underlyer}), RuleSet._Underlyer.underlyerType), 
      "relatedExchangeId", new XmlAttributeDefinition_Unique("exchangeIdScheme", "http://www.fpml.org/spec/2002/exchange-id-REC-1-0"),

      new PropertyIdentification(new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[]{RuleSet.__EQ_OP_SH.__subscribing__Underlyer}), RuleSet._Underlyer.InstrumentId),
      new XmlValueExtractor_ThereNotThere())})
      , IsValuePropagatedToTradeSetLegs.False);

    // These four properties build a nested XML chain. extraordinaryEvents is appended last in the
    // supplement, additionalDisruptionEvents goes first inside it, hedgingDisruption goes first
    // inside that, and foreignOwnershipEvent follows hedgingDisruption. Each adapter references
    // the field built just before it, so moving a statement earlier would pass a still-null field.
    extraordinaryEvents = new Property_WithoutControl_WithoutValue(this, "extraordinaryEvents",new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement, 
      "extraordinaryEvents")}));
      
    additionalDisruptionEvents = new Property_WithoutControl_WithoutValue(this, "additionalDisruptionEvents",new PropertyXmlAdapter(new XmlAdaptingInfo[]{
      new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, extraordinaryEvents, 
      "additionalDisruptionEvents")}));  

    	
    // Sits at the top left of the _tab__AdditionalInfoDetails tab of __EQ_EMEA_OP;
    // ForeignOwnershipEvent is laid out directly below it.
    HedgingDisruption = new Property_CheckBox(this, "HedgingDisruption", "Hedging Disruption", 
      new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, additionalDisruptionEvents, 
      "hedgingDisruption", new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_TopLeft(RuleSet.__EQ_EMEA_OP._tab__AdditionalInfoDetails)
      , IsValuePropagatedToTradeSetLegs.False);
    ForeignOwnershipEvent = new Property_CheckBox(this, "ForeignOwnershipEvent", "Foreign Ownership Event", 
      new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, additionalDisruptionEvents, 
      "foreignOwnershipEvent", HedgingDisruption, new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToUp(HedgingDisruption)
      , IsValuePropagatedToTradeSetLegs.False);
    
  }
}
//=========================ExtensionInstanceDefinitions========================

public class __EQ_OP_SH_EMEA_: TypedExtensionInstance
{
  /// <summary>
  /// Parent instances. The constructor writes this object into each one's slot, and Delete clears
  /// those slots before dropping the references.
  /// </summary>
  public __EQ_OP_SH_ __EQ_OP_SH_;
  public __EQ_SH_EMEA_ __EQ_SH_EMEA_;
  public __EQ_EMEA_OP_ __EQ_EMEA_OP_;

  public new __EQ_OP_SH_EMEA TypedExtension;

  public __EQ_OP_SH_EMEA__ExchangeLookAlike ExchangeLookAlike;
  public __EQ_OP_SH_EMEA__RelatedExchange_GuiOnly RelatedExchange_GuiOnly;
  
  public __EQ_OP_SH_EMEA__HasRelatedExchange HasRelatedExchange;
  
  public __EQ_OP_SH_EMEA__HedgingDisruption HedgingDisruption;
  public __EQ_OP_SH_EMEA__ForeignOwnershipEvent ForeignOwnershipEvent;
  //foreign extensionInstances
  public __EQ_OP_SH_EMEA_2010_ _2010_;
  public __EQ_OP_SH_EMEA_RelatedExchange_ _RelatedExchange_;
  /// <summary>
  /// Owned by the __EQ_OP_ instance. This object only subscribes to it, so Delete unsubscribes and
  /// drops the reference without deleting the property.
  /// </summary>
  public __EQ_OP__NumberOfOptions NumberOfOptions;

  //constructor
  public __EQ_OP_SH_EMEA_(
  __EQ_OP_SH_ __eq_op_sh, 
  __EQ_SH_EMEA_ __eq_sh_EMEA, 
  __EQ_EMEA_OP_ __eq_EMEA_op ) : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_OP_SH_EMEA)
  {
    this.__EQ_OP_SH_ = __eq_op_sh; 
	this.__EQ_OP_SH_._EMEA_ = this;
    this.__EQ_SH_EMEA_ = __eq_sh_EMEA; 
	this.__EQ_SH_EMEA_._OP_ = this;
    this.__EQ_EMEA_OP_ = __eq_EMEA_op; 
	this.__EQ_EMEA_OP_._SH_ = this;
    this.TypedExtension = this.RuleSet.__EQ_OP_SH_EMEA;
    
	// Property instances are created only after TypedExtension is set, because each one passes its
	// definition from TypedExtension to its base constructor.
	ExchangeLookAlike = new __EQ_OP_SH_EMEA__ExchangeLookAlike(this);
    RelatedExchange_GuiOnly = new __EQ_OP_SH_EMEA__RelatedExchange_GuiOnly(this); 
    HasRelatedExchange = new __EQ_OP_SH_EMEA__HasRelatedExchange(this);
    

    HedgingDisruption = new __EQ_OP_SH_EMEA__HedgingDisruption(this);
    ForeignOwnershipEvent = new __EQ_OP_SH_EMEA__ForeignOwnershipEvent(this);
    NumberOfOptions = this.__EQ_OP_SH_.__EQ_OP_.NumberOfOptions;
    NumberOfOptions.ValueChangedEvent += NumberOfOptions_ValueChangedEvent;
    

    // If the flag already reads true at construction and no related-exchange instance exists,
    // SetTypedVariables creates one. Delete makes the matching check before removing it.
    if (HasRelatedExchange.ValueBoolean && _RelatedExchange_ == null)
    {
      HasRelatedExchange.SetTypedVariables();
    }

  }

  /// <summary>
  /// Copies every change of NumberOfOptions into EconomicalQuantity on the same __EQ_OP_ instance;
  /// for example, 250 options gives an economical quantity of 250.
  /// </summary>
  private void NumberOfOptions_ValueChangedEvent()
  {
    __EQ_OP_SH_.__EQ_OP_.EconomicalQuantity.Value = NumberOfOptions.Value;
  }


  //building function (leading to constructor recursion)
  public static void Build(_MasterAgreementSelectingTail_ _mast_)
  {
    // Order matters here: each later line reads, through _mast_.___, instances that the earlier
    // constructors registered. For example, __EQ_EMEA_OP_ writes itself into _EMEA_._OP_ and
    // _OP_._EMEA_, so the last call receives the three two-part instances built just before it.
    new ___(_mast_);

    new __EQ_(_mast_.___);
    new __EQ_OP_(_mast_.___._EQ_);
    new __EQ_SH_(_mast_.___._EQ_);
    new __EQ_EMEA_(_mast_.___._EQ_);

    new __EQ_OP_SH_(
    _mast_.___._EQ_._OP_, 

    _mast_.___._EQ_._SH_);
    new __EQ_SH_EMEA_(
    _mast_.___._EQ_._SH_, 

    _mast_.___._EQ_._EMEA_);
    new __EQ_EMEA_OP_(
    _mast_.___._EQ_._EMEA_, 

    _mast_.___._EQ_._OP_);
    new __EQ_OP_SH_EMEA_(
    _mast_.___._EQ_._OP_._SH_, 

    _mast_.___._EQ_._SH_._EMEA_, 

    _mast_.___._EQ_._EMEA_._OP_
	);
  }

  //destructor
  public override void Delete()
  {
  
    // Taken before the parent links are cleared, because this path runs through __EQ_EMEA_OP_.
    _MasterAgreementSelectingTail_ __mast__ = __EQ_EMEA_OP_.__EQ_EMEA.__EQ.__._MasterAgreementSelectingTail_;
    if (HasRelatedExchange.ValueBoolean && _RelatedExchange_ != null)
    {
      HasRelatedExchange.ResetTypedVariables(null);
    }

    // Unsubscribing stops the shared NumberOfOptions from calling into this deleted instance.
    NumberOfOptions.ValueChangedEvent -= NumberOfOptions_ValueChangedEvent;
    NumberOfOptions = null;

    ExchangeLookAlike.Delete();
    ExchangeLookAlike = null;
    RelatedExchange_GuiOnly.Delete();
    RelatedExchange_GuiOnly = null;
    
    HasRelatedExchange.Delete();
    HasRelatedExchange = null;

    
    ForeignOwnershipEvent.Delete();
    ForeignOwnershipEvent = null;
    HedgingDisruption.Delete();
    HedgingDisruption = null;

    __EQ_EMEA_OP_._SH_ = null;
    __EQ_EMEA_OP_ = null;
    __EQ_SH_EMEA_._OP_ = null;
    __EQ_SH_EMEA_ = null;
    __EQ_OP_SH_._EMEA_ = null;
    __EQ_OP_SH_ = null;
    TypedExtension = null;
    base.Delete();
    // Once this instance is gone, its parents are deleted in exact reverse of the order in which
    // Build created them, ending with the ___ root.
    __mast__.___._EQ_._EMEA_._OP_.Delete();
    __mast__.___._EQ_._SH_._EMEA_.Delete();
    __mast__.___._EQ_._OP_._SH_.Delete();
    __mast__.___._EQ_._EMEA_.Delete();
    __mast__.___._EQ_._SH_.Delete();
    __mast__.___._EQ_._OP_.Delete();
    __mast__.___._EQ_.Delete();
    __mast__.___.Delete();
   
  }
}

//=====================PropertyInstanceDefinitions(1)==========================

//property ExchangeLookAlike
public class __EQ_OP_SH_EMEA__ExchangeLookAlike: TypedPropertyInstance_Boolean
{
  public __EQ_OP_SH_EMEA_ __EQ_OP_SH_EMEA_;
  public __EQ_OP_SH_EMEA__ExchangeLookAlike(__EQ_OP_SH_EMEA_ __eq_op_sh_emea_) : 
    base(__eq_op_sh_emea_, __eq_op_sh_emea_.TypedExtension.ExchangeLookAlike)
  {
    this.__EQ_OP_SH_EMEA_ = __eq_op_sh_emea_;
  }
  //destructor
  public override void Delete()
  {
    __EQ_OP_SH_EMEA_ = null;
    base.Delete();
  }
  /// <summary>
  /// New trades start unchecked; HedgingDisruption and ForeignOwnershipEvent do the same.
  /// </summary>
  public override void InitializeValue() 
  {
    this.ValueBoolean = false;
  }
  public override void ValueChanged_WhileLoadingFromXml()
  {


  }
  public override void ValueChanged_OccuringInTheGui()
  {
    // Runs the load-time hook first (empty here) so that any logic placed there also applies to
    // GUI edits. Checking the box fills RelatedExchange_GuiOnly with the ExchangeCode of the
    // master agreement's _EQ_ instance; unchecking it resets the combo to "NotApplicable".
    ValueChanged_WhileLoadingFromXml();
    if (this.ValueBoolean)
    {
      __EQ_OP_SH_EMEA_.RelatedExchange_GuiOnly.Value = 
		__EQ_OP_SH_EMEA_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExchangeCode.Value;
    }
    else
    {
	  __EQ_OP_SH_EMEA_.RelatedExchange_GuiOnly.Value = 
		"NotApplicable";
    }
  }
}

//property RelatedExchange_GuiOnly
public class __EQ_OP_SH_EMEA__RelatedExchange_GuiOnly: TypedPropertyInstance_ItemList_Constant
{
  public __EQ_OP_SH_EMEA_ __EQ_OP_SH_EMEA_;
  public __EQ_OP_SH_EMEA__RelatedExchange_GuiOnly(__EQ_OP_SH_EMEA_ __eq_op_sh_emea_) : 
    base(__eq_op_sh_emea_, __eq_op_sh_emea_.TypedExtension.RelatedExchange_GuiOnly)
  {
    this.__EQ_OP_SH_EMEA_ = __eq_op_sh_emea_;
  }
  //destructor
  public override void Delete()
  {
    __EQ_OP_SH_EMEA_ = null;
    base.Delete();
  }

  public override void ValueChanged_OccuringInTheGui()
  {
    // The "NotApplicable" item clears HasRelatedExchange. Any other code sets the flag and copies
    // the code into RelatedExchange_XmlOnly, which requires _RelatedExchange_ to exist by that
    // point.
    if (Value == "NotApplicable")
    {
      __EQ_OP_SH_EMEA_.HasRelatedExchange.ValueBoolean = false;
    }
    else
    {
      __EQ_OP_SH_EMEA_.HasRelatedExchange.ValueBoolean = true;
      __EQ_OP_SH_EMEA_._RelatedExchange_.RelatedExchange_XmlOnly.Value = Value; 
    }


  }
}

//property HasRelatedExchange
public class __EQ_OP_SH_EMEA__HasRelatedExchange: TypedPropertyInstance_Boolean
{
  public __EQ_OP_SH_EMEA_ __EQ_OP_SH_EMEA_;
  public __EQ_OP_SH_EMEA__HasRelatedExchange(__EQ_OP_SH_EMEA_ __eq_op_in_emea_) : 
	base(__eq_op_in_emea_, __eq_op_in_emea_.TypedExtension.HasRelatedExchange)
  {
    this.__EQ_OP_SH_EMEA_ = __eq_op_in_emea_;
  }
  //destructor
  public override void Delete()
  {
    __EQ_OP_SH_EMEA_ = null;
    base.Delete();
  }


  /// <summary>
  /// On load, a false flag forces the combo back to "NotApplicable"; a true flag leaves the combo
  /// unchanged.
  /// </summary>
  public override void ValueChanged_WhileLoadingFromXml()
  {
    if (this.ValueBoolean == false)
      __EQ_OP_SH_EMEA_.RelatedExchange_GuiOnly.Value = "NotApplicable";
  }
  /// <summary>
  /// Creates the related-exchange instance for this parent; ResetTypedVariables deletes it and
  /// ignores its argument.
  /// </summary>
  public override void SetTypedVariables()
  {
	new __EQ_OP_SH_EMEA_RelatedExchange_(__EQ_OP_SH_EMEA_);
  }
  public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
  {
    __EQ_OP_SH_EMEA_._RelatedExchange_.Delete();
  }

}


//property HedgingDisruption
public class __EQ_OP_SH_EMEA__HedgingDisruption: TypedPropertyInstance_Boolean
{
  public __EQ_OP_SH_EMEA_ __EQ_OP_SH_EMEA_;
  public __EQ_OP_SH_EMEA__HedgingDisruption(__EQ_OP_SH_EMEA_ __eq_op_sh_emea_) : 
    base(__eq_op_sh_emea_, __eq_op_sh_emea_.TypedExtension.HedgingDisruption)
  {
    this.__EQ_OP_SH_EMEA_ = __eq_op_sh_emea_;
  }
  //destructor

  public override void Delete()
  {
    __EQ_OP_SH_EMEA_ = null;
    base.Delete();
  }
  public override void InitializeValue() 
  {
    this.ValueBoolean = false;
  }
}

//property ForeignOwnershipEvent
public class __EQ_OP_SH_EMEA__ForeignOwnershipEvent: TypedPropertyInstance_Boolean
{
  public __EQ_OP_SH_EMEA_ __EQ_OP_SH_EMEA_;
  public __EQ_OP_SH_EMEA__ForeignOwnershipEvent(__EQ_OP_SH_EMEA_ __eq_op_sh_emea_) : 
    base(__eq_op_sh_emea_, __eq_op_sh_emea_.TypedExtension.ForeignOwnershipEvent)
  {
    this.__EQ_OP_SH_EMEA_ = __eq_op_sh_emea_;
  }
  //destructor

  public override void Delete()
  {
    __EQ_OP_SH_EMEA_ = null;
    base.Delete();
  }
  public override void InitializeValue() 
  {
    this.ValueBoolean = false;
  }
}
}
