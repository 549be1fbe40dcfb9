/*
 * Per-document percent-input supplement, created and deleted through the checkbox's typed-variable
 * calls. It registers itself on the OP-SH-JP instance, creates its OTC_or_XCH property, and builds
 * the shared __EQ_OP_SH_EquityOptionPercentInput_ on the OP-SH instance. The contributor
 * interfaces give that shared instance access to the subscription and the OP-SH parent.
 */
namespace Norrizo.MwAccess.TradeVariability
{ 
	public class __EQ_OP_SH_JP_EquityOptionPercentInput_ : TypedExtensionInstance, IContributorOf__EQ_OP_SH_EquityOptionPercentInput_, IContributorOf__EQ_OP_EquityOptionPercentInput_
	{ public __EQ_OP_SH_JP_ __EQ_OP_SH_JP_;
		/// <summary>
		/// Forwards to the subscription defined on the rule-set extension.
		/// </summary>
		public SharedInfoExtensionSubscribing SharedInfoExtensionSubscribing
		{ get{ return TypedExtension.__subscribing__EQ_OP_SH_EquityOptionPercentInput;} }
		public __EQ_OP_SH_JP_EquityOptionPercentInput TypedExtension;
		public __EQ_OP_SH_JP_EquityOptionPercentInput__OTC_or_XCH OTC_or_XCH;
		public __EQ_OP_SH_JP_EquityOptionPercentInput_(__EQ_OP_SH_JP_ __eq_op_sh_jp) : base(__eq_op_sh_jp, __eq_op_sh_jp.RuleSet.__EQ_OP_SH_JP_EquityOptionPercentInput)
		{ this.__EQ_OP_SH_JP_ = __eq_op_sh_jp;
			this.__EQ_OP_SH_JP_._EquityOptionPercentInput_ = this;
			TypedExtension = this.RuleSet.__EQ_OP_SH_JP_EquityOptionPercentInput;
			OTC_or_XCH = new __EQ_OP_SH_JP_EquityOptionPercentInput__OTC_or_XCH(this);
			// Created last, after OTC_or_XCH exists and this instance is registered, so the shared
			// instance can reach both.
			_equityOptionPercentInput_ = new __EQ_OP_SH_EquityOptionPercentInput_(this.__EQ_OP_SH_JP_.__EQ_OP_SH_);
		}
		__EQ_OP_SH_ IContributorOf__EQ_OP_SH_EquityOptionPercentInput_.__EQ_OP_SH_
		{ get{ return this.__EQ_OP_SH_JP_.__EQ_OP_SH_;} }
		private __EQ_OP_SH_EquityOptionPercentInput_ _equityOptionPercentInput_;
		public __EQ_OP_SH_EquityOptionPercentInput_ _EquityOptionPercentInput_
		{ get { return _equityOptionPercentInput_; }
			set{ _equityOptionPercentInput_ = value; }
		}
		/// <summary>
		/// The shared instance is deleted before the property and the back-links are cleared.
		/// </summary>
		public override void Delete()
		{ _equityOptionPercentInput_.Delete();
			_equityOptionPercentInput_ = null;
			OTC_or_XCH.Delete();
			OTC_or_XCH = null;
			TypedExtension = null;
			this.__EQ_OP_SH_JP_._EquityOptionPercentInput_ = null;
			this.__EQ_OP_SH_JP_ = null;
			base.Delete();
		}
	}
}
