/*
 * Handles cell events for the equity trade-option and variance-swap grid rows and pushes the
 * resulting values into the trade document. ValueChanging methods validate a proposed cell value
 * and return an error message, or null to accept it. valueChanged_BusinessLogic methods cascade a
 * change to other rows or columns. They use the EQ_TradeOption__PerformingBusinessLogic and
 * EQ_TradeVarSwap__PerformingBusinessLogic flags so that their own writes do not re-run validation
 * or cascade again. valueChanged_TradeAdapting methods turn row values into nullable values
 * through the AdaptValueToCorrespondingValueInTheTrade helpers and write them onto
 * tradeManager.DocumentTypeInstance.__. Around those writes they set
 * TradeSetUpdater.UpdatedPropertyIdentification and then clear it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using log4net;
using Norrizo.MwAccess.TradeVariability;
using System.Globalization;

namespace Norrizo.MwAccess.Client
{
    public partial class TradeSetManager : IDisposable
    {
        /// <summary>
        /// Writes the option row's hedge level into the trade document's equity-option percent
        /// input. It uses the share branch (_SH_) when one exists and otherwise the index branch
        /// (_IN_).
        /// </summary>
        void EQ_TradeOption_Column_HedgeLevel__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            // When the trade document has no instance there is nothing to update, so the method
            // returns without writing.
            if (tradeManager.DocumentTypeInstance.__ == null)
                return;

            // The value is converted once before branching, so both branches write the same
            // nullable hedge level, and a null column clears the document value.
            decimal? hedgeLevel = EQ_TradeOption_Column_HedgeLevel__AdaptValueToCorrespondingValueInTheTrade(tradeOption);

            // The share branch wins: _IN_ is only checked when _SH_ is null.
            if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_ != null)
            {
                // If no percent input is found, the hedge level is silently not written.
                __EQ_OP_SH_EquityOptionPercentInput_ equityOptionPercentInput = EQ_TradeOption__Find__EQ_OP_SH_EquityOptionPercentInput_(tradeManager);
                if (equityOptionPercentInput != null)
                {
                    // The identification pairs the contributor's shared-info extension with the
                    // rule-set's HedgeLevel property. It is set before the assignment so the
                    // updater attributes the change to this property.
                    TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(
                        new ExtensionIdentificationSharedInfo(equityOptionPercentInput._Contributor_.SharedInfoExtensionSubscribing),
                        this.tradeVariabilityRuleSet.__EQ_OP_SH_EquityOptionPercentInput.HedgeLevel);

                    equityOptionPercentInput.HedgeLevel.ValueDecimal = hedgeLevel;

                    // The identification is reset so that later, unrelated writes are not
                    // attributed to the hedge level.
                    TradeSetUpdater.UpdatedPropertyIdentification = null;
                }
            }
            else if (tradeManager.DocumentTypeInstance.__._EQ_._OP_._IN_ != null)
            {
                __EQ_OP_IN_EquityOptionPercentInput_ equityOptionPercentInput = EQ_TradeOption__Find__EQ_OP_IN_EquityOptionPercentInput_(tradeManager);
                if (equityOptionPercentInput != null)
                {
                    TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(
                        new ExtensionIdentificationSharedInfo(equityOptionPercentInput._Contributor_.SharedInfoExtensionSubscribing),
                        this.tradeVariabilityRuleSet.__EQ_OP_IN_EquityOptionPercentInput.HedgeLevel);

                    equityOptionPercentInput.HedgeLevel.ValueDecimal = hedgeLevel;

                    TradeSetUpdater.UpdatedPropertyIdentification = null;
                }
            }
            else
            {
                // Reached when the document has neither a share nor an index option branch; a bare
                // Exception with no message is thrown.
                throw new Exception();
            }
        }

        /// <summary>
        /// Accepts null, meaning a cleared cell, and any non-negative value; only the sign is
        /// checked, so zero passes. While the cascade flag is set, validation is skipped so that
        /// rows written by the cascade are never rejected.
        /// </summary>
        public string EQ_TradeOption_Column_HedgeLevel__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object hedgeLevelObject)
        {
            if (EQ_TradeOption__PerformingBusinessLogic == true)
                return null;

            if (hedgeLevelObject != null)
            {
                // The unboxing cast requires a boxed decimal; any other boxed type throws
                // InvalidCastException.
                decimal hedgeLevel = (decimal)hedgeLevelObject;
                if (hedgeLevel < 0.0M)
                    return "The 'Hedge Level' must be a POSITIVE maximum-6-places decimal value.";
            }
            return null;
        }

        void EQ_TradeOption_Column_HedgeLevel__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            // The price/percentage recompute runs before the re-entrancy guard, so it also happens
            // for rows updated by the cascade below.
            // The recompute is skipped while the underlying type is not defined.
            if (Underlying_TrueForShare_FalseForIndex_NullForNotDefined == true && this.IsUnderlyingInAsia == true)
            {
                // A database-null column is passed on as a null hedge level rather than zero.
                decimal? hedgeLevel = tradeOption.IsHedgeLevelNull() ? null : (decimal?)tradeOption.HedgeLevel;
                // For OTC derivatives the price is derived from the percentage; otherwise the
                // percentage is derived from the price. Both use the hedge level.
                if (this.IsDerivativeTypeOTC)
                    this.EQ_TradeOption_Price.ComputeFromPricePercentage(hedgeLevel);
                else
                    this.EQ_TradeOption_PricePercentage.ComputeFromPrice(hedgeLevel);
            }

            // Rows changed by the cascade below re-enter this handler and stop here, after their
            // recompute, so the propagation does not repeat.
            if (EQ_TradeOption__PerformingBusinessLogic == true)
                return;

            // Without an underlying row, the hedge level stays on the edited row only.
            if (UnderlyingRow != null)
            {
                // Example: with three option rows, setting row 1 to 0.5 writes 0.5 into rows 2 and
                // 3. Each of those re-enters this handler, recomputes its price, and returns at
                // the guard.
                EQ_TradeOption__PerformingBusinessLogic = true;

                // Rows are matched by Id so that the edited row itself is not rewritten.
                foreach (TradeSet_EQ_DataSet.TradeOptionRow row in EQ_Trades_DataSet.TradeOption)
                    if (row.Id != tradeOption.Id)
                    {
                        if (tradeOption.IsHedgeLevelNull())
                            row.SetHedgeLevelNull();
                        else
                            row.HedgeLevel = tradeOption.HedgeLevel;
                    }

                // Clearing the flag lets the next user edit cascade again.
                EQ_TradeOption__PerformingBusinessLogic = false;
            }
        }

        /// <summary>
        /// Maps a database-null strike to null and otherwise returns the stored decimal.
        /// </summary>
        static public decimal? EQ_TradeVarSwap_Column_VolatilityStrike__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
            decimal? tradeElementValue;
            if (tradeVarSwap.IsVolatilityStrikeNull())
            {
                tradeElementValue = default(decimal?);
            }
            else
            {
                tradeElementValue = tradeVarSwap.VolatilityStrike;
            }

            return tradeElementValue;
        }

        /// <summary>
        /// Same rule as the hedge level: null and zero are accepted, negatives are rejected, and
        /// the check is skipped during a cascade.
        /// </summary>
        public string EQ_TradeVarSwap_Column_VolatilityStrike__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap, object volatilityStrikeObject)
        {
            if (EQ_TradeVarSwap__PerformingBusinessLogic == true)
                return null;

            if (volatilityStrikeObject != null)
            {
                // The unboxing cast throws if the value is not a boxed decimal.
                decimal volatilityStrike = (decimal)volatilityStrikeObject;
                if (volatilityStrike < 0.0M)
                    return "The VolatilityStrike must be a POSITIVEvalue.";
            }
            return null;
        }

        /// <summary>
        /// Any strike change, including one written during a cascade, refreshes the deal
        /// description.
        /// </summary>
        void EQ_TradeVarSwap_Column_VolatilityStrike__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
            DataRow_DealDescription__Refresh();
        }

        /// <summary>
        /// Writes the strike into the document's variance-swap VolatilityStrike. The identification
        /// here is built only from the rule-set property, with no shared-info extension.
        /// </summary>
        void EQ_TradeVarSwap_Column_VolatilityStrike__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
            // Returns without writing when the trade document has no instance.
            if (tradeManager.DocumentTypeInstance.__ == null)
                return;

            decimal? tradeElementValue = EQ_TradeVarSwap_Column_VolatilityStrike__AdaptValueToCorrespondingValueInTheTrade(tradeVarSwap);

            this.TradeSetUpdater.UpdatedPropertyIdentification = new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_VS.VolatilityStrike);

            // A null strike clears the document value.
            tradeManager.DocumentTypeInstance.__._EQ_._VS_.VolatilityStrike.ValueDecimal = tradeElementValue;
            this.TradeSetUpdater.UpdatedPropertyIdentification = null;
        }

        /// <summary>
        /// Maps a database-null expiry date to null and otherwise returns the stored date.
        /// </summary>
        static public DateTime? EQ_TradeVarSwap_Column_ExpiryDate__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
            DateTime? tradeElementValue;
            if (tradeVarSwap.IsExpiryDateNull())
            {
                tradeElementValue = default(DateTime?);
            }
            else
            {
                tradeElementValue = tradeVarSwap.ExpiryDate;
            }

            return tradeElementValue;
        }

        /// <summary>
        /// Rejects dates before DateTime.Today. Because Today has a zero time of day, any time on
        /// the current day is accepted.
        /// </summary>
        public string EQ_TradeVarSwap_Column_ExpiryDate__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap, object expiryDateObject)
        {
            if (EQ_TradeVarSwap__PerformingBusinessLogic == true)
                return null;

            if (expiryDateObject != null)
            {
                // The cast throws if the value is not a boxed DateTime.
                DateTime? d = (DateTime)expiryDateObject;
                if (d < DateTime.Today)
                    return "The 'ExpiryDate' cannot be in the past.";
            }
            return null;
        }

        /// <summary>
        /// Writes the expiry into the GUI-only valuation date, then keeps HasListedExpiryDateEntry
        /// equal to the inverse of isExpiOtc. Both writes run under the Date_GuiOnly
        /// identification.
        /// </summary>
        void EQ_TradeVarSwap_Column_ExpiryDate__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap, object value, bool isExpiOtc)
        {
            if (tradeManager.DocumentTypeInstance.__ == null)
                return;

            // A null expiry clears the GUI-only valuation date.
            DateTime? tradeElementValue = EQ_TradeVarSwap_Column_ExpiryDate__AdaptValueToCorrespondingValueInTheTrade(tradeVarSwap);

            this.TradeSetUpdater.UpdatedPropertyIdentification = new TradeVariability.PropertyIdentification(
                tradeVariabilityRuleSet.__EQ_VS_ValuationDate_GuiOnly.Date_GuiOnly);

            tradeManager.DocumentTypeInstance.__._EQ_._VS_._ValuationDate_GuiOnly_.Date_GuiOnly.ValueDate = tradeElementValue;

            // The flag is only assigned when that property exists and its current value differs,
            // so an unchanged flag is not reassigned.
            if (tradeManager.DocumentTypeInstance.__._EQ_._VS_.HasListedExpiryDateEntry != null && tradeManager.DocumentTypeInstance.__._EQ_._VS_.HasListedExpiryDateEntry.ValueBoolean != !isExpiOtc)
                tradeManager.DocumentTypeInstance.__._EQ_._VS_.HasListedExpiryDateEntry.ValueBoolean = !isExpiOtc;
            this.TradeSetUpdater.UpdatedPropertyIdentification = null;
        }

        /// <summary>
        /// Keeps the Year and Month columns in step with ExpiryDate. If the date is the listed
        /// expiry for its month, Year and Month are set from it; otherwise both are cleared. The
        /// return value is true only when a date and an underlying exist and the date is not the
        /// listed one.
        /// </summary>
        bool EQ_TradeVarSwap_Column_ExpiryDate__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow thisTradeVarSwap)
        {
            if (EQ_TradeVarSwap__PerformingBusinessLogic == true)
                return false;

            bool isNotListed;
            bool mustShowHasListedExpiryDateEntry;

            // A missing date or underlying counts as not listed, but the caller is told not to
            // show the listed-entry flag.
            if (thisTradeVarSwap.IsExpiryDateNull() || this.UnderlyingRow == null)
            {
                isNotListed = true;
                mustShowHasListedExpiryDateEntry = false;
            }
            else
            {
                // The listed expiry is looked up for the date's own year and month and compared
                // with the whole DateTime. Example: if the listed expiry of that month falls on
                // day 15 and the date is day 16, the date is not listed and Year and Month are
                // cleared.
                isNotListed = (EQ_FindListedExpiryDate(this.UnderlyingReutersCode, thisTradeVarSwap.ExpiryDate.Year, thisTradeVarSwap.ExpiryDate.Month) != thisTradeVarSwap.ExpiryDate);
                mustShowHasListedExpiryDateEntry = isNotListed;
            }

            if (isNotListed == true)
            {
                // Each column write is wrapped in the flag so that the Year and Month handlers do
                // not rebuild ExpiryDate from a half-cleared pair and loop back here.
                if (thisTradeVarSwap.IsExpiryDateYearNull() == false)
                {
                    EQ_TradeVarSwap__PerformingBusinessLogic = true;
                    thisTradeVarSwap.SetExpiryDateYearNull();
                    EQ_TradeVarSwap__PerformingBusinessLogic = false;
                }
                if (thisTradeVarSwap.IsExpiryDateMonthNull() == false)
                {
                    EQ_TradeVarSwap__PerformingBusinessLogic = true;
                    thisTradeVarSwap.SetExpiryDateMonthNull();
                    EQ_TradeVarSwap__PerformingBusinessLogic = false;
                }
            }
            else
            {
                // The column is only written when it is missing or differs, so an already
                // consistent row is not touched.
                if (thisTradeVarSwap.IsExpiryDateYearNull() == true || thisTradeVarSwap.ExpiryDateYear != thisTradeVarSwap.ExpiryDate.Year)
                {
                    EQ_TradeVarSwap__PerformingBusinessLogic = true;
                    thisTradeVarSwap.ExpiryDateYear = thisTradeVarSwap.ExpiryDate.Year;
                    EQ_TradeVarSwap__PerformingBusinessLogic = false;
                }

                if (thisTradeVarSwap.IsExpiryDateMonthNull() == true || thisTradeVarSwap.ExpiryDateMonth != thisTradeVarSwap.ExpiryDate.Month)
                {
                    EQ_TradeVarSwap__PerformingBusinessLogic = true;
                    thisTradeVarSwap.ExpiryDateMonth = thisTradeVarSwap.ExpiryDate.Month;
                    EQ_TradeVarSwap__PerformingBusinessLogic = false;
                }
            }
            
            // The description is refreshed on every path except the re-entrant early return.
            DataRow_DealDescription__Refresh();

            return mustShowHasListedExpiryDateEntry;
        }

        /// <summary>
        /// Maps a database-null month to null and otherwise returns the stored month.
        /// </summary>
        static public int? EQ_TradeVarSwap_Column_ExpiryDateMonth__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
            int? tradeElementValue;
            if (tradeVarSwap.IsExpiryDateMonthNull())
            {
                tradeElementValue = default(int?);
            }
            else
            {
                tradeElementValue = tradeVarSwap.ExpiryDateMonth;
            }

            return tradeElementValue;
        }

        /// <summary>
        /// Accepts months 1 to 12. When a year is set and equals the creation year, the month may
        /// not precede the creation month. In the creation month itself, that month's computed
        /// expiry must not fall before the creation day.
        /// </summary>
        public string EQ_TradeVarSwap_Column_ExpiryDateMonth__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap, object expiryDateMonthObject)
        {
            if (this.EQ_TradeVarSwap__PerformingBusinessLogic == true)
                return null;

            if (expiryDateMonthObject != null)
            {
                // The cast throws if the value is not a boxed int.
                int expiryDateMonth = (int)expiryDateMonthObject;
                if (expiryDateMonth < 1 || expiryDateMonth > 12)
                    return "The 'Month' value must be between 1 et 12.";

                if (!tradeVarSwap.IsExpiryDateYearNull())
                {
                    int expiryDateYearShort = tradeVarSwap.ExpiryDateYear;

                    // The creation date parts are strings parsed with the invariant culture;
                    // Int32.Parse throws if one is not numeric.
                    int creationYear = Int32.Parse(this.CreationDateYear, CultureInfo.InvariantCulture);
                    if (creationYear == expiryDateYearShort)
                    {
                        int creationMonth = Int32.Parse(this.CreationDateMonth, CultureInfo.InvariantCulture);
                        if (expiryDateMonth < creationMonth)
                            return "This 'Month' value must be greater or equal to the month value of the creation date (" + creationMonth.ToString() + ")";
                        else if (expiryDateMonth == creationMonth && this.UnderlyingRow != null)
                        {
                            int creationDate = Int32.Parse(this.CreationDateDay, CultureInfo.InvariantCulture);
                            DateTime creationDay = new DateTime(creationYear, creationMonth, creationDate);
                            // Holiday dates are gathered as strings from the underlying's exchange
                            // and passed, with the exchange's holiday direction and the expiry-day
                            // code, to the expiry calculator.
                            List<string> holidays = this.UnderlyingRow.ExchangeRow.GetHolidayRows().Select(item => item.Date).ToList();
                            DataSetFactory.Equity.ExchangeRow exchange = this.UnderlyingRow.ExchangeRow;
                            DateTime firstExpiryDateOfTheCalculatedMonth = EquityListedDerivativeExpiryCalculator.Compute(expiryDateYearShort, expiryDateMonth, GetExpiryDayInMonthCode(), holidays, exchange.ExpiryDirectionIfHoliday);
                            // The comparison is strict. Example: created on day 20 of month 5, a
                            // computed expiry on day 16 of month 5 rejects the month, while one on
                            // day 20 is accepted.
                            if (firstExpiryDateOfTheCalculatedMonth < creationDay)
                                return "The 'Month' value must be greater than the month value of the creation date (" + creationMonth.ToString() + ")";
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Writes nothing to the document; when a document instance exists, it only resets the
        /// identification.
        /// </summary>
        void EQ_TradeVarSwap_Column_ExpiryDateMonth__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
            if (tradeManager.DocumentTypeInstance.__ == null)
                return;

            this.TradeSetUpdater.UpdatedPropertyIdentification = null;
        }
        
        /// <summary>
        /// Once both Year and Month are set and an underlying exists, ExpiryDate becomes the listed
        /// expiry of that month. If the ExpiryDate business logic then runs, the date it sees is
        /// listed, so it keeps Year and Month as they are.
        /// </summary>
        void EQ_TradeVarSwap_Column_ExpiryDateMonth__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow thisTradeVarSwap)
        {
            if (EQ_TradeVarSwap__PerformingBusinessLogic == true)
                return;

            if (thisTradeVarSwap.IsExpiryDateYearNull() == false && thisTradeVarSwap.IsExpiryDateMonthNull() == false && this.UnderlyingRow != null)
            {
                DateTime listedExpiryDate = EQ_FindListedExpiryDate(this.UnderlyingReutersCode, thisTradeVarSwap.ExpiryDateYear, thisTradeVarSwap.ExpiryDateMonth);

                thisTradeVarSwap.ExpiryDate = listedExpiryDate;
            }
        }
        
        /// <summary>
        /// Maps a database-null year to null and otherwise returns the stored year.
        /// </summary>
        static public int? EQ_TradeVarSwap_Column_ExpiryDateYear__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
            int? tradeElementValue;
            if (tradeVarSwap.IsExpiryDateYearNull())
            {
                tradeElementValue = default(int?);
            }
            else
            {
                tradeElementValue = tradeVarSwap.ExpiryDateYear;
            }

            return tradeElementValue;
        }

        /// <summary>
        /// The entered value passes through Tools.ToYear and the creation year through
        /// Tools.ParseYear before they are compared. Earlier years are rejected.
        /// </summary>
        public string EQ_TradeVarSwap_Column_ExpiryDateYear__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap, object expiryDateYearObject)
        {
            if (EQ_TradeVarSwap__PerformingBusinessLogic == true)
                return null;

            if (expiryDateYearObject != null)
            {
                int expiryDateYear = Tools.ToYear((int)expiryDateYearObject);

                int creationYear = Tools.ParseYear(this.CreationDateYear);
                if (expiryDateYear < creationYear)
                    return "This 'Year' value must be greater or equal to the year value of the creation date (" + creationYear.ToString() + ")";
                else if (creationYear == expiryDateYear)
                {
                    int creationMonth = Int32.Parse(this.CreationDateMonth, CultureInfo.InvariantCulture);
                    // Only a December creation month is checked. If December's listed expiry falls
                    // before the creation day, no month of the creation year remains valid, so the
                    // year itself is rejected.
                    if (creationMonth == 12 && this.UnderlyingRow != null)
                    {
                        int creationDate = Int32.Parse(this.CreationDateDay, CultureInfo.InvariantCulture);
                        DateTime creationDay = new DateTime(creationYear, creationMonth, creationDate);
                        DataSetFactory.Equity.ExchangeRow exchange = this.UnderlyingRow.ExchangeRow;
                        List<string> holidays = exchange.GetHolidayRows().Select(item => item.Date).ToList();
                        // The calculator is called with the creation month, not an entered month,
                        // because the year is checked before any month is known.
                        DateTime firstExpiryDateOfTheCalculatedMonth = EquityListedDerivativeExpiryCalculator.Compute(expiryDateYear, creationMonth, GetExpiryDayInMonthCode(), holidays, exchange.ExpiryDirectionIfHoliday);
                        if (firstExpiryDateOfTheCalculatedMonth < creationDay)
                            return "The 'Year' value must be greater than the year value of the creation date (" + creationYear.ToString() + ")";
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Writes nothing to the document; when a document instance exists, it only resets the
        /// identification.
        /// </summary>
        void EQ_TradeVarSwap_Column_ExpiryDateYear__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
            if (tradeManager.DocumentTypeInstance.__ == null)
                return;

            this.TradeSetUpdater.UpdatedPropertyIdentification = null;
        }
        
        /// <summary>
        /// Mirrors the month handler: the complete year and month pair, with an underlying, sets
        /// ExpiryDate to that month's listed expiry.
        /// </summary>
        void EQ_TradeVarSwap_Column_ExpiryDateYear__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow thisTradeVarSwap)
        {
            if (EQ_TradeVarSwap__PerformingBusinessLogic == true)
                return;

            if (thisTradeVarSwap.IsExpiryDateYearNull() == false && thisTradeVarSwap.IsExpiryDateMonthNull() == false && this.UnderlyingRow != null)
            {
                DateTime listedExpiryDate = EQ_FindListedExpiryDate(this.UnderlyingReutersCode, thisTradeVarSwap.ExpiryDateYear, thisTradeVarSwap.ExpiryDateMonth);

                thisTradeVarSwap.ExpiryDate = listedExpiryDate;
            }
        }
        
        /// <summary>
        /// Maps a database-null vega notional to null and otherwise returns the stored decimal.
        /// </summary>
        static public decimal? EQ_TradeVarSwap_Column_VegaNotional__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
            decimal? tradeElementValue;
            if (tradeVarSwap.IsVegaNotionalNull())
            {
                tradeElementValue = default(decimal?);
            }
            else
            {
                tradeElementValue = tradeVarSwap.VegaNotional;
            }

            return tradeElementValue;
        }

        /// <summary>
        /// Writes the vega notional into the document's VegaNotionalAmount under that rule-set
        /// property's identification.
        /// </summary>
        void EQ_TradeVarSwap_Column_VegaNotional__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
            if (tradeManager.DocumentTypeInstance.__ == null)
                return;

            decimal? tradeElementValue = EQ_TradeVarSwap_Column_VegaNotional__AdaptValueToCorrespondingValueInTheTrade(tradeVarSwap);

            this.TradeSetUpdater.UpdatedPropertyIdentification = new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_VS.VegaNotionalAmount);
            tradeManager.DocumentTypeInstance.__._EQ_._VS_.VegaNotionalAmount.ValueDecimal = tradeElementValue;
            this.TradeSetUpdater.UpdatedPropertyIdentification = null;
        }

        /// <summary>
        /// Null and zero are accepted and negatives are rejected; the check is skipped during a
        /// cascade.
        /// </summary>
        public string EQ_TradeVarSwap_Column_VegaNotional__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap, object vegaNotionalObject)
        {
            if (EQ_TradeVarSwap__PerformingBusinessLogic == true)
                return null;

            if (vegaNotionalObject != null)
            {
                decimal vegaNotional = (decimal)vegaNotionalObject;
                if (vegaNotional < 0.0M)
                    return "The 'Vega Notional Amount must be positive.'";
            }
            return null;
        }

        /// <summary>
        /// A vega notional change triggers no further row logic.
        /// </summary>
        void EQ_TradeVarSwap_Column_VegaNotional__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
        }

        public string EQ_TradeVarSwap_Column_Multiplier__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap, object multiplierObject)
        {
            // The cast throws if the value is not a boxed decimal; a cleared cell (null) is
            // rejected by the check below; there is no re-entrancy guard here.
            decimal? multiplier = (decimal?)multiplierObject;
            // Only exactly 1 or -1 is accepted, so 2 or 0.5 is rejected. Decimal equality ignores
            // scale, so 1.00 passes.
            if (multiplier != 1.0M && multiplier != -1.0M)
                return "As Multipliers are only used to cascade 'Trade Directions' from one leg to the other ones, their possible values are only +1 and -1.";

            return null;
        }

        void EQ_TradeVarSwap_Column_Multiplier__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
            // The multiplier affects the deal description, so it is refreshed on every accepted
            // change.
            DataRow_DealDescription__Refresh();
        }

        /// <summary>
        /// Turns the direction text into the buying entity's BIC. "Buys" gives Party A's BIC, null
        /// or empty gives null, and any other text, such as "Sells", gives Party B's BIC.
        /// </summary>
        public string EQ_TradeVarSwap_Column_LegalEntityADirection__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
            string tradeElementValue;

            string directionValue = tradeVarSwap.IsLegalEntityADirectionNull() ? null : tradeVarSwap.LegalEntityADirection;
            if (directionValue == null || directionValue == "")
                tradeElementValue = null;
            else if (directionValue == "Buys")
                tradeElementValue =  this.PartyA_LegalEntityBIC.ValueString;
            else
                tradeElementValue = this.PartyB_LegalEntityBIC.ValueString;
            
            return tradeElementValue;
        }

        /// <summary>
        /// Every direction value is accepted here.
        /// </summary>
        public string EQ_TradeVarSwap_Column_LegalEntityADirection__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap, object legalEntityADirectionObject)
        {
            return null;
        }

        /// <summary>
        /// Writes the BIC of the entity buying the var swaps into the document. A null BIC is
        /// written when the direction is empty.
        /// </summary>
        void EQ_TradeVarSwap_Column_LegalEntityADirection__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap)
        {
            if (tradeManager.DocumentTypeInstance.__ == null)
                return;

            var tradeElementValue = EQ_TradeVarSwap_Column_LegalEntityADirection__AdaptValueToCorrespondingValueInTheTrade(tradeVarSwap);

            this.TradeSetUpdater.UpdatedPropertyIdentification = new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_VS.LegalEntityBuyingTheVarSwaps);
            tradeManager.DocumentTypeInstance.__._EQ_._VS_.LegalEntityBuyingTheVarSwaps.Value = tradeElementValue;
            this.TradeSetUpdater.UpdatedPropertyIdentification = null;
        }

        /// <summary>
        /// Normalises the edited leg's direction to what a positive-multiplier leg would hold. When
        /// that is defined, it passes the result and the edited row to ComputeAll, then refreshes
        /// the column header colour.
        /// </summary>
        void EQ_TradeVarSwap_Column_LegalEntityADirection__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeVarSwapRow thisTradeVarSwap)
        {
            if (EQ_TradeVarSwap__PerformingBusinessLogic == true)
                return;

            EQ_TradeVarSwap_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier;

            if (EQ_TradeVarSwap_Column_LegalEntityADirection__Of_a_Strategy_Leg_with_a_positive_Multiplier(thisTradeVarSwap, out legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier) == true)
            {
                EQ_TradeVarSwap_Column_LegalEntityADirection__ComputeAll(legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier, thisTradeVarSwap);
                this.EQ_TradeVarSwap__RefreshColumnHeaderForeColor("LegalEntityADirection");
            }
        }

        /// <summary>
        /// Inverse of the BIC mapping above: a BIC equal to Party A's gives "Buys", any other
        /// non-null BIC gives "Sells", and null gives null.
        /// </summary>
        public string EQ_TradeVarSwap_Column_LegalEntityADirection__ConvertBuyingTheVarSwapToDirection(string buyingTheVarSwapsLegalEntityBIC)
        {
            if (buyingTheVarSwapsLegalEntityBIC != null)
            { 
                string partyALegalEntityBIC = this.PartyA_LegalEntityBIC.ValueString;
                if (buyingTheVarSwapsLegalEntityBIC == partyALegalEntityBIC)
                    return "Buys";
                else
                    return "Sells";
            }
            return null;
        }

        /// <summary>
        /// Scans the var-swap rows in table order, skipping the excepted row when one is given, and
        /// stops at the first leg with a defined direction and a non-zero multiplier. With a null
        /// exceptedTradeVarSwap, every row is scanned.
        /// </summary>
        public bool EQ_TradeVarSwap_Column_LegalEntityADirection__ComputeFromTheLegs(
            TradeSet_EQ_DataSet.TradeVarSwapRow exceptedTradeVarSwap,
            out EQ_TradeVarSwap_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier)
        {
            foreach (TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap in this.EQ_Trades_DataSet.TradeVarSwap)
                if (exceptedTradeVarSwap == null || tradeVarSwap.Id != exceptedTradeVarSwap.Id)
                {
                    if (EQ_TradeVarSwap_Column_LegalEntityADirection__Of_a_Strategy_Leg_with_a_positive_Multiplier(tradeVarSwap, out legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier) == true)
                        return true;
                }

            // No qualifying leg: the out value is NotDefined and the method returns false.
            legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.NotDefined;
            return false;
        }

        /// <summary>
        /// Expresses a leg's direction as it would read on a leg with a positive multiplier. It
        /// returns false when either the direction or the sign cannot be determined.
        /// </summary>
        public bool EQ_TradeVarSwap_Column_LegalEntityADirection__Of_a_Strategy_Leg_with_a_positive_Multiplier(
            TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap,
            out EQ_TradeVarSwap_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier)
        {
            // A null or empty column is converted as null, which the following check treats as
            // undefined when the result is NotDefined.
            EQ_TradeVarSwap_Column_LegalEntityADirection__Enum legalEntityADirectionEnum =
                EQ_TradeVarSwap_Column_LegalEntityADirection__ConvertStringToEnum(
                    tradeVarSwap.IsLegalEntityADirectionNull() == false && tradeVarSwap.LegalEntityADirection != "" ? tradeVarSwap.LegalEntityADirection : null
                    );

            if (legalEntityADirectionEnum == EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.NotDefined)
            {
                legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = legalEntityADirectionEnum;
                return false;
            }

            // Example: a leg marked "Sells" with multiplier -1 yields the OppositeOf value of its
            // direction and returns true; with multiplier +1 it yields its own direction.
            if (tradeVarSwap.Multiplier > 0.0M)
            {
                legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = legalEntityADirectionEnum;
                return true;
            }
            else if (tradeVarSwap.Multiplier < 0.0M)
            {
                legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeVarSwap_Column_LegalEntityADirection__OppositeOf(legalEntityADirectionEnum);
                return true;
            }
            else
            {
                // A zero multiplier gives no sign to normalise with, so the leg does not count.
                legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeVarSwap_Column_LegalEntityADirection__Enum.NotDefined;
                return false;
            }
        }
    }
}
