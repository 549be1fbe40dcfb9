//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------



namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Per-document instance of __EQ_VO_IN_AEJ, linked both ways to three parent instances; its static
/// Build creates the whole chain of instances it needs, and its Delete removes that chain again.
/// </summary>
public class __EQ_VO_IN_AEJ_ : TypedExtensionInstance
{
  public __EQ_VO_IN_ __EQ_VO_IN_;
  public __EQ_IN_AEJ_ __EQ_IN_AEJ_;
  public __EQ_AEJ_VO_ __EQ_AEJ_VO_;
  public __EQ_VO_IN_AEJ TypedExtension;
  
  public __EQ_VO_IN_AEJ_NONE_ _NONE_;

  public __EQ_VO_IN_AEJ_(__EQ_VO_IN_ __eq_op_sh, __EQ_IN_AEJ_ __eq_sh_AEJ, __EQ_AEJ_VO_ __eq_AEJ_op)
    : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_VO_IN_AEJ)
  {
    this.__EQ_VO_IN_ = __eq_op_sh;
    this.__EQ_VO_IN_._AEJ_ = this;
    this.__EQ_IN_AEJ_ = __eq_sh_AEJ;
    this.__EQ_IN_AEJ_._VO_ = this;
    this.__EQ_AEJ_VO_ = __eq_AEJ_op;
    this.__EQ_AEJ_VO_._IN_ = this;

    this.TypedExtension = this.RuleSet.__EQ_VO_IN_AEJ;
  }
  
  /// <summary>
  /// Keep this order: each call reads, through the _mast_ path, instances made by earlier calls.
  /// For example, the __EQ_VO_IN_ built here sets _EQ_._VO_._IN_ to itself, and the last line
  /// passes it as the first parent.
  /// </summary>
  public static void Build(_MasterAgreementSelectingTail_ _mast_)
  {
    new ___(_mast_);
    new __EQ_(_mast_.___);
    new __EQ_VO_(_mast_.___._EQ_);
    new __EQ_IN_(_mast_.___._EQ_);
    new __EQ_AEJ_(_mast_.___._EQ_);
    new __EQ_VO_IN_(_mast_.___._EQ_._VO_, _mast_.___._EQ_._IN_);
    new __EQ_IN_AEJ_(_mast_.___._EQ_._IN_, _mast_.___._EQ_._AEJ_);
    new __EQ_AEJ_VO_(_mast_.___._EQ_._AEJ_, _mast_.___._EQ_._VO_);
    new __EQ_VO_IN_AEJ_(_mast_.___._EQ_._VO_._IN_, _mast_.___._EQ_._IN_._AEJ_, _mast_.___._EQ_._AEJ_._VO_);
  }
  
  public override void Delete()
  {
    // Read before the links below are cleared, because this path runs through __EQ_AEJ_VO_.
    _MasterAgreementSelectingTail_ _mast_ = this.__EQ_AEJ_VO_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;

    this.__EQ_AEJ_VO_._IN_ = null;
    this.__EQ_AEJ_VO_ = null;
    this.__EQ_IN_AEJ_._VO_ = null;
    this.__EQ_IN_AEJ_ = null;
    this.__EQ_VO_IN_._AEJ_ = null;
    this.__EQ_VO_IN_ = null;
    
    this.TypedExtension = null;
    
    base.Delete();
    // Deletes the remaining instances in exactly the reverse of Build's order, children before
    // parents, and ends with the ___ instance that Build created first.
    _mast_.___._EQ_._AEJ_._VO_.Delete();
    _mast_.___._EQ_._IN_._AEJ_.Delete();
    _mast_.___._EQ_._VO_._IN_.Delete();
    _mast_.___._EQ_._AEJ_.Delete();
    _mast_.___._EQ_._IN_.Delete();
    _mast_.___._EQ_._VO_.Delete();
    _mast_.___._EQ_.Delete();
    _mast_.___.Delete();
    }
}
}
