/*
 * Per-trade instance of the volatility-share combination. It links to its volatility and share
 * instances, owns the underlyer instance, and reports which regional branch supplies the
 * all-dividends contributor.
 */
namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_SH_ : TypedExtensionInstance, IContributor__of__Underlyer_ {

		public __EQ_VO_ __EQ_VO_;
		public __EQ_SH_ __EQ_SH;
		public __EQ_VO_SH TypedExtension;
		private _Underlyer_ _underlyer_;
		public __EQ_VO_SH_AEJ_ _AEJ_;
		public __EQ_VO_SH_AM_ _AM_;
		public __EQ_VO_SH_EU_ _EU_;
		public __EQ_VO_SH_JP_ _JP_;
		public __EQ_VO_SH_EMEA_ _EMEA_;
		public __EQ_VO_SH_AllDividends_ _AllDividends_;

		public _Underlyer_ _Underlyer_ {
			get {return _underlyer_;}
			set {_underlyer_ = value;}
		}

		/// <summary>
		/// Only the AEJ or EU branch can contribute, through its NONE child. If an AEJ branch
		/// exists its answer is final, even when null; otherwise EU is checked, and every other
		/// case yields null.
		/// </summary>
		public I__Contributor__of__EQ_VO_SH_AllDividends_ __Contributor__of__EQ_VO_SH_AllDividends_ {
			get {
				if(_AEJ_ != null) {
					if(_AEJ_._NONE_ != null) return _AEJ_._NONE_;
					return null;
				}
				if(_EU_ != null) {
					if(_EU_._NONE_ != null) return _EU_._NONE_;
					return null;
				}
				return null;
			}
		}

		public __EQ_VO_SH_ (__EQ_VO_ __eq_op, __EQ_SH_ __eq_sh) : base (__eq_op, __eq_op.RuleSet.__EQ_VO_SH) {
			__EQ_VO_ = __eq_op;
			__EQ_VO_._SH_ = this;
			__EQ_SH = __eq_sh;
			__EQ_SH._VO = this;
			TypedExtension = RuleSet.__EQ_VO_SH;
			_Underlyer_ = new _Underlyer_ (this);
		}

		public override void Delete () {
			_Underlyer_.Delete();
			_Underlyer_ = null;
			TypedExtension = null;
			__EQ_SH._VO = null;
			__EQ_SH = null;
			__EQ_VO_._SH_ = null;
			__EQ_VO_ = null;
			base.Delete();
		}

	}
}
