/*
 * Keeps three values of an equity option's delta cross: a price, an integer future-equivalent
 * quantity and a delta percentage, each a typed property of the owning __EQ_OP_IN_DeltaCross_
 * instance. Quantity and DeltaInPercent are derived from each other. A GUI edit of one calls the
 * other's Compute, and Quantity also recomputes whenever the option's EconomicalQuantity raises
 * Changed. Both Compute methods raise the owner's Boolean flag around their own assignment, so the
 * matching GUI handler returns early instead of recomputing the value just edited. DeltaInPercent
 * is shown as a percentage but kept in the XML as a fraction.
 */
using System;
using System.Xml.XPath;
using System.Globalization;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;
using Norrizo.MwAccess.DataSetFactory;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_OP_IN_DeltaCross__PriceAmount : TypedPropertyInstance_Decimal
	{
		public __EQ_OP_IN_DeltaCross_ __EQ_OP_IN_DeltaCross_;

		//------------------------------
		
		public __EQ_OP_IN_DeltaCross__PriceAmount(__EQ_OP_IN_DeltaCross_ __eq_op_sh_deltaCross_)
			: base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.PriceAmount)
		{
			__EQ_OP_IN_DeltaCross_ = __eq_op_sh_deltaCross_;
		}
	
		//============================
		public override void Delete()
		{
			// Drops the back-reference to the owner before the base teardown, so the deleted
			// property holds no link to it.
			__EQ_OP_IN_DeltaCross_ = null;
	
			base.Delete();
		}
		//============================
		public override void InitializeValue()
		{
			// The initial value comes from a HedgeLevel, tried first through _AEJ_ and then
			// through _JP_. The first source that has a value wins, and the second is then not
			// read. If neither has a value, ValueDecimal is left as it was.
			var _MasterAgreementSelecting_ = this.__EQ_OP_IN_DeltaCross_.__EQ_OP_IN_._AEJ_;
			if (_MasterAgreementSelecting_ != null)
			{
				if (_MasterAgreementSelecting_._EquityOptionPercentInput_.HedgeLevel.ValueDecimal.HasValue)
				{
					ValueDecimal = _MasterAgreementSelecting_._EquityOptionPercentInput_.HedgeLevel.ValueDecimal;
					return;
				}
			}
			var _MasterAgreementSelectingTail_ = this.__EQ_OP_IN_DeltaCross_.__EQ_OP_IN_._JP_;
			if (_MasterAgreementSelectingTail_ != null)
			{
				if (_MasterAgreementSelectingTail_._EquityOptionPercentInput_ != null)
				{
					// On this path the HedgeLevel sits one level deeper, under
					// _EquityOptionPercentInput_._EquityOptionPercentInput_.
					if (_MasterAgreementSelectingTail_._EquityOptionPercentInput_._EquityOptionPercentInput_.HedgeLevel.ValueDecimal.HasValue)
					{
						ValueDecimal = _MasterAgreementSelectingTail_._EquityOptionPercentInput_._EquityOptionPercentInput_.HedgeLevel.ValueDecimal;
					}
				}
			}
		}
		//============================
	}

	/// <summary>
	/// Integer quantity derived from NumberOfOptions, DeltaInPercent and the index's
	/// FuturePointValue.
	/// </summary>
	public class __EQ_OP_IN_DeltaCross__Quantity : TypedPropertyInstance_Integer
	{
		public __EQ_OP_IN_DeltaCross_ __EQ_OP_IN_DeltaCross_;
		/// <summary>
		/// Kept so that Delete unsubscribes from the same object this constructor subscribed to.
		/// </summary>
		private __EQ_OP__EconomicalQuantity __eq_op__EconomicalQuantity;

		//------------------------------
		public __EQ_OP_IN_DeltaCross__Quantity(__EQ_OP_IN_DeltaCross_ __eq_op_sh_deltaCross_)
			: base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.Quantity)
		{
			__EQ_OP_IN_DeltaCross_ = __eq_op_sh_deltaCross_;
			__eq_op__EconomicalQuantity = __EQ_OP_IN_DeltaCross_.__EQ_OP_IN_.__EQ_OP_.EconomicalQuantity;
			// Every change of the economical quantity triggers a recompute. Delete must remove
			// this handler, or the event would still call Compute on a deleted instance whose
			// owner reference is null.
			__eq_op__EconomicalQuantity.Changed += Compute;
		}
		//============================
		public override void Delete()
		{
			__eq_op__EconomicalQuantity.Changed -= Compute;
			__eq_op__EconomicalQuantity = null;
			__EQ_OP_IN_DeltaCross_ = null;

			base.Delete();
		}
		//============================
		public override bool BeforeChanging(object oldValue, object newValue)
		{
			// Returning true refuses the edit. An empty entry is refused here so that the
			// parse below never sees an empty string.
			if ((string) newValue == "")
			{
				System.Windows.Forms.MessageBox.Show("The value of 'Quantity' must not let undefined.\n\n" +
													 "=> You will have to press the 'Escape' key to restore the last correct value.");
				return true;
			}
			// Zero is accepted and only negatives are refused. Text that is not a number is
			// refused as well.
			decimal ParsedQuantity;
			// A null newValue passes the empty check and is refused here, because TryParse fails
			// on null. NumberStyles.Number with the invariant culture reads "1,000" as 1000 and
			// "1.5" as 1.5.
			if (!Decimal.TryParse((string) newValue, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out ParsedQuantity))
			{
				System.Windows.Forms.MessageBox.Show("The value of 'Quantity' must be a number.\n\n" +
													 "=> You will have to press the 'Escape' key to restore the last correct value.");
				return true;
			}
			if (ParsedQuantity < 0)
			{
				System.Windows.Forms.MessageBox.Show("The value of 'Quantity' must be positive.\n\n" +
													 "=> You will have to press the 'Escape' key to restore the last correct value.");
				return true;
			}
			return false;
		}
		//============================
		public override void ValueChanged_OccuringInTheGui()
		{
			if (__EQ_OP_IN_DeltaCross_.Boolean)
			{	// set Boolean to true is used to distinguish an event issued from the GUI from an event
				// issued by the program. in the latter case, nothing shall be done while the former
				// explains this class's behaviour.
				return;
			}
			// A GUI edit of the quantity updates the delta percentage from it.
			__EQ_OP_IN_DeltaCross_.DeltaInPercent.Compute();
		}
		//============================
		public void Compute()
		{
			long? NumberOfOptions = __EQ_OP_IN_DeltaCross_.__EQ_OP_IN_.__EQ_OP_.NumberOfOptions.ValueInteger;
			decimal? DeltaPercent = __EQ_OP_IN_DeltaCross_.DeltaInPercent.ValueDecimal;

			if (NumberOfOptions == null)
			{
				ValueInteger = (long?) 0;
				return;
			}
			if (DeltaPercent == null)
			{
				ValueInteger = (long?) 0;
				return;
			}
			Norrizo.MwAccess.DataSetFactory.Equity.IndexRow _IndexRow = DocumentTypeInstance.Equity.Index.FindByReutersCode(DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode.Value);
			// A missing index row or point value leaves the quantity unchanged, while the other
			// missing inputs reset it to 0.
			if (_IndexRow == null || _IndexRow.IsFuturePointValueNull())
			{
				return;
			}
			decimal FuturePointValue = (decimal)_IndexRow.FuturePointValue;
			
			// A zero point value would be a zero divisor in the formula below, so the quantity
			// becomes 0 instead.
			if (FuturePointValue == 0)
			{
				ValueInteger = (long?) 0;
				return;
			}

			// Example: 1000 options at 45 % with a point value of 10 give 1000 × 45 / 100 / 10 =
			// 45. With a point value of 100 the result is 4.5, which rounds away from zero to 5.
			decimal? Delta = Math.Round(System.Convert.ToDecimal(NumberOfOptions ?? 0)
										* (DeltaPercent ?? 0) / new decimal(100) 	// computing the Delta
										/ FuturePointValue // Future equivalent
										, 0, MidpointRounding.AwayFromZero);
			// The flag is raised only around this assignment and cleared right after, so later GUI
			// edits are handled again.
			__EQ_OP_IN_DeltaCross_.Boolean = true;
			ValueInteger = System.Convert.ToInt64(Delta);
			__EQ_OP_IN_DeltaCross_.Boolean = false;
		}
		//=================================
	}

	/// <summary>
	/// Delta as a percentage. The XML holds it as a fraction: ProcessGuiValue divides by 100
	/// and ProcessXmlValue multiplies by 100.
	/// </summary>
	public class __EQ_OP_IN_DeltaCross__DeltaInPercent : TypedPropertyInstance_Decimal
	{
		public __EQ_OP_IN_DeltaCross_ __EQ_OP_IN_DeltaCross_;

		//------------------------------
		public __EQ_OP_IN_DeltaCross__DeltaInPercent(__EQ_OP_IN_DeltaCross_ __eq_op_sh_deltaCross_)
			: base(__eq_op_sh_deltaCross_, __eq_op_sh_deltaCross_.TypedExtension.DeltaInPercent)
		{
			__EQ_OP_IN_DeltaCross_ = __eq_op_sh_deltaCross_;
		}
		//============================
		public override void Delete()
		{
			__EQ_OP_IN_DeltaCross_ = null;

			base.Delete();
		}
		//============================
		public override void InitializeValue()
		{
			// Starts from the deal's delta when there is one. Math.Abs turns a negative deal delta
			// into its magnitude, which matches BeforeChanging refusing negative entries.
			UtsDeal _UtsDeal = DocumentTypeInstance.UtsDeal;
			if (_UtsDeal == null)
			{
				return;
			}
			
			if (_UtsDeal.DeltaPercent != null) //valid value
			{
				ValueDecimal = Math.Abs(_UtsDeal.DeltaPercent.Value);
			}
		}
		//============================
		public override bool BeforeChanging(object oldValue, object newValue)
		{
			if ((string) newValue == "")
			{
				System.Windows.Forms.MessageBox.Show("The value of 'Delta (%)' must not let undefined.\n\n" +
													 "=> You will have to press the 'Escape' key to restore the last correct value.");
				return true;
			}
			// The same checks as for Quantity apply: empty, non-numeric and negative entries are
			// refused, and zero is accepted.
			decimal ParsedDelta;
			if (!Decimal.TryParse((string) newValue, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out ParsedDelta))
			{
				System.Windows.Forms.MessageBox.Show("The value of 'Delta (%)' must be a number.\n\n" +
													 "=> You will have to press the 'Escape' key to restore the last correct value.");
				return true;
			}
			if (ParsedDelta < 0)
			{
				System.Windows.Forms.MessageBox.Show("The value of 'Delta (%)' must be positive.\n\n" +
													 "=> You will have to press the 'Escape' key to restore the last correct value.");
				return true;
			}
			return false;
		}
		//============================
		public override void ValueChanged_OccuringInTheGui()
		{
			if (__EQ_OP_IN_DeltaCross_.Boolean)
			{	// set Boolean to true is used to distinguish an event issued from the GUI from an event
				// issued by the program. in the latter case, nothing shall be done while the former
				// explains this class's behaviour.
				return;
			}
			// A GUI edit of the percentage updates the quantity from it.
			__EQ_OP_IN_DeltaCross_.Quantity.Compute();
		}
		//============================
		public void Compute()
		{
			long? EconomicalQuantity = __EQ_OP_IN_DeltaCross_.__EQ_OP_IN_.__EQ_OP_.EconomicalQuantity.ValueInteger;
			long? AffectedQuantity = __EQ_OP_IN_DeltaCross_.Quantity.ValueInteger;

			Norrizo.MwAccess.DataSetFactory.Equity.IndexRow _IndexRow = DocumentTypeInstance.Equity.Index.FindByReutersCode(DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode.Value);
			// The index lookup comes before the zero checks. Without an index row or point value
			// the percentage is left unchanged, even when the economical quantity is 0.
			if (_IndexRow == null || _IndexRow.IsFuturePointValueNull())
			{
				return;
			}
			decimal FuturePointValue = (decimal)_IndexRow.FuturePointValue;
			
			// A missing or zero economical quantity would be the divisor below, so the percentage
			// becomes 0.
			if (EconomicalQuantity == null || EconomicalQuantity == 0)
			{
				ValueDecimal = 0;
				return;
			}
			if (AffectedQuantity == null)
			{
				ValueDecimal = 0;
				return;
			}
			if (FuturePointValue == 0)
			{
				ValueDecimal = 0;
				return;
			}
			
			decimal EconomicalQuantitySpecific = System.Convert.ToDecimal(EconomicalQuantity ?? 0);
			decimal AffectedQuantitySpecific = System.Convert.ToDecimal(AffectedQuantity ?? 0);
			
			__EQ_OP_IN_DeltaCross_.Boolean = true;
			// This is the inverse of Quantity.Compute, but divided by EconomicalQuantity rather
			// than NumberOfOptions. Example: 45 × 10 / 1000 × 100 = 45.00000 %. The result is
			// rounded to five decimals, with halves going away from zero.
			ValueDecimal = Math.Round(AffectedQuantitySpecific * FuturePointValue // Future equivalent
									  / EconomicalQuantitySpecific * 100 // (So) Percent of Share
									  ,5,
									  MidpointRounding.AwayFromZero);
			__EQ_OP_IN_DeltaCross_.Boolean = false;
		}
		//============================
		public override void ProcessGuiValue(ref string valueReadFromTheGUI)
		{
			// Turns the typed percentage into the fraction kept in the XML: "45" becomes "0.45"
			// and "12.5" becomes "0.125". The format keeps two to six decimals, so "0.00001"
			// becomes "0.00". An empty entry passes through unchanged.
			if (valueReadFromTheGUI != "")
			{
				decimal Value = Decimal.Parse(valueReadFromTheGUI, System.Globalization.CultureInfo.InvariantCulture);
				Value /= 100.0M;
				valueReadFromTheGUI = Value.ToString("0.00####", System.Globalization.CultureInfo.InvariantCulture);
			}
		}
		//============================
		public override void ProcessXmlValue(ref string valueReadFromTheXML)
		{
			// The reverse conversion for display: "0.125" becomes "12.50" and "0.45" becomes
			// "45.00".
			if (valueReadFromTheXML != "")
			{
				decimal Value = Decimal.Parse(valueReadFromTheXML, System.Globalization.CultureInfo.InvariantCulture);
				Value *= 100.0M;
				valueReadFromTheXML = Value.ToString("##0.00####", System.Globalization.CultureInfo.InvariantCulture);
			}
		}
	}
}
