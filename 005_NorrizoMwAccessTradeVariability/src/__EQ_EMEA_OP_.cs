

namespace Norrizo.MwAccess.TradeVariability
{

//Generated class-instantiating GuiCodePrefs.ClassesToGenerate.TradeEditor

//============================PropertyInstanceValues==========================
public class __EQ_EMEA_OP_: TypedExtensionInstance
{
  //hiding members
  public __EQ_EMEA_ __EQ_EMEA;
  public __EQ_OP_ __EQ_OP;
  public new __EQ_EMEA_OP TypedExtension;
  public __EQ_OP_SH_EMEA_ _SH_;
  public __EQ_OP_IN_EMEA_ _IN_;

  //Constructor which copies the references it recieves in its businessclasslevels.
  //Managed instances will be directly assigned with their related
  //documenttypeextentions
  public __EQ_EMEA_OP_(__EQ_EMEA_ __eq_EMEA, __EQ_OP_ __eq_op): base(__eq_EMEA, __eq_EMEA.RuleSet.__EQ_EMEA_OP) 
  { 
    // Links both ways: this instance keeps its two parents, and each parent's _OP_ or _EMEA_ slot
    // points back here, so either side can reach the combined OP and EMEA data.
    __EQ_EMEA = __eq_EMEA;
    __EQ_EMEA._OP_ = this;
    __EQ_OP = __eq_op;
    __EQ_OP._EMEA_ = this;
    TypedExtension = this.RuleSet.__EQ_EMEA_OP;

  }
  
  //Constructor which takes the highest known documenttypeextensions (but not the xml)
  public __EQ_EMEA_OP_(_MasterAgreementSelecting_ _mas_) : this(
_mas_.___._EQ_._EMEA_, 
_mas_.___._EQ_._OP_
	) {} 

  //Delete dataparts
  public override void Delete()
  {
	// Each back-link is cleared on the parent before the field is dropped, so no parent keeps a
	// reference to a deleted instance.
	TypedExtension = null;
    __EQ_OP._EMEA_ = null;
	__EQ_OP = null;
    __EQ_EMEA._OP_ = null;
	__EQ_EMEA = null;
    base.Delete();
  }
}
}
