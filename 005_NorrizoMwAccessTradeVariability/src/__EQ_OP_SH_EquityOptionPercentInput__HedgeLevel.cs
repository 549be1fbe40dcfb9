/*
 * A decimal property whose GUI edits recompute the strike price and the price per option from
 * their percentages and then raise ValueChangedEvent. Its XML-load handler derives the FX
 * feature's notional amount instead. The owning percent-input instance, held in the field below,
 * is the route to the option (__EQ_OP_) and to the AEJ or JP sub-extensions that supply
 * OTC_or_XCH. Delete clears that link before the base teardown.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_OP_SH_EquityOptionPercentInput__HedgeLevel : TypedPropertyInstance_Decimal
	{ public __EQ_OP_SH_EquityOptionPercentInput_ __EQ_OP_EquityOptionPercentInput_;
		public __EQ_OP_SH_EquityOptionPercentInput__HedgeLevel(__EQ_OP_SH_EquityOptionPercentInput_ __eq_op_equityOptionPercentInput_) : base(__eq_op_equityOptionPercentInput_, __eq_op_equityOptionPercentInput_.TypedExtension.HedgeLevel) 
		{ this.__EQ_OP_EquityOptionPercentInput_ = __eq_op_equityOptionPercentInput_;
		}
		public override void Delete()
		{ this.__EQ_OP_EquityOptionPercentInput_ = null;
			base.Delete();
		}
		/// <summary>
		/// Raised only at the end of a GUI change, after both recomputations (or none) have run.
		/// </summary>
		public event EventDelegate ValueChangedEvent;
		public override void ValueChanged_OccuringInTheGui()
		{ __EQ_OP_SH_ __eq_op_sh_ = this.__EQ_OP_EquityOptionPercentInput_.__EQ_OP_SH_; __EQ_OP_ __eq_op_ = __eq_op_sh_.__EQ_OP_;
			// isOTC starts true and becomes false when the document carries a UtsDeal. Only the
			// price-per-option call receives it; both strike calls pass a literal true.
			bool isOTC = true;
			if(this.DocumentTypeInstance.UtsDeal != null)
			{ isOTC = false;
			}
			// The AEJ branch wins whenever _AEJ_ is set. The JP branch runs only without AEJ and
			// when JP's percent-input property exists. With neither, nothing is recomputed, but
			// the event below still fires.
			if (__eq_op_sh_._AEJ_ != null)
			 { __EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.ComputePriceOrPricePercentage(this.__EQ_OP_EquityOptionPercentInput_.StrikePercentage, __eq_op_.StrikePrice, __eq_op_sh_._AEJ_.__EQ_AEJ_OP_.OTC_or_XCH.Value, true, true);
				__EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.ComputePriceOrPricePercentage(this.__EQ_OP_EquityOptionPercentInput_.PricePerOptionPercentage, __eq_op_.PricePerOptionValue, __eq_op_sh_._AEJ_.__EQ_AEJ_OP_.OTC_or_XCH.Value, isOTC, true);
			}
			else if (__eq_op_sh_._JP_ != null && __eq_op_sh_._JP_.EquityOptionPercentInput != null) 
			{ 
				__EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.ComputePriceOrPricePercentage(this.__EQ_OP_EquityOptionPercentInput_.StrikePercentage, __eq_op_.StrikePrice, __eq_op_sh_._JP_._EquityOptionPercentInput_.OTC_or_XCH.Value, true, true);
				__EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.ComputePriceOrPricePercentage(this.__EQ_OP_EquityOptionPercentInput_.PricePerOptionPercentage, __eq_op_.PricePerOptionValue, __eq_op_sh_._JP_._EquityOptionPercentInput_.OTC_or_XCH.Value, isOTC, true);
			}
			if (ValueChangedEvent != null) { ValueChangedEvent(); }
		}
		public override void ValueChanged_WhileLoadingFromXml()
		{ if (this.__EQ_OP_EquityOptionPercentInput_.__EQ_OP_SH_._AEJ_ == null || this.__EQ_OP_EquityOptionPercentInput_.__EQ_OP_SH_._AEJ_._FxFeature_ == null) { return; }
			__EQ_OP_SH_AEJ_FxFeature_ fxFeature_ = this.__EQ_OP_EquityOptionPercentInput_.__EQ_OP_SH_._AEJ_._FxFeature_;
			// The hedge level is read back through the FX feature's AEJ path rather than from this
			// instance.
			decimal? hedgeLevel = fxFeature_.__EQ_OP_SH_AEJ_._EquityOptionPercentInput_.HedgeLevel.ValueDecimal;
			decimal? fxRate = fxFeature_.ReferenceFxRate.ValueDecimal;
			long? numberOfOptions = this.__EQ_OP_EquityOptionPercentInput_.__EQ_OP_SH_.__EQ_OP_.NumberOfOptions.ValueInteger;
			long? optionEntitlement = fxFeature_.__EQ_OP_SH_AEJ_.__EQ_OP_SH_.OptionEntitlement.ValueInteger;
			// Any missing input, or a zero FX rate, clears the notional to an empty string. The
			// zero test keeps the division below from throwing.
			if(numberOfOptions != null && hedgeLevel != null && fxRate != null && fxRate != 0m && optionEntitlement != null)
			{ decimal numberOfOptionsD = Convert.ToDecimal(numberOfOptions.Value);
				decimal optionEntitlementD = Convert.ToDecimal(optionEntitlement.Value);
				// Evaluated left to right, so the division comes before the entitlement multiply.
				// For example, 100 options × 50.5 = 5050, divided by 1.25 = 4040, × 10 = 40400.00.
				// Results round to 2 places away from zero, so 0.125 becomes 0.13.
				decimal notionalAmount = Math.Round(numberOfOptionsD * hedgeLevel.Value / fxRate.Value * optionEntitlementD, 2, MidpointRounding.AwayFromZero);
				fxFeature_.NotionalAmount.ValueDecimal = notionalAmount;
			}
			else
			{ fxFeature_.NotionalAmount.Value = "";
			}
		}
	}
}
