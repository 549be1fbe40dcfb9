//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------



namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Three-parent extension over __EQ_VO_IN, __EQ_IN_EU and __EQ_EU_VO, each named with the segment
/// it lacks: "EU", "VO" and "IN".
/// </summary>
public class __EQ_VO_IN_EU : MultiInheritingModeDocumentTypeExtension
{
  public __EQ_VO_IN __EQ_VO_IN;
  public __EQ_IN_EU __EQ_IN_EU;
  public __EQ_EU_VO __EQ_EU_VO;
  
  public __EQ_VO_IN_EU_NONE _NONE;

  public __EQ_VO_IN_EU(RuleSet dataStorage)
    : base
      (
      dataStorage
    , "EQ_VO_IN_EU"
      , new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VO_IN, "EU")
      , new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN_EU, "VO")
      , new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU_VO, "IN")
      )
  {
    // The three parents must already exist in dataStorage; each gets a back-link to this extension
    // in its _EU, _VO or _IN field, so a missing parent throws here.
    this.__EQ_VO_IN = dataStorage.__EQ_VO_IN;
    this.__EQ_VO_IN._EU = this;
    this.__EQ_IN_EU = dataStorage.__EQ_IN_EU;
    this.__EQ_IN_EU._VO = this;
    this.__EQ_EU_VO = dataStorage.__EQ_EU_VO;
    this.__EQ_EU_VO._IN = this;
  }
}
}
