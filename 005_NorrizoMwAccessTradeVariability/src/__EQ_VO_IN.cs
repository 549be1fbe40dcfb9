//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------
using static Norrizo.MwAccess.DataSetFactory.Equity;



namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Rule-set extension whose name joins two parents, __EQ_VO and __EQ_IN; one instance is built per
/// RuleSet and links itself into both parents, so each parent reaches it through its own _IN or _VO
/// field.
/// </summary>
public class __EQ_VO_IN : MultiInheritingModeDocumentTypeExtension
{
  public __EQ_VO __EQ_VO;
  public __EQ_IN __EQ_IN;
  public Property_CheckBox FuturesPriceValuation;
  public SharedInfoExtensionSubscribing __subscribing__Underlyer;
  
  /// <summary>
  /// These slots are not set here: the constructors of __EQ_VO_IN_AEJ, __EQ_VO_IN_AM, __EQ_VO_IN_EU
  /// and __EQ_VO_IN_EMEA each write themselves into _AEJ, _AM, _EU or _EMEA.
  /// </summary>
  public __EQ_VO_IN_AEJ _AEJ;
  public __EQ_VO_IN_AM _AM;
  public __EQ_VO_IN_EU _EU;
  public __EQ_VO_IN_JP _JP;
  public __EQ_VO_IN_EMEA _EMEA;
  public __EQ_VO_LevelType _LevelType;

 /// <summary>
 /// dataStorage must already hold __EQ_VO and __EQ_IN, because both are read for the base
 /// identifications and used below. Each identification pairs a parent with the name segment it
 /// lacks: __EQ_VO with "IN", __EQ_IN with "VO".
 /// </summary>
 public __EQ_VO_IN(RuleSet dataStorage)
    : base
      (
      dataStorage
    , "EQ_VO_IN"
      , new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VO, "IN")
      , new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN, "VO")
      )
  {
    // Must come before FuturesPriceValuation is built, since that step reads valuation,
    // valuationDate and the GUI-only valuation date through this field.
    this.__EQ_VO = dataStorage.__EQ_VO;
    this.__EQ_VO._IN = this;
    this.__EQ_IN = dataStorage.__EQ_IN;
    this.__EQ_IN._VO = this;

    FuturesPriceValuation = new Property_CheckBox
      (
        this
      , "FuturesPriceValuation"
      , "Futures Price Valuation"
      , new PropertyXmlAdapter
        (
          new XmlAdaptingInfo_AfterSibling
          (
            TypeOfXmlDocument.Swbml
          , this.__EQ_VO.valuation
          , "futuresPriceValuation"
          , this.__EQ_VO.valuationDate
          , new XmlValueExtractor_NodeValue()
          )
        )
      , new PropertyControlLayout_RelativeToUp(this.__EQ_VO._ValuationDate_GuiOnly.Date_GuiOnly)
      , IsValuePropagatedToTradeSetLegs.False
      );
      
	    this.__subscribing__Underlyer = new SharedInfoExtensionSubscribing
      (
        this
      , this.RuleSet._Underlyer
      , Code
      , new SharedInfoExtensionSubscribingComplement
        (
          new string[] { "index"}
        , null
        , null
        , this.RuleSet.__EQ_VO.swVolatilityLeg
        , this.RuleSet.__EQ_VO.ReceiverPartyReference
        , null
        )
      );
  }

  }
}
