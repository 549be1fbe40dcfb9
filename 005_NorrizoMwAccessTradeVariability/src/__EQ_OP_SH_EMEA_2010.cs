/*
 * Adds a "2010" single-parent extension beneath EQ_OP_SH_EMEA, with one boolean, initialized, that
 * has no control and no XML adapter, plus its per-trade instance. The instance links itself onto
 * its __EQ_OP_SH_EMEA_ parent. Build first builds the whole parent chain and then attaches this
 * instance. Delete removes this instance and then deletes the parent, which tears down the rest.
 */
using System.Windows.Forms;

using System.Xml.XPath;


namespace Norrizo.MwAccess.TradeVariability
{
//Generated class-generating GuiCodePrefs.ClassesToGenerate.TradeEditor

//============================ExtensionsDefinitions============================

public class __EQ_OP_SH_EMEA_2010: MonoInheritingModeDocumentTypeExtension
{
  public __EQ_OP_SH_EMEA __EQ_OP_SH_EMEA;

  //fundamental properties
  public Property_WithoutControl_Boolean initialized;



  //constructor
  public __EQ_OP_SH_EMEA_2010(RuleSet dataStorage) : 
    base(dataStorage, "EQ_OP_SH_EMEA_2010", dataStorage.__EQ_OP_SH_EMEA, "2010") 
  {
    this.__EQ_OP_SH_EMEA = dataStorage.__EQ_OP_SH_EMEA;
	this.__EQ_OP_SH_EMEA._2010 = this;
	initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
  }
}
//=========================ExtensionInstanceDefinitions========================

public class __EQ_OP_SH_EMEA_2010_: TypedExtensionInstance
{
  public __EQ_OP_SH_EMEA_ __EQ_OP_SH_EMEA_;

  public new __EQ_OP_SH_EMEA_2010 TypedExtension;

  public __EQ_OP_SH_EMEA_2010__initialized initialized;


  //constructor
  public __EQ_OP_SH_EMEA_2010_(
  __EQ_OP_SH_EMEA_ __eq_op_sh_eu_ ) : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_SH_EMEA_2010)
  {
    this.__EQ_OP_SH_EMEA_ = __eq_op_sh_eu_; 
    this.__EQ_OP_SH_EMEA_._2010_ = this;
    this.TypedExtension = this.RuleSet.__EQ_OP_SH_EMEA_2010;
    
    initialized = new __EQ_OP_SH_EMEA_2010__initialized(this);
  }


  //building function (leading to constructor recursion)
  public static void Build(_MasterAgreementSelectingTail_ _mast_)
  {
	// The parent is then found through _EQ_._OP_._SH_._EMEA_, a slot that __EQ_OP_SH_EMEA_ fills
	// in its constructor, so the chain must be built first.
	Norrizo.MwAccess.TradeVariability.__EQ_OP_SH_EMEA_.Build(_mast_);
    new __EQ_OP_SH_EMEA_2010_(_mast_.___._EQ_._OP_._SH_._EMEA_
	);
  }

  //destructor
  public override void Delete()
  {
    initialized.Delete();
    initialized = null;
    TypedExtension = null;
    
    // Captured before the parent link is cleared. The last line then deletes the parent
    // __EQ_OP_SH_EMEA_, which unwinds the remaining chain.
    _MasterAgreementSelectingTail_ __mast__ = __EQ_OP_SH_EMEA_.__EQ_EMEA_OP_.__EQ_EMEA.__EQ.__._MasterAgreementSelectingTail_;
    __EQ_OP_SH_EMEA_._2010_ = null;
    __EQ_OP_SH_EMEA_ = null;
    base.Delete();
    __mast__.___._EQ_._EMEA_._OP_._SH_.Delete();
  }
}

//=====================PropertyInstanceDefinitions(1)==========================

//property initialized
public class __EQ_OP_SH_EMEA_2010__initialized: TypedPropertyInstance_Boolean
{
  public __EQ_OP_SH_EMEA_2010_ __EQ_OP_SH_EMEA_2010_;
  public __EQ_OP_SH_EMEA_2010__initialized(__EQ_OP_SH_EMEA_2010_ __eq_op_sh_eu_2010_) : 
    base(__eq_op_sh_eu_2010_, __eq_op_sh_eu_2010_.TypedExtension.initialized)
  {
    this.__EQ_OP_SH_EMEA_2010_ = __eq_op_sh_eu_2010_;
  }
  //destructor
  public override void Delete()
  {
    __EQ_OP_SH_EMEA_2010_ = null;
    base.Delete();
  }
  /// <summary>
  /// Sets no starting value.
  /// </summary>
  public override void InitializeValue() 
  {
  
  }
}
}
