/*
 * Holds the computed properties of an EQ_VS instance, each keeping a back-link to it that Delete
 * clears. ExpectedN counts working days from the observation start date to the valuation date,
 * less the exchange holidays on weekdays in that range. It also fills NumberOfDays,
 * NumberOfWeekEndDays, NumberOfHolidays, NumberOfWorkingDays and HolidayDates. NonStandardN flags
 * a manual ExpectedN that differs from a fresh computation. The remaining classes set a default
 * period multiplier and build the deal description and trade direction strings from other fields.
 */
using System;
using System.Collections.Generic;

using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS__ExpectedN : TypedPropertyInstance_Integer
	{
        public __EQ_VS_ __EQ_VS_;

		/// <summary>
		/// Stays true only while Compute writes the value, so the GUI change handler can tell its
		/// own write from a user edit.
		/// </summary>
		private bool computed;

		public __EQ_VS__ExpectedN(__EQ_VS_ __eq_vs_)
			: base(__eq_vs_, __eq_vs_.TypedExtension.ExpectedN)
		{
			__EQ_VS_ = __eq_vs_;
		}

		public override void Delete()
		{
			__EQ_VS_ = null;
			base.Delete();
		}

		public void Compute()
		{
			this.computed = true;
			this.ValueInteger = this.ComputeExpectedN_WithCurrentExchangeHolidays(true);
			this.computed = false;
            // A freshly computed N is standard by definition, so the flag is reset directly
            // instead of being recomputed.
            this.__EQ_VS_.NonStandardN.ValueBoolean = false;
		}

		public override void ValueChanged_OccuringInTheGui()
		{
			if (this.computed)
			{
				return;// Pour ne pas déclencher NonStandardN.Compute lors de ses propres modifications de valeur
			}
			// A user edit of N re-checks whether it still matches the computed value.
			this.__EQ_VS_.NonStandardN.Compute();
		}

		/// <summary>
		/// Returns null when either date is missing. When modifiesTheHolidaysInfo is false, nothing
		/// else is written, which lets NonStandardN compare values without side effects.
		/// </summary>
		public long? ComputeExpectedN_WithCurrentExchangeHolidays(bool modifiesTheHolidaysInfo)
		{
			DateTime? observationStartDate = this.__EQ_VS_._ObservationStartDate_GuiOnly_.Date_GuiOnly.ValueDate;
			DateTime? valuationDate = this.__EQ_VS_._ValuationDate_GuiOnly_.Date_GuiOnly.ValueDate;
			if (!(observationStartDate.HasValue && valuationDate.HasValue))
			{
				return null;
			}

			DateTime osd = observationStartDate.Value;
			DateTime vd = valuationDate.Value;

			var exchange = this.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow;

			var holidayDates = new List<String>();
			long nbholidays = 0, nbdays, nbweekends, nbworkingdays;
			foreach (var h in exchange.GetHolidayRows())
			{
				DateTime d = DateTime.ParseExact(h.Date, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

				// A holiday counts only if it falls on a weekday between the two dates, with both
				// ends included; holidays on a weekend are already left out by the weekday count.
				if (((d.DayOfWeek != DayOfWeek.Saturday) && (d.DayOfWeek != DayOfWeek.Sunday)) && (osd <= d) && (d <= vd))
				{
					nbholidays++;
					holidayDates.Add(h.Date);
				}
			}

			nbdays = (vd.Subtract(osd)).Days;

			// Full weeks give 5 days each. The day-of-week difference then adds the remainder,
			// with DayOfWeek running from Sunday=0 to Saturday=6.
			nbworkingdays = (nbdays) / 7 * 5;
			if (osd.DayOfWeek <= vd.DayOfWeek)
			{
				// Example: Monday to the Friday of the same week gives 4 days, 0 full weeks and a
				// remainder of 5-1=4, so 4 working days and 0 weekend days.
				nbworkingdays += (int)vd.DayOfWeek - (int)osd.DayOfWeek;
			}
			else
			{
				// Example: Friday to the next Monday gives 3 days, 0 full weeks and a remainder of
				// 1-5+5=1, so 1 working day and 2 weekend days.
				nbworkingdays += (int)vd.DayOfWeek - (int)osd.DayOfWeek + 5;
			}

			nbweekends = nbdays - nbworkingdays;

			// Weekend days are taken before holidays are subtracted, so NumberOfWeekEndDays does
			// not include holidays.
			nbworkingdays -= nbholidays;

			if (modifiesTheHolidaysInfo)
			{
				this.__EQ_VS_.NumberOfDays.ValueInteger = nbdays;
				this.__EQ_VS_.NumberOfWeekEndDays.ValueInteger = nbweekends;
				this.__EQ_VS_.NumberOfHolidays.ValueInteger = nbholidays;
				this.__EQ_VS_.NumberOfWorkingDays.ValueInteger = nbworkingdays;
				// The holiday table is cleared and rebuilt from the raw "yyyy-MM-dd" strings, then
				// AcceptChanges marks the new rows as unchanged.
				this.__EQ_VS_.HolidayDates.DeleteAllRows();
				foreach (String s in holidayDates)
				{
					this.__EQ_VS_.HolidayDates.ValueDataTable.Rows.Add(s);
				}
				this.__EQ_VS_.HolidayDates.ValueDataTable.AcceptChanges();
			}

			return nbworkingdays;
		}

		/// <summary>
		/// Repeats the same day counts, but takes the holiday count from the rows already stored in
		/// HolidayDates rather than from the exchange. It updates only the four counters, never
		/// ExpectedN itself.
		/// </summary>
		public void ComputeExpectedN_WithOnTradeRegisteredHolidays()
		{
			var observationStartDate = this.__EQ_VS_._ObservationStartDate_GuiOnly_.Date_GuiOnly.ValueDate;
			var valuationDate = this.__EQ_VS_._ValuationDate_GuiOnly_.Date_GuiOnly.ValueDate;
			if (!(observationStartDate.HasValue && valuationDate.HasValue))
			{
				return;
			}

			long nbholidays = this.__EQ_VS_.HolidayDates.ValueDataTable.Rows.Count;

			DateTime osd = observationStartDate.Value;
			DateTime vd = valuationDate.Value;

			long nbdays = (vd.Subtract(osd)).Days;
			long nbworkingdays = (nbdays) / 7 * 5;
			if (osd.DayOfWeek <= vd.DayOfWeek)
			{
				nbworkingdays += (int)vd.DayOfWeek - (int)osd.DayOfWeek;
			}
			else
			{
				nbworkingdays += (int)vd.DayOfWeek - (int)osd.DayOfWeek + 5;
			}

			long nbweekends = nbdays - nbworkingdays;
			nbworkingdays -= nbholidays;

			this.__EQ_VS_.NumberOfDays.ValueInteger = nbdays;
			this.__EQ_VS_.NumberOfWeekEndDays.ValueInteger = nbweekends;
			this.__EQ_VS_.NumberOfHolidays.ValueInteger = nbholidays;
			this.__EQ_VS_.NumberOfWorkingDays.ValueInteger = nbworkingdays;
		}
	}

	public class __EQ_VS__NonStandardN : TypedPropertyInstance_Boolean
	{
        public __EQ_VS_ __EQ_VS_;

		public __EQ_VS__NonStandardN(__EQ_VS_ __eq_vs_)
			: base(__eq_vs_, __eq_vs_.TypedExtension.NonStandardN)
		{
			__EQ_VS_ = __eq_vs_;
		}

		public override void Delete()
		{
			__EQ_VS_ = null;
			base.Delete();
		}

		/// <summary>
		/// The result is false when no N can be computed, true when N is empty, and otherwise true
		/// only if N differs from the computed count.
		/// </summary>
		public void Compute()
		{
			long? computedN = __EQ_VS_.ExpectedN.ComputeExpectedN_WithCurrentExchangeHolidays(false);

			if (!computedN.HasValue)
			{
				this.ValueBoolean = false;
				return;
			}

			if (!__EQ_VS_.ExpectedN.ValueInteger.HasValue)
			{
				this.ValueBoolean = true;
				return;
			}

			if (__EQ_VS_.ExpectedN.ValueInteger.Value == computedN.Value)
			{
				this.ValueBoolean = false;
				return;
			}

			this.ValueBoolean = true;
		}
	}

	public class __EQ_VS__PeriodMultiplier : TypedPropertyInstance_Integer
	{
        public __EQ_VS_ __EQ_VS_;

		public __EQ_VS__PeriodMultiplier(__EQ_VS_ __eq_vs_)
			: base(__eq_vs_, __eq_vs_.TypedExtension.PeriodMultiplier)
		{
			__EQ_VS_ = __eq_vs_;
		}

		public override void Delete()
		{
			__EQ_VS_ = null;
			base.Delete();
		}

		public override void InitializeValue()
		{
            // An _AM_ instance, when present, always forces 1, before the exchange is looked at.
            if (__EQ_VS_._AM_ != null)
            {
                this.ValueInteger = 1;
                return;
            }

            // Otherwise the value is 5 when Tools.IsAejLikeHK accepts the underlying's exchange
            // code, and 2 in every other case.
            if (Tools.IsAejLikeHK(this.__EQ_VS_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeCode))
			{
				this.ValueInteger = 5;
			}
			else
			{
				this.ValueInteger = 2;
			}
		}
	}

	public class __EQ_VS__NumberOfDays : TypedPropertyInstance_Integer
	{
        public __EQ_VS_ __EQ_VS_;

		public __EQ_VS__NumberOfDays(__EQ_VS_ __eq_vs_)
			: base(__eq_vs_, __eq_vs_.TypedExtension.NumberOfDays)
		{
			__EQ_VS_ = __eq_vs_;
		}

		public override void Delete()
		{
			__EQ_VS_ = null;
			base.Delete();
		}
	}

	public class __EQ_VS__NumberOfWeekEndDays : TypedPropertyInstance_Integer
	{
        public __EQ_VS_ __EQ_VS_;

		public __EQ_VS__NumberOfWeekEndDays(__EQ_VS_ __eq_vs_)
			: base(__eq_vs_, __eq_vs_.TypedExtension.NumberOfWeekEndDays)
		{
			__EQ_VS_ = __eq_vs_;
		}

		public override void Delete()
		{
			__EQ_VS_ = null;
			base.Delete();
		}
	}

	public class __EQ_VS__NumberOfHolidays : TypedPropertyInstance_Integer
	{
        public __EQ_VS_ __EQ_VS_;

		public __EQ_VS__NumberOfHolidays(__EQ_VS_ __eq_vs_)
			: base(__eq_vs_, __eq_vs_.TypedExtension.NumberOfHolidays)
		{
			__EQ_VS_ = __eq_vs_;
		}

		public override void Delete()
		{
			__EQ_VS_ = null;
			base.Delete();
		}
	}

	public class __EQ_VS__NumberOfWorkingDays : TypedPropertyInstance_Integer
	{
        public __EQ_VS_ __EQ_VS_;

		public __EQ_VS__NumberOfWorkingDays(__EQ_VS_ __eq_vs_)
			: base(__eq_vs_, __eq_vs_.TypedExtension.NumberOfWorkingDays)
		{
			__EQ_VS_ = __eq_vs_;
		}

		public override void Delete()
		{
			__EQ_VS_ = null;
			base.Delete();
		}


		/// <summary>
		/// Runs while a trade loads, so the counters are rebuilt from the holidays stored on the
		/// trade and not from the exchange's current list.
		/// </summary>
		public override void InitializeValueWhileLoading()
		{
			this.__EQ_VS_.ExpectedN.ComputeExpectedN_WithOnTradeRegisteredHolidays();
		}
	}

	public class __EQ_VS__HolidayDates : TypedPropertyInstance_DataTable
	{
        public __EQ_VS_ __EQ_VS_;

		public __EQ_VS__HolidayDates(__EQ_VS_ __eq_vs_)
			: base(__eq_vs_, __eq_vs_.TypedExtension.HolidayDates)
		{
			__EQ_VS_ = __eq_vs_;
		}

		public override void Delete()
		{
			__EQ_VS_ = null;
			base.Delete();
		}

		/// <summary>
		/// While loading, adds the exchange's weekday holidays inside the date range to the table.
		/// These rows use the current culture's short date format ("d"), not yyyy-MM-dd.
		/// </summary>
		public override void InitializeValueWhileLoading()
		{
			var observationStartDate = this.__EQ_VS_._ObservationStartDate_GuiOnly_.Date_GuiOnly.ValueDate;
			var valuationDate = this.__EQ_VS_._ValuationDate_GuiOnly_.Date_GuiOnly.ValueDate;
			if (!(observationStartDate.HasValue && valuationDate.HasValue))
			{
				return;
			}

			DateTime osd = observationStartDate.Value;
			DateTime vd = valuationDate.Value;

			foreach (var h in this.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow.GetHolidayRows())
			{
				DateTime d = DateTime.ParseExact(h.Date, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

				if (((d.DayOfWeek != DayOfWeek.Saturday) && (d.DayOfWeek != DayOfWeek.Sunday)) && (osd <= d) && (d <= vd))
				{
					this.__EQ_VS_.HolidayDates.ValueDataTable.Rows.Add(d.ToString("d"));
				}
			}
			this.__EQ_VS_.HolidayDates.ValueDataTable.AcceptChanges();
		}
	}


	public class __EQ_VS__DealDescription : TypedPropertyInstance_String
	{
        public __EQ_VS_ __EQ_VS_;

		public __EQ_VS__DealDescription(__EQ_VS_ __eq_op_)
			: base(__eq_op_, __eq_op_.TypedExtension.DealDescription)
		{
			__EQ_VS_ = __eq_op_;
		}

		public override void Delete()
		{
			__EQ_VS_ = null;
			base.Delete();
		}

		/// <summary>
		/// Empty fields are replaced by the placeholders VegaNotional, Xp and VolK. Example: vega
		/// "50000", no valuation date, strike "20" and cap multiplier "2.5" give "50000 [VS Xp 20
		/// Cap=2.5]".
		/// </summary>
		public void Compute()
		{
			var varianceSwap = this.__EQ_VS_;


			string vegaNotional;

			vegaNotional = varianceSwap.VegaNotionalAmount.Value;
			if (vegaNotional == "")
			{
				vegaNotional = "VegaNotional";
			}


			string expiry;

			if (varianceSwap._ValuationDate_GuiOnly_ != null)
			{
				expiry = varianceSwap._ValuationDate_GuiOnly_.Date_GuiOnly.Value;
				if (expiry == "")
				{
                    expiry = "Xp";
				}
			}
			else
			{
				expiry = "Xp";
			}

			string volatilityStrike;

			volatilityStrike = varianceSwap.VolatilityStrike.Value;
			if (volatilityStrike == "")
			{
				volatilityStrike = "VolK";
			}

			string capMultiplier;
			// The Cap part appears only when a variance cap contributor exists and its multiplier
			// is not null.
			if (varianceSwap._Contributor__of__EQ_VS_VarianceCap != null)
			{
				var varianceCap = varianceSwap._Contributor__of__EQ_VS_VarianceCap._VarianceCap_;
				capMultiplier = varianceCap.VolatilityStrikeCapMultiplier.Value;
			}
			else
			{
				capMultiplier = null;
			}


			string dealDescription = "";

			dealDescription += vegaNotional;
			dealDescription += " [VS ";
			dealDescription += expiry;
			dealDescription += " ";
			dealDescription += volatilityStrike;

			if (capMultiplier != null)
			{
				dealDescription += " Cap=" + capMultiplier;
			}

			dealDescription += "]";

			varianceSwap.DealDescription.Value = dealDescription;
		}
	}


	public class __EQ_VS__TradeDirectionDiagram : TypedPropertyInstance_String
	{
        public __EQ_VS_ __EQ_VS_;

		public __EQ_VS__TradeDirectionDiagram(__EQ_VS_ __eq_op_)
			: base(__eq_op_, __eq_op_.TypedExtension.TradeDirectionDiagram)
		{
			__EQ_VS_ = __eq_op_;
		}

		public override void Delete()
		{
			__EQ_VS_ = null;
			base.Delete();
		}

		/// <summary>
		/// Sets "A buys." or "B buys." when the buying legal entity equals party A's or B's
		/// LegalEntityBIC, and an empty string otherwise.
		/// </summary>
		public void Compute()
		{
			string legalEntityBuyingVarSwaps = this.__EQ_VS_.LegalEntityBuyingTheVarSwaps.Value;

			if (legalEntityBuyingVarSwaps == null)
			{
				this.__EQ_VS_.TradeDirectionDiagram.Value = "";
				return;
			}

			string partyName;

			string legalEntityBIC_A = this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC.Value;
			// Party A is checked first, so if both parties carry the same value the result is A.
			if ((legalEntityBIC_A != null) && (legalEntityBIC_A == legalEntityBuyingVarSwaps))
			{
				partyName = "A";
			}
			else
			{
                string legalEntityBIC_B = this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC.Value;
				if ((legalEntityBIC_B != null) && (legalEntityBIC_B == legalEntityBuyingVarSwaps))
				{
					partyName = "B";
				}
				else
				{
					partyName = null;
				}
			}


			if (partyName == null)
			{
				this.__EQ_VS_.TradeDirectionDiagram.Value = "";
				return;
			}

			this.__EQ_VS_.TradeDirectionDiagram.Value = partyName + " buys.";
		}
	}
}
