/*
 * Holds the per-document instance of the "2006" extension. Build first builds the __EQ_DS_IN_EU_
 * parent and then links this instance to it through _2006_. Delete clears that link before it
 * deletes a parent reached from the root.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  public class __EQ_DS_IN_EU_2006_
    : TypedExtensionInstance
  {
    public __EQ_DS_IN_EU_ __EQ_DS_IN_EU_;
    public __EQ_DS_IN_EU_2006
     TypedExtension;

    public __EQ_DS_IN_EU_2006_( __EQ_DS_IN_EU_ __eq_op_sh_eu_ )
      : base( __eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_DS_IN_EU_2006)
    {
      __EQ_DS_IN_EU_ = __eq_op_sh_eu_;
      __EQ_DS_IN_EU_._2006_ = this;

      // Must be set before initialized is created, because that constructor reads
      // TypedExtension.initialized.
      TypedExtension = RuleSet.__EQ_DS_IN_EU_2006;
      initialized = new __EQ_DS_IN_EU_2006__initialized(this);

    }

    public __EQ_DS_IN_EU_2006__initialized initialized;

    public static void Build(_MasterAgreementSelectingTail_ _mast_ )
    {
      __EQ_DS_IN_EU_.Build( _mast_ );
      new __EQ_DS_IN_EU_2006_( _mast_.___._EQ_._DS_._IN_._EU_ );
    }

    public override void Delete()
    {
      initialized.Delete();
      initialized = null;

      TypedExtension = null;
      // Captured while the parent link still exists, because the link is cleared just below.
      _MasterAgreementSelectingTail_
      __root___ = __EQ_DS_IN_EU_.__EQ_EU_DS_.__EQ_EU_.__EQ.__._MasterAgreementSelectingTail_;

      __EQ_DS_IN_EU_._2006_ = null;
      __EQ_DS_IN_EU_ = null;

      base.Delete();

      __root___.___._EQ_._EU_._DS_._IN_.Delete();
    }
  }
}
