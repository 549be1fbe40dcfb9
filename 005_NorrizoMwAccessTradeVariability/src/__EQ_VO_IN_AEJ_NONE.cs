//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------



namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Rule-set extension with a single parent, __EQ_VO_IN_AEJ, under the suffix "NONE"; its
/// constructor registers it in the parent's _NONE field.
/// </summary>
public class __EQ_VO_IN_AEJ_NONE : MonoInheritingModeDocumentTypeExtension
{
  public __EQ_VO_IN_AEJ __EQ_VO_IN_AEJ;
  public Property_WithoutControl_Boolean initialized;

  public __EQ_VO_IN_AEJ_NONE(RuleSet dataStorage)
    : base
      (
      dataStorage
    , "EQ_VO_IN_AEJ_NONE"
      , dataStorage.__EQ_VO_IN_AEJ
      , "NONE"
      )
  {
    this.__EQ_VO_IN_AEJ = dataStorage.__EQ_VO_IN_AEJ;
    this.__EQ_VO_IN_AEJ._NONE = this;

    // A boolean property with no control and a null label, not copied to trade set legs;
    // __EQ_VO_IN_AEJ_NONE__initialized reads it as its definition.
    initialized = new Property_WithoutControl_Boolean
      (
        this
      , "initialized"
      , null
      , IsValuePropagatedToTradeSetLegs.False
      );
      
  }
}
}
