/*
 * Defines the EquityOptionPercentInput child shared-info extension of EQ_OP_SH, with three decimal
 * inputs (hedge level, price per option and strike, the last two as percentages), plus its
 * per-trade instance. The instance builds its three property instances and then a companion
 * __EQ_OP_EquityOptionPercentInput_ stored on the __EQ_OP_ instance. Delete disposes that
 * companion first, then removes its own properties and links.
 */
using System.Windows.Forms;

using System.Xml.XPath;


namespace Norrizo.MwAccess.TradeVariability
{
//Generated class-generating GuiCodePrefs.ClassesToGenerate.TradeEditor

//============================ExtensionsDefinitions============================

public class __EQ_OP_SH_EquityOptionPercentInput: ChildBaseSharedInfoExtension
{
  public __EQ_OP_SH __EQ_OP_SH;

  //fundamental properties
  public Property_TextEdit_Decimal HedgeLevel;
  public Property_TextEdit_Decimal StrikePercentage;
  public Property_TextEdit_Decimal PricePerOptionPercentage;

  public __EQ_OP_SH_EquityOptionPercentInput(RuleSet ruleSet): 
  base(ruleSet, "EQ_OP_SH_EquityOptionPercentInput", ruleSet.__EQ_OP_SH, "EquityOptionPercentInput")
  {
    this.__EQ_OP_SH = ruleSet.__EQ_OP_SH; 
    // XML order is swbHedgeLevel first, then swbPremiumPercentage, then swbStrikePercentage, each
    // placed after the previous one. StrikePercentage is built last because its adapter references
    // PricePerOptionPercentage.
    HedgeLevel = new Property_TextEdit_Decimal(this, "HedgeLevel", "Hedge Level", 
      new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, null, 
    "swbHedgeLevel", new XmlValueExtractor_NodeValue())}), null
      , IsValuePropagatedToTradeSetLegs.False);
    PricePerOptionPercentage = new Property_TextEdit_Decimal(this, "PricePerOptionPercentage", "Price per Option (%)", 
      new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, null, 
      "swbPremiumPercentage", HedgeLevel, new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToSeveralUps()
      , IsValuePropagatedToTradeSetLegs.False);
    // Groups thousands and shows two to five decimals; for example, 1234.5 displays as 1,234.50.
    PricePerOptionPercentage.DevExpressEditMask = "###,###,###,###,##0.00###";
    StrikePercentage = new Property_TextEdit_Decimal(this, "StrikePercentage", "Strike (%)", 
      new PropertyXmlAdapter(new XmlAdaptingInfo[]{new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, null, 
      "swbStrikePercentage", PricePerOptionPercentage, new XmlValueExtractor_NodeValue())}), new PropertyControlLayout_RelativeToSeveralUps()
      , IsValuePropagatedToTradeSetLegs.False);
    StrikePercentage.DevExpressEditMask = "###,###,###,###,##0.00###";
  }
}
//=========================ExtensionInstanceDefinitions========================

public class __EQ_OP_SH_EquityOptionPercentInput_: TypedExtensionInstance
{
  public __EQ_OP_SH_ __EQ_OP_SH_;

  public new __EQ_OP_SH_EquityOptionPercentInput TypedExtension;

  public __EQ_OP_SH_EquityOptionPercentInput__HedgeLevel HedgeLevel;
  public __EQ_OP_SH_EquityOptionPercentInput__StrikePercentage StrikePercentage;
  public __EQ_OP_SH_EquityOptionPercentInput__PricePerOptionPercentage PricePerOptionPercentage;

  /// <summary>
  /// A read-only pass-through to the contributor held by the parent __EQ_OP_SH_ instance; nothing
  /// is stored here.
  /// </summary>
  public IContributorOf__EQ_OP_SH_EquityOptionPercentInput_ _Contributor_
  {
    get
    { 
      return __EQ_OP_SH_._ContributorOf__EQ_OP_EquityOptionPercentInput_;
    }
  }

  //constructor
  public __EQ_OP_SH_EquityOptionPercentInput_(
  __EQ_OP_SH_ __eq_op_sh_ ) : base(__eq_op_sh_, __eq_op_sh_.RuleSet.__EQ_OP_SH_EquityOptionPercentInput)
  {
    this.__EQ_OP_SH_ = __eq_op_sh_; 
    this.__EQ_OP_SH_._EquityOptionPercentInput_ = this;
    this.TypedExtension = this.RuleSet.__EQ_OP_SH_EquityOptionPercentInput;
    
    HedgeLevel = new __EQ_OP_SH_EquityOptionPercentInput__HedgeLevel(this);
	StrikePercentage = new __EQ_OP_SH_EquityOptionPercentInput__StrikePercentage(this);
    PricePerOptionPercentage = new __EQ_OP_SH_EquityOptionPercentInput__PricePerOptionPercentage(this);
    
    // The companion is stored on the __EQ_OP_ instance but built from this one, so it is created
    // last, once the three properties exist.
    __EQ_OP_SH_.__EQ_OP_._EquityOptionPercentInput_ = new __EQ_OP_EquityOptionPercentInput_(this);
  }

  //destructor
  public override void Delete()
  {
    // The companion goes first, while the properties it was built alongside still exist. Its slot
    // is then cleared so that __EQ_OP_ holds no disposed object.
    __EQ_OP_SH_.__EQ_OP_._EquityOptionPercentInput_.Dispose();
    __EQ_OP_SH_.__EQ_OP_._EquityOptionPercentInput_ = null;
    HedgeLevel.Delete();
    HedgeLevel = null;
    StrikePercentage.Delete();
    StrikePercentage = null;
    PricePerOptionPercentage.Delete();
    PricePerOptionPercentage = null;
    TypedExtension = null;
    __EQ_OP_SH_._EquityOptionPercentInput_ = null;
    __EQ_OP_SH_ = null;
    base.Delete();
  }

}
}
