/*
 * The per-document value of the OTC_or_XCH string, held by the JP percent-input supplement. Its
 * reference to that owner is cleared on Delete before the base teardown. The hedge-level handler
 * reads this value in its JP branch.
 */
namespace Norrizo.MwAccess.TradeVariability
{ 
	public class __EQ_OP_SH_JP_EquityOptionPercentInput__OTC_or_XCH : TypedPropertyInstance_String
	{ public __EQ_OP_SH_JP_EquityOptionPercentInput_ __EQ_OP_SH_JP_EquityOptionPercentInput_;
		public __EQ_OP_SH_JP_EquityOptionPercentInput__OTC_or_XCH(__EQ_OP_SH_JP_EquityOptionPercentInput_ __EQ_OP_SH_JP_EquityOptionPercentInput_) : base(__EQ_OP_SH_JP_EquityOptionPercentInput_, __EQ_OP_SH_JP_EquityOptionPercentInput_.TypedExtension.OTC_or_XCH) 
		{ this.__EQ_OP_SH_JP_EquityOptionPercentInput_ = __EQ_OP_SH_JP_EquityOptionPercentInput_;
		}
		public override void Delete()
		{ this.__EQ_OP_SH_JP_EquityOptionPercentInput_ = null;
			base.Delete();
		}
	}
}
