//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------



namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Three-parent extension over __EQ_VO_IN, __EQ_IN_EMEA and __EQ_EMEA_VO; the constructor pairs
/// them with the name segments "EMEA", "VO" and "IN" that each one lacks, and then links itself
/// into all three.
/// </summary>
public class __EQ_VO_IN_EMEA : MultiInheritingModeDocumentTypeExtension
{
  public __EQ_VO_IN __EQ_VO_IN;
  public __EQ_IN_EMEA __EQ_IN_EMEA;
  public __EQ_EMEA_VO __EQ_EMEA_VO;
  
  public __EQ_VO_IN_EMEA_NONE _NONE;

  public __EQ_VO_IN_EMEA(RuleSet dataStorage)
    : base
      (
      dataStorage
    , "EQ_VO_IN_EMEA"
      , new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VO_IN, "EMEA")
      , new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN_EMEA, "VO")
      , new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EMEA_VO, "IN")
      )
  {
    // dataStorage must already hold all three parents; each receives a back-link to this
    // extension, so a missing one throws here.
    this.__EQ_VO_IN = dataStorage.__EQ_VO_IN;
    this.__EQ_VO_IN._EMEA = this;
    this.__EQ_IN_EMEA = dataStorage.__EQ_IN_EMEA;
    this.__EQ_IN_EMEA._VO = this;
    this.__EQ_EMEA_VO = dataStorage.__EQ_EMEA_VO;
    this.__EQ_EMEA_VO._IN = this;
 }
}
}
