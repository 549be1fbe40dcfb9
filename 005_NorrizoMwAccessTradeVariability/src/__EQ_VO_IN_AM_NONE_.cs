//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------



namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Per-document instance of __EQ_VO_IN_AM_NONE; it hangs under a __EQ_VO_IN_AM_ and owns its
/// initialized property instance.
/// </summary>
public class __EQ_VO_IN_AM_NONE_ : TypedExtensionInstance
{
  public __EQ_VO_IN_AM_ __EQ_VO_IN_AM_;
  public __EQ_VO_IN_AM_NONE TypedExtension;
  
  public __EQ_VO_IN_AM_NONE__initialized initialized;

  public __EQ_VO_IN_AM_NONE_(__EQ_VO_IN_AM_ __eq_op_sh_eu_)
    : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_VO_IN_AM_NONE)
  {
    this.__EQ_VO_IN_AM_ = __eq_op_sh_eu_;
    this.__EQ_VO_IN_AM_._NONE_ = this;

    // Set before initialized is built, because that constructor reads TypedExtension.initialized.
    this.TypedExtension = this.RuleSet.__EQ_VO_IN_AM_NONE;
    initialized = new __EQ_VO_IN_AM_NONE__initialized(this);
  }
  
  /// <summary>
  /// Builds the __EQ_VO_IN_AM_ chain, then attaches under _EQ_._VO_._IN_._AM_, the instance that
  /// the chain's constructors linked there.
  /// </summary>
  public static void Build(_MasterAgreementSelectingTail_ _mast_)
  {
    __EQ_VO_IN_AM_.Build(_mast_);
    new __EQ_VO_IN_AM_NONE_(_mast_.___._EQ_._VO_._IN_._AM_);
  }

  
  public override void Delete()
  {
    initialized.Delete();
    initialized = null;
    
    this.TypedExtension = null;

    // Read before __EQ_VO_IN_AM_ is cleared, because the path starts from it.
    _MasterAgreementSelectingTail_ _mast_ = this.__EQ_VO_IN_AM_.__EQ_AM_VO_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;

    this.__EQ_VO_IN_AM_._NONE_ = null;
    this.__EQ_VO_IN_AM_ = null; 
    
    base.Delete();
    // Deletes the parent __EQ_VO_IN_AM_ through its third parent's _IN_ back-link; that Delete
    // removes everything Build made.
    _mast_.___._EQ_._AM_._VO_._IN_.Delete();
  }
}
}
