/*
 * Keeps the option legs of an equity trade set consistent with one another and with the trade
 * document. A direction ("Buys" or "Sells") set on one leg is turned into the direction a
 * positive-multiplier leg would carry. It is then written onto the other legs, where the sign of
 * each leg's multiplier decides whether that leg gets the direction or its opposite. Those writes
 * are wrapped in the EQ_TradeOption__PerformingBusinessLogic flag so the change handler does not
 * run again for them. Static formulas convert between quantity, delta, number of options, per-leg
 * prices and percentage amounts, using MidpointRounding.AwayFromZero when they round. Further
 * methods add or remove added legs and the two delta-cross synthetic legs, keep the trade count
 * and the saved leg-id map in step, and load the EQ data set from the package XML before hooking
 * its events.
 */
using DevExpress.XtraEditors.Controls;
using Norrizo.MwAccess.Client;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.TradeVariability;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Norrizo.MwAccess.Client
{
    public partial class TradeSetManager : IDisposable
    {
        /// <summary>
        /// Copies the leg's direction into the trade document as the BIC and name of the entity
        /// buying the options. The name and its item list are only rewritten when the BIC differs,
        /// so the two always change together.
        /// </summary>
        private void EQ_TradeOption_Column_LegalEntityADirection__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            // With no __ section in the document there is nothing to write into, so the method
            // returns before reading the leg.
            if (tradeManager.DocumentTypeInstance.__ == null)
            {
                // 1st U-Turn
                return;
            }

            string CorrespondingValueInTheTrade = EQ_TradeOption_Column_LegalEntityADirection__AdaptValueToCorrespondingValueInTheTrade(tradeOption);
            string CorrespondingNameValueInTheTrade = EQ_TradeOption_Column_LegalEntityNameADirection__AdaptValueToCorrespondingValueInTheTrade(tradeOption);
            // TradeSetUpdater.UpdatedPropertyIdentification names the property being written for
            // the duration of these assignments. It is reset to null once they finish.
            if (tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntityBuyingTheOptions.Value != CorrespondingValueInTheTrade)
            {
                // update the BIC
                TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP.LegalEntityBuyingTheOptions);
                tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntityBuyingTheOptions.Value = CorrespondingValueInTheTrade;

                // update the Name
                tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntityNameBuyingTheOptions.Value = CorrespondingNameValueInTheTrade;
                // The choices are the names of party A and then party B. A null name is skipped,
                // so the list can hold zero, one or two entries.
                List<string> LegalEntityNameBuyingTheOptions_PossibleChoices = new List<string>();
                string _PartyA_LegalEntityName = this.PartyA_LegalEntityName.ValueString;
                string _PartyB_LegalEntityName = this.PartyB_LegalEntityName.ValueString;
                if (_PartyA_LegalEntityName != null) LegalEntityNameBuyingTheOptions_PossibleChoices.Add(_PartyA_LegalEntityName);
                if (_PartyB_LegalEntityName != null) LegalEntityNameBuyingTheOptions_PossibleChoices.Add(_PartyB_LegalEntityName);
                tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntityNameBuyingTheOptions.SetItemListIfNecessary(LegalEntityNameBuyingTheOptions_PossibleChoices.ToArray());

                TradeSetUpdater.UpdatedPropertyIdentification = null;
            }
        }

        /// <summary>
        /// Spreads a direction changed on one leg to all the other legs. Nothing is spread when the
        /// changed leg has no direction or a zero multiplier, because then no positive-multiplier
        /// direction can be derived.
        /// </summary>
        private void EQ_TradeOption_Column_LegalEntityADirection__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption)
        {
            // The flag is raised by EQ_TradeOption_Column_LegalEntityADirection__set around its
            // own writes. Returning here stops those writes from starting a second round of
            // spreading.
            if (EQ_TradeOption__PerformingBusinessLogic)
            {
                // 1st U-Turn
                return;
            }

            // Example: the changed leg holds "Sells" with Multiplier -2, so the positive-leg
            // direction is Buys. ComputeAll then writes Buys on positive-multiplier legs and Sells
            // on negative ones, leaving this leg as the user set it.
            EQ_TradeOption_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier;
            if (EQ_TradeOption_Column_LegalEntityADirection__Of_a_Strategy_Leg_with_a_positive_Multiplier(thisTradeOption, out legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier))
            {
                // Write the LegalEntityADirection in every EQ_TradeOption (which are not exceptedTradeOption) for all other EQ_TradeOption than exceptedTradeOption
                EQ_TradeOption_Column_LegalEntityADirection__ComputeAll(legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier, thisTradeOption, onlyLooksAfterDeltaCrossSyntheticLegs: false);

                // 1st U-Turn: is not Smart
                EQ_TradeOption__RefreshState();

                RefreshDescriptionRow();
            }
        }


        /// <summary>
        /// Maps a BIC to a direction seen from party A: party A's BIC gives "Buys" and party B's
        /// gives "Sells". Party A is tested first, so if both parties share a BIC the answer is
        /// "Buys". An empty party BIC never matches, and null or unmatched input gives null.
        /// </summary>
        public string EQ_TradeOption_Column_LegalEntityADirection__ConvertBuyingTheOptionToDirection(string buyingTheOptionsLegalEntityBIC)
        {
            if (buyingTheOptionsLegalEntityBIC != null)
            {
                string _PartyA_LegalEntityBIC = this.PartyA_LegalEntityBIC.ValueString;
                string _PartyB_LegalEntityBIC = this.PartyB_LegalEntityBIC.ValueString;
                if (!string.IsNullOrEmpty(_PartyA_LegalEntityBIC) && buyingTheOptionsLegalEntityBIC == _PartyA_LegalEntityBIC) return "Buys";
                if (!string.IsNullOrEmpty(_PartyB_LegalEntityBIC) && buyingTheOptionsLegalEntityBIC == _PartyB_LegalEntityBIC) return "Sells";
                return null;
            }
            return null;
        }
        /// <summary>
        /// Scans legs in table order, skipping the excepted leg (matched by Id; null excepts none).
        /// It returns the first leg that yields a defined direction, normalised to a positive
        /// multiplier. When no leg qualifies, including on an empty table, the out value is
        /// NotDefined and the result is false.
        /// </summary>
        public bool EQ_TradeOption_Column_LegalEntityADirection__ComputeFromTheLegs(TradeSet_EQ_DataSet.TradeOptionRow exceptedTradeOption, out EQ_TradeOption_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier)
        {
            foreach (TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption in EQ_Trades_DataSet.TradeOption)
            {
                if (exceptedTradeOption == null || thisTradeOption.Id != exceptedTradeOption.Id)
                {
                    if (EQ_TradeOption_Column_LegalEntityADirection__Of_a_Strategy_Leg_with_a_positive_Multiplier(thisTradeOption, out legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier))
                    {
                        return true;
                    }
                }
            }

            legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeOption_Column_LegalEntityADirection__Enum.NotDefined;
            return false;
        }
        /// <summary>
        /// Normalises a leg's direction to what a leg with a positive multiplier would carry.
        /// Examples: "Buys" with Multiplier 0.5 gives Buys and true; "Buys" with -1 gives Sells and
        /// true; any direction with Multiplier 0, or no direction, gives NotDefined and false.
        /// </summary>
        public bool EQ_TradeOption_Column_LegalEntityADirection__Of_a_Strategy_Leg_with_a_positive_Multiplier(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, out EQ_TradeOption_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier)
        {
            // An empty string is treated like null so it maps to NotDefined instead of reaching
            // the default case of ConvertStringToEnum, which throws. Any value other than "Buys",
            // "Sells", null or empty still throws.
            string legalEntityADirection = tradeOption.IsLegalEntityADirectionNull() || tradeOption.LegalEntityADirection == "" ? null : tradeOption.LegalEntityADirection;
            EQ_TradeOption_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_that_Strategy_Leg = EQ_TradeOption_Column_LegalEntityADirection__ConvertStringToEnum(legalEntityADirection);

            if (legalEntityADirectionEnum_of_that_Strategy_Leg == EQ_TradeOption_Column_LegalEntityADirection__Enum.NotDefined)
            {
                legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = legalEntityADirectionEnum_of_that_Strategy_Leg;
                return false;
            }

            if (tradeOption.Multiplier > 0)
            {
                legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = legalEntityADirectionEnum_of_that_Strategy_Leg;
                return true;
            }

            if (tradeOption.Multiplier < 0)
            {
                legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeOption_Column_LegalEntityADirection__OppositeOf(legalEntityADirectionEnum_of_that_Strategy_Leg);
                return true;
            }

            legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeOption_Column_LegalEntityADirection__Enum.NotDefined;
            return false;

        }
        /// <summary>
        /// Writes the direction onto every leg except the excepted one, or only onto the synthetic
        /// legs when onlyLooksAfterDeltaCrossSyntheticLegs is set. With NotDefined, both strings
        /// are null, so each leg considered has its direction cleared.
        /// </summary>
        public void EQ_TradeOption_Column_LegalEntityADirection__ComputeAll(EQ_TradeOption_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier, TradeSet_EQ_DataSet.TradeOptionRow exceptedTradeOption, bool onlyLooksAfterDeltaCrossSyntheticLegs)
        {
            string legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeOption_Column_LegalEntityADirection__ConvertEnumToString(legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier);
            // The opposite is computed once here rather than per leg. It is null whenever the
            // positive direction is null.
            string the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier = legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier == null ? null : EQ_TradeOption_Column_LegalEntityADirection__ConvertEnumToString(EQ_TradeOption_Column_LegalEntityADirection__OppositeOf(legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier));

            // Delta (%) is read once before the loop and passed to every leg.
            // EQ_TradeOption_Column_LegalEntityADirection__set only looks at it for synthetic
            // legs.
            decimal? deltaPercent = EQ_TradeOption_DeltaPercent.ValueDecimal;

            foreach (TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption in EQ_Trades_DataSet.TradeOption)
            {
                // Write the LegalEntityADirection in thisTradeOption, if thisTradeOption not exceptedTradeOption
                if (exceptedTradeOption == null || thisTradeOption.Id != exceptedTradeOption.Id)
                {
                    // and if onlyLooksAfterDeltaCrossSyntheticLegs, will focus only upon legs which .BelongsToDeltaCrossSynthetic
                    if (!onlyLooksAfterDeltaCrossSyntheticLegs || thisTradeOption.BelongsToDeltaCrossSynthetic)
                        EQ_TradeOption_Column_LegalEntityADirection__set(thisTradeOption, legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier, the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier, deltaPercent);
                }
            }
        }

        /// <summary>
        /// Sets the multipliers of the two synthetic legs from Delta (%), with the call sold and
        /// the put bought. Example: a delta of 40 gives a call of -0.4 and a put of 0.4; with no
        /// delta they get -1 and +1.
        /// </summary>
        internal void EQ_TradeOption_Column_Multiplier_ComputeAllSynthetic(decimal? deltaValue)
        {
            // Only the first synthetic leg whose DerivativeType contains "C" and the first
            // containing "P" are used; any further synthetic legs are left alone.
            TradeSet_EQ_DataSet.TradeOptionRow callLeg = EQ_Trades_DataSet.TradeOption.Where(x => x.BelongsToDeltaCrossSynthetic && x.DerivativeType.Contains("C")).FirstOrDefault();
            TradeSet_EQ_DataSet.TradeOptionRow putLeg = EQ_Trades_DataSet.TradeOption.Where(x => x.BelongsToDeltaCrossSynthetic && x.DerivativeType.Contains("P")).FirstOrDefault();

            // When either synthetic leg is absent, an ArgumentException is thrown before any
            // multiplier is changed.
            if (callLeg == null || putLeg == null)
            {
                throw new ArgumentException("ComputeAllSynthetic() expect synthetics");
            }

            if (!deltaValue.HasValue)
            {
                callLeg.Multiplier = -1;
                putLeg.Multiplier = 1;
                return;
            }

            callLeg.Multiplier = -1 * deltaValue.Value / 100;
            putLeg.Multiplier = deltaValue.Value / 100;
        }

        /// <summary>
        /// Decides the direction one leg must carry and writes it only if it differs from the
        /// current value. On a leg outside the synthetic, a positive multiplier takes the given
        /// direction, a negative one takes the opposite, and zero clears it. Synthetic legs follow
        /// the same rule only when Delta (%) has a non-zero value and are otherwise cleared. A null
        /// direction clears any leg. Example: direction Buys, synthetic call with multiplier -0.4
        /// and delta 40 gives Sells; with delta 0 it is cleared.
        /// </summary>
        private void EQ_TradeOption_Column_LegalEntityADirection__set(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, string legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier, string the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier, decimal? deltaPercent)
        {
        
            string       newValue   = null;
            bool         isNewValue = false;

            if (legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier != null)
            {
                if (!tradeOption.BelongsToDeltaCrossSynthetic)
                {
                    if (tradeOption.Multiplier > 0)
                    {
                        if (tradeOption.IsLegalEntityADirectionNull() || tradeOption.LegalEntityADirection != legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier) { newValue = legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier; isNewValue = true; }
                    }
                    else if (tradeOption.Multiplier < 0)
                    {
                        if (tradeOption.IsLegalEntityADirectionNull() || tradeOption.LegalEntityADirection != the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier) { newValue = the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier; isNewValue = true; }
                    }
                    else // this block is here such as when the user changes a Multiplier from zero to non-zero, it will automatically fill in the column 'EQ_TradeOption.LegalEntityADirection'
                    {
                        // A zero-multiplier leg loses its direction. When its multiplier later
                        // becomes non-zero, the next run of this method fills the direction back
                        // in from the sign.
                        if (!tradeOption.IsLegalEntityADirectionNull()) { newValue = null; isNewValue = true; }
                    }
                }
                else if (deltaPercent.HasValue && deltaPercent.Value != 0)
                {
                    if (tradeOption.Multiplier > 0)
                    {
                        if (tradeOption.IsLegalEntityADirectionNull() || tradeOption.LegalEntityADirection != legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier) { newValue = legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier; isNewValue = true; }
                    }
                    else if (tradeOption.Multiplier < 0)
                    {
                        if (tradeOption.IsLegalEntityADirectionNull() || tradeOption.LegalEntityADirection != the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier) { newValue = the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier; isNewValue = true; }
                    }
                    else // this block is here such as when the user changes a Multiplier from zero to non-zero, it will automatically fill in the column 'EQ_TradeOption.LegalEntityADirection'
                    {
                        if (!tradeOption.IsLegalEntityADirectionNull()) { newValue = null; isNewValue = true; }
                    }
                }
                else
                {
                    // A synthetic leg with no Delta (%) or a zero delta carries no direction.
                    if (!tradeOption.IsLegalEntityADirectionNull()) { newValue = null; isNewValue = true; }
                }
            }
            else
            {
                if (!tradeOption.IsLegalEntityADirectionNull()) { newValue = null; isNewValue = true; }
            }

            // isNewValue is only set when the stored value differs, so unchanged legs cause no
            // write and no state refresh.
            if (isNewValue)
            {
                // The flag makes the column-change business logic return early instead of starting
                // a new round of spreading from this leg. It is lowered right after the single
                // write.
                EQ_TradeOption__PerformingBusinessLogic = true;
                if (newValue != null) { if (tradeOption.IsLegalEntityADirectionNull() || newValue != tradeOption.LegalEntityADirection) tradeOption.LegalEntityADirection = newValue; }// "Inherit from Legal Agreement"
                else                                                                                { tradeOption.SetLegalEntityADirectionNull(); }                           // "Nothing / Empty in this table"
                EQ_TradeOption__PerformingBusinessLogic = false;

                // 1st U-Turn: is not Smart
                EQ_TradeOption__RefreshState();
            }
        }

        #region EQ_TradeOption_Column_LegalEntityADirection

        /// <summary>
        /// Converts the enum to its stored string. NotDefined maps to null, which the set method
        /// treats as "clear the column". Undefined enum values throw.
        /// </summary>
        public string EQ_TradeOption_Column_LegalEntityADirection__ConvertEnumToString(EQ_TradeOption_Column_LegalEntityADirection__Enum legalEntityADirection)
        {
            switch (legalEntityADirection)
            {
                case EQ_TradeOption_Column_LegalEntityADirection__Enum.Buys:       return "Buys";
                case EQ_TradeOption_Column_LegalEntityADirection__Enum.Sells:      return "Sells";
                case EQ_TradeOption_Column_LegalEntityADirection__Enum.NotDefined: return null;
                default: throw new Exception();
            }
        }
        /// <summary>
        /// Accepts only "Buys", "Sells" and null. An empty string or any other text throws a plain
        /// Exception, so callers must turn "" into null first, as the positive-multiplier check
        /// does.
        /// </summary>
        public EQ_TradeOption_Column_LegalEntityADirection__Enum EQ_TradeOption_Column_LegalEntityADirection__ConvertStringToEnum(string legalEntityADirection)
        {
            switch (legalEntityADirection)
            {
                case "Buys":  return EQ_TradeOption_Column_LegalEntityADirection__Enum.Buys;
                case "Sells": return EQ_TradeOption_Column_LegalEntityADirection__Enum.Sells;
                case null:    return EQ_TradeOption_Column_LegalEntityADirection__Enum.NotDefined;
                default: throw new Exception();
            }
        }
        /// <summary>
        /// NotDefined stays NotDefined, so a missing direction never yields an opposite.
        /// </summary>
        public EQ_TradeOption_Column_LegalEntityADirection__Enum EQ_TradeOption_Column_LegalEntityADirection__OppositeOf(EQ_TradeOption_Column_LegalEntityADirection__Enum legalEntityADirection)
        {
            switch (legalEntityADirection)
            {
                case EQ_TradeOption_Column_LegalEntityADirection__Enum.Buys:       return EQ_TradeOption_Column_LegalEntityADirection__Enum.Sells;
                case EQ_TradeOption_Column_LegalEntityADirection__Enum.Sells:      return EQ_TradeOption_Column_LegalEntityADirection__Enum.Buys;
                case EQ_TradeOption_Column_LegalEntityADirection__Enum.NotDefined: return EQ_TradeOption_Column_LegalEntityADirection__Enum.NotDefined;
                default: throw new Exception();
            }

        }

        #endregion

        #region Computations

        #region EQ_TradeOption_Formula

        //   Quantity =   Number Of Options
        // --------------------------------
        //  Delta * abs(Multiplier Of Leg)
        // ==============================
        public static long EQ_TradeOption_Formula_QuantityDecimal__Compute(decimal numberOfOptionsDecimal, decimal absMultiplier, decimal absDelta__or__one, out bool hasRoundingError)
        {
            // Example: 1000 options, |multiplier| 2, delta 0.3 gives 1000 / 0.6 = 1666.666…, which
            // rounds to 1667 with hasRoundingError true. A zero multiplier or delta makes the
            // decimal division throw DivideByZeroException.
            decimal quantityDecimal_WithDecimalPart = numberOfOptionsDecimal / (absMultiplier * absDelta__or__one);
            decimal quantityDecimal_WithoutDecimalPart = Math.Round(quantityDecimal_WithDecimalPart, MidpointRounding.AwayFromZero);
            // The flag is true whenever the exact quotient had a fractional part, letting callers
            // warn that the quantity does not reproduce the number of options exactly.
            hasRoundingError = quantityDecimal_WithoutDecimalPart != quantityDecimal_WithDecimalPart;
            // The value is already whole, so Convert.ToInt64 only changes the type. It throws
            // OverflowException outside the range of long.
            return Convert.ToInt64(quantityDecimal_WithoutDecimalPart);
        }
        // Delta =   Number Of Options
        // ---------------------------
        //  Quantity * abs(Multiplier)
        // ==========================
        public static decimal EQ_TradeOption_Formula_AbsDelta__Compute(decimal numberOfOptionsDecimal, decimal absMultiplier, decimal quantityDecimal)
        {
            // Reverses the quantity formula. Example: 1000 / (2 × 1667) = 0.29994001…, which
            // rounds to 0.299940, so a rounded quantity gives back the delta only approximately. A
            // zero multiplier or quantity throws.
            return Math.Round(numberOfOptionsDecimal / (absMultiplier * quantityDecimal), 6, MidpointRounding.AwayFromZero);
        }

        // Number Of Options = Basket Quantity * abs(Multiplier)
        // =====================================================
        public static long EQ_TradeOption_Formula_NumberOfOptionsLong__Compute(long tradeSetQuantity, decimal multiplier, out bool hasRoundingError)
        {
            // The multiplier's sign is dropped. Example: quantity 10 and multiplier -0.45 give
            // 4.5, which rounds to 5 with hasRoundingError true; quantity 1000 gives exactly 450.
            decimal numberOfOptionsDecimal_WithDecimalPart = Math.Abs(multiplier) * Convert.ToDecimal(tradeSetQuantity);
            decimal numberOfOptionsDecimal_WithoutDecimalPart = Math.Round(numberOfOptionsDecimal_WithDecimalPart, MidpointRounding.AwayFromZero);
            
            hasRoundingError = numberOfOptionsDecimal_WithDecimalPart != numberOfOptionsDecimal_WithoutDecimalPart;
            return Convert.ToInt64(numberOfOptionsDecimal_WithoutDecimalPart);
        }

        //   Price (of the 1st leg) =                       Trade Set Price
        // ============================================================================================================================
        //                           (Trade Set Price - Post_Computed_Price_ContributionSum) + Current Price (of the 1st or last leg)
        // >>>                                               ==============================
        // > Multiplier Of The Last Leg                      Multiplier Of The Last Leg
        // ============================================================================================================================
        //  
        //   Price (of the last  leg) = Post_Computed_Price_ContributionSum
        public static decimal EQ_TradeOption_Formula_PricePerOption_OfTheLastLeg__Compute(decimal tradeSetPrice, decimal? postComputedPrice_ContributionSum, decimal multiplierOfTheLastLeg, decimal? currentPricePerOption_OfTheLastLeg)
        {
            // Example: trade set price 10, contribution sum 4, last-leg multiplier 2 and current
            // price 1 give (10 - 4) / 2 + 1 = 4. A negative multiplier flips the sign of the
            // adjustment, and a zero one throws.
            if (postComputedPrice_ContributionSum.HasValue)
            {
                decimal price = (tradeSetPrice - postComputedPrice_ContributionSum.Value) / multiplierOfTheLastLeg;
                if (currentPricePerOption_OfTheLastLeg.HasValue) price = price + currentPricePerOption_OfTheLastLeg.Value;
                return Math.Round(price, 6, MidpointRounding.AwayFromZero);
            }
            else
            {
                // Without a contribution sum, the trade set price is returned as given, unrounded,
                // and the other arguments are ignored.
                return tradeSetPrice;
            }
        }

        // Hedge Level       = Given
        // Implied Level     = Given
        //   A       =      P      * Hedge Level
        // ======   ================ 
        //        D           100
        public static decimal EQ_TradeOption_Formula_FromPercentage__Compute(decimal hedgeLevelOrImpliedLevel, decimal percentage)
        {
            // Example: 25 percent of a level of 4000 gives 1000, rounded to six decimal places.
            return Math.Round(percentage * hedgeLevelOrImpliedLevel / 100.0m, 6, MidpointRounding.AwayFromZero);
        }

        // Hedge Level       = Given
        // Implied Level     = Given
        //   P     = A * 100
        // =======  ========== 
        //    D     Hedge Level
        public static decimal EQ_TradeOption_Formula_ToPercentage__Compute(decimal hedgeLevelOrImpliedLevel, decimal amount)
        {
            // Example: an amount of 1000 against a level of 4000 gives 25. The division comes
            // before the multiplication by 100, and a zero level throws DivideByZeroException.
            return Math.Round(amount / hedgeLevelOrImpliedLevel * 100.0m, 6, MidpointRounding.AwayFromZero);
        }

        // if (IsUnderlyingShare) =>  HedgeLevel
        // Percentage    =  A * 100
        // ==========       ==========
        // HedgeLevel         P
        // if (IsUnderlyingIndex) =>  HedgeLevel + BasisIfAny
        // Percentage    =  A * 100
        // ==========       ==========
        // HedgeLevel         P
        public decimal? EQ_TradeOption_Formula_CasePercentage___Level(TradeSet_EQ_DataSet.TradeOptionRow tradeOption)
        {
            // Picks the level that percentages refer to. For a share it is the hedge level alone;
            // for an index it is the hedge level plus the basis. Null means a needed value is
            // missing.
            if (IsUnderlyingShare)
            {
                return tradeOption.IsHedgeLevelNull() ? null : (decimal?)tradeOption.HedgeLevel;
            }
            else if (IsUnderlyingIndex)
            {
                // For an index, a missing hedge level or a missing basis each give null, so both
                // must be filled before a percentage can be turned into an amount.
                return !tradeOption.IsHedgeLevelNull() && !tradeOption.IsBasisIfAnyNull() ? (decimal?)(tradeOption.HedgeLevel + tradeOption.BasisIfAny) : null;
            }
            // Reached only when the underlying is neither a share nor an index.
            throw new Exception();
        }

        #endregion

        #region EQ_TradeOption

        /// <summary>
        /// Removes a leg added by hand. Strategy legs and synthetic legs are refused with a message
        /// box and nothing is changed.
        /// </summary>
        public void EQ_TradeOption__DeleteAddedLeg(TradeSet_EQ_DataSet.TradeOptionRow tradeOptionToBeDeleted)
        {
            if (tradeOptionToBeDeleted.BelongsToStrategy)
            {
                MessageBox.Show("The selected leg (Id = " + tradeOptionToBeDeleted.Id + ") belongs to the Strategy, and so, it cannot be removed with this 'Remove' button which is only able to remove 'Added-Legs'.\n\nUse the 'Strategy Name' drop-down list in the 'Selecting' TabPage to select an other Strategy which will removed this leg.");
                return;
            }

            if (tradeOptionToBeDeleted.BelongsToDeltaCrossSynthetic)
            {
                MessageBox.Show("The selected leg (Id = " + tradeOptionToBeDeleted.Id + ") belongs to the 'Delta-Cross Synthetic', and so, it cannot be removed with this 'Remove' button which is only able to remove 'Added-Legs'.\n\nUse the 'Includes Delta-Cross Synthetic' check-box to insert/remove the 2 Call-Put Legs of the 'Delta-Cross Synthetic'.");
                return;
            }

            // The trade count is lowered and shown before the row is deleted. The leg map and
            // broker ids are rebuilt afterwards, because
            // EQ_DataSet__Save_LegIds_TradeKeys_InInfoXml reads the remaining Trade rows.
            int totalNumberOfTrades = TotalNumberOfTrades.Value;

            totalNumberOfTrades--;
            TotalNumberOfTrades__Set_Gui_Trades(totalNumberOfTrades);

            EQ_TradeOption__DeleteTrade(tradeOptionToBeDeleted);
            MainForm.CheckEdit_TradeSet_EQ_Selecting_Includes____Refresh();
            this.EQ_DataSet__Save_LegIds_TradeKeys_InInfoXml();

            UpdateBrokerTradeIdsAndLegIds();
        }

        /// <summary>
        /// Adds a hand-made leg after the last leg that is not synthetic. Its trade key and leg id
        /// are both "Added-Leg n", with multiplier 1, the quantity from EQ_TradeOption_Quantity and
        /// a zero price.
        /// </summary>
        public void EQ_TradeOption__InsertAddedLeg()
        {
            // Synthetic ids are ignored here. Example: legs 1 and 2 with synthetic legs 3 and 4
            // give newId 3, an id still held by the synthetic call, which is why
            // ShiftLegIdsStartingFrom_Up(3) runs before the row is created.
            int idMax = 0;
            foreach (TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption in EQ_Trades_DataSet.TradeOption) if (!thisTradeOption.BelongsToDeltaCrossSynthetic && idMax < thisTradeOption.Id) idMax = thisTradeOption.Id;
            int newId = idMax + 1;

            int totalNumberOfTrades = TotalNumberOfTrades.Value;

            totalNumberOfTrades++;
            TotalNumberOfTrades__Set_Gui_Trades(totalNumberOfTrades);

            this.ShiftLegIdsStartingFrom_Up(newId);
            string tradeKey_and_legId = "Added-Leg " + newId;
            EQ_TradeOption__CreateTrade(totalNumberOfTrades, newId, legDerivativeType: null, tradeKey_and_legId, tradeKey_and_legId, legMultiplier: 1, this.EQ_TradeOption_Quantity.ValueLong, isPriceEqualToZero: true, false, false, BrokerTradeSetId.ValueString);

            MainForm.CheckEdit_TradeSet_EQ_Selecting_Includes____Refresh();

            this.EQ_DataSet__Save_LegIds_TradeKeys_InInfoXml();

            UpdateBrokerTradeIdsAndLegIds();
        }

        /// <summary>
        /// The 2 Call-Put legs of the delta-cross synthetic, after the other legs, with the exercise of the first leg:
        /// the call sold and the put bought (multipliers -1 and +1, or from the Delta (%) when typed).
        /// </summary>
        public void EQ_TradeOption__InsertDeltaCrossSyntheticLegs()
        {
            // The synthetic ids follow the highest id of every leg, so these two legs come last.
            // Example: legs 1–3 give ids 4 and 5.
            int idMax = 0;
            foreach (TradeSet_EQ_DataSet.TradeOptionRow thisTradeOption in EQ_Trades_DataSet.TradeOption) if (idMax < thisTradeOption.Id) idMax = thisTradeOption.Id;
            // The exercise letter comes from the first leg with a non-null DerivativeType: "A" if
            // that type starts with "A", otherwise "E". It is also "E" when no leg has a type. The
            // resulting "AC"/"EC" and "AP"/"EP" contain the letters that ComputeAllSynthetic
            // searches for.
            string exercise = EQ_Trades_DataSet.TradeOption.FirstOrDefault(r => !r.IsDerivativeTypeNull())?.DerivativeType.StartsWith("A") == true ? "A" : "E";

            // The count is raised by two before the rows exist, matching the two CreateTrade calls
            // below.
            int totalNumberOfTrades = TotalNumberOfTrades.Value + 2;
            TotalNumberOfTrades__Set_Gui_Trades(totalNumberOfTrades);
            EQ_TradeOption__CreateTrade(totalNumberOfTrades, idMax + 1, exercise + "C", "Delta-Cross Synthetic Call", "Synthetic Call", -1m, null, isPriceEqualToZero: true, false, true, BrokerTradeSetId.ValueString);
            EQ_TradeOption__CreateTrade(totalNumberOfTrades, idMax + 2, exercise + "P", "Delta-Cross Synthetic Put", "Synthetic Put", 1m, null, isPriceEqualToZero: true, false, true, BrokerTradeSetId.ValueString);
            // Without a Delta (%) value, the -1 and +1 passed to CreateTrade stay as the
            // multipliers.
            if (EQ_TradeOption_DeltaPercent.ValueDecimal.HasValue)
                EQ_TradeOption_Column_Multiplier_ComputeAllSynthetic(EQ_TradeOption_DeltaPercent.ValueDecimal);

            MainForm.CheckEdit_TradeSet_EQ_Selecting_Includes____Refresh();
            this.EQ_DataSet__Save_LegIds_TradeKeys_InInfoXml();
            UpdateBrokerTradeIdsAndLegIds();
        }

        #endregion

        #region EQ_DataSet
        /// <summary>
        /// Builds the EQ data set from the package's TradeSet_EQ_DataSet XML element.
        /// </summary>
        private void EQ_DataSet__initialise()
        {
            EQ_Trades_DataSet = new TradeSet_EQ_DataSet();
            EQ_Trades_DataSet.ReadXml(new System.Xml.XmlNodeReader(TradeSetPackage.TradeSet_EQ_DataSet.DocumentElement));
            // With Cascade, accepting or rejecting changes on a parent row of the
            // TradeOption__Trade relation also accepts or rejects them on its child rows.
            EQ_Trades_DataSet.Relations["TradeOption__Trade"].ChildKeyConstraint.AcceptRejectRule = AcceptRejectRule.Cascade;

            // Marks every loaded row Unchanged, so change tracking only sees edits made after
            // loading.
            EQ_Trades_DataSet.AcceptChanges();

            // Events are hooked only after reading and accepting, so loading the XML triggers none
            // of the handlers.
            EQ_DataSet__plugIntoEvents();
        }
        /// <summary>
        /// The four row families are plugged in here and unplugged in the same order by
        /// EQ_DataSet__disconnectFromEvents.
        /// </summary>
        private void EQ_DataSet__plugIntoEvents()
        {
            EQ_TradeOption__plugIntoEvents();
            EQ_TradeVarSwap__plugIntoEvents();
            EQ_TradeDivSwap__plugIntoEvents();
            EQ_TradeEquitySwap__plugIntoEvents();
        }
        private void EQ_DataSet__disconnectFromEvents()
        {
            EQ_TradeOption__disconnectFromEvents();
            EQ_TradeVarSwap__disconnectFromEvents();
            EQ_TradeDivSwap__disconnectFromEvents();
            EQ_TradeEquitySwap__disconnectFromEvents();
        }
        
        /// <summary>
        /// Rebuilds the map from Trade Id to BrokerSpecificIntradayTradeId, sorted by Id, and
        /// replaces the previous map as a whole. An empty table gives an empty map.
        /// </summary>
        public void EQ_DataSet__Save_LegIds_TradeKeys_InInfoXml()
        {
            SortedDictionary<int, int> _LegIds_BrokerSpecificIntradayTradeIds = new SortedDictionary<int, int>();
            foreach (TradeSet_EQ_DataSet.TradeRow thisTrade in EQ_Trades_DataSet.Trade)
            {
                int id = thisTrade.Id;
                int    _BrokerSpecificIntradayTradeId = thisTrade.BrokerSpecificIntradayTradeId; // may throw a StrongTypingException("The Id column is constrained to be non-null.", _e);				

                // A duplicate Id makes SortedDictionary.Add throw ArgumentException, and the old
                // map is then kept.
                _LegIds_BrokerSpecificIntradayTradeIds.Add(id, _BrokerSpecificIntradayTradeId);
            }

            LegIds_BrokerSpecificIntradayTradeIds = _LegIds_BrokerSpecificIntradayTradeIds;
        }

        /// <summary>
        /// Rows.Count counts every row in the collection, including rows marked Deleted but not yet
        /// accepted.
        /// </summary>
        private int EQ_DataSet__computeTheTotalNumberOfTrades()
        {
            return EQ_Trades_DataSet.Trade.Rows.Count;
        }

        /// <summary>
        /// Linear scan that returns the first trade with the given Id, or null if none matches.
        /// </summary>
        public TradeSet_EQ_DataSet.TradeRow EQ_Trade__SearchById(int id)
        {
            foreach (TradeSet_EQ_DataSet.TradeRow thisTrade in EQ_Trades_DataSet.Trade)
            {
                if (thisTrade.Id == id)
                {
                    return thisTrade;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true at the first trade whose displayed state maps to read-only; an empty table
        /// gives false.
        /// </summary>
        private bool EQ_DataSet__hasOneLegInReadOnlyAtLeast()
        {
            foreach (TradeSet_EQ_DataSet.TradeRow thisTrade in EQ_Trades_DataSet.Trade)
            {
                if (TradeStates.ComputeIsReadOnlyFromTradeState(TradeStates.ConvertStringToTradeState_Displayed(thisTrade.TradeState))) return true;
                // continue to next leg
            }
            return false;
        }

        #endregion

        #endregion
    }
}
