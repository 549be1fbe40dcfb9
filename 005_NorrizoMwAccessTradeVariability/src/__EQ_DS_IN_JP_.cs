/*
 * Holds the per-document instance of the JP extension. Build creates the whole chain of nodes from
 * the root ___ downward, building each node after the nodes it joins, and builds this instance
 * last. The instance links itself into its three parent instances and creates an instance for each
 * of the six properties. Delete unlinks the parents, deletes those properties, and then deletes
 * every node that Build created, in exactly the reverse order.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  public class __EQ_DS_IN_JP_
    : TypedExtensionInstance
  {
    public __EQ_DS_IN_ __EQ_DS_IN_;
    public __EQ_IN_JP_ __EQ_IN_JP_;
    public __EQ_JP_DS_ __EQ_JP_DS_;
    public __EQ_DS_IN_JP
     TypedExtension;

    public __EQ_DS_IN_JP__PaymentDelayInWorkingDays_Dividends PaymentDelayInWorkingDays_Dividends;
    public __EQ_DS_IN_JP__PaymentDelayInWorkingDays_FixedLegs PaymentDelayInWorkingDays_FixedLegs;
    public __EQ_DS_IN_JP__DividendPeriods DividendPeriods;
    public __EQ_DS_IN_JP__FixedPayments FixedPayments;
    public __EQ_DS_IN_JP__ExchangeId ExchangeId;
    public __EQ_DS_IN_JP__HasAppendAtLast HasAppendAtLast;
    public __EQ_DS_IN_JP_AppendAtLast_ _AppendAtLast_;
    public __EQ_DS_IN_JP_2008_ _2008_;

    public __EQ_DS_IN_JP_(__EQ_DS_IN_ __eq_op_sh,
        __EQ_IN_JP_ __eq_sh_JP,
        __EQ_JP_DS_ __eq_JP_op)
      : base( __eq_op_sh, __eq_op_sh.RuleSet.__EQ_DS_IN_JP)
    {
      __EQ_DS_IN_ = __eq_op_sh;
      __EQ_DS_IN_._JP_ = this;

      __EQ_IN_JP_ = __eq_sh_JP;
      __EQ_IN_JP_._DS_ = this;

      __EQ_JP_DS_ = __eq_JP_op;
      __EQ_JP_DS_._IN_ = this;

      // Set before the property instances are created, because their constructors read their
      // definitions from TypedExtension.
      TypedExtension = RuleSet.__EQ_DS_IN_JP;

      PaymentDelayInWorkingDays_Dividends = new __EQ_DS_IN_JP__PaymentDelayInWorkingDays_Dividends(this);
      PaymentDelayInWorkingDays_FixedLegs = new __EQ_DS_IN_JP__PaymentDelayInWorkingDays_FixedLegs(this);
      DividendPeriods = new __EQ_DS_IN_JP__DividendPeriods(this);
      FixedPayments = new __EQ_DS_IN_JP__FixedPayments(this);
      ExchangeId = new __EQ_DS_IN_JP__ExchangeId(this);
      HasAppendAtLast = new __EQ_DS_IN_JP__HasAppendAtLast(this);

    }

    /// <summary>
    /// __EQ_DS_IN_, for example, takes _DS_ and _IN_, so both must exist before it. The final
    /// constructor takes the three nodes reached as _DS_._IN_, _IN_._JP_ and _JP_._DS_.
    /// </summary>
    public static void Build(_MasterAgreementSelectingTail_ _mast_ )
    {
      new ___( _mast_ );
      new __EQ_( _mast_.___ );
      new __EQ_DS_( _mast_.___._EQ_ );
      new __EQ_IN_( _mast_.___._EQ_ );
      new __EQ_JP_( _mast_.___._EQ_ );
      new __EQ_DS_IN_( _mast_.___._EQ_._DS_, _mast_.___._EQ_._IN_ );
      new __EQ_IN_JP_( _mast_.___._EQ_._IN_, _mast_.___._EQ_._JP_ );
      new __EQ_JP_DS_( _mast_.___._EQ_._JP_, _mast_.___._EQ_._DS_ );
      new __EQ_DS_IN_JP_( _mast_.___._EQ_._DS_._IN_, _mast_.___._EQ_._IN_._JP_, _mast_.___._EQ_._JP_._DS_ );

    }

    public override void Delete()
    {
      // Captured first because the path runs through __EQ_JP_DS_, which is cleared just below.
      _MasterAgreementSelectingTail_
      __root___ = __EQ_JP_DS_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;

      __EQ_JP_DS_._IN_ = null;
      __EQ_JP_DS_ = null;
      __EQ_IN_JP_._DS_ = null;
      __EQ_IN_JP_ = null;
      __EQ_DS_IN_._JP_ = null;
      __EQ_DS_IN_ = null;
      PaymentDelayInWorkingDays_Dividends.Delete();
      PaymentDelayInWorkingDays_Dividends = null;
      PaymentDelayInWorkingDays_FixedLegs.Delete();
      PaymentDelayInWorkingDays_FixedLegs = null;
      DividendPeriods.Delete();
      DividendPeriods = null;
      FixedPayments.Delete();
      FixedPayments = null;
      ExchangeId.Delete();
      ExchangeId = null;
      HasAppendAtLast.Delete();
      HasAppendAtLast = null;

      TypedExtension = null;

      base.Delete();

      // Runs only after base.Delete; children are deleted before their parents, the mirror of
      // Build.
      __root___.___._EQ_._JP_._DS_.Delete();
      __root___.___._EQ_._IN_._JP_.Delete();
      __root___.___._EQ_._DS_._IN_.Delete();
      __root___.___._EQ_._JP_.Delete();
      __root___.___._EQ_._IN_.Delete();
      __root___.___._EQ_._DS_.Delete();
      __root___.___._EQ_.Delete();
      __root___.___.Delete();
    }
  }
}
