//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------



namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Joins three parent extensions, __EQ_VO_IN, __EQ_IN_AM and __EQ_AM_VO, each paired with the
/// segment it lacks: "AM", "VO" and "IN".
/// </summary>
public class __EQ_VO_IN_AM : MultiInheritingModeDocumentTypeExtension
{
  public __EQ_VO_IN __EQ_VO_IN;
  public __EQ_IN_AM __EQ_IN_AM;
  public __EQ_AM_VO __EQ_AM_VO;
  
  /// <summary>
  /// Filled by the __EQ_VO_IN_AM_NONE constructor.
  /// </summary>
  public __EQ_VO_IN_AM_NONE _NONE;

  public __EQ_VO_IN_AM(RuleSet dataStorage)
    : base
      (
      dataStorage
    , "EQ_VO_IN_AM"
      , new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VO_IN, "AM")
      , new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN_AM, "VO")
      , new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AM_VO, "IN")
      )
  {
    // All three parents must already be in dataStorage; each then gets a back-link to this
    // extension in its _AM, _VO or _IN field.
    this.__EQ_VO_IN = dataStorage.__EQ_VO_IN;
    this.__EQ_VO_IN._AM = this;
    this.__EQ_IN_AM = dataStorage.__EQ_IN_AM;
    this.__EQ_IN_AM._VO = this;
    this.__EQ_AM_VO = dataStorage.__EQ_AM_VO;
    this.__EQ_AM_VO._IN = this;
  }
}
}
