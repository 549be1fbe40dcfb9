/*
 * Validates proposed edits to a trade's properties and applies listed expiry year and month
 * changes. The validation handler and its listed-expiry helper identify the edited property by its
 * extension identification and then its property, and pass the value to a column-specific
 * business-logic check whose message becomes the verdict. While the handler runs,
 * BrokerSpecificIntradayTradeId holds the trade being edited so the row lookups can find it. The
 * rest keeps leg ids aligned across TradeManagers, LegIds_BrokerSpecificIntradayTradeIds and trade
 * rows, derives the buy/sell direction and the buying and selling parties, resolves party rows
 * from reference data, and exposes values cached from the package Info XML.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using log4net;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;



namespace Norrizo.MwAccess.Client
{
    public partial class TradeSetManager : System.IDisposable
    {
        /// <summary>
        /// Sets errorMessage to null to accept a value, or to the text a business-logic check
        /// returns. The extension cases are tried in order and the first match wins.
        /// EqualsAndSetIfTrue receives caseExtensionIdentification by ref, and the
        /// PropertyIdentification comparisons inside the matched branch use that variable to
        /// identify the exact property.
        /// </summary>
        private void TradeSetUpdater_TradeValueChangingEvent(long brokerSpecificIntradayTradeId, PropertyIdentification propertyIdentification, PropertyIdentificationComplement propertyIdentificationComplement, object proposedValue, out string errorMessage)
        {

            RuleSet ruleSet = this.TradeSetListTableManager.MainForm.TradeVariabilityRuleSet;
            ExtensionIdentification caseExtensionIdentification = null;
            // The find helpers called below match rows against this member, so it must be set
            // before any lookup; it is set back to null at the end of the handler.
            BrokerSpecificIntradayTradeId = brokerSpecificIntradayTradeId;

            // Under this extension, only BrokerTradeId is accepted without a check; any other
            // property of the same extension throws.
            if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref caseExtensionIdentification, new ExtensionIdentificationSupplement(ruleSet._ProductTypeSelecting._TradeSetAndTradeState._Yes)))
            {
                if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet._ProductTypeSelecting._TradeSetAndTradeState._Yes.BrokerTradeId)))
                    errorMessage = null;
                else
                    throw new Exception();

            }
            else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref caseExtensionIdentification, new ExtensionIdentificationSupplement(ruleSet._ProductTypeSelecting._TradeState._RegisteredInMwAccess)))
            {
                // Under this extension, only MwAccessTradeModificationId is accepted; any other
                // property throws.
                if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet._ProductTypeSelecting._TradeState._RegisteredInMwAccess.MwAccessTradeModificationId)))
                    errorMessage = null;
                else
                    throw new Exception();

            }
            else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref caseExtensionIdentification, new ExtensionIdentificationDocumentType(ruleSet.__EQ_OP)))
            {
                // When no option row matches the current trade id, the edit passes unchecked (see
                // the final else).
                TradeSet_EQ_DataSet.TradeOptionRow tradeOptionRow = this.EQ_TradeOption__findByBrokerSpecificIntradayTradeId();

                if (tradeOptionRow is not null)
                {
                    if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP.LegalEntityBuyingTheOptions)))
                    {
                        // The proposed value names the party buying the options, so it is
                        // converted into the LegalEntityADirection form before the check.
                        string legalEntityADirection = this.EQ_TradeOption_Column_LegalEntityADirection__ConvertBuyingTheOptionToDirection((string)proposedValue);
                        errorMessage = this.EQ_TradeOption_Column_LegalEntityADirection__ValueChanging_BusinessLogic(tradeOptionRow, legalEntityADirection);
                    }
                    else if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP.NumberOfOptions)))
                    {
                        errorMessage = this.EQ_TradeOption_Column_NumberOfOptions__ValueChanging_BusinessLogic(tradeOptionRow, proposedValue);
                    }
                    else if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP.PricePerOptionValue)))
                    {
                        errorMessage = this.EQ_TradeOption_Column_PricePerOption__ValueChanging_BusinessLogic(tradeOptionRow, proposedValue);
                    }
                    else if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP.StrikePrice)))
                    {
                        errorMessage = this.EQ_TradeOption_Column_Strike__ValueChanging_BusinessLogic(tradeOptionRow, proposedValue);
                    }
                    else if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP.OptionType)))
                    {
                        // The value checked for DerivativeType is two characters: the first
                        // character of the stored exercise type followed by the call/put code. For
                        // example, if the exercise type value starts with X and the option type
                        // converts to Y, the check receives "XY".
                        string callOrPut = EQ_TradeOption_Column_DerivativeType__ConvertOptionTypeNameToOptionTypeCode((string)proposedValue);
                        // Throws if the exercise type is not set, because the first character
                        // cannot be built without it.
                        string ameOrEur = (this.TradeManagers[tradeOptionRow.Id].DocumentTypeInstance.__._EQ_._OP_.ExerciceType.Value ?? throw new Exception("Attempt to modify DerivativeType (Call or Put) while ExerciceType is not defined yet.")).Substring(0, 1);
                        errorMessage = this.EQ_TradeOption_Column_DerivativeType__ValueChanging_BusinessLogic(tradeOptionRow, ameOrEur + callOrPut);
                    }
                    else if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP.ExerciceType)))
                    {
                        // This is the mirror case: the new exercise type code goes first, and the
                        // call/put character from the row's current DerivativeType goes second.
                        string ameOrEur = EQ_TradeOption_Column_DerivativeType__ConvertExerciceTypeNameToExerciceTypeCode((string)proposedValue);
                        // Keeps the current call/put character; without one yet, only the exercise
                        // type code is checked.
                        string callOrPut = (!tradeOptionRow.IsDerivativeTypeNull() && tradeOptionRow.DerivativeType.Length > 1) ? tradeOptionRow.DerivativeType.Substring(1, 1) : "";
                        errorMessage = this.EQ_TradeOption_Column_DerivativeType__ValueChanging_BusinessLogic(tradeOptionRow, ameOrEur + callOrPut);
                    }
                    else
                    {
                        // Other EQ_OP properties have no business-logic check and are accepted.
                        errorMessage = null;
                    }
                }
                else
                {
                    errorMessage = null;
                }
            }
            else if (!this.tradeSetUpdater_TradeValueChangingEvent__ListedExpiryDateEntry__ExpiryYearAndMonth(propertyIdentification, new ExtensionIdentificationSupplement(ruleSet.__EQ_OP_ListedExpiryDateEntry), proposedValue, out errorMessage))
            {

                // This point is reached only when the listed-expiry helper did not claim the
                // property; if it did, the message that helper produced stands and these branches
                // are skipped. Whenever the helper returns false, it has already set errorMessage
                // to null, so unmatched properties below are accepted.
                if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref caseExtensionIdentification, new ExtensionIdentificationSupplement(ruleSet.__EQ_OP_ExerciceType)))
                {
                    // Only the GUI-only expiry date is checked here; other properties of this
                    // extension keep the null message.
                    if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP_ExerciceType.ExpiryDate_GuiOnly)))
                    {
                        // The proposed value is cast to DateTime?, so a null proposal reaches the
                        // check as a null date.
                        errorMessage = this.EQ_TradeOption_Column_ExpiryDate__CheckDueToAssociatedTradeUpdating((DateTime?)proposedValue);
                    }
                }

                else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref caseExtensionIdentification, new ExtensionIdentificationSharedInfo(ruleSet.__EQ_OP_SH_AEJ.__subscribing__EQ_OP_SH_EquityOptionPercentInput))
                  || propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref caseExtensionIdentification, new ExtensionIdentificationSharedInfo(ruleSet.__EQ_OP_SH_JP_EquityOptionPercentInput.__subscribing__EQ_OP_SH_EquityOptionPercentInput)))
                {

                    // The two share-option subscribing variants use the same set of properties, so
                    // both are compared against __EQ_OP_SH_EquityOptionPercentInput.
                    TradeSet_EQ_DataSet.TradeOptionRow tradeOptionRow = this.EQ_TradeOption__findByBrokerSpecificIntradayTradeId();

                    // HedgeLevel, StrikePercentage and PricePerOptionPercentage each go to their
                    // own check; any other property keeps the null message.
                    if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP_SH_EquityOptionPercentInput.HedgeLevel)))
                    {
                        errorMessage = this.EQ_TradeOption_Column_HedgeLevel__ValueChanging_BusinessLogic(tradeOptionRow, proposedValue);
                    }
                    else if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP_SH_EquityOptionPercentInput.StrikePercentage)))
                    {
                        errorMessage = this.EQ_TradeOption_Column_StrikePercentage__ValueChanging_BusinessLogic(tradeOptionRow, proposedValue);
                    }
                    else if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP_SH_EquityOptionPercentInput.PricePerOptionPercentage)))
                    {
                        errorMessage = this.EQ_TradeOption_Column_PricePerOptionPercentage__ValueChanging_BusinessLogic(tradeOptionRow, proposedValue);
                    }
                }
                else if (propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref caseExtensionIdentification, new ExtensionIdentificationSharedInfo(ruleSet.__EQ_OP_IN_AEJ.__subscribing__EQ_OP_IN_EquityOptionPercentInput))
                  || propertyIdentification.ExtensionIdentification.EqualsAndSetIfTrue(ref caseExtensionIdentification, new ExtensionIdentificationSharedInfo(ruleSet.__EQ_OP_IN_JP_EquityOptionPercentInput.__subscribing__EQ_OP_IN_EquityOptionPercentInput)))
                {

                    // The same pattern applies to the two index-option variants, compared against
                    // __EQ_OP_IN_EquityOptionPercentInput, with Basis added.
                    TradeSet_EQ_DataSet.TradeOptionRow tradeOptionRow = this.EQ_TradeOption__findByBrokerSpecificIntradayTradeId();
                    if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP_IN_EquityOptionPercentInput.HedgeLevel)))
                    {
                        errorMessage = this.EQ_TradeOption_Column_HedgeLevel__ValueChanging_BusinessLogic(tradeOptionRow, proposedValue);
                    }
                    // These are separate ifs rather than else-ifs, but a property equals at most
                    // one of them, so only one check assigns errorMessage.
                    if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP_IN_EquityOptionPercentInput.Basis)))
                    {
                        errorMessage = this.EQ_TradeOption_Column_BasisIfAny__ValueChanging_BusinessLogic(tradeOptionRow, proposedValue);
                    }
                    // ImpliedLevel is excluded, so it is accepted with the null message;
                    // StrikePercentage and PricePerOptionPercentage are tested only for other
                    // properties.
                    if (!propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP_IN_EquityOptionPercentInput.ImpliedLevel)))
                    {
                        if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP_IN_EquityOptionPercentInput.StrikePercentage)))
                        {
                            errorMessage = this.EQ_TradeOption_Column_StrikePercentage__ValueChanging_BusinessLogic(tradeOptionRow, proposedValue);
                        }
                        else if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP_IN_EquityOptionPercentInput.PricePerOptionPercentage)))
                        {
                            errorMessage = this.EQ_TradeOption_Column_PricePerOptionPercentage__ValueChanging_BusinessLogic(tradeOptionRow, proposedValue);
                        }
                    }
                }
                else
                {
                    errorMessage = null;
                }
            }

            // This clears the trade id so later lookups do not pick up this edit's row.
            BrokerSpecificIntradayTradeId = null;

        }


        /// <summary>
        /// This is the applied-value counterpart of the changing helper. It parses the year or
        /// month text with int.Parse, which throws FormatException on non-numeric text, and updates
        /// the option expiry. It returns true only when ExpiryYear or ExpiryMonth was handled.
        /// Other properties of the same extension return false.
        /// </summary>
        private bool tradeSetUpdater_TradeValueChangedEvent__ListedExpiryDateSelector__ExpiryYearAndMonth(PropertyIdentification propertyIdentification, ExtensionIdentification caseExtensionIdentification, object propertyInstanceValue)
        {
            if (propertyIdentification.ExtensionIdentification.Equals(caseExtensionIdentification))
            {
                RuleSet ruleSet = this.TradeSetListTableManager.MainForm.TradeVariabilityRuleSet;

                if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP_ListedExpiryDateEntry.ExpiryYear)))
                {
                    int value = int.Parse((string)propertyInstanceValue);
                    this.EQ_TradeOption_Column_ExpiryDateYear__UpdateDueToAssociatedTradeUpdating(value);
                    return true;
                }
                else if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP_ListedExpiryDateEntry.ExpiryMonth)))
                {
                    int value = int.Parse((string)propertyInstanceValue);
                    this.EQ_TradeOption_Column_ExpiryDateMonth__UpdateDueToAssociatedTradeUpdating(value);
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// Returns true whenever the extension matches, even for a property other than year or
        /// month (with a null message), so the caller's remaining branches do not run for this
        /// extension. For example, an ExpiryMonth proposal of "07" parses to 7 and is passed to the
        /// month check.
        /// </summary>
        private bool tradeSetUpdater_TradeValueChangingEvent__ListedExpiryDateEntry__ExpiryYearAndMonth(PropertyIdentification propertyIdentification, ExtensionIdentification caseExtensionIdentification, object proposedValue, out string errorMessage)
        {
            if (propertyIdentification.ExtensionIdentification.Equals(caseExtensionIdentification))
            {
                RuleSet ruleSet = this.TradeSetListTableManager.MainForm.TradeVariabilityRuleSet;

                if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP_ListedExpiryDateEntry.ExpiryYear)))
                {
                    int value = int.Parse((string)proposedValue);
                    errorMessage = this.EQ_TradeOption_Column_ExpiryDateYear__CheckDueToAssociatedTradeUpdating(value);
                }
                else if (propertyIdentification.Equals(new PropertyIdentification(caseExtensionIdentification, ruleSet.__EQ_OP_ListedExpiryDateEntry.ExpiryMonth)))
                {
                    int value = int.Parse((string)proposedValue);
                    errorMessage = this.EQ_TradeOption_Column_ExpiryDateMonth__CheckDueToAssociatedTradeUpdating(value);
                }
                else
                {
                    errorMessage = null;
                }
                return true;
            }

            errorMessage = null;
            return false;
        }



        /// <summary>
        /// This is the instance key; it matches what the static GetKey reads from a list row's
        /// "Intraday Id" column.
        /// </summary>
        public string GetKey()
        {
            return this.BrokerSpecificIntradayTradeSetId;
        }


        public static string GetKey(DataRow dataRow)
        {
            // The direct cast fails with InvalidCastException if the column holds DBNull.
            return (string)dataRow["Intraday Id"];
        }


        public void RefreshDescriptionRow()
        {
            this.TradeSetListTableManager.RefreshDescriptionRow(this);
        }

        /// <summary>
        /// Scans the rows linearly and returns the first row whose BrokerSpecificIntradayTradeId
        /// equals the current one, or null if none does. It depends on
        /// BrokerSpecificIntradayTradeId having been set first.
        /// </summary>
        private TradeSet_EQ_DataSet.TradeRow EQ_Trade__searchByBrokerSpecificIntradayTradeId()
        {
            TradeSet_EQ_DataSet.TradeRow tradeRow = null;

            foreach (TradeSet_EQ_DataSet.TradeRow _tradeRow in this.EQ_Trades_DataSet.Trade)
            {
                if (_tradeRow.BrokerSpecificIntradayTradeId == this.BrokerSpecificIntradayTradeId)
                {
                    tradeRow = _tradeRow;
                    break;
                }
            }

            return tradeRow;
        }


        /// <summary>
        /// Opens a gap at firstLegIdToShift by moving every leg from there up by one. The loop
        /// treats TradeManagers.Count as the highest leg id. It runs downward so that no entry is
        /// overwritten before it has been copied, and so that no two trade rows share an Id when
        /// EQ_Trade__SearchById runs. Example: with legs 1..3 and firstLegIdToShift 2, leg 3
        /// becomes 4, then leg 2 becomes 3, and key 2 is removed to free the slot.
        /// </summary>
        public void ShiftLegIdsStartingFrom_Up(int firstLegIdToShift)
        {
            for (int legId = this.TradeManagers.Count; legId >= firstLegIdToShift; legId--)
            {
                this.TradeManagers[legId + 1] = this.TradeManagers[legId];
                this.LegIds_BrokerSpecificIntradayTradeIds[legId + 1] = this.LegIds_BrokerSpecificIntradayTradeIds[legId];
                this.EQ_Trade__SearchById(legId).Id = legId + 1;
            }
            // After the loop, the old entry still sits at firstLegIdToShift, duplicated at the
            // next id, so it is removed here.
            if (this.TradeManagers.ContainsKey(firstLegIdToShift)) this.TradeManagers.Remove(firstLegIdToShift);
            if (this.LegIds_BrokerSpecificIntradayTradeIds.ContainsKey(firstLegIdToShift)) this.LegIds_BrokerSpecificIntradayTradeIds.Remove(firstLegIdToShift);
        }


        /// <summary>
        /// Closes the gap left by deletedLegId by pulling each later leg down by one, running
        /// upward. Count is captured first, so the last slot can be removed after the loop.
        /// Example: with keys 1..4 and leg 2 deleted, key 2 takes 3, key 3 takes 4, rows with Id 3
        /// and 4 become 2 and 3, and key 4 is removed.
        /// </summary>
        public void ShiftLegIdsStartingFrom_Down(int deletedLegId)
        {
            int tradeManagersCount = this.TradeManagers.Count;
            for (int legId = deletedLegId; legId < tradeManagersCount; legId++)
            {
                this.TradeManagers[legId] = this.TradeManagers[legId + 1];
                this.LegIds_BrokerSpecificIntradayTradeIds[legId] = this.LegIds_BrokerSpecificIntradayTradeIds[legId + 1];
                this.EQ_Trade__SearchById(legId + 1).Id = legId;
            }
            this.TradeManagers.Remove(tradeManagersCount);
            this.LegIds_BrokerSpecificIntradayTradeIds.Remove(tradeManagersCount);
        }


        /// <summary>
        /// Returns null for DBNull and otherwise casts the value directly, so a value of another
        /// type throws InvalidCastException; the three converters below follow the same rule.
        /// </summary>
        public static string ConvertStringColumnValueToString(object value)
        {
            if (value == DBNull.Value)
                return null;
            return (string)value;
        }

        public static decimal? ConvertDecimalColumnValueToDecimal(object value)
        {
            if (value == DBNull.Value)
                return null;
            return (decimal)value;
        }

        public static long? ConvertLongColumnValueToLong(object value)
        {
            if (value == DBNull.Value)
                return null;
            return (long)value;
        }

        /// <summary>
        /// Reads an int column but widens it to long?, so callers receive the same type as
        /// ConvertLongColumnValueToLong.
        /// </summary>
        public static long? ConvertIntColumnValueToInt(object value)
        {
            if (value == DBNull.Value)
                return null;
            return (long)(int)value;
        }



        /// <summary>
        /// Uses only the first TradeOption row. The direction flips with the sign of Multiplier: "A
        /// buys" when a positive multiplier goes with "Buys" or a non-positive one goes with
        /// anything else. Example: Multiplier -1 with "Buys" gives false versus true, so the result
        /// is "B buys". Returns an empty string when there is no row or no direction.
        /// </summary>
        public string GetTradeDirection()
        {
            var tradeOptionRow = this.EQ_Trades_DataSet.TradeOption.FirstOrDefault();
            if (tradeOptionRow == null || tradeOptionRow.IsLegalEntityADirectionNull()) return "";

            bool aBuys = tradeOptionRow.LegalEntityADirection == "Buys";

            if ((tradeOptionRow.Multiplier > 0) == aBuys) return "A buys";
            return "B buys";
        }


        /// <summary>
        /// Copies parties A and B into the buyer and seller fields of each option leg whose
        /// LegalEntityADirection is set, looking the leg up in TradeManagers by the option row's
        /// Id. On each pass the buyer side is corrected first, and the seller side is touched only
        /// when the buyer already matches, so a leg where both are wrong needs a second call.
        /// </summary>
        public void TryToSetTheDirectionsOfTradesWhenPartiesAreDefinedAfterwards()
        {
            if (this.EQ_Trades_DataSet is not null && this.EQ_Trades_DataSet.Trade.Count > 0)
            {
                foreach (TradeSet_EQ_DataSet.TradeOptionRow tradeOptionRow in this.EQ_Trades_DataSet.TradeOption)
                {
                    if (!tradeOptionRow.IsLegalEntityADirectionNull())
                    {
                        string direction = tradeOptionRow.LegalEntityADirection;
                        TradeManager tradeManager = this.TradeManagers[tradeOptionRow.Id];
                        // Legs without the option section are skipped, because the buyer and
                        // seller properties sit under it.
                        if (tradeManager.DocumentTypeInstance.__ is not null)
                        {
                            string bicA = tradeManager.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC.Value;
                            string bicB = tradeManager.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC.Value;
                            string nameA = tradeManager.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityName.Value;
                            string nameB = tradeManager.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityName.Value;
                            // "Buys" means party A buys the options, so A fills the buyer side and
                            // B the seller side; any other direction swaps them.
                            if (direction == "Buys")
                            {
                                if (tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntityBuyingTheOptions.Value != bicA)
                                {
                                    // UpdatedPropertyIdentification is set before these
                                    // assignments and cleared afterwards, so it names the property
                                    // being written only while the change is in progress.
                                    this.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(this.MainForm.TradeVariabilityRuleSet.__EQ_OP.LegalEntityBuyingTheOptions);
                                    tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntityNameBuyingTheOptions.Value = nameA;
                                    tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntityBuyingTheOptions.Value = bicA;
                                    List<string> legalEntityNameList = new();
                                    if (nameA != null) legalEntityNameList.Add(nameA);
                                    if (nameB != null) legalEntityNameList.Add(nameB);
                                    // The buyer-name choice list is rebuilt from whichever of the
                                    // two party names are non-null.
                                    tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntityNameBuyingTheOptions.SetItemListIfNecessary(legalEntityNameList.ToArray());
                                    this.TradeSetUpdater.UpdatedPropertyIdentification = null;
                                }
                                else if (tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntitySellingTheOptions.Value != bicB)
                                {
                                    this.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(this.MainForm.TradeVariabilityRuleSet.__EQ_OP.LegalEntitySellingTheOptions);
                                    // Null seller names and BICs are stored as empty strings,
                                    // while the buyer side stores them as they are.
                                    tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntityNameSellingTheOptions.Value = nameB ?? "";
                                    tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntitySellingTheOptions.Value = bicB ?? "";
                                    this.TradeSetUpdater.UpdatedPropertyIdentification = null;
                                }
                            }
                            else
                            {
                                if (tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntityBuyingTheOptions.Value != bicB)
                                {
                                    this.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(this.MainForm.TradeVariabilityRuleSet.__EQ_OP.LegalEntityBuyingTheOptions);
                                    tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntityNameBuyingTheOptions.Value = nameB;
                                    tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntityBuyingTheOptions.Value = bicB;
                                    List<string> legalEntityNameList = new();
                                    if (nameA != null) legalEntityNameList.Add(nameA);
                                    if (nameB != null) legalEntityNameList.Add(nameB);
                                    tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntityNameBuyingTheOptions.SetItemListIfNecessary(legalEntityNameList.ToArray());
                                    this.TradeSetUpdater.UpdatedPropertyIdentification = null;
                                }
                                else if (tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntitySellingTheOptions.Value != bicA)
                                {
                                    this.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(this.MainForm.TradeVariabilityRuleSet.__EQ_OP.LegalEntitySellingTheOptions);
                                    tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntityNameSellingTheOptions.Value = nameA ?? "";
                                    tradeManager.DocumentTypeInstance.__._EQ_._OP_.LegalEntitySellingTheOptions.Value = bicA ?? "";
                                    this.TradeSetUpdater.UpdatedPropertyIdentification = null;
                                }
                            }
                        }
                    }
                }

            }
        }


        public TradeSetPackage ToPackage()
        {
            // Produces a package that reuses the current Info and serializes the trade dataset
            // with DataSet.GetXml, which writes the data without its schema.
            return new TradeSetPackage { Info = this.TradeSetPackage.Info, TradeSet_EQ_String = this.EQ_Trades_DataSet.GetXml() };
        }


        public override string ToString()
        {
            // If BrokerTradeSetId is null, the ?. operator yields null, and string concatenation
            // treats that as empty.
            return "TradeSet " + this.UnderlyingReutersCode + " " + this.BrokerTradeSetId?.Value;
        }



        public string ToUserFriendlyString()
        {
            return this.BrokerTradeSetId?.ValueString
                + (string.IsNullOrWhiteSpace(this.UnderlyingReutersCode) ? "" : " on " + this.UnderlyingReutersCode)
                + (this.LegIds_BrokerSpecificIntradayTradeIds is null ? "" : " (" + this.LegIds_BrokerSpecificIntradayTradeIds.Count.ToString() + " Legs)")
                + " [State=" + this.TradeSetState.ToString() + "]";
        }


        public void PartyA_Bank__Compute()
        {
            // Resolves the party A bank row from reference data when a bank code is set; otherwise
            // clears it.
            if (this.PartyA_BankCode.Value != null)
            {
                this.PartyA_Bank = this.MainForm.TraderActivity_EQDataSet.Bank.FindByCode(this.PartyA_BankCode.ValueString);
            }
            else
            {
                this.PartyA_Bank = null;
            }
        }


        public void PartyA_Trader__Compute()
        {
            if (this.PartyA_TraderName.Value != null)
            {
                // The trader lookup uses the bank code together with the name, so the bank code
                // should be set before this is computed.
                this.PartyA_Trader = this.MainForm.TraderActivity_EQDataSet.Trader.FindByBankCodeName(this.PartyA_BankCode.ValueString, this.PartyA_TraderName.ValueString);
            }
            else
            {
                this.PartyA_Trader = null;
            }
        }


        public void PartyA_LegalEntity__Compute()
        {
            bool isDefined;
            // The defined flag sent to TradeCompletingTrigger follows whether a BIC is set, not
            // whether FindByBIC found a row.
            if (this.PartyA_LegalEntityBIC.Value != null)
            {
                this.PartyA_LegalEntity = this.MainForm.TraderActivity_EQDataSet.LegalEntity.FindByBIC(this.PartyA_LegalEntityBIC.ValueString);
                isDefined = true;
            }
            else
            {
                this.PartyA_LegalEntity = null;
                isDefined = false;
            }
            // Party A's defined state is reported to TradeCompletingTrigger on every call,
            // including when it is cleared.
            this.TradeCompletingTrigger.SetIsLegalEntityADefined(isDefined);
        }


        public void PartyB_Bank__Compute()
        {
            // Does the same for party B: sets the bank row when a code is present, otherwise null.
            if (this.PartyB_BankCode.Value != null)
            {
                this.PartyB_Bank = this.MainForm.TraderActivity_EQDataSet.Bank.FindByCode(this.PartyB_BankCode.ValueString);
            }
            else
            {
                this.PartyB_Bank = null;
            }
        }


        public void PartyB_Trader__Compute()
        {
            if (this.PartyB_TraderName.Value != null)
            {
                // Party B's trader is also looked up by bank code and name together.
                this.PartyB_Trader = this.MainForm.TraderActivity_EQDataSet.Trader.FindByBankCodeName(this.PartyB_BankCode.ValueString, this.PartyB_TraderName.ValueString);
            }
            else
            {
                this.PartyB_Trader = null;
            }
        }


        public void PartyB_legalEntity__Compute()
        {
            bool isDefined;
            if (this.PartyB_LegalEntityBIC.Value != null)
            {
                this.PartyB_LegalEntity = this.MainForm.TraderActivity_EQDataSet.LegalEntity.FindByBIC(this.PartyB_LegalEntityBIC.ValueString);
                isDefined = true;
            }
            else
            {
                this.PartyB_LegalEntity = null;
                isDefined = false;
            }
            // Party B's defined state is reported to the trigger in the same way as party A's.
            this.TradeCompletingTrigger.SetIsLegalEntityBDefined(isDefined);
        }

        #region access

        /// <summary>
        /// Holds the value cached from Info by BrokerName__initialize; it is null before
        /// initialization and after BrokerName__dispose.
        /// </summary>
        public string BrokerName
        {
            get
            {
                return this.brokerName__private;
            }

        }

        private void BrokerName__initialize()
        {
            // SelectSingleNode returns null when the XPath matches nothing, and reading InnerText
            // then throws NullReferenceException.
            this.brokerName__private = this.TradeSetPackage.Info.SelectSingleNode(TradeSetManager.BrokerName__XPath)
                .InnerText;
        }

        private void BrokerName__dispose()
        {
            this.brokerName__private = null;
        }



        public string BrokerSpecificIntradayTradeSetId
        {
            get
            {
                return this.BrokerSpecificIntradayTradeSetId__private;
            }

        }

        private void BrokerSpecificIntradayTradeSetId__initialize()
        {
            // The id is read from Info in the same way; GetKey returns this cached value.
            this.BrokerSpecificIntradayTradeSetId__private = this.TradeSetPackage.Info.SelectSingleNode(TradeSetManager.BrokerSpecificIntradayTradeSetId__XPath)
                .InnerText;
        }

        private void BrokerSpecificIntradayTradeSetId__dispose()
        {
            this.BrokerSpecificIntradayTradeSetId__private = null;
        }



        public string CreationDateString
        {
            get
            {
                return this.CreationDate__private;
            }
        }

        public DateTime CreationDateDate
        {
            get
            {
                // Parses with the invariant culture; the stored string must match yyyy-MM-dd
                // exactly, or FormatException is thrown.
                return DateTime.ParseExact(this.CreationDateString, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            }

        }

        private void CreationDate__initialize()
        {
            // Joins year, month and day with hyphens, so CreationDateYear, CreationDateDay and
            // CreationDateMonth must be initialized first, or null parts produce a malformed
            // string such as "--".
            this.CreationDate__private = this.CreationDateYear
                + "-" + this.CreationDateMonth
                + "-" + this.CreationDateDay;
        }

        private void CreationDate__dispose()
        {
            this.CreationDate__private = null;
        }



        public string CreationDateDay
        {
            get
            {
                return this.CreationDateDay__private;
            }

        }

        private void CreationDateDay__initialize()
        {
            // Caches the day text from Info; CreationDate__initialize depends on this running
            // before it.
            this.CreationDateDay__private = this.TradeSetPackage.Info.SelectSingleNode(TradeSetManager.CreationDateDay__XPath)
                .InnerText;
        }

        private void CreationDateDay__dispose()
        {
            this.CreationDateDay__private = null;
        }



        public string CreationDateMonth
        {
            get
            {
                return this.CreationDateMonth__private;
            }

        }

        private void CreationDateMonth__initialize()
        {
            // Caches the month text from Info for CreationDate__initialize to join.
            this.CreationDateMonth__private = this.TradeSetPackage.Info.SelectSingleNode(TradeSetManager.CreationDateMonth__XPath)
                .InnerText;
        }

        #endregion
    }

}
