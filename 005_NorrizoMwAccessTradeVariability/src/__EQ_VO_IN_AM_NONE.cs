//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------



namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Single-parent extension under __EQ_VO_IN_AM with the suffix "NONE"; it registers in the parent's
/// _NONE field and defines one boolean property.
/// </summary>
public class __EQ_VO_IN_AM_NONE : MonoInheritingModeDocumentTypeExtension
{
  public __EQ_VO_IN_AM __EQ_VO_IN_AM;
  public Property_WithoutControl_Boolean initialized;

  public __EQ_VO_IN_AM_NONE(RuleSet dataStorage)
    : base
      (
      dataStorage
    , "EQ_VO_IN_AM_NONE"
      , dataStorage.__EQ_VO_IN_AM
      , "NONE"
      )
  {
    this.__EQ_VO_IN_AM = dataStorage.__EQ_VO_IN_AM;
    this.__EQ_VO_IN_AM._NONE = this;

    // Has no control and a null label, and is not propagated to trade set legs;
    // __EQ_VO_IN_AM_NONE__initialized uses it as its definition.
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
