/*
 * Links a strike percentage to the option's strike price in both directions. A GUI edit of the
 * percentage writes the strike price through Compute__NotPercentFromPercent. A StrikePrice change
 * reaches Compute through the event subscribed in the constructor and rederives the percentage.
 * Both directions share isMyProcessing by ref and use the strike currency from the SH extension.
 * Unlike the price-per-option percentage, there is no flag to pause the reverse computation.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_OP_SH_EquityOptionPercentInput__StrikePercentage : TypedPropertyInstance_Decimal
	{ public __EQ_OP_SH_EquityOptionPercentInput_ __EQ_OP_SH_EquityOptionPercentInput_;
		private __EQ_OP__StrikePrice strikePrice;
		public __EQ_OP_SH_EquityOptionPercentInput__StrikePercentage(__EQ_OP_SH_EquityOptionPercentInput_ __eq_op_equityOptionPercentInput_) : base(__eq_op_equityOptionPercentInput_, __eq_op_equityOptionPercentInput_.TypedExtension.StrikePercentage) 
		{ this.__EQ_OP_SH_EquityOptionPercentInput_ = __eq_op_equityOptionPercentInput_;
			strikePrice = this.DocumentTypeInstance.__._EQ_._OP_.StrikePrice;
			strikePrice.ValueChangedEvent += Compute;
		}
		public override void Delete()
		{ strikePrice.ValueChangedEvent -= Compute;
			strikePrice = null;
			this.__EQ_OP_SH_EquityOptionPercentInput_ = null;
			base.Delete();
		}
		private bool isMyProcessing;
		public override void ValueChanged_OccuringInTheGui()
		{ __EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.Compute__NotPercentFromPercent(this.__EQ_OP_SH_EquityOptionPercentInput_.__EQ_OP_SH_.__EQ_OP_._EquityOptionPercentInput_, ValueDecimal, strikePrice, this.DocumentTypeInstance.__._EQ_._OP_._SH_.StrikeCurrency.Value, ref isMyProcessing);
		}
		public void Compute()
		{ __EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.Compute__PercentageFromNotPercentage(this.__EQ_OP_SH_EquityOptionPercentInput_.__EQ_OP_SH_.__EQ_OP_._EquityOptionPercentInput_, strikePrice.ValueDecimal, this.DocumentTypeInstance.__._EQ_._OP_._SH_.StrikeCurrency.Value, this, ref isMyProcessing);
		}
		public override void ProcessGuiValue(ref string valueReadFromTheGUI)
		{ PercentagePropertyAdapting.ProcessGuiValue(this, ref valueReadFromTheGUI);
		}
		public override void ProcessXmlValue(ref string valueReadFromTheXML)
		{ PercentagePropertyAdapting.ProcessXmlValue(ref valueReadFromTheXML);
		}
	}
}
