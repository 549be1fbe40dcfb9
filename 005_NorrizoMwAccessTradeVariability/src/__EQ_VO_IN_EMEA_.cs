//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------



namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Per-document instance of __EQ_VO_IN_EMEA, linked both ways to three parent instances; Build
/// creates the chain it needs, and Delete removes it again.
/// </summary>
public class __EQ_VO_IN_EMEA_ : TypedExtensionInstance
{
  public __EQ_VO_IN_ __EQ_VO_IN_;
  public __EQ_IN_EMEA_ __EQ_IN_EMEA_;
  public __EQ_EMEA_VO_ __EQ_EMEA_VO_;
  public __EQ_VO_IN_EMEA TypedExtension;
  
  public __EQ_VO_IN_EMEA_NONE_ _NONE_;

  /// <summary>
  /// The first argument supplies both the base owner and the rule set whose __EQ_VO_IN_EMEA becomes
  /// the definition.
  /// </summary>
  public __EQ_VO_IN_EMEA_(__EQ_VO_IN_ __eq_op_sh, __EQ_IN_EMEA_ __eq_sh_emea, __EQ_EMEA_VO_ __eq_emea_op)
    : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_VO_IN_EMEA)
  {
    this.__EQ_VO_IN_ = __eq_op_sh;
    this.__EQ_VO_IN_._EMEA_ = this;
    this.__EQ_IN_EMEA_ = __eq_sh_emea;
    this.__EQ_IN_EMEA_._VO_ = this;
    this.__EQ_EMEA_VO_ = __eq_emea_op;
    this.__EQ_EMEA_VO_._IN_ = this;

    // Taken from the rule set, not from an argument, so each instance points at its rule set's
    // single __EQ_VO_IN_EMEA.
    this.TypedExtension = this.RuleSet.__EQ_VO_IN_EMEA;
  }
  
  /// <summary>
  /// Each line reads the instances that earlier lines created through _mast_, so this order cannot
  /// change; the last line passes the __EQ_VO_IN_ that set _EQ_._VO_._IN_ to itself.
  /// </summary>
  public static void Build(_MasterAgreementSelectingTail_ _mast_)
  {
    new ___(_mast_);
    new __EQ_(_mast_.___);
    new __EQ_VO_(_mast_.___._EQ_);
    new __EQ_IN_(_mast_.___._EQ_);
    new __EQ_EMEA_(_mast_.___._EQ_);
    new __EQ_VO_IN_(_mast_.___._EQ_._VO_, _mast_.___._EQ_._IN_);
    new __EQ_IN_EMEA_(_mast_.___._EQ_._IN_, _mast_.___._EQ_._EMEA_);
    new __EQ_EMEA_VO_(_mast_.___._EQ_._EMEA_, _mast_.___._EQ_._VO_);
    new __EQ_VO_IN_EMEA_(_mast_.___._EQ_._VO_._IN_, _mast_.___._EQ_._IN_._EMEA_, _mast_.___._EQ_._EMEA_._VO_);
  }
  
  public override void Delete()
  {
    // Must be read before the back-links below are cleared, because this path passes through
    // __EQ_EMEA_VO_.
    _MasterAgreementSelectingTail_ _mast_ = this.__EQ_EMEA_VO_.__EQ_EMEA.__EQ.__._MasterAgreementSelectingTail_;

    this.TypedExtension = null;

    this.__EQ_EMEA_VO_._IN_ = null;
    this.__EQ_EMEA_VO_ = null;
    this.__EQ_IN_EMEA_._VO_ = null;
    this.__EQ_IN_EMEA_ = null;
    this.__EQ_VO_IN_._EMEA_ = null;
    this.__EQ_VO_IN_ = null;

    base.Delete();
    // Deletes the rest in exactly the reverse of Build's order, children before parents, ending
    // with ___.
    _mast_.___._EQ_._EMEA_._VO_.Delete();
    _mast_.___._EQ_._IN_._EMEA_.Delete();
    _mast_.___._EQ_._VO_._IN_.Delete();
    _mast_.___._EQ_._EMEA_.Delete();
    _mast_.___._EQ_._IN_.Delete();
    _mast_.___._EQ_._VO_.Delete();
    _mast_.___._EQ_.Delete();
    _mast_.___.Delete();
  }
}
}
