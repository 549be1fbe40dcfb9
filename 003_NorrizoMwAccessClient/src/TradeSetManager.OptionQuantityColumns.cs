/*
 * Runs the business logic for edits in the equity trade-option grid, covering a leg's expiry date,
 * price per option, number of options, multiplier and Legal Entity A direction. ValueChanging
 * methods check a proposed cell value and return an error message, or null to accept it.
 * valueChanged methods react after the edit: they recompute dependent values on the top-level
 * fields and on other legs, and the TradeAdapting methods write some values into the trade
 * document. The shared EQ_TradeOption__PerformingBusinessLogic flag is raised around the row
 * writes this logic makes, so that handlers here reached again through those writes return at
 * once. Top-level fields such as EQ_TradeOption_Quantity and EQ_TradeOption_DeltaPercent get
 * PerformsBusinessLogic cleared while they are set from here, and raised again afterwards.
 */
namespace Norrizo.MwAccess.Client {
    using System;
    using System.Windows.Forms;
    using Norrizo.MwAccess.DataSetFactory;
    using Norrizo.MwAccess.TradeVariability;

    public partial class TradeSetManager		//	instances should be created ONLY by the  TradeManager  class
    {
        #region EQ_TradeOption: business-logic companions of a few column -changed methods.

        /// <summary>
        /// Reacts to an edited expiry date. It decides whether the date is the listed expiry for
        /// its year and month and keeps the ExpiryDateYear and ExpiryDateMonth columns consistent
        /// with that. It then copies the date to other legs, either when mono expiry is on or when
        /// the leg is Delta-Cross Synthetic. It returns true only when the date differs from the
        /// listed expiry found for its year and month. It returns false when the flag is already
        /// raised, when the date is null, or when there is no underlying row.
        /// </summary>
        bool EQ_TradeOption_Column_ExpiryDate__valueChanged_BusinessLogic(DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption) {
            // The flag is raised while this logic writes to rows, so a change caused by those
            // writes returns false here without repeating the work.
            if (EQ_TradeOption__PerformingBusinessLogic) return false;		//   Performing business logic.

            //  3 use-cases: read echanging asso trade/
            bool userHasModifiedTheExpiryDate_notByConsideringTheListedYearsAndTheListedMonths;
            {
                // With no date, or no underlying row to look up a listed date for, the year and
                // month columns cannot be matched to anything, so both are cleared and the result
                // is false.
                if (thisTradeOption.IsExpiryDateNull() || UnderlyingRow == null) {
                    userHasModifiedTheExpiryDate_notByConsideringTheListedYearsAndTheListedMonths = false;
                    {
                        if (!thisTradeOption.IsExpiryDateYearNull()) {
                            // Each reset is wrapped in the flag so the resulting column change
                            // does not re-enter this handler. The null check skips a write that
                            // would change nothing.
                            EQ_TradeOption__PerformingBusinessLogic = true;
                            thisTradeOption.SetExpiryDateYearNull();
                            EQ_TradeOption__PerformingBusinessLogic = false;
                        }
                        if (!thisTradeOption.IsExpiryDateMonthNull()) {
                            EQ_TradeOption__PerformingBusinessLogic = true;
                            thisTradeOption.SetExpiryDateMonthNull();
                            EQ_TradeOption__PerformingBusinessLogic = false;
                        }
                    }
                }
                else {
                    // Looks up the listed expiry for the underlying's Reuters code in the same
                    // year and month as the entered date. Any difference from the entered date
                    // counts as a date chosen by the user.
                    var listedExpiryDate
                        = EQ_FindListedExpiryDate(
                            UnderlyingRow.ReutersCode,
                            thisTradeOption.ExpiryDate.Year,
                            thisTradeOption.ExpiryDate.Month);
                    // If the listed expiry in that month is a different day from the one entered,
                    // this is true. If the user picked exactly the listed day, it is false.
                    userHasModifiedTheExpiryDate_notByConsideringTheListedYearsAndTheListedMonths
                        = listedExpiryDate != thisTradeOption.ExpiryDate;
                    if (userHasModifiedTheExpiryDate_notByConsideringTheListedYearsAndTheListedMonths)		// ... and we are not in blockage
                    {
                        // A date off the listed calendar no longer matches a listed year and month
                        // choice, so both companion columns are nulled.
                        if (!thisTradeOption.IsExpiryDateYearNull()) {
                            EQ_TradeOption__PerformingBusinessLogic = true;
                            thisTradeOption.SetExpiryDateYearNull();
                            EQ_TradeOption__PerformingBusinessLogic = false;
                        }
                        if (!thisTradeOption.IsExpiryDateMonthNull()) {
                            EQ_TradeOption__PerformingBusinessLogic = true;
                            thisTradeOption.SetExpiryDateMonthNull();
                            EQ_TradeOption__PerformingBusinessLogic = false;
                        }
                    }
                    else {
                        // The date is a listed one, so the year and month columns are filled from
                        // it. Each is written only when null or different, so no needless change
                        // is made.
                        if (
                            thisTradeOption.IsExpiryDateYearNull()
                                || thisTradeOption.ExpiryDateYear != thisTradeOption.ExpiryDate.Year) {		//  set YMD from the result
                            EQ_TradeOption__PerformingBusinessLogic = true;
                            thisTradeOption.ExpiryDateYear = thisTradeOption.ExpiryDate.Year;
                            EQ_TradeOption__PerformingBusinessLogic = false;
                        }

                        if (
                            thisTradeOption.IsExpiryDateMonthNull()
                                || thisTradeOption.ExpiryDateMonth != thisTradeOption.ExpiryDate.Month) {
                            EQ_TradeOption__PerformingBusinessLogic = true;
                            thisTradeOption.ExpiryDateMonth = thisTradeOption.ExpiryDate.Month;
                            EQ_TradeOption__PerformingBusinessLogic = false;
                        }
                    }
                }
            }

            //  Document level business logic.

            //  To sinc expiry date on all legs when Mono_Expity is set up on DataGridView AND leg is not "DeltaCross".
            if (EQ_TradeOption_MonoExpiry.ValueBoolean
                    && !thisTradeOption.BelongsToDeltaCrossSynthetic
                    && !thisTradeOption.IsExpiryDateNull())		// FR : le format est aaaa-mm-dd     SELON XSD, et selon les "set" de ExpiryDateYear et ExpiryDateYear :(
            {
                // With mono expiry on, the date of a leg that is not Delta-Cross is copied to
                // every other leg, Delta-Cross legs included. The year and month columns are
                // copied or nulled to match. The flag stays raised for the whole loop, so none of
                // these writes re-runs this logic.
                EQ_TradeOption__PerformingBusinessLogic = true;
                foreach (var tradeOption in EQ_Trades_DataSet.TradeOption) {
                    if (tradeOption.Id != thisTradeOption.Id
                            ) {
                        if (tradeOption.IsExpiryDateNull()
                                || tradeOption.ExpiryDate != thisTradeOption.ExpiryDate) {
                            // Written only when null or different, to avoid redundant changes.
                            tradeOption.ExpiryDate = thisTradeOption.ExpiryDate;
                        }

                        // A null year on the source leg is mirrored as a null on the target, so
                        // the target never keeps a stale year. The month is handled the same way
                        // below.
                        if (!thisTradeOption.IsExpiryDateYearNull()) {
                            if (tradeOption.IsExpiryDateYearNull()
                                    || tradeOption.ExpiryDateYear != thisTradeOption.ExpiryDateYear) {
                                tradeOption.ExpiryDateYear = thisTradeOption.ExpiryDateYear;
                            }
                        }
                        else if (!tradeOption.IsExpiryDateYearNull()) {
                            tradeOption.SetExpiryDateYearNull();
                        }

                        if (!thisTradeOption.IsExpiryDateMonthNull()) {
                            if (tradeOption.IsExpiryDateMonthNull()
                                    || tradeOption.ExpiryDateMonth != thisTradeOption.ExpiryDateMonth) {
                                tradeOption.ExpiryDateMonth = thisTradeOption.ExpiryDateMonth;
                            }
                        }
                        else if (!tradeOption.IsExpiryDateMonthNull()) {
                            tradeOption.SetExpiryDateMonthNull();
                        }
                    }
                }
                EQ_TradeOption__PerformingBusinessLogic = false;
            }

            //  To sinc expiry date on all DeltaCross
            if (thisTradeOption.BelongsToDeltaCrossSynthetic
                ) {
                // A Delta-Cross Synthetic leg's date, year and month are copied to the other
                // Delta-Cross legs only. This runs whether or not mono expiry is on. Unlike the
                // mono-expiry loop, a null date is propagated here as a null.
                EQ_TradeOption__PerformingBusinessLogic = true;
                foreach (var tradeOption in EQ_Trades_DataSet.TradeOption) {
                    if (tradeOption.BelongsToDeltaCrossSynthetic
                            && tradeOption.Id != thisTradeOption.Id) {
                        if (!thisTradeOption.IsExpiryDateNull()) {
                            if (tradeOption.IsExpiryDateNull()
                                    || tradeOption.ExpiryDate != thisTradeOption.ExpiryDate) {
                                tradeOption.ExpiryDate = thisTradeOption.ExpiryDate;
                            }
                        }
                        else if (!tradeOption.IsExpiryDateNull()) {
                            tradeOption.SetExpiryDateNull();
                        }

                        if (!thisTradeOption.IsExpiryDateYearNull()) {
                            if (tradeOption.IsExpiryDateYearNull()
                                    || tradeOption.ExpiryDateYear != thisTradeOption.ExpiryDateYear) {
                                tradeOption.ExpiryDateYear = thisTradeOption.ExpiryDateYear;
                            }
                        }
                        else if (!tradeOption.IsExpiryDateYearNull()) {
                            tradeOption.SetExpiryDateYearNull();
                        }

                        if (!thisTradeOption.IsExpiryDateMonthNull()) {
                            if (tradeOption.IsExpiryDateMonthNull()
                                    || tradeOption.ExpiryDateMonth != thisTradeOption.ExpiryDateMonth) {
                                tradeOption.ExpiryDateMonth = thisTradeOption.ExpiryDateMonth;
                            }
                        }
                        else if (!tradeOption.IsExpiryDateMonthNull()) {
                            tradeOption.SetExpiryDateMonthNull();
                        }
                    }
                }
                EQ_TradeOption__PerformingBusinessLogic = false;
            }
            // The deal description is refreshed once, after all legs have been updated.
            DataRow_DealDescription__Refresh();
            return userHasModifiedTheExpiryDate_notByConsideringTheListedYearsAndTheListedMonths;
        }

        /// <summary>
        /// Applies an expiry date coming from the associated trade to the leg found by its
        /// broker-specific intraday trade id. Nothing changes when no leg matches.
        /// </summary>
        public void EQ_TradeOption_Column_ExpiryDate__UpdateDueToAssociatedTradeUpdating(DateTime expiryDate) {
            var tradeOption = EQ_TradeOption__findByBrokerSpecificIntradayTradeId();
            if (tradeOption != null) {
                tradeOption.ExpiryDate = expiryDate;
            }
        }
        /// <summary>
        /// Checks that incoming date against the matching leg with the expiry-date ValueChanging
        /// logic and returns its message. A null result means either the date is acceptable or no
        /// leg matched.
        /// </summary>
        public string EQ_TradeOption_Column_ExpiryDate__CheckDueToAssociatedTradeUpdating(DateTime? expiryDate) {
            var tradeOption = EQ_TradeOption__findByBrokerSpecificIntradayTradeId();
            if (tradeOption != null) {
                return EQ_TradeOption_Column_ExpiryDate__ValueChanging_BusinessLogic(tradeOption, expiryDate);
            }
            return null;
        }




        /// <summary>
        /// // Getter, in the adapted-to-trade-view format.      READONLY.
        /// PricePerOptionColumn := PricePerOptionValue;		// It is important to use a dedicated getter  (instead of accessing the Column value): this is because the column value is update in case of trade validation with both bid and ask (in which case it is removed from the trade)  --  so that ensuring the consistency of the logic of the PricePerOption.
        /// </summary>
        static public decimal? EQ_TradeOption_Column_PricePerOption__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOption) {
            // A DBNull column becomes a null decimal, so callers get null instead of the exception
            // a typed-row property raises on DBNull.
            return tradeOption.IsPricePerOptionNull()
                ? (decimal?)null
                : tradeOption.PricePerOption;
        }

        /// <summary>
        /// Writes a leg's price per option to the trade document's PricePerOptionValue. It skips
        /// when tradeManager.DocumentTypeInstance.__ is null. UpdatedPropertyIdentification names
        /// the written property for the duration of the write and is reset to null afterwards. The
        /// horizontal flag is raised only around the assignment itself.
        /// </summary>
        void EQ_TradeOption_Column_PricePerOption__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption) {
            if (tradeManager.DocumentTypeInstance.__ == null)		// DOCULOCK
                return;

            var pricePerOptionValueToTrade = EQ_TradeOption_Column_PricePerOption__AdaptValueToCorrespondingValueInTheTrade(tradeOption);
            TradeSetUpdater.UpdatedPropertyIdentification = new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP.PricePerOptionValue);
            EQ_TradeOption__PerformingBusinessLogic_Horizontal = true;
            tradeManager.DocumentTypeInstance.__._EQ_._OP_.PricePerOptionValue.ValueDecimal = pricePerOptionValueToTrade;
            EQ_TradeOption__PerformingBusinessLogic_Horizontal = false;
            TradeSetUpdater.UpdatedPropertyIdentification = null;
        }
        /// <summary>
        /// Checks a proposed price per option and returns null to accept it. A null value is
        /// accepted and a negative one refused. A value is also refused when
        /// EQ_TradeOption_Price.CheckConsequenceOnTheLastLeg reports that the last leg cannot take
        /// the consequence of it.
        /// </summary>
        public string EQ_TradeOption_Column_PricePerOption__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object pricePerOptionObject) {
            if (EQ_TradeOption__PerformingBusinessLogic)		//   Performing business logic.
                return null;

            if (pricePerOptionObject == null)
                return null;

            // Unboxes the value to decimal. Only values below zero are refused, so 0 is accepted.
            if ((decimal)pricePerOptionObject < 0.0M)
                return "The PricePerOption must be a POSITIVE value.";

            if ( //   the 'PricePerOption' property of the legs of the DataSet are all filled-in.
                !EQ_TradeOption_Price.CheckConsequenceOnTheLastLeg(tradeOption))
                return "This 'PricePerOption' value cannot be accepted because it would trigger the computing of a new value for the 'PricePerOption' of the last leg, which is not possible since the multiplier of the last leg is 0.00.";

            return null;
        }
        /// <summary>
        /// After a price change on a leg that is not Delta-Cross, prices are recomputed from this
        /// leg's id. When a hedge-level cash amount is available, the percentage price is then
        /// recomputed from it. Delta-Cross legs are left untouched here.
        /// </summary>
        void EQ_TradeOption_Column_PricePerOption__valueChanged_BusinessLogic(DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption) {
            if (EQ_TradeOption__PerformingBusinessLogic)		//   Performing business logic.
                return;

            if (thisTradeOption.BelongsToDeltaCrossSynthetic)
                return;
            EQ_TradeOption_Price.Compute(thisTradeOption.Id);
            var hedgeLevelCash = EQ_TradeOption_GetHedgeLevelCash(thisTradeOption);
            if (hedgeLevelCash.HasValue) {
                EQ_TradeOption_PricePercentage.ComputeFromPrice(hedgeLevelCash);
            }
        }






        /// <summary>
        /// // Getter, in the adapted-to-trade-view format.      READONLY.
        /// NumberOfOptionsColumn := NumberOfOptionsLong;		// It is important to use a dedicated getter  (instead of accessing the Column value): this is because the column value is update in case of trade validation with both bid and ask (in which case it is removed from the trade)  --  so that ensuring the consistency of the logic of the NumberOfOptionsLong.
        /// </summary>
        static public long? EQ_TradeOption_Column_NumberOfOptions__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOption) {
            // Same DBNull-to-null mapping as the price getter, for the long number of options.
            return tradeOption.IsNumberOfOptionsNull()
                ? (long?)null
                : tradeOption.NumberOfOptions;
        }

        /// <summary>
        /// Writes the leg's number of options to the trade's NumberOfOptions, bracketed by
        /// UpdatedPropertyIdentification like the price method but without the horizontal flag.
        /// OptionEntitlement in the document is overwritten with
        /// EQ_TradeOption_Quantity.OptionEntitlement only when four things hold: that document
        /// field exists, the _AM_ node exists, the underlying's exchange currency is "CAD", and the
        /// quantity's OptionEntitlement is not null.
        /// </summary>
        void EQ_TradeOption_Column_NumberOfOptions__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption) {
            if (tradeManager.DocumentTypeInstance.__ == null)		// DOCULOCK
                return;

            var numberOfOptionsValueToTrade = EQ_TradeOption_Column_NumberOfOptions__AdaptValueToCorrespondingValueInTheTrade(tradeOption);
            TradeSetUpdater.UpdatedPropertyIdentification = new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP.NumberOfOptions);
            tradeManager.DocumentTypeInstance.__._EQ_._OP_.NumberOfOptions.ValueInteger = numberOfOptionsValueToTrade;
            if (tradeManager.DocumentTypeInstance.__?._EQ_?._OP_?._SH_?.OptionEntitlement != null) {
                if (tradeManager.DocumentTypeInstance.__?._EQ_?._OP_?._SH_?._AM_ != null
                        && UnderlyingRow.ExchangeRow.CurrencyCode == "CAD"
                        && EQ_TradeOption_Quantity.OptionEntitlement != null) {
                    tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_.OptionEntitlement.ValueInteger
                            = EQ_TradeOption_Quantity.OptionEntitlement;
                }
            }
            TradeSetUpdater.UpdatedPropertyIdentification = null;
        }
        /// <summary>
        /// Checks a proposed number of options and returns null to accept it. Negative counts are
        /// refused. On an ordinary leg, a zero multiplier forces the count to be 0. On a
        /// Delta-Cross leg with no quantity and a known delta, a zero delta forces the count to be
        /// 0. Every other combination is accepted here.
        /// </summary>
        public string EQ_TradeOption_Column_NumberOfOptions__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object numberOfOptionsObject) {
            if (EQ_TradeOption__PerformingBusinessLogic)		//   Performing business logic.
                return null;

            // The boxed value may be a long or an int, both widened to long?; any other type
            // throws. For example, a boxed int 5 becomes 5L. Null becomes a null long?, which
            // skips all the checks below.
            var numberOfOptions		// int?      we received 'object'.
                = numberOfOptionsObject == null
                    ? default(long?)
                    : numberOfOptionsObject is long
                        ? (long?)(long)numberOfOptionsObject//       Caution: "new" "(long?)" before (long).
                        : numberOfOptionsObject is int
                            ? (long?)(int)numberOfOptionsObject	//       Caution: "new" "(long?)" before (long).
                            : throw new Exception();

            // Only whether the multiplier is zero matters to these checks, not its sign.
            var absMultiplier = Math.Abs(tradeOption.Multiplier);
            if (numberOfOptions != null) {		// case where 'NumberOfOption' is set.
                if (numberOfOptions < 0)
                    return "the 'Number of Option' cannot be a negative number.";
                decimal numberOfOptions_decimal = Convert.ToDecimal(numberOfOptions.Value);
                var quantity = EQ_TradeOption_Quantity.ValueLong;
                if (!tradeOption.BelongsToDeltaCrossSynthetic)		// if Quantity is to be entered firstly
                {
                    if (absMultiplier != 0.0M) {					// quantity can be deduced from multiplier and NbreOptions.
                        return null;
                    }
                    else // multiplier = 0
                    {		// NumberOfOptions must be also 0.
                        // With multiplier 0 no quantity can be derived, so only a count of 0
                        // passes: 0 is accepted, 3 is refused.
                        if (numberOfOptions_decimal > 0.0M)
                            return "As Multiplier = 0, NumberOfOptions must be also 0.";
                        return null;
                    }
                }
                else {
                    // Delta % comes from the top-level field and is divided by 100 before the zero
                    // test, so 25 becomes 0.25.
                    var deltaPercent = EQ_TradeOption_DeltaPercent.ValueDecimal;
                    if (quantity == null) {		// Quantity is not set: Quantity will be derived from the Multiplier and the Delta%.
                        if (deltaPercent != null) {
                            if (Math.Abs(deltaPercent.Value / 100) > 0.0M) {
                                if (absMultiplier != 0.0M) {
                                    return null;
                                }
                                else {
                                    // A Delta-Cross leg with a non-zero delta and a zero
                                    // multiplier raises an exception here rather than returning a
                                    // message.
                                    throw new Exception();
                                }
                            }
                            else {
                                // A zero delta requires a count of 0 as well, the same rule as for
                                // a zero multiplier above.
                                if (numberOfOptions_decimal > 0.0M)
                                    return "As Delta is 0, NumberOfOptionsColumn must be also 0.";
                                return null;
                            }
                        }
                        else {
                            return null;
                        }
                    }
                    else {
                        // With the quantity already set, the valueChanged method derives Delta %
                        // from the new count, so no check applies.
                        return null;
                    }
                }
            }
            else {		// Number of Option is undefined
                return null;
            }
        }
        /// <summary>
        /// Reacts to a changed number of options. On an ordinary leg with a non-zero multiplier, it
        /// derives the top quantity from the count, then recomputes the other legs' counts and the
        /// payment amount. On a Delta-Cross leg, it derives the quantity when that is unset;
        /// otherwise it derives a signed Delta % and refreshes directions. Clearing the count
        /// clears the quantity on an ordinary leg, or Delta % on a Delta-Cross leg. Several
        /// inconsistent states throw exceptions here instead of returning messages.
        /// </summary>
        void EQ_TradeOption_Column_NumberOfOptions__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption) {
            if (EQ_TradeOption__PerformingBusinessLogic)		//   Performing business logic.
                return;

            var numberOfOptions		// int?
                = tradeOption.IsNumberOfOptionsNull()
                    ? (long?)null
                    : (long?)tradeOption.NumberOfOptions;		// Caution: "(long?)" before (long).

            var absMultiplier = Math.Abs(tradeOption.Multiplier);
            if (numberOfOptions != null) {		// case where 'NumberOfOption' is set.
                if (numberOfOptions < 0)
                    throw new Exception("numberOfOptions is negative.");
                decimal numberOfOptions_decimal = Convert.ToDecimal(numberOfOptions.Value);
                var quantity = this.EQ_TradeOption_Quantity.ValueLong;
                if (!tradeOption.BelongsToDeltaCrossSynthetic) {		// if Quantity is to be entered firstly
                    if (absMultiplier != 0.0M) {		// quantity can be deduced from multiplier and NbreOptions.

                        // PerformsBusinessLogic is cleared around this write and raised again
                        // after it, the same bracketing the row flag gets.
                        EQ_TradeOption_Quantity.PerformsBusinessLogic = false;
                        // Passes 1 in the delta position, so the quantity of an ordinary leg
                        // depends only on the count and the multiplier. If the result was rounded,
                        // the user is told before Convert.ToInt64 turns it into a long, which
                        // rounds any remaining fraction to the nearest whole number, halves to
                        // even.
                        var computedQuantity = EQ_TradeOption_Formula_QuantityDecimal__Compute(numberOfOptions_decimal, absMultiplier, /* maths */ 1.0M, out var hasRoundedResult);
                        if (hasRoundedResult) MessageBox.Show("There is a small rounding error about the (top) Quantity field value of the TradeSet.");
                        EQ_TradeOption_Quantity.Set_Xml_Propagate_BusinessLogic_Gui(Convert.ToInt64(computedQuantity));
                        EQ_TradeOption_Quantity.PerformsBusinessLogic = true;

                        // The edited leg is excluded because its count is the source. All other
                        // legs get their counts recomputed from the new quantity.
                        EQ_TradeOption_Column_NumberOfOptions__ComputeAll(tradeOption, false);		// update the "# of Options" of all the trades

                        // The payment amount is recomputed last, once the quantity and all counts
                        // are settled.
                        EQ_TradeOption_PaymentAmount.Compute();
                    }
                    else // quantity cannot be deduced
                    {
                        // With a zero multiplier a non-zero count throws, matching the message the
                        // ValueChanging check gives for that case.
                        if (numberOfOptions_decimal > 0.0M)
                            throw new Exception("As Multiplier = 0, must be also 0.");
                    }
                }
                else		// if Quantity is an output   and that Multipliers are +1 / -1
                {
                    if (quantity == null) {		// Quantity is not set: Quantity will be derived from Multiplier, Delta% and Nb of Options
                        decimal? deltaPercent = EQ_TradeOption_DeltaPercent.ValueDecimal;
                        if (deltaPercent != null) {
                            // A Delta % of -25 gives an absoluteDelta of 0.25. That value goes in
                            // the position the ordinary-leg call fills with 1.
                            var absoluteDelta = Math.Abs(deltaPercent.Value / 100);
                            if (absoluteDelta > 0.0M) {
                                if (absMultiplier != 0.0M) {
                                    // Matheamtical rule:  Abs(Nreste) = Abs(NbOpt * Multi / Delta)

                                    EQ_TradeOption_Quantity.PerformsBusinessLogic = false;
                                    EQ_TradeOption_Quantity.Set_Xml_Propagate_BusinessLogic_Gui(Convert.ToInt64(EQ_TradeOption_Formula_QuantityDecimal__Compute(numberOfOptions_decimal, absMultiplier, absoluteDelta, out var hasRoundedResult)));
                                    EQ_TradeOption_Quantity.PerformsBusinessLogic = true;

                                    // Passes false, so all other legs get their counts recomputed
                                    // from the new quantity, not only the Delta-Cross ones.
                                    EQ_TradeOption_Column_NumberOfOptions__ComputeAll(tradeOption, false);		// update the "# of Options" of all the trades

                                    return;
                                }
                                else {
                                    throw new Exception("because Delta-Cross Synthetic Multipliers are +1 / -1 and they cannot be modified");
                                }
                            }
                            else {
                                if (numberOfOptions_decimal > 0.0M)
                                    throw new Exception("As Delta is 0, must be also 0.");
                            }
                        }
                        else {		// Delta not set : formula can be reversed:  Abs(Delta) = Abs(NbOpt * Multi / Quantity)
                            // With neither Delta % nor quantity set there is nothing to derive
                            // from, so the edit throws.
                            throw new Exception("Cannot be set because this is a 'Delta-Cross Synth.' Leg and (Delta and Quantity are NOT defined).");
                        }
                    }
                    else		// Quantity is set: Delta will be dericed form the Multiplier and NbOpt.
                    {
                        // The sign of the new Delta % is taken from the previous Delta %. When
                        // that was null or 0, the user is asked to choose.
                        var signOfDelta_decimal
                            = EQ_TradeOption_Column_NumberOfOptions__computeOrAskForTheSign(EQ_TradeOption_DeltaPercent.ValueDecimal, "Delta (%)");

                        var absoluteDelta = EQ_TradeOption_Formula_AbsDelta__Compute(numberOfOptions_decimal, absMultiplier, quantity.Value);		// To display the percentage-variant
                        EQ_TradeOption_DeltaPercent.PerformsBusinessLogic = false;
                        // For example, a sign of -1 and an absolute delta of 0.4 give -40, stored
                        // as a percentage.
                        var deltaPercent = signOfDelta_decimal * absoluteDelta * 100;
                        EQ_TradeOption_DeltaPercent.Set_Xml_Propagate_BusinessLogic_Gui(deltaPercent);
                        EQ_TradeOption_DeltaPercent.PerformsBusinessLogic = true;

                        // Passes true, so only the other Delta-Cross legs are recomputed, now with
                        // the new delta.
                        EQ_TradeOption_Column_NumberOfOptions__ComputeAll(tradeOption, true);		// update the "# of Options" of all the trades

                        // When a direction can be derived from the legs, it is passed on to
                        // EQ_TradeOption_Column_LegalEntityADirection__ComputeAll. When none can
                        // be derived, directions are left as they are.
                        if (EQ_TradeOption_Column_LegalEntityADirection__ComputeFromTheLegs(null, out var legalEntityADirection))		// update the "Legal Entity Direction" of all the trades  -	might change
                            EQ_TradeOption_Column_LegalEntityADirection__ComputeAll(legalEntityADirection, null, true);
                    }
                }
            }

            else		// case where 'NumberOfOption' is NOT set
            {
                // A cleared count on an ordinary leg clears the top quantity. Once the quantity
                // reads as null, ComputeAll nulls every other leg's count, and the payment amount
                // is recomputed.
                if (!tradeOption.BelongsToDeltaCrossSynthetic) {		// if Quantity is an input
                    EQ_TradeOption_Quantity.PerformsBusinessLogic = false;
                    EQ_TradeOption_Quantity.Set_Xml_Propagate_BusinessLogic_Gui(null);
                    EQ_TradeOption_Quantity.PerformsBusinessLogic = true;

                    EQ_TradeOption_Column_NumberOfOptions__ComputeAll(tradeOption, false);		// update the "# of Options" of all the trades

                    EQ_TradeOption_PaymentAmount.Compute();
                }
                else {		// if Quantity is an output
                    // On a Delta-Cross leg it is Delta % that is cleared, and only the other
                    // Delta-Cross legs are recomputed.
                    EQ_TradeOption_DeltaPercent.PerformsBusinessLogic = false;
                    EQ_TradeOption_DeltaPercent.Set_Xml_Propagate_BusinessLogic_Gui(null);
                    EQ_TradeOption_DeltaPercent.PerformsBusinessLogic = true;

                    EQ_TradeOption_Column_NumberOfOptions__ComputeAll(tradeOption, true);		// update the "# of Options" of all the trades
                }
            }
        }

        /// <summary>
        /// Returns +1 or -1 for a value about to be recomputed. When existingValue is non-zero its
        /// sign is used; otherwise the result is the answer to a Yes/No box, where Yes means
        /// positive. valueName is used only in the dialog text. For example, 12.5 gives +1 with no
        /// dialog, while null or 0 shows the dialog.
        /// </summary>
        static decimal EQ_TradeOption_Column_NumberOfOptions__computeOrAskForTheSign(decimal? existingValue, string valueName) {		// presented in the dialogbox.
            if (existingValue != null && existingValue > 0.0M)
                return +1.0M;
            if (existingValue != null && existingValue < 0.0M)
                return -1.0M;
            if (MessageBox.Show("As the prior '" + valueName + "' was either not defined or equal to 0, it is not possible to automatically imply the sign of the new value from the one of the prior value.\n"
                + "Consequently, you must indicate the sign of the newly-computed '" + valueName + "':\n"
                + "\n"
                + "    - click [Yes] to get a positive '" + valueName + "'.\n"
                + "   - click [No] to get a negative '" + valueName + "'.\n"
                , "Positive or Negative value?"
                , MessageBoxButtons.YesNo) == DialogResult.Yes) {
                return +1.0M;
            }
            else {
                return -1.0M;
            }

        }

        /// <summary>
        /// Recomputes NumberOfOptions on every leg except exceptedTradeOption (none is excepted
        /// when it is null), or only on Delta-Cross legs when the flag says so. Ordinary legs take
        /// the count from the top quantity and their absolute multiplier. Delta-Cross legs use the
        /// quantity and the absolute Delta % fraction instead. With no quantity, or no delta for a
        /// Delta-Cross leg, the count is nulled. A value is written only when it changes, and each
        /// write is made under the business-logic flag.
        /// </summary>
        public void EQ_TradeOption_Column_NumberOfOptions__ComputeAll(TradeSet_EQ_DataSet.TradeOptionRow exceptedTradeOption, bool onlyLooksAfterDeltaCrossSyntheticLegs) {
            // The quantity is read once before the loop, so every leg is computed from the same
            // value.
            var quantity		// long?    We want to work either with a long or with a null, rather than with a 'long?' which crashes when we want to do calculation about long.
                = EQ_TradeOption_Quantity.ValueLong != null
                    ? EQ_TradeOption_Quantity.ValueLong.Value		// Caution: "new" "(long?)" to avoid casting to long later.
                    : (long?)null;

            // Delta % is read at most once, on the first Delta-Cross leg that needs it.
            // usedToGetDeltaPercent records that it has been read, even when the result was null.
            decimal? deltaPercent = null;
            bool usedToGetDeltaPercent = false;

            foreach (var tradeOption in EQ_Trades_DataSet.TradeOption) {
                if (exceptedTradeOption == null || tradeOption.Id != exceptedTradeOption.Id) {
                    if (!onlyLooksAfterDeltaCrossSyntheticLegs || tradeOption.BelongsToDeltaCrossSynthetic) {
                        var nbOptions	// Corresponding value will be set into the trade option,   in case of blockage, nothing is set into the trade option.
                        = default(long?);
                        if (quantity != null) {		// case where 'Quantity' is set.
                            var absMultiplier = Math.Abs(tradeOption.Multiplier);
                            if (!tradeOption.BelongsToDeltaCrossSynthetic) {		// quantity can be deduced from multiplier and NbreOptions.
                                // The rounding flag is not reported to the user on this path.
                                nbOptions = EQ_TradeOption_Formula_NumberOfOptionsLong__Compute(
                                    quantity.Value,
                                    absMultiplier,
                                    out var hasRoundedResult);
                            }
                            else		// if "Delta-cross Synthetic", the formula is NPP
                            {	// One-leg-Multiplier is assumed to be 1 (theoretically: the multiplier is NOT inside "tradeOption").
                                if (!usedToGetDeltaPercent) {		// get the delta% of the top  (all the 'Legal Entity A-and-B' have the same top-level delta, and thus the same bottom-level delta)
                                    // For example, -30 becomes 0.3: the sign is dropped and the
                                    // percentage turned into a fraction.
                                    var deltaPercentRaw = EQ_TradeOption_DeltaPercent.ValueDecimal;
                                    deltaPercent = deltaPercentRaw == null
                                        ? default(decimal?)
                                        : Math.Abs(deltaPercentRaw.Value / 100);
                                    usedToGetDeltaPercent = true;
                                }
                                if (deltaPercent != null) {
                                    nbOptions = EQ_TradeOption_Formula_NumberOfOptionsLong__Compute(
                                        quantity.Value,
                                        deltaPercent.Value,
                                        out var hasRoundedResult);
                                }
                                else {
                                    nbOptions = default(long?);
                                }
                            }
                        }
                        else {
                            nbOptions = default(long?);
                        }

                        // Each write is flagged, so the number-of-options handlers here return at
                        // once if reached through it.
                        if (nbOptions != null) {
                            if (tradeOption.IsNumberOfOptionsNull()
                                    || tradeOption.NumberOfOptions != nbOptions.Value) {
                                EQ_TradeOption__PerformingBusinessLogic = true;
                                tradeOption.NumberOfOptions = nbOptions.Value;
                                EQ_TradeOption__PerformingBusinessLogic = false;
                            }
                        }
                        else {
                            if (!tradeOption.IsNumberOfOptionsNull()) {
                                EQ_TradeOption__PerformingBusinessLogic = true;
                                tradeOption.SetNumberOfOptionsNull();
                                EQ_TradeOption__PerformingBusinessLogic = false;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Refuses any multiplier edit on a Delta-Cross Synthetic leg. Ordinary legs are accepted
        /// with no check on the value.
        /// </summary>
        public string EQ_TradeOption_Column_Multiplier__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object multiplierObject) {
            if (EQ_TradeOption__PerformingBusinessLogic)		//   Performing business logic.
                return null;

            if (tradeOption.BelongsToDeltaCrossSynthetic) {
                return "You are not allowed to change the multiplier of 'Delta-Cross Synthetic' LEG in the grid. Instead, you should change the value of the 'Delta (+/- %)' field.";
            }

            return null;
        }
        /// <summary>
        /// After a multiplier change, it first recomputes this leg's count from the top quantity
        /// when one is set. It then recomputes the leg's price or percentage price. On ordinary
        /// legs it resets or re-derives the Legal Entity A direction, and it ends with a
        /// deal-description refresh.
        /// </summary>
        void EQ_TradeOption_Column_Multiplier__valueChanged_BusinessLogic(DataSetFactory.TradeSet_EQ_DataSet.TradeOptionRow tradeOption) {
            if (EQ_TradeOption__PerformingBusinessLogic)		//   Performing business logic.
                return;

            //  Commun

            if (this.EQ_TradeOption_Quantity.ValueLong != null) {

                EQ_TradeOption__PerformingBusinessLogic = true;
                // A Delta-Cross leg with no delta cannot get a count, so its count is nulled.
                // Otherwise the count is derived from the quantity and the absolute multiplier,
                // which also covers a Delta-Cross leg with a known delta.
                if (tradeOption.BelongsToDeltaCrossSynthetic
                        && this.EQ_TradeOption_DeltaPercent.ValueDecimal == null) {
                    tradeOption.SetNumberOfOptionsNull();
                }
                else {
                    // The absolute multiplier is passed here, as in the other places.
                    tradeOption.NumberOfOptions
                        = EQ_TradeOption_Formula_NumberOfOptionsLong__Compute(
                            this.EQ_TradeOption_Quantity.ValueLong.Value,
                            Math.Abs(tradeOption.Multiplier),
                            out var hasRoundedResult);
                    // Unlike ComputeAll, this path tells the user when the result was rounded.
                    if (hasRoundedResult) {
                        System.Windows.Forms.MessageBox.Show("For your information, 'Quantity' of leg (Id=" + tradeOption.Id + ") has been rounded.", "Rounding info");
                    }
                }
                EQ_TradeOption__PerformingBusinessLogic = false;
            }

            // The price per option takes precedence: the percentage price is recomputed only when
            // no price per option is set. With neither set, nothing is recomputed.
            if (!tradeOption.IsPricePerOptionNull()) {
                EQ_TradeOption_Price.Compute(tradeOption.Id);
            }
            else if (!tradeOption.IsPricePerOptionPercentageNull()) {
                EQ_TradeOption_PricePercentage.Compute(tradeOption.Id);
            }

            //  Not forOnlyDeltaCross

            if (!tradeOption.BelongsToDeltaCrossSynthetic) {
                // A zero-multiplier leg may not hold a direction, as the direction ValueChanging
                // check refuses one, so any existing value is nulled.
                if (tradeOption.Multiplier == 0.0M) {
                    if (!tradeOption.IsLegalEntityADirectionNull())
                        tradeOption.SetLegalEntityADirectionNull();
                }
                else {
                    // When a direction can be derived from the legs, this leg is set to it. Its
                    // opposite and the current Delta % are passed along with it.
                    if (EQ_TradeOption_Column_LegalEntityADirection__ComputeFromTheLegs(tradeOption, out var legalEntityADirection))
                        EQ_TradeOption_Column_LegalEntityADirection__set(
                            tradeOption,
                            EQ_TradeOption_Column_LegalEntityADirection__ConvertEnumToString(legalEntityADirection),
                            EQ_TradeOption_Column_LegalEntityADirection__ConvertEnumToString(EQ_TradeOption_Column_LegalEntityADirection__OppositeOf(legalEntityADirection)),
                            this.EQ_TradeOption_DeltaPercent.ValueDecimal);
                }
            }

            //	DataViewRow_DealDescription
            DataRow_DealDescription__Refresh();
        }

        /// <summary>
        /// Maps the direction text to a party BIC: "Buys" gives Party A's BIC, and any other
        /// non-empty text gives Party B's. Null or empty text gives null.
        /// </summary>
        public string EQ_TradeOption_Column_LegalEntityADirection__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOption) {
            var direction = tradeOption.IsLegalEntityADirectionNull()
                ? null
                : tradeOption.LegalEntityADirection;
            return direction == null || direction == ""
                ? null
                : direction == "Buys"
                    ? PartyA_LegalEntityBIC.ValueString
                    : PartyB_LegalEntityBIC.ValueString;
        }
        /// <summary>
        /// Same mapping as the BIC method above, but it returns legal entity names.
        /// </summary>
        public string EQ_TradeOption_Column_LegalEntityNameADirection__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeOptionRow tradeOption) {
            var direction = tradeOption.IsLegalEntityADirectionNull()
                ? null
                : tradeOption.LegalEntityADirection;
            return direction == null || direction == ""
                ? null
                : direction == "Buys"
                    ? PartyA_LegalEntityName.ValueString
                    : PartyB_LegalEntityName.ValueString;
        }

        /// <summary>
        /// Checks a proposed direction. Null or an empty string is always accepted. An ordinary leg
        /// with a zero multiplier is refused. A Delta-Cross leg is refused when Delta % is null or
        /// 0, and throws when its multiplier is 0. In all other cases the change is refused if any
        /// leg is read-only.
        /// </summary>
        public string EQ_TradeOption_Column_LegalEntityADirection__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, object legalEntityADirectionObject) {
            if (EQ_TradeOption__PerformingBusinessLogic)		//   Performing business logic.
                return null;

            // The object is cast to string, and an empty string is treated the same as null.
            var legalEntityADirection
                = legalEntityADirectionObject == null
                    ? (string)null
                    : (string)legalEntityADirectionObject == ""
                        ? (string)null
                        : (string)legalEntityADirectionObject;
            if (legalEntityADirection != null) {
                if (!tradeOption.BelongsToDeltaCrossSynthetic) {
                    if (tradeOption.Multiplier == 0.0M)
                        return "It is not possible to set the 'Legal Entity A Direction' when the Multiplier is 0.\n"
                        + "Press Escape to restore the prior cell value.";
                    else
                        return EQ_TradeOption_Column_LegalEntityADirection__ValueChanging_BusinessLogic_hasOneLegInReadOnlyAtLeast();
                }
                else		// must not modified when Delta not defined or when Delta is 0.
                {
                    var deltaPercent = EQ_TradeOption_DeltaPercent.ValueDecimal;
                    if (deltaPercent == null || deltaPercent.Value == 0.0M)
                        return "It is not possible to set the 'Legal Entity A Direction' of a 'Delta-Cross Synthetic' Leg when the Delta% is either undefined or 0.\n"
                        + "Press Escape to restore the prior cell value.";
                    if (tradeOption.Multiplier == 0.0M) {	// we let go such cases and we accept 0.51% for deltaPercent.Value in the previous test.
                        throw new Exception();
                    }
                    return EQ_TradeOption_Column_LegalEntityADirection__ValueChanging_BusinessLogic_hasOneLegInReadOnlyAtLeast();
                }
            } else
                return null;
        }




        /// <summary>
        /// Turns EQ_DataSet__hasOneLegInReadOnlyAtLeast into a message: a single read-only leg is
        /// enough to refuse the change, and null accepts it.
        /// </summary>
        string EQ_TradeOption_Column_LegalEntityADirection__ValueChanging_BusinessLogic_hasOneLegInReadOnlyAtLeast() {
            if (EQ_DataSet__hasOneLegInReadOnlyAtLeast())
                return "This 'Legal Entity A Direction' cannot be changed because this would imply the modifying of the 'Legal Entity A Direction' of an other Leg (1 at least) that is in the Read-Only mode.";
            else
                return null;
        }

        #endregion EQ_TradeOption: business-logic companions of a few column -changed methods.
    }
}
