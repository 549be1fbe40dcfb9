/*
 * Per-trade instance of the volatility-share-AEJ combination, linked both ways to the three
 * pairwise instances it is built from. Build creates the whole chain for a master-agreement tail,
 * and Delete removes this instance and then that whole chain.
 */
namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_SH_AEJ_ : TypedExtensionInstance {

		public __EQ_VO_SH_ __EQ_VO_SH_;
		public __EQ_SH_AEJ_ __EQ_SH_AEJ_;
		public __EQ_AEJ_VO_ __EQ_AEJ_VO_;
		public __EQ_VO_SH_AEJ TypedExtension;
		public __EQ_VO_SH_AEJ_NONE_ _NONE_;

		public __EQ_VO_SH_AEJ_ (__EQ_VO_SH_ __eq_op_sh, __EQ_SH_AEJ_ __eq_sh_AEJ, __EQ_AEJ_VO_ __eq_AEJ_op) : base (__eq_op_sh, __eq_op_sh.RuleSet.__EQ_VO_SH_AEJ) {
			__EQ_VO_SH_ = __eq_op_sh;
			__EQ_VO_SH_._AEJ_ = this;
			__EQ_SH_AEJ_ = __eq_sh_AEJ;
			__EQ_SH_AEJ_._VO_ = this;
			__EQ_AEJ_VO_ = __eq_AEJ_op;
			__EQ_AEJ_VO_._SH_ = this;
			TypedExtension = RuleSet.__EQ_VO_SH_AEJ;
		}

		/// <summary>
		/// The order matters: each pairwise instance is given its single-type instances through the
		/// tail. The root, the equity instance, the three single types and the three pairs must
		/// therefore exist before this one.
		/// </summary>
		public static void Build (_MasterAgreementSelectingTail_ _mast_) {
			new ___ (_mast_);
			new __EQ_ (_mast_.___);
			new __EQ_VO_ (_mast_.___._EQ_);
			new __EQ_SH_ (_mast_.___._EQ_);
			new __EQ_AEJ_ (_mast_.___._EQ_);
			new __EQ_VO_SH_ (_mast_.___._EQ_._VO_, _mast_.___._EQ_._SH_);
			new __EQ_SH_AEJ_ (_mast_.___._EQ_._SH_, _mast_.___._EQ_._AEJ_);
			new __EQ_AEJ_VO_ (_mast_.___._EQ_._AEJ_, _mast_.___._EQ_._VO_);
			new __EQ_VO_SH_AEJ_ (_mast_.___._EQ_._VO_._SH_, _mast_.___._EQ_._SH_._AEJ_, _mast_.___._EQ_._AEJ_._VO_);
		}

		/// <summary>
		/// The tail is fetched before the links are cleared because it is reached through the
		/// AEJ-volatility link.
		/// </summary>
		public override void Delete () {
			_MasterAgreementSelectingTail_ _mast_ = __EQ_AEJ_VO_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;
			__EQ_AEJ_VO_._SH_ = null;
			__EQ_AEJ_VO_ = null;
			__EQ_SH_AEJ_._VO_ = null;
			__EQ_SH_AEJ_ = null;
			__EQ_VO_SH_._AEJ_ = null;
			__EQ_VO_SH_ = null;
			TypedExtension = null;
			base.Delete();
			// The chain is deleted pairs first, then single types, then equity, then the root, so
			// children go before the instances they hang from.
			_mast_.___._EQ_._AEJ_._VO_.Delete();
			_mast_.___._EQ_._SH_._AEJ_.Delete();
			_mast_.___._EQ_._VO_._SH_.Delete();
			_mast_.___._EQ_._AEJ_.Delete();
			_mast_.___._EQ_._SH_.Delete();
			_mast_.___._EQ_._VO_.Delete();
			_mast_.___._EQ_.Delete();
			_mast_.___.Delete();
		}

	}
}
