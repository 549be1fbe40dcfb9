/*
 * Per-trade instance of the AEJ NONE branch. It is the all-dividends contributor returned by the
 * volatility-share instance, and it owns the all-dividends instance and the initialized flag.
 * Deleting it also deletes the volatility-share-AEJ instance, which in turn tears down the whole
 * AEJ chain.
 */
namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_SH_AEJ_NONE_ : TypedExtensionInstance , I__Contributor__of__EQ_VO_SH_AllDividends_ {

		public __EQ_VO_SH_AEJ_ __EQ_VO_SH_AEJ_;
		public __EQ_VO_SH_AEJ_NONE TypedExtension;
		public __EQ_VO_SH_AllDividends_ _AllDividends_ {get; set;}
		public __EQ_VO_SH_AEJ_NONE__initialized initialized;

		public __EQ_VO_SH_AEJ_NONE_ (__EQ_VO_SH_AEJ_ __eq_op_sh_eu_) : base (__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_VO_SH_AEJ_NONE) {
			__EQ_VO_SH_AEJ_ = __eq_op_sh_eu_;
			__EQ_VO_SH_AEJ_._NONE_ = this;
			TypedExtension = RuleSet.__EQ_VO_SH_AEJ_NONE;
			// The all-dividends instance attaches to the volatility-share instance, which is
			// reached through the parent link, so that link must be assigned first.
			_AllDividends_ = new __EQ_VO_SH_AllDividends_ (__EQ_VO_SH_);
			initialized = new __EQ_VO_SH_AEJ_NONE__initialized (this);
		}

		public static void Build (_MasterAgreementSelectingTail_ _mast_) {
			__EQ_VO_SH_AEJ_.Build (_mast_);
			new __EQ_VO_SH_AEJ_NONE_ (_mast_.___._EQ_._VO_._SH_._AEJ_);
		}

		public override void Delete () {
			_AllDividends_.Delete();
			_AllDividends_ = null;
			initialized.Delete();
			initialized = null;
			TypedExtension = null;
			// The tail is read through the parent before the parent link is cleared.
			_MasterAgreementSelectingTail_ _mast_ = __EQ_VO_SH_AEJ_.__EQ_AEJ_VO_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;
			__EQ_VO_SH_AEJ_._NONE_ = null;
			__EQ_VO_SH_AEJ_ = null;
			base.Delete();
			_mast_.___._EQ_._AEJ_._VO_._SH_.Delete();
		}

		public __EQ_VO_SH_ __EQ_VO_SH_ {
			get {return __EQ_VO_SH_AEJ_.__EQ_VO_SH_;}
		}

	}
}
