/*
 * Keeps a percentage property and the option's price-per-option value in step in both directions.
 * A GUI edit of the percentage pushes a value through Compute__NotPercentFromPercent. A change of
 * the price-per-option value reaches Compute through its event and derives the percentage with
 * Compute__PercentageFromNotPercentage. Both helpers get the same isMyProcessing flag by ref, so
 * each direction sees the state the other left. For non-vanilla AEJ options, a GUI edit also sets
 * the payment amount from the FX notional.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_OP_SH_EquityOptionPercentInput__PricePerOptionPercentage : TypedPropertyInstance_Decimal
	{ public __EQ_OP_SH_EquityOptionPercentInput_ __EQ_OP_SH_EquityOptionPercentInput_;
		/// <summary>
		/// Captured and subscribed once in the constructor. Delete unsubscribes before nulling it,
		/// so the event no longer calls Compute on a deleted instance.
		/// </summary>
		private __EQ_OP__PricePerOptionValue pricePerOption;
		public __EQ_OP_SH_EquityOptionPercentInput__PricePerOptionPercentage(__EQ_OP_SH_EquityOptionPercentInput_ __eq_op_equityOptionPercentInput_) : base(__eq_op_equityOptionPercentInput_, __eq_op_equityOptionPercentInput_.TypedExtension.PricePerOptionPercentage) 
		{ this.__EQ_OP_SH_EquityOptionPercentInput_ = __eq_op_equityOptionPercentInput_;
			pricePerOption = this.DocumentTypeInstance.__._EQ_._OP_.PricePerOptionValue;
			pricePerOption.ValueChangedEvent += Compute;
		}
		public override void Delete()
		{ pricePerOption.ValueChangedEvent -= Compute;
			pricePerOption = null;
			this.__EQ_OP_SH_EquityOptionPercentInput_ = null;
			base.Delete();
		}
		private bool isMyProcessing;
		/// <summary>
		/// When set from outside, Compute returns at once and the percentage is not rederived from
		/// price-per-option changes. GUI edits of the percentage still go through.
		/// </summary>
		public bool PleaseDoNotComputePricePerOptionPercentage;
		public override void ValueChanged_OccuringInTheGui()
		{ __EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.Compute__NotPercentFromPercent(this.__EQ_OP_SH_EquityOptionPercentInput_.__EQ_OP_SH_.__EQ_OP_._EquityOptionPercentInput_, ValueDecimal, pricePerOption, this.DocumentTypeInstance.__._EQ_._OP_.PricePerOptionCurrency.Value, ref isMyProcessing);
			// Payment is touched only when AEJ, its FX feature and its option subtype all exist
			// and the subtype is not "vanilla".
			if(this.__EQ_OP_SH_EquityOptionPercentInput_.__EQ_OP_SH_._AEJ_ != null && this.__EQ_OP_SH_EquityOptionPercentInput_.__EQ_OP_SH_._AEJ_._FxFeature_ != null && this.__EQ_OP_SH_EquityOptionPercentInput_.__EQ_OP_SH_._AEJ_._OptionSubType_ != null && this.__EQ_OP_SH_EquityOptionPercentInput_.__EQ_OP_SH_._AEJ_._OptionSubType_.OptionSubType.Value != "vanilla")
			{ decimal? notionalAmount = this.__EQ_OP_SH_EquityOptionPercentInput_.__EQ_OP_SH_._AEJ_._FxFeature_.NotionalAmount.ValueDecimal;
				// Payment = notional × percentage / 100, rounded to 2 places away from zero. For
				// example, 40400 × 2.5 / 100 = 1010.00. If the notional or this percentage is
				// null, the payment is cleared to null instead.
				if(notionalAmount != null)
				{ notionalAmount = ValueDecimal;
					if(notionalAmount != null)
					{ this.__EQ_OP_SH_EquityOptionPercentInput_.__EQ_OP_SH_.__EQ_OP_.PaymentAmountValue.ValueDecimal = Math.Round(this.__EQ_OP_SH_EquityOptionPercentInput_.__EQ_OP_SH_._AEJ_._FxFeature_.NotionalAmount.ValueDecimal.Value * ValueDecimal.Value / 100, 2, MidpointRounding.AwayFromZero);
						return;
					}
				}
				this.__EQ_OP_SH_EquityOptionPercentInput_.__EQ_OP_SH_.__EQ_OP_.PaymentAmountValue.ValueDecimal = null;
			}
		}
		public void Compute()
		{ if(PleaseDoNotComputePricePerOptionPercentage) { return; }
			__EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.Compute__PercentageFromNotPercentage(this.__EQ_OP_SH_EquityOptionPercentInput_.__EQ_OP_SH_.__EQ_OP_._EquityOptionPercentInput_, pricePerOption.ValueDecimal, this.DocumentTypeInstance.__._EQ_._OP_.PricePerOptionCurrency.Value, this, ref isMyProcessing);
		}
		/// <summary>
		/// GUI and XML text both pass through PercentagePropertyAdapting before being stored.
		/// </summary>
		public override void ProcessGuiValue(ref string valueReadFromTheGUI)
		{ PercentagePropertyAdapting.ProcessGuiValue(this, ref valueReadFromTheGUI);
		}
		public override void ProcessXmlValue(ref string valueReadFromTheXML)
		{ PercentagePropertyAdapting.ProcessXmlValue(ref valueReadFromTheXML);
		}
	}
}
