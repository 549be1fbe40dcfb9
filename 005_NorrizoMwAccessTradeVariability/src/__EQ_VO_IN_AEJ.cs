//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------



namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Rule-set extension joining three parents, __EQ_VO_IN, __EQ_IN_AEJ and __EQ_AEJ_VO; each
/// identification pairs a parent with the name segment it lacks.
/// </summary>
public class __EQ_VO_IN_AEJ : MultiInheritingModeDocumentTypeExtension
{
  public __EQ_VO_IN __EQ_VO_IN;
  public __EQ_IN_AEJ __EQ_IN_AEJ;
  public __EQ_AEJ_VO __EQ_AEJ_VO;
  
  /// <summary>
  /// Set by the __EQ_VO_IN_AEJ_NONE constructor, not here.
  /// </summary>
  public __EQ_VO_IN_AEJ_NONE _NONE;

  public __EQ_VO_IN_AEJ(RuleSet ruleSet)
    : base
      (
      ruleSet
    , "EQ_VO_IN_AEJ"
      , new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_VO_IN, "AEJ")
      , new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_IN_AEJ, "VO")
      , new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_AEJ_VO, "IN")
      )
  {
    // Each parent gets a back-link to this extension; all three must already exist in ruleSet, or
    // these assignments throw.
    this.__EQ_VO_IN = ruleSet.__EQ_VO_IN;
    this.__EQ_VO_IN._AEJ = this;
    this.__EQ_IN_AEJ = ruleSet.__EQ_IN_AEJ;
    this.__EQ_IN_AEJ._VO = this;
    this.__EQ_AEJ_VO = ruleSet.__EQ_AEJ_VO;
    this.__EQ_AEJ_VO._IN = this;
  }
}
}
