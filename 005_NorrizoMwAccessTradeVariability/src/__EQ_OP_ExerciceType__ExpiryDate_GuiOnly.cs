/*
 * Implements the per-trade behaviour of the two GUI-only exercise-type properties. When the expiry
 * date is edited, it refreshes the deal description and copies itself into the unadjusted expiry
 * date of whichever exercise style, American or European, is present, using the share or index
 * variant. It then checks whether the date falls on the exchange's listed expiry and, if so, fills
 * the listed year and month. The expiration time type offers choices and a default that depend on
 * share or index, region and definitions version. Its changes feed the XML-only time type, the
 * 2009 specific-time flag and the index futures price valuation flag.
 */
using System;
using DevExpress.XtraEditors;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
	#region UI_Properties

	#region ExpiryDate_GuiOnly

	public class __EQ_OP_ExerciceType__ExpiryDate_GuiOnly : TypedPropertyInstance_Date
	{
		#region Navigational_Properties

		public __EQ_OP_ExerciceType_ __EQ_OP_ExerciceType_;

		#endregion

		#region Constructors

		public __EQ_OP_ExerciceType__ExpiryDate_GuiOnly(__EQ_OP_ExerciceType_ __eq_op_ExerciceType_)
			: base(__eq_op_ExerciceType_, __eq_op_ExerciceType_.TypedExtension.ExpiryDate_GuiOnly)
		{
			// Building the local chain
			__EQ_OP_ExerciceType_ = __eq_op_ExerciceType_;
		}

		#endregion

		#region Delete

		public override void Delete()
		{
			__EQ_OP_ExerciceType_ = null;
			base.Delete();
		}

		#endregion

		#region Value_Control_Methods

		/// <summary>
		/// Raised at the end of a GUI change, after the year and month refresh. It is not raised
		/// during XML loading or while UpdatingFromListedExpiryDateSelector is set.
		/// </summary>
		public event EventDelegate ValueChangedEvent;

		/// <summary>
		/// When true, a GUI change still updates the deal description and the XML-side dates but
		/// skips UpdateYearMonth and ValueChangedEvent.
		/// </summary>
		public bool UpdatingFromListedExpiryDateSelector;

		/// <summary>
		/// XML loading only re-derives the listed year and month; the deal description and the
		/// XML-side dates are not touched here.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			UpdateYearMonth();
		}

		public bool IsModifiedFromExchangeLookAlike;

		/// <summary>
		/// The deal description is recomputed first, before the copy to the exercise-style dates.
		/// American is checked before European, and when neither is set nothing is copied.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			__EQ_OP_ExerciceType_.__EQ_OP_.DealDescription.Compute();

			if (__EQ_OP_ExerciceType_._American_ != null)
			{
				__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate_ _unadjustedDate_ =
					__EQ_OP_ExerciceType_._American_._ExpiryDate_._UnadjustedDate_;

				// Shares write into the NotApplicable branch of the unadjusted date, indexes into
				// the ComboAndLocation branch.
				if (__EQ_OP_ExerciceType_.__EQ_OP_.TrueForShare__OR__FalseForIndex())
				{
					_unadjustedDate_._NotApplicable_._AdjustableDate_XmlOnly_NotApplicable_.UnadjustedDate.ValueDate = ValueDate;
				}
				else
				{
					_unadjustedDate_._ComboAndLocation_._AdjustableDate_XmlOnly_ComboAndLocation_.UnadjustedDate.ValueDate =
						ValueDate;
				}
			}
			else if (__EQ_OP_ExerciceType_._European_ != null)
			{
				__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_ _unadjustedDate_ =
					__EQ_OP_ExerciceType_._European_._ExpiryDate_._UnadjustedDate_;

				if (__EQ_OP_ExerciceType_.__EQ_OP_.TrueForShare__OR__FalseForIndex())
				{
					_unadjustedDate_._NotApplicable_._AdjustableDate_XmlOnly_NotApplicable_.UnadjustedDate.ValueDate = ValueDate;
				}
				else
				{
					_unadjustedDate_._ComboAndLocation_._AdjustableDate_XmlOnly_ComboAndLocation_.UnadjustedDate.ValueDate =
						ValueDate;
				}
			}

			if (UpdatingFromListedExpiryDateSelector)
			{
				return;
			}

			UpdateYearMonth();

			if (ValueChangedEvent != null)
			{
				ValueChangedEvent();
			}
		}

		#endregion

		/// <summary>
		/// With a date set, it compares the date with the listed expiry computed for its year and
		/// month on the underlying's exchange. On a match it turns on the listed expiry entry and
		/// writes year and month, e.g. month 3 becomes 03. A date that is not a listed expiry
		/// leaves the entry as it is. With an empty value it clears year and month, but only if the
		/// listed entry is currently on.
		/// </summary>
		public void UpdateYearMonth()
		{
			if (Value != "")
			{
				ExchangeRow _rowExchange = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow;

				// Collects the date strings of the exchange's holiday rows, which are passed to
				// the calculator together with the exchange's holiday-shift code.
				System.Collections.Generic.List<string> _holidaysNotIncludingTheExchangeOnes =
					new System.Collections.Generic.List<string>();

				foreach (HolidayRow _holidayRow in _rowExchange.GetHolidayRows())
				{
					_holidaysNotIncludingTheExchangeOnes.Add(_holidayRow.Date);
				}

				{
					int _year = ValueDate.Value.Year;
					int _month = ValueDate.Value.Month;
					string _expiryDayOfMonth;

					// Share options use the exchange's share expiry-day code and index options its
					// index code. If neither branch exists, the method returns without changes.
					if (__EQ_OP_ExerciceType_.__EQ_OP_._SH_ != null)
					{
						_expiryDayOfMonth = _rowExchange.ShareOptionExpiryDayInMonthCode;
					}
					else if (__EQ_OP_ExerciceType_.__EQ_OP_._IN_ != null)
					{
						_expiryDayOfMonth = _rowExchange.IndexOptionExpiryDayInMonthCode;
					}
					else
					{
						return;
					}

					string _expiryDayShiftCode = _rowExchange.ExpiryDirectionIfHoliday;

					DateTime? _potentialDateExpiry = EquityListedDerivativeExpiryCalculator.Compute(
						_year,
						_month,
						_expiryDayOfMonth,
						_holidaysNotIncludingTheExchangeOnes,
						_expiryDayShiftCode);

					// This compares nullable dates: a null from the calculator never matches,
					// since ValueDate was read as non-null above.
					if (_potentialDateExpiry == ValueDate)
					{
						bool _current_HasListedExpiryDateEntry_ValueBoolean =
							__EQ_OP_ExerciceType_.__EQ_OP_.HasListedExpiryDateEntry.ValueBoolean;

						// The flag is written only when it is off, so an already-on flag is not
						// set again.
						if (!_current_HasListedExpiryDateEntry_ValueBoolean)
						{
							__EQ_OP_ExerciceType_.__EQ_OP_.HasListedExpiryDateEntry.ValueBoolean = true;
						}

						__EQ_OP_ListedExpiryDateEntry_ __eq_op_ListedExpiryDateEntry_ =
							__EQ_OP_ExerciceType_.__EQ_OP_._ListedExpiryDateEntry_;

						__eq_op_ListedExpiryDateEntry_.ExpiryYear.Value = _year.ToString();
						__eq_op_ListedExpiryDateEntry_.ExpiryMonth.Value = _month.ToString("00");
					}
				}
			}
			else
			{
				bool _current_HasListedExpiryDateEntry_ValueBoolean =
					__EQ_OP_ExerciceType_.__EQ_OP_.HasListedExpiryDateEntry.ValueBoolean;

				if (_current_HasListedExpiryDateEntry_ValueBoolean)
				{
					__EQ_OP_ListedExpiryDateEntry_ __eq_op_ListedExpiryDateEntry_ =
						__EQ_OP_ExerciceType_.__EQ_OP_._ListedExpiryDateEntry_;

					__eq_op_ListedExpiryDateEntry_.ExpiryYear.Value = null;
					__eq_op_ListedExpiryDateEntry_.ExpiryMonth.Value = null;
				}
			}
		}
	}

	#endregion

	#region EquityExpirationTimeType_GuiOnly

	public class __EQ_OP_ExerciceType__EquityExpirationTimeType_GuiOnly : TypedPropertyInstance_ItemList_Variable_WithDisplayedItems
	{
		#region Navigational_Properties

		public __EQ_OP_ExerciceType_ __EQ_OP_ExerciceType_;

		#endregion

		#region Constructors

		public __EQ_OP_ExerciceType__EquityExpirationTimeType_GuiOnly(__EQ_OP_ExerciceType_ __eq_op_ExerciceType_)
			: base(__eq_op_ExerciceType_, __eq_op_ExerciceType_.TypedExtension.EquityExpirationTimeType_GuiOnly)
		{
			// Building the local chain
			__EQ_OP_ExerciceType_ = __eq_op_ExerciceType_;
		}

		#endregion

		#region Delete

		public override void Delete()
		{
			__EQ_OP_ExerciceType_ = null;
			base.Delete();
		}

		#endregion

		#region Value_Control_Methods

		/// <summary>
		/// Builds parallel arrays of stored codes and display labels, chosen by share or index,
		/// then by region and, where it matters, by definitions version. For example, an index in
		/// Europe under 2004 or 2007 gets Master Confirmation, Open, Close and OSP, while other
		/// European index versions get OSP, Open and Close. Shares with no known region or Americas
		/// version throw, as does an option that is neither share nor index. An index with no EU,
		/// AM or JP part falls back to Master Confirmation only.
		/// </summary>
		public override void InitializeItemList()
		{
			if (__EQ_OP_ExerciceType_.__EQ_OP_._SH_ != null)
			{
				__EQ_OP_SH_ _SH_ = __EQ_OP_ExerciceType_.__EQ_OP_._SH_;

				if (_SH_._EU_ != null)
				{
					SetItemList(new string[] {"AsSpecifiedInMasterConfirmation", "Open", "Close"},
					            new string[] {"Master Confirmation", "Open", "Close"});
				}
				else if (_SH_._AEJ_ != null)
				{
					SetItemList(new string[] {"AsSpecifiedInMasterConfirmation"}, new string[] {"Master Confirmation"});
				}
				else if (_SH_._AM_ != null)
				{
					if (_SH_._AM_._2004_ != null)
					{
						SetItemList(new string[] {"Close"}, new string[] {"Close"});
					}
					else if (_SH_._AM_._2008_ != null)
					{
						SetItemList(new string[] {"AsSpecifiedInMasterConfirmation", "Open", "Close"},
						            new string[] {"Master Confirmation", "Open", "Close"});
					}
					else if (_SH_._AM_._2009_ != null)
					{
						SetItemList(new string[] {"AsSpecifiedInMasterConfirmation", "SpecificTime"},
						            new string[] {"Master Confirmation", "Specific Time"});
					}
					else
					{
						throw new NotImplementedException();
					}
				}
				else if (_SH_._JP_ != null)
				{
					SetItemList(new string[] {"AsSpecifiedInMasterConfirmation"}, new string[] {"Master Confirmation"});
				}
				else if (_SH_._EMEA_ != null)
				{
					SetItemList(new string[] {"AsSpecifiedInMasterConfirmation"}, new string[] {"Master Confirmation"});
				}
				else
				{
					throw new Exception();
				}
			}
			else if (__EQ_OP_ExerciceType_.__EQ_OP_._IN_ != null)
			{
				__EQ_OP_IN_ _IN_ = __EQ_OP_ExerciceType_.__EQ_OP_._IN_;

				if (_IN_._EU_ != null)
				{
					if (_IN_._EU_._2004_ != null || _IN_._EU_._2007_ != null)
					{
						SetItemList(new string[] {"AsSpecifiedInMasterConfirmation", "Open", "Close", "OSP"},
						            new string[] {"Master Confirmation", "Open", "Close", "OSP"});
					}
					else
					{
						SetItemList(new string[] {"OSP", "Open", "Close"}, new string[] {"OSP", "Open", "Close"});
					}
				}
				else if (_IN_._AM_ != null)
				{
					if (_IN_._AM_._2004_ != null)
					{
						SetItemList(new string[] {"AsSpecifiedInMasterConfirmation", "Open", "Close", "OSP"},
						            new string[] {"Master Confirmation", "Open", "Close", "OSP"});
					}
					else if (_IN_._AM_._2008_ != null)
					{
						SetItemList(new string[] {"AsSpecifiedInMasterConfirmation", "Close"},
						            new string[] {"Master Confirmation", "Close"});
					}
					else if (_IN_._AM_._2009_ != null)
					{
						SetItemList(new string[] {"AsSpecifiedInMasterConfirmation", "SpecificTime"},
						            new string[] {"Master Confirmation", "Specific Time"});
					}
					else
					{
						throw new NotImplementedException();
					}
				}
				else if (_IN_._JP_ != null)
				{
					if (_IN_._JP_._2008_ != null)
					{
						SetItemList(new string[] {"AsSpecifiedInMasterConfirmation", "OSP"},
						            new string[] {"Master Confirmation", "OSP"});
					}
					else
					{
						SetItemList(new string[] {"AsSpecifiedInMasterConfirmation"}, new string[] {"Master Confirmation"});
					}
				}
				else
				{
					SetItemList(new string[] {"AsSpecifiedInMasterConfirmation"}, new string[] {"Master Confirmation"});
				}
			}
			else
			{
				throw new Exception();
			}
		}

		/// <summary>
		/// Picks the default code for the same branches: Close for share Americas 2004, OSP for
		/// index Europe and index Americas 2004, otherwise AsSpecifiedInMasterConfirmation. An
		/// Americas part with no known version throws, and an option that is neither share nor
		/// index leaves Value untouched.
		/// </summary>
		public override void InitializeValue()
		{
			if (__EQ_OP_ExerciceType_.__EQ_OP_._SH_ != null)
			{
				__EQ_OP_SH_ _SH_ = __EQ_OP_ExerciceType_.__EQ_OP_._SH_;

				if (_SH_._AM_ != null)
				{
					__EQ_OP_SH_AM_ __eq_op_sh_AM_ = _SH_._AM_;

					if (__eq_op_sh_AM_._2004_ != null)
					{
						Value = "Close";
					}
					else if (__eq_op_sh_AM_._2008_ != null)
					{
						Value = "AsSpecifiedInMasterConfirmation";
					}
					else if (__eq_op_sh_AM_._2009_ != null)
					{
						Value = "AsSpecifiedInMasterConfirmation";
					}
					else
					{
						throw new NotImplementedException();
					}
				}
				else
				{
					Value = "AsSpecifiedInMasterConfirmation";
				}
			}
			else if (__EQ_OP_ExerciceType_.__EQ_OP_._IN_ != null)
			{
				__EQ_OP_IN_ _IN_ = __EQ_OP_ExerciceType_.__EQ_OP_._IN_;

				if (_IN_._EU_ != null)
				{
					Value = "OSP";
				}
				else if (_IN_._AM_ != null)
				{
					__EQ_OP_IN_AM_ __eq_op_IN_AM_ = _IN_._AM_;

					if (__eq_op_IN_AM_._2004_ != null)
					{
						Value = "OSP";
					}
					else if (__eq_op_IN_AM_._2008_ != null)
					{
						Value = "AsSpecifiedInMasterConfirmation";
					}
					else if (__eq_op_IN_AM_._2009_ != null)
					{
						Value = "AsSpecifiedInMasterConfirmation";
					}
					else
					{
						throw new NotImplementedException();
					}
				}
				else
				{
					Value = "AsSpecifiedInMasterConfirmation";
				}
			}
		}

		/// <summary>
		/// Returns the 2009 Americas sub-part for the share or index side, or null when the equity
		/// has no Americas part or that side has no 2009 version.
		/// </summary>
		public __EQ_OP_AM_2009_ _EQ_OP_AM_2009_
		{
			get
			{
				if (__EQ_OP_ExerciceType_.__EQ_OP_.__EQ._AM_ != null)
				{
					if (__EQ_OP_ExerciceType_.__EQ_OP_.TrueForShare__OR__FalseForIndex())
					{
						if (__EQ_OP_ExerciceType_.__EQ_OP_._SH_._AM_._2009_ != null)
						{
							return __EQ_OP_ExerciceType_.__EQ_OP_._SH_._AM_._2009_._EQ_OP_AM_2009_;
						}

						return null;
					}

					if (__EQ_OP_ExerciceType_.__EQ_OP_._IN_._AM_._2009_ != null)
					{
						return __EQ_OP_ExerciceType_.__EQ_OP_._IN_._AM_._2009_._EQ_OP_AM_2009_;
					}

					return null;
				}

				return null;
			}
		}

		/// <summary>
		/// Copies the chosen code into the XML-only time type of the American or European expiry
		/// date, then keeps the dependent flags in step.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui()
		{
			if (__EQ_OP_ExerciceType_._American_ != null)
			{
				__EQ_OP_ExerciceType_._American_._ExpiryDate_.EquityExpirationTimeType_XmlOnlyAfter.Value = Value;
			}
			else if (__EQ_OP_ExerciceType_._European_ != null)
			{
				__EQ_OP_ExerciceType_._European_._ExpiryDate_.EquityExpirationTimeType_XmlOnlyAfter.Value = Value;
			}

			__EQ_OP_AM_2009_ __eq_OP_AM_2009_ = _EQ_OP_AM_2009_;

			// HasSpecificTime mirrors whether the value is SpecificTime, e.g. Close sets it to
			// false.
			if (__eq_OP_AM_2009_ != null)
			{
				if (Value == "SpecificTime")
				{
					__eq_OP_AM_2009_.HasSpecificTime.ValueBoolean = true;
				}
				else
				{
					__eq_OP_AM_2009_.HasSpecificTime.ValueBoolean = false;
				}
			}

			// For index Americas 2008, futures price valuation stays on exactly when the value is
			// OSP or AsSpecifiedInMasterConfirmation; e.g. Close with the flag on switches it off.
			// The flag is written only when it would change.
			if (!__EQ_OP_ExerciceType_.__EQ_OP_.TrueForShare__OR__FalseForIndex())
			{
				if (__EQ_OP_ExerciceType_.__EQ_OP_._IN_._AM_ != null)
				{
					if (__EQ_OP_ExerciceType_.__EQ_OP_._IN_._AM_._2008_ != null)
					{
						if (__EQ_OP_ExerciceType_.__EQ_OP_._IN_.FuturesPriceValuation.ValueBoolean)
						{
							if (Value != "OSP" && Value != "AsSpecifiedInMasterConfirmation")
							{
								__EQ_OP_ExerciceType_.__EQ_OP_._IN_.FuturesPriceValuation.ValueBoolean = false;
							}
						}
						else
						{
							if (Value == "OSP" || Value == "AsSpecifiedInMasterConfirmation")
							{
								__EQ_OP_ExerciceType_.__EQ_OP_._IN_.FuturesPriceValuation.ValueBoolean = true;
							}
						}
					}
				}
			}

			// For index Americas 2004 the same rule holds, with OSP as the only value that keeps
			// futures price valuation on.
			if (!__EQ_OP_ExerciceType_.__EQ_OP_.TrueForShare__OR__FalseForIndex())
			{
				if (__EQ_OP_ExerciceType_.__EQ_OP_._IN_._AM_ != null)
				{
					if (__EQ_OP_ExerciceType_.__EQ_OP_._IN_._AM_._2004_ != null)
					{
						if (__EQ_OP_ExerciceType_.__EQ_OP_._IN_.FuturesPriceValuation.ValueBoolean)
						{
							if (Value != "OSP")
							{
								__EQ_OP_ExerciceType_.__EQ_OP_._IN_.FuturesPriceValuation.ValueBoolean = false;
							}
						}
						else
						{
							if (Value == "OSP")
							{
								__EQ_OP_ExerciceType_.__EQ_OP_._IN_.FuturesPriceValuation.ValueBoolean = true;
							}
						}
					}
				}
			}
		}


		#endregion
	}

	#endregion

	#endregion
}
