/*
 * Validates, propagates and transfers changes to the expiry month, expiry year, underlying code,
 * derivative type, strike and expiry date columns of option rows in EQ_Trades_DataSet.TradeOption.
 * The ValueChanging methods return null to accept a proposed value or a message string to refuse
 * it. The valueChanged_BusinessLogic methods copy the new value to sibling rows, and the
 * TradeAdapting methods write the column value into the trade document's option leg. Several
 * methods set the shared EQ_TradeOption__PerformingBusinessLogic flag around their sibling loops;
 * most handlers return at once while it is set, so the writes they make do not start a second
 * round of propagation. The methods named DueToAssociatedTradeUpdating go the other way: they find
 * the row through EQ_TradeOption__findByBrokerSpecificIntradayTradeId and check it or set it from
 * a value that comes from the trade.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
    public partial class TradeSetManager : IDisposable
    {
        /// <summary>
        /// Runs two independent passes. In the first, under mono-expiry and when this row has a
        /// month, each non-delta-cross row whose month is still null takes this month, and also
        /// this ExpiryDate when there is one. In the second, when this row is delta-cross
        /// synthetic, every other delta-cross row is made to match its month, including clearing it
        /// when this month is null.
        /// </summary>
        private void EQ_TradeOption_Column_ExpiryDateMonth__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption)
        {
            // While the flag is set, a change comes from one of the sibling loops below, so
            // returning here keeps a copied value from being copied again.
            if (EQ_TradeOption__PerformingBusinessLogic)
            {
                return;
            }

            if (EQ_TradeOption_MonoExpiry.ValueBoolean && (!thisTradeOption.IsExpiryDateMonthNull()))
            {
                // The flag is set before the loop and cleared after it, so each row written inside
                // the loop reaches the early return above instead of propagating further.
                EQ_TradeOption__PerformingBusinessLogic = true;

                foreach (TradeSet_EQ_DataSet.TradeOptionRow mirrorTradeOption in EQ_Trades_DataSet.TradeOption)
                {
                    if (
                        (!mirrorTradeOption.BelongsToDeltaCrossSynthetic)
                        &&
                        (mirrorTradeOption.IsExpiryDateMonthNull())
                    )
                    {
                        // Only rows whose month is null are filled, so a sibling that already
                        // holds a month keeps it. For example, if the siblings hold 3, null and
                        // null and this row is set to 6, the two null rows become 6 and the row
                        // with 3 keeps 3.
                        mirrorTradeOption.ExpiryDateMonth = thisTradeOption.ExpiryDateMonth;

                        if (
                            (!thisTradeOption.IsExpiryDateNull())
                        )
                        {
                            // The date is copied only when this row has one; otherwise the
                            // mirror's ExpiryDate is left as it was.
                            mirrorTradeOption.ExpiryDate = thisTradeOption.ExpiryDate;
                        }
                    }
                }

                EQ_TradeOption__PerformingBusinessLogic = false;
            }

            // This pass also runs after the mono-expiry pass, and it handles a null month as well,
            // because a delta-cross pair must hold identical months.
            if (thisTradeOption.BelongsToDeltaCrossSynthetic)
            {
                EQ_TradeOption__PerformingBusinessLogic = true;

                foreach (TradeSet_EQ_DataSet.TradeOptionRow mirrorTradeOption in EQ_Trades_DataSet.TradeOption)
                {
                    if (
                        (mirrorTradeOption.BelongsToDeltaCrossSynthetic)
                        &&
                        (mirrorTradeOption.Id != thisTradeOption.Id)
                    )
                    {
                        if (!thisTradeOption.IsExpiryDateMonthNull())
                        {
                            // The value is compared before it is written, so a sibling that
                            // already holds this month is not assigned again.
                            if (
                                (mirrorTradeOption.IsExpiryDateMonthNull())
                                ||
                                (mirrorTradeOption.ExpiryDateMonth != thisTradeOption.ExpiryDateMonth)
                            )
                            {
                                mirrorTradeOption.ExpiryDateMonth = thisTradeOption.ExpiryDateMonth;
                            }
                        }
                        else
                        {
                            // A null month on this row is carried over as a null on every other
                            // delta-cross row.
                            if (
                                (!mirrorTradeOption.IsExpiryDateMonthNull())
                            )
                            {
                                mirrorTradeOption.SetExpiryDateMonthNull();
                            }
                        }
                    }
                }

                EQ_TradeOption__PerformingBusinessLogic = false;
            }
        }

        /// <summary>
        /// Nothing is changed when no row matches the broker-specific intraday trade id.
        /// </summary>
        public void EQ_TradeOption_Column_ExpiryDateMonth__UpdateDueToAssociatedTradeUpdating(int expiryDateMonth)//The equivalent of valueChanged (+subsequently translated to the local model).
        {
            TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption =
                EQ_TradeOption__findByBrokerSpecificIntradayTradeId();

            if (thisTradeOption is not null)//=> "A" or "D" action (not "M" which by design only concern XML Columns).
            {
                thisTradeOption.ExpiryDateMonth = expiryDateMonth;
            }
        }

        /// <summary>
        /// Returns whatever the month's ValueChanging check returns for the row found, or null
        /// (accepted) when no row matches.
        /// </summary>
        public string EQ_TradeOption_Column_ExpiryDateMonth__CheckDueToAssociatedTradeUpdating(int expiryDateMonth)//The equivalent of valueChanging (+subsequently translated to the local model; the DataSet stays intact as checking is performed).
        {
            TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption =
                EQ_TradeOption__findByBrokerSpecificIntradayTradeId();

            if (thisTradeOption is not null)//=> "A" or "D" action (not "M" which by design only concern XML Columns).
            {
                return EQ_TradeOption_Column_ExpiryDateMonth__ValueChanging_BusinessLogic(thisTradeOption, expiryDateMonth);
            }

            return null;
        }

        //Correspondence between the SQL Column value and the value of the corresponding trade property.
        public static int? EQ_TradeOption_Column_ExpiryDateYear__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOption) => tradeOption.IsExpiryDateYearNull() ? null : (int?)tradeOption.ExpiryDateYear;

        /// <summary>
        /// Applies checks in order and returns the first message. The year may not be before the
        /// creation year. A year equal to the creation year is refused when the creation month is
        /// 12 and that December's computed expiry falls before the creation date. Under
        /// mono-expiry, any change is refused while at least one leg is read-only. A null year
        /// skips the date checks but still goes through the read-only check.
        /// </summary>
        public string EQ_TradeOption_Column_ExpiryDateYear__ValueChanging_BusinessLogic(
            TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object expiryDateYearObject)
        {
            // Values written by the sibling loops are accepted without checks while the flag is
            // set.
            if (EQ_TradeOption__PerformingBusinessLogic)
            {
                return null;
            }

            if (expiryDateYearObject is not null)
            {
                // The object must box an int: unboxing anything else throws InvalidCastException.
                int year = Tools.ToYear((int)expiryDateYearObject);
                int creationDateYear = Tools.ParseYear(CreationDateYear);

                // For example, with a creation year of Y, an entered year of Y-1 is refused here,
                // while Y+1 passes on to the read-only check.
                if (year < creationDateYear)
                {
                    return "This 'Year' value must be greater or equal to the year value of the creation date (" + creationDateYear + ")";
                }

                if (creationDateYear == year)
                {
                    int creationDateMonth = int.Parse(CreationDateMonth, CultureInfo.InvariantCulture);//(Invariant format of a X in "X" is 1..9 and not 01..09!)

                    // The extra check needs an underlying row, because the exchange's holidays and
                    // holiday rule come from it. Without one, the same year is accepted here.
                    if (creationDateMonth == 12 && UnderlyingRow != null)
                    {
                        int creationDateDay = int.Parse(CreationDateDay, CultureInfo.InvariantCulture);

                        DateTime creationDate =
                            new DateTime(creationDateYear, creationDateMonth, creationDateDay);

                        // The expiry is computed for the entered year and the creation month,
                        // using the expiry-day code, the exchange holiday dates and the exchange's
                        // direction for moving an expiry that falls on a holiday.
                        Equity.ExchangeRow underlying_ExchangeRow = UnderlyingRow.ExchangeRow;

                        List<string> offDays = underlying_ExchangeRow.GetHolidayRows().Select(item => item.Date).ToList();

                        if (EquityListedDerivativeExpiryCalculator.Compute(
                            year,
                            creationDateMonth,
                            GetExpiryDayInMonthCode(),
                            offDays,
                            underlying_ExchangeRow.ExpiryDirectionIfHoliday) < creationDate)
                        {
                            return "The 'Year' value must be greater than the year value of the creation date (" + creationDateYear + ")";
                        }
                    }
                }
            }

            // This runs whether or not a year was given, because under mono-expiry the new year
            // would spread to every leg.
            if (EQ_TradeOption_MonoExpiry.ValueBoolean && EQ_DataSet__hasOneLegInReadOnlyAtLeast())
            {
                return "This 'Year' value cannot be changed because this would imply the modifying of the 'Year' value of an other sibling Leg (1 at least) that is in the Read-Only mode.";
            }

            return null;
        }

        /// <summary>
        /// Keeps the leg's HasListedExpiryDateEntry flag in line with the columns and then writes
        /// the year. The flag is cleared when the year column is null. It is set only when both the
        /// year and the month are non-null. While the flag is on, the year is written as a
        /// four-digit string.
        /// </summary>
        private void EQ_TradeOption_Column_ExpiryDateYear__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            // When the document has no __ part there is no option leg to update.
            if (tradeManager.DocumentTypeInstance.__ is null)
            {
                return;
            }

            int? expiryDateYearValueInTheColumn = EQ_TradeOption_Column_ExpiryDateYear__AdaptValueToCorrespondingValueInTheTrade(tradeOption);

            __EQ_OP_ tradeLeg = tradeManager.DocumentTypeInstance.__._EQ_._OP_;

            if (
                (tradeLeg.HasListedExpiryDateEntry.ValueBoolean)
                &&
                (expiryDateYearValueInTheColumn is null)
            )
            {
                // Each write to the trade is wrapped in setting UpdatedPropertyIdentification to
                // the property being written and resetting it to null afterwards; any new write
                // here needs the same pair around it.
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP.HasListedExpiryDateEntry);

                tradeLeg.HasListedExpiryDateEntry.ValueBoolean = false;

                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }
            else
            if (
                (!tradeLeg.HasListedExpiryDateEntry.ValueBoolean)
                &&
                (expiryDateYearValueInTheColumn is not null)
            )
            {
                // A year without a month does not switch the listed entry on, so no year is
                // written below in that case.
                if (EQ_TradeOption_Column_ExpiryDateMonth__AdaptValueToCorrespondingValueInTheTrade(tradeOption) is not null)
                {
                    TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP.HasListedExpiryDateEntry);

                    tradeLeg.HasListedExpiryDateEntry.ValueBoolean = true;

                    TradeSetUpdater.UpdatedPropertyIdentification = null;
                }
            }

            if (tradeLeg.HasListedExpiryDateEntry.ValueBoolean)
            {
                // This point is reached only with a non-null year. A null year with the flag on
                // was cleared by the first branch, and a null year with the flag off never turns
                // it on, so .Value cannot throw.
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_ListedExpiryDateEntry.ExpiryYear);

                // D4 pads with zeros, so 987 becomes "0987" and 2030 stays "2030".
                tradeLeg._ListedExpiryDateEntry_.ExpiryYear.Value = expiryDateYearValueInTheColumn.Value.ToString("D4");

                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }
        }

        /// <summary>
        /// Follows the same two passes as the month handler. The difference is that in the
        /// mono-expiry pass the mirror's ExpiryDate is overwritten only when it is null or differs
        /// from this row's date.
        /// </summary>
        private void EQ_TradeOption_Column_ExpiryDateYear__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption)
        {
            if (EQ_TradeOption__PerformingBusinessLogic)
            {
                return;
            }

            // Under mono-expiry, a null year on this row is not spread; only a set year fills
            // siblings whose year is null.
            if (EQ_TradeOption_MonoExpiry.ValueBoolean && (!thisTradeOption.IsExpiryDateYearNull()))
            {
                EQ_TradeOption__PerformingBusinessLogic = true;

                foreach (TradeSet_EQ_DataSet.TradeOptionRow mirrorTradeOption in EQ_Trades_DataSet.TradeOption)
                {
                    if (
                        (!mirrorTradeOption.BelongsToDeltaCrossSynthetic)
                        &&
                        (mirrorTradeOption.IsExpiryDateYearNull())
                    )
                    {
                        // Siblings that already hold a year keep it; only empty years are filled.
                        mirrorTradeOption.ExpiryDateYear = thisTradeOption.ExpiryDateYear;

                        if (
                            (!thisTradeOption.IsExpiryDateNull())
                        )
                        {
                            if (
                                (mirrorTradeOption.IsExpiryDateNull())
                                ||
                                (mirrorTradeOption.ExpiryDate != thisTradeOption.ExpiryDate)
                            )
                            {
                                mirrorTradeOption.ExpiryDate = thisTradeOption.ExpiryDate;
                            }
                        }
                    }
                }

                EQ_TradeOption__PerformingBusinessLogic = false;
            }

            if (thisTradeOption.BelongsToDeltaCrossSynthetic)
            {
                EQ_TradeOption__PerformingBusinessLogic = true;

                // Every other delta-cross row gets this row's year or, when this year is null, has
                // its year cleared.
                foreach (TradeSet_EQ_DataSet.TradeOptionRow mirrorTradeOption in EQ_Trades_DataSet.TradeOption)
                {
                    if (
                        (mirrorTradeOption.BelongsToDeltaCrossSynthetic)
                        &&
                        (mirrorTradeOption.Id != thisTradeOption.Id)
                    )
                    {
                        if (!thisTradeOption.IsExpiryDateYearNull())
                        {
                            if (
                                (mirrorTradeOption.IsExpiryDateYearNull())
                                ||
                                (mirrorTradeOption.ExpiryDateYear != thisTradeOption.ExpiryDateYear)
                            )
                            {
                                mirrorTradeOption.ExpiryDateYear = thisTradeOption.ExpiryDateYear;
                            }
                        }
                        else
                        {
                            if (
                                (!mirrorTradeOption.IsExpiryDateYearNull())
                            )
                            {
                                mirrorTradeOption.SetExpiryDateYearNull();
                            }
                        }
                    }
                }

                EQ_TradeOption__PerformingBusinessLogic = false;
            }
        }

        /// <summary>
        /// Nothing is changed when no row matches the broker-specific intraday trade id.
        /// </summary>
        public void EQ_TradeOption_Column_ExpiryDateYear__UpdateDueToAssociatedTradeUpdating(int expiryDateYear)//The equivalent of valueChanged (+subsequently translated to the local model).
        {
            TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption =
                EQ_TradeOption__findByBrokerSpecificIntradayTradeId();

            if (thisTradeOption is not null)//=> "A" or "D" action (not "M" which by design only concern XML Columns).
            {
                thisTradeOption.ExpiryDateYear = expiryDateYear;
            }
        }

        /// <summary>
        /// The int is boxed into the object parameter, so the unboxing cast inside the year check
        /// succeeds.
        /// </summary>
        public string EQ_TradeOption_Column_ExpiryDateYear__CheckDueToAssociatedTradeUpdating(int expiryDateYear)//The equivalent of valueChanging (+subsequently translated to the local model; the DataSet stays intact as checking is performed).
        {
            TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption =
                EQ_TradeOption__findByBrokerSpecificIntradayTradeId();

            if (thisTradeOption is not null)//=> "A" or "D" action (not "M" which by design only concern XML Columns).
            {
                return EQ_TradeOption_Column_ExpiryDateYear__ValueChanging_BusinessLogic(thisTradeOption, expiryDateYear);
            }

            return null;
        }

        public string EQ_TradeOption_Column_UnderlyingReutersCode__ValueChanging_BusinessLogic(
            TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object underlyingReutersCodeObject)
        {
            return null;
        }

        /// <summary>
        /// Completes the expiry fields after an underlying change. When the year and month are set
        /// but the date is null, the date is computed as the listed expiry for that year and month.
        /// When the year or month is missing but a date is set, the year and month are back-filled
        /// from the date, but only if that date is exactly the listed expiry of its own month. Rows
        /// with all three fields set are left as they are.
        /// </summary>
        private void EQ_TradeOption_Column_UnderlyingReutersCode__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption)
        {
            if (EQ_TradeOption__PerformingBusinessLogic)
            {
                return;
            }

            if ((!thisTradeOption.IsExpiryDateYearNull()) && (!thisTradeOption.IsExpiryDateMonthNull()) && (thisTradeOption.IsExpiryDateNull()))
            {
                // The underlying code is the manager's UnderlyingReutersCode member, not a column
                // of the row.
                DateTime result = EQ_FindListedExpiryDate(UnderlyingReutersCode, thisTradeOption.ExpiryDateYear, thisTradeOption.ExpiryDateMonth);
                thisTradeOption.ExpiryDate = result;
            }
            else
            if ((thisTradeOption.IsExpiryDateYearNull()) || (thisTradeOption.IsExpiryDateMonthNull()))
            {
                if (!thisTradeOption.IsExpiryDateNull())
                {
                    // For example, a date that is the listed expiry of its month fills a null
                    // month with that date's month number. A date anywhere else in that month
                    // fails this test, and the null fields stay null.
                    if (EQ_FindListedExpiryDate(UnderlyingReutersCode, thisTradeOption.ExpiryDate.Year, thisTradeOption.ExpiryDate.Month) == thisTradeOption.ExpiryDate)
                    {
                        if ((thisTradeOption.IsExpiryDateYearNull()) || (thisTradeOption.ExpiryDateYear != thisTradeOption.ExpiryDate.Year))
                        {
                            thisTradeOption.ExpiryDateYear = thisTradeOption.ExpiryDate.Year;
                        }

                        if ((thisTradeOption.IsExpiryDateMonthNull()) || (thisTradeOption.ExpiryDateMonth != thisTradeOption.ExpiryDate.Month))
                        {
                            thisTradeOption.ExpiryDateMonth = thisTradeOption.ExpiryDate.Month;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits a derivative type code into its names. The first letter gives the exercise type
        /// (A for American, E for European) and the second gives the option type (C for Call, P for
        /// Put). The forms with a trailing "%" map the same way as those without it. A null column,
        /// a null string or an empty string gives two nulls, and any other code throws.
        /// </summary>
        public static void EQ_TradeOption_Column_DerivativeType__AdaptValueToCorrespondingValueInTheTrade(
            TradeSet_EQ_DataSet.TradeOptionRow tradeOption, out string optionTypeName, out string exerciceTypeName)
        {
            if (!tradeOption.IsDerivativeTypeNull())
            {
                switch (tradeOption.DerivativeType)
                {
                    case "AC":
                        optionTypeName = "Call";
                        exerciceTypeName = "American";
                        break;
                    case "EC":
                        optionTypeName = "Call";
                        exerciceTypeName = "European";
                        break;
                    case "AP":
                        optionTypeName = "Put";
                        exerciceTypeName = "American";
                        break;
                    case "EP":
                        optionTypeName = "Put";
                        exerciceTypeName = "European";
                        break;
                    case "AC%":
                        optionTypeName = "Call";
                        exerciceTypeName = "American";
                        break;
                    case "EC%":
                        optionTypeName = "Call";
                        exerciceTypeName = "European";
                        break;
                    case "AP%":
                        optionTypeName = "Put";
                        exerciceTypeName = "American";
                        break;
                    case "EP%":
                        optionTypeName = "Put";
                        exerciceTypeName = "European";
                        break;
                    case null:
                    case "":
                        optionTypeName = null;
                        exerciceTypeName = null;
                        break;

                    default:
                        throw new Exception();
                }
            }
            else
            {
                optionTypeName = null;
                exerciceTypeName = null;
            }
        }

        /// <summary>
        /// Writes the option type and then the exercise type into the leg, each with its own
        /// UpdatedPropertyIdentification bracket. An empty code writes null into both.
        /// </summary>
        private void EQ_TradeOption_Column_DerivativeType__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            if (tradeManager.DocumentTypeInstance.__ is null)
            {
                return;
            }

            EQ_TradeOption_Column_DerivativeType__AdaptValueToCorrespondingValueInTheTrade(tradeOption, out string optionTypeName, out string exerciceTypeName);

            __EQ_OP_ tradeLeg = tradeManager.DocumentTypeInstance.__._EQ_._OP_;

            // The throw comes before either write, so a refused American type leaves the leg's
            // OptionType and ExerciceType unchanged.
            if (
                (exerciceTypeName == "American")
                &&
                (tradeLeg._JP_ is not null)
            )
            {
                throw new Exception("Japanese Options cannot be American but only European.");
            }

            TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP.OptionType);

            tradeLeg.OptionType.Value = optionTypeName;

            TradeSetUpdater.UpdatedPropertyIdentification = null;

            TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP.ExerciceType);

            tradeLeg.ExerciceType.Value = exerciceTypeName;

            TradeSetUpdater.UpdatedPropertyIdentification = null;
        }

        /// <summary>
        /// Only delta-cross synthetic rows are restricted. Their call or put side must stay the
        /// same, while the exercise letter may change: "EC" to "AC" is accepted, and "EC" to "EP"
        /// is refused. A null new value is accepted.
        /// </summary>
        public string EQ_TradeOption_Column_DerivativeType__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object derivativeTypeObject)
        {
            if (EQ_TradeOption__PerformingBusinessLogic)
            {
                return null;
            }

            if (!tradeOption.BelongsToDeltaCrossSynthetic)
            {
                return null;
            }

            if (derivativeTypeObject is not null)
            {
                // The object must be a string; the cast throws for any other type.
                string newDerivativeType = (string)derivativeTypeObject;

                // Contains looks at the whole code, so "AC%" counts as a call.
                if (tradeOption.DerivativeType.Contains("C"))
                {
                    if (!newDerivativeType.Contains("C"))
                    {
                        return "The DerivativeType of this 'Delta-Cross Synthetic' (Call) Leg must remain a Call.";
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                if (tradeOption.DerivativeType.Contains("P"))
                {
                    if (!newDerivativeType.Contains("P"))
                    {
                        return "The DerivativeType of this 'Delta-Cross Synthetic' (Put) Leg must remain a Put.";
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // A current code that contains neither C nor P throws instead of returning a
                    // message.
                    throw new Exception();
                }
            }

            return null;
        }

        /// <summary>
        /// Keeps the first character of the current DerivativeType as the exercise letter and puts
        /// the option code after it. For example, "AC%" with "Put" becomes "AP", so any characters
        /// after the first two are not kept.
        /// </summary>
        public void EQ_TradeOption_Column_DerivativeType__UpdateDueToAssociatedTradeUpdating_OptionType(string optionType)//The equivalent of valueChanged (+subsequently translated to the local model).
        {
            // The conversion runs before the row lookup, so a name other than "Call" or "Put"
            // throws even when no row matches.
            string optionTypeCodeCharCapitalS1 = EQ_TradeOption_Column_DerivativeType__ConvertOptionTypeNameToOptionTypeCode(optionType);

            TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption =
                EQ_TradeOption__findByBrokerSpecificIntradayTradeId();

            if (thisTradeOption is not null)//=> "A" or "D" action (not "M" which by design only concern XML Columns).
            {
                string exerciceTypeCodeCharCapitalS = thisTradeOption.DerivativeType.Substring(0, 1);

                thisTradeOption.DerivativeType = exerciceTypeCodeCharCapitalS + optionTypeCodeCharCapitalS1;
            }
        }

        /// <summary>
        /// Only "American" and "European" are mapped; any other input, null included, throws.
        /// </summary>
        public static string EQ_TradeOption_Column_DerivativeType__ConvertExerciceTypeNameToExerciceTypeCode(string exerciceTypeName)
        {
            switch (exerciceTypeName)
            {
                case "American": return "A";
                case "European": return "E";

                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Only "Call" and "Put" are mapped; any other input, null included, throws.
        /// </summary>
        public static string EQ_TradeOption_Column_DerivativeType__ConvertOptionTypeNameToOptionTypeCode(string optionTypeName)
        {
            switch (optionTypeName)
            {
                case "Call": return "C";
                case "Put": return "P";

                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// A derivative type change does not reach sibling rows; it only rebuilds the deal
        /// description.
        /// </summary>
        private void EQ_TradeOption_Column_DerivativeType__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            DataRow_DealDescription__Refresh();
        }

        //Correspondence between the SQL Column value and the value of the corresponding trade property.
        public static decimal? EQ_TradeOption_Column_Strike__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOption) => tradeOption.IsStrikeNull() ? null : (decimal?)tradeOption.Strike;

        /// <summary>
        /// A null strike column writes a null StrikePrice into the leg.
        /// </summary>
        private void EQ_TradeOption_Column_Strike__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            if (tradeManager.DocumentTypeInstance.__ is null)
            {
                return;
            }

            decimal? strikeValueInTheMirrorColumn = EQ_TradeOption_Column_Strike__AdaptValueToCorrespondingValueInTheTrade(tradeOption);

            TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP.StrikePrice);

            tradeManager.DocumentTypeInstance.__._EQ_._OP_.StrikePrice.ValueDecimal = strikeValueInTheMirrorColumn;

            TradeSetUpdater.UpdatedPropertyIdentification = null;
        }

        /// <summary>
        /// For a delta-cross row, the other delta-cross rows are scanned in table order and the
        /// first one found decides: if it is not read-only the scan stops and the sign check
        /// follows, and if it is read-only the change is refused. After that, negative strikes are
        /// refused, so -1 is refused while 0 and 12.5 are accepted, and a null strike is accepted.
        /// </summary>
        public string EQ_TradeOption_Column_Strike__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object strikeObject)
        {
            if (EQ_TradeOption__PerformingBusinessLogic)
            {
                return null;
            }

            if (tradeOption.BelongsToDeltaCrossSynthetic)
            {
                foreach (TradeSet_EQ_DataSet.TradeOptionRow mirrorTradeOption in EQ_Trades_DataSet.TradeOption)
                {
                    if (
                        (mirrorTradeOption.BelongsToDeltaCrossSynthetic)
                        &&
                        (mirrorTradeOption.Id != tradeOption.Id)
                    )
                    {
                        if (!EQ_TradeOption__isReadOnly(mirrorTradeOption))
                        {
                            break;
                        }
                        else
                        {
                            return "This 'Strike' cannot be modified because it belongs to a Delta-Cross Synthetic Leg and the other Delta-Cross Synthetic Leg is in the Read-Only. Indeed the modified 'Strike' would have been transfered to this Read-Only Leg.";
                        }
                    }
                }
            }

            if (strikeObject is not null)
            {
                // The object must box a decimal; a boxed int or double throws InvalidCastException
                // here.
                if (((decimal)strikeObject) < 0)
                {
                    return "The Strike must be a POSITIVE maximum-6-places decimal value.";
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// For a delta-cross row, and only while the flag is clear, the new strike is first pushed
        /// to the EQ_TradeOption_DeltaCrossSyntheticStrike property and then copied to the other
        /// delta-cross rows, or cleared there when it is null. The deal description is refreshed in
        /// every case, even when the flag is set.
        /// </summary>
        private void EQ_TradeOption_Column_Strike__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            if (!EQ_TradeOption__PerformingBusinessLogic)
            {
                if (tradeOption.BelongsToDeltaCrossSynthetic)
                {
                    decimal? eq_TradeOption_DeltaCrossSyntheticStrike__cachedValue = EQ_TradeOption_DeltaCrossSyntheticStrike.ValueDecimal;//=> we don't want the following change to trigger an infinite loop (as "EQ_TradeOption_DeltaCrossSyntheticStrike__valueChanging/Changed_BusinessLogic" calls "EQ_TradeOption_Column_Strike__valueChanged_BusinessLogic").

                    if (!tradeOption.IsStrikeNull())
                    {
                        // This is a lifted comparison of decimal? with decimal, so a null cached
                        // value counts as different and a first strike is always pushed.
                        if (eq_TradeOption_DeltaCrossSyntheticStrike__cachedValue != tradeOption.Strike)
                        {
                            // PerformsBusinessLogic is switched off only for the
                            // Set_Xml_Propagate_BusinessLogic_Gui call and switched back on right
                            // after it; keep the two together.
                            EQ_TradeOption_DeltaCrossSyntheticStrike.PerformsBusinessLogic = false;

                            EQ_TradeOption_DeltaCrossSyntheticStrike.Set_Xml_Propagate_BusinessLogic_Gui(tradeOption.Strike);

                            EQ_TradeOption_DeltaCrossSyntheticStrike.PerformsBusinessLogic = true;
                        }
                    }
                    else
                    {
                        // A null strike clears the property only when it still holds a value.
                        if (eq_TradeOption_DeltaCrossSyntheticStrike__cachedValue is not null)
                        {
                            EQ_TradeOption_DeltaCrossSyntheticStrike.PerformsBusinessLogic = false;

                            EQ_TradeOption_DeltaCrossSyntheticStrike.Set_Xml_Propagate_BusinessLogic_Gui(null);

                            EQ_TradeOption_DeltaCrossSyntheticStrike.PerformsBusinessLogic = true;
                        }
                    }
                }
            }

            // Unlike the month and year handlers, this loop does not set
            // EQ_TradeOption__PerformingBusinessLogic, so the writes to the mirror rows below run
            // their own strike handlers with the flag clear.
            if (!EQ_TradeOption__PerformingBusinessLogic && tradeOption.BelongsToDeltaCrossSynthetic)
            {
                foreach (TradeSet_EQ_DataSet.TradeOptionRow mirrorTradeOption in EQ_Trades_DataSet.TradeOption)
                {
                    if (
                        (mirrorTradeOption.BelongsToDeltaCrossSynthetic)
                        &&
                        (mirrorTradeOption.Id != tradeOption.Id)
                    )
                    {
                        if (!tradeOption.IsStrikeNull())
                        {
                            if (
                                (mirrorTradeOption.IsStrikeNull())
                                ||
                                (mirrorTradeOption.Strike != tradeOption.Strike)
                            )
                            {
                                // Only rows whose strike differs are written, so a mirror that
                                // already holds this strike is left untouched.
                                mirrorTradeOption.Strike = tradeOption.Strike;
                            }
                        }
                        else
                        {
                            if (
                                (!mirrorTradeOption.IsStrikeNull())
                            )
                            {
                                mirrorTradeOption.SetStrikeNull();
                            }
                        }
                    }
                }
            }

            // This runs outside both conditions, so the description is rebuilt on every strike
            // change.
            DataRow_DealDescription__Refresh();
        }

        //Correspondence between the SQL Column value and the value of the corresponding trade property.
        public static DateTime? EQ_TradeOption_Column_ExpiryDate__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOption) => tradeOption.IsExpiryDateNull() ? null : (DateTime?)tradeOption.ExpiryDate;

        /// <summary>
        /// Refuses a date before today, then, under mono-expiry, refuses any change while at least
        /// one leg is read-only. A null date skips the first check but not the second.
        /// </summary>
        public string EQ_TradeOption_Column_ExpiryDate__ValueChanging_BusinessLogic(
            TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object expiryDateObject)
        {
            if (EQ_TradeOption__PerformingBusinessLogic)
            {
                return null;
            }

            if (expiryDateObject is not null)
            {
                // The object must box a DateTime; the cast throws for any other type.
                DateTime? enteredDateValue = (DateTime)expiryDateObject;

                DateTime today = DateTime.Today;

                // DateTime.Today is the local date at midnight, so any time of day on today's date
                // is not earlier than it and passes; only earlier days are refused.
                if (enteredDateValue < today)
                {
                    return "The 'ExpiryDate' cannot be in the past.";
                }
            }

            if (EQ_TradeOption_MonoExpiry.ValueBoolean && EQ_DataSet__hasOneLegInReadOnlyAtLeast())
            {
                return "This 'Expiry' value cannot be changed because this would imply the modifying of the 'Expiry' value of an other sibling Leg (1 at least) that is in the Read-Only mode.";
            }

            return null;
        }

        /// <summary>
        /// Writes the column's expiry date, or null, into the GUI-only expiry date of the exercise
        /// part. It then sets HasListedExpiryDateEntry to the opposite of expiIsOtc, so an
        /// expiIsOtc of false sets it to true. That write happens only when the leg has the
        /// property and its value differs.
        /// </summary>
        private void EQ_TradeOption_Column_ExpiryDate__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object value, bool expiIsOtc)
        {
            if (tradeManager.DocumentTypeInstance.__ is null)
            {
                return;
            }

            DateTime? value_AdaptValueToCorrespondingValueInTheTrade = EQ_TradeOption_Column_ExpiryDate__AdaptValueToCorrespondingValueInTheTrade(tradeOption);

            TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_ExerciceType.ExpiryDate_GuiOnly);

            tradeManager.DocumentTypeInstance.__._EQ_._OP_._ExerciceType_.ExpiryDate_GuiOnly.ValueDate = value_AdaptValueToCorrespondingValueInTheTrade;

            // The null test covers a leg where HasListedExpiryDateEntry is absent, and comparing
            // first avoids a write when the value already matches.
            if (
                (tradeManager.DocumentTypeInstance.__._EQ_._OP_.HasListedExpiryDateEntry is not null)
                &&
                (tradeManager.DocumentTypeInstance.__._EQ_._OP_.HasListedExpiryDateEntry.ValueBoolean != !expiIsOtc)
            )
            {
                tradeManager.DocumentTypeInstance.__._EQ_._OP_.HasListedExpiryDateEntry.ValueBoolean = !expiIsOtc;
            }

            TradeSetUpdater.UpdatedPropertyIdentification = null;
        }
    }
}
