/*
 * Defines EQ_SH_EMEA, which joins the EQ_SH and EQ_EMEA extensions under the codes "EMEA" and
 * "SH", together with its per-trade instance. Both the definition and the instance link themselves
 * onto their two parents. They leave _OP and _VO slots for three-part extensions such as
 * EQ_OP_SH_EMEA to fill.
 */
using System.Windows.Forms;

using System.Xml.XPath;


namespace Norrizo.MwAccess.TradeVariability
{
//Generated class-generating GuiCodePrefs.ClassesToGenerate.TradeEditor

//============================ExtensionsDefinitions============================

public class __EQ_SH_EMEA: MultiInheritingModeDocumentTypeExtension
{
  /// <summary>
  /// Parent extensions taken from the rule set; the constructor writes this extension into their
  /// _EMEA and _SH slots.
  /// </summary>
  public __EQ_SH __EQ_SH;
  public __EQ_EMEA __EQ_EMEA;

  //foreign extensions
  public __EQ_OP_SH_EMEA _OP;
  public __EQ_VO_SH_EMEA _VO;


  //Constructor
  public __EQ_SH_EMEA(RuleSet dataStorage): 
    base(dataStorage, "EQ_SH_EMEA", 
	new MultiInheritedDocumentTypeExtensionIdentification[]{

  	new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH, "EMEA"), 

  	new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EMEA, "SH")})
  {

    //assignment of inherited datastorage
    this.__EQ_SH = dataStorage.__EQ_SH; 
	this.__EQ_SH._EMEA = this;
    this.__EQ_EMEA = dataStorage.__EQ_EMEA; 
	this.__EQ_EMEA._SH = this;
    
  }
}
//=========================ExtensionInstanceDefinitions========================

public class __EQ_SH_EMEA_: TypedExtensionInstance
{
  public __EQ_SH_ __EQ_SH;
  public __EQ_EMEA_ __EQ_EMEA;



  public new __EQ_SH_EMEA TypedExtension;





  /// <summary>
  /// Filled by the __EQ_OP_SH_EMEA_ constructor, which writes itself here.
  /// </summary>
  public __EQ_OP_SH_EMEA_ _OP_;

  public __EQ_VO_SH_EMEA_ _VO_;



  //constructor
  public __EQ_SH_EMEA_(
  __EQ_SH_ __eq_sh, 
  __EQ_EMEA_ __eq_EMEA ) : base(__eq_sh, __eq_sh.RuleSet.__EQ_SH_EMEA)
  {
    this.__EQ_SH = __eq_sh; 
	this.__EQ_SH._EMEA_ = this;
    this.__EQ_EMEA = __eq_EMEA; 
	this.__EQ_EMEA._SH = this;
    
    this.TypedExtension = this.RuleSet.__EQ_SH_EMEA;
  }

  //Constructor which takes the highest known documenttypeextensions (but not the xml)
  public __EQ_SH_EMEA_(_MasterAgreementSelecting_ _mas_) : this(
_mas_.___._EQ_._SH_, 
_mas_.___._EQ_._EMEA_
	) {} 

  //destructor
  public override void Delete()
  {
    // Clears the same two parent slots the constructor wrote, then the references themselves,
    // before the base removal.
    TypedExtension = null;
    
    __EQ_EMEA._SH = null;
    __EQ_EMEA = null;
    __EQ_SH._EMEA_ = null;
    __EQ_SH = null;
    base.Delete();
  }
}

//=====================PropertyInstanceDefinitions(1)==========================
}
