/*
 * Builds and loads the editor state of one trade set. The constructor stores the package, EQ data
 * sets, reference data and updater it is given, and subscribes to the updater's two trade-value
 * events. It then creates one control manager per editor, each tied to an XPath in the trade set
 * XML, an optional trade variability property identification and a control of the main form.
 * Initialize loads every editor with the Initializing flag set, registers each trade with the
 * completing trigger and computes the descriptions. After that the constructor links each leg id
 * to a trade manager already held by the main form's trade list, and Initialize_AfterSaving later
 * reloads the few fields a save changes.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraTab;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Norrizo.MwAccess.Client {
    public partial class TradeSetManager : IDisposable {
        // ==================
        // Properties
        // ==================
        private Dictionary<string, string> marketCodes_marketNames = new();
        private Dictionary<string, string> marketNames_marketCodes = new();

        // ===========
        // Constructor
        public TradeSetManager(TradeSetListTableManager tradeSetListTableManager, MwAccessCommon.TradeSetPackage tradeSetPackage, DataSetFactory.TradeSet_EQ tradeSet_EQ, Dictionary<string, object> underlyingTypedDataSets, TradeVariability.TradeSetUpdater tradeSetUpdater, MwAccessCommon.SharedByUtsBrokerAndMwAccess.UtsDeal utsDeal) {
            // Everything up to the leg linking runs inside this try, so a failure in any editor's
            // constructor or in Initialize skips all later editors and the leg linking as well.
            try {
                TradeSetListTableManager = tradeSetListTableManager;

                // MainForm is taken from the list table manager, so this assignment has to come
                // before every editor below, since each of them takes one of its controls.
                MainForm = TradeSetListTableManager.MainForm;

                TradeSetPackage = tradeSetPackage;

                TradeSet_EQ = tradeSet_EQ;
                
                // The cast reads the "Equity" entry of the reference data sets; a missing key or a
                // set of another type throws, and the catch below turns that into a message with
                // the manager only partly built. EQ_Underlying_ReutersCode.UnderlyingRow returns
                // null while Equity is null.
                Equity = (DataSetFactory.Equity)underlyingTypedDataSets["Equity"];

                UtsDeal = utsDeal;

                // Only the EQ code is registered here, and the reverse name-to-code map is not
                // filled in this constructor.
                marketCodes_marketNames["EQ"] = "Equity Derivatives";

                // The editors share this updater: they set its UpdatedPropertyIdentification just
                // before writing a value into a leg and reset it to null right after the write.
                TradeSetUpdater = tradeSetUpdater;

                // events
                TradeSetUpdater.TradeValueChangingEvent += TradeSetUpdater_TradeValueChangingEvent;

                TradeSetUpdater.TradeValueChangedEvent += TradeSetUpdater_TradeValueChangedEvent;

                // Created before Initialize, which registers every trade with it.
                TradeCompletingTrigger = new TradeCompletingTrigger(this);

                // The trade set id editor gets no identification of its own. When it changes, its
                // business logic writes the value into each leg's BrokerTradeId under an
                // identification built from the rule set's ProductTypeSelecting BrokerTradeId
                // property, then refreshes the description row and the trade set state.
                BrokerTradeSetId
                = new BrokerTradeSetId(this, BrokerTradeSetId__XPath, null, MainForm.TextEdit_TradeSet_BrokerTradeSetId);

                // Every party editor is bound to a single subscribing rule, PartyA's or PartyB's,
                // wrapped in a shared-info extension identification together with the party
                // property.
                TradeVariability.PropertyIdentification PartyPropertyIdentification(TradeVariability.SharedInfoExtensionSubscribing subscribing, TradeVariability.Property property) {
                    // The subscribing rule is wrapped in a one-element array, so each
                    // identification names exactly one party.
                    return new TradeVariability.PropertyIdentification(new TradeVariability.ExtensionIdentificationSharedInfo(new[] { subscribing }), property);
                }

                // The party editors select the party element by its Id attribute, 'A' here, and
                // pair PartyA's subscribing rule with the matching _Party property, such as
                // BankCode for this editor.
                PartyA_BankCode
                = new PartyA_BankCode(this, "XML/Parties/Party[@Id='A']/BankCode", PartyPropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_PartyA.__subscribing__Party, tradeVariabilityRuleSet._Party.BankCode), MainForm.ComboBoxEdit_TradeSet_Parties_PartyA_BankCode);
                // The bank name, legal entity name and payment amount editors get no XPath and no
                // rule identification, so they are not read from the trade set XML.
                PartyA_BankName
                = new PartyA_BankName(this, null, null, MainForm.ComboBoxEdit_TradeSet_Parties_PartyA_BankName);
                PartyA_TraderName
                = new PartyA_TraderName(this, "XML/Parties/Party[@Id='A']/TraderName", PartyPropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_PartyA.__subscribing__Party, tradeVariabilityRuleSet._Party.TraderName), MainForm.ComboBoxEdit_TradeSet_Parties_PartyA_TraderName);
                PartyA_LegalEntityBIC
                = new PartyA_LegalEntityBIC(this, "XML/Parties/Party[@Id='A']/LegalEntityBIC", PartyPropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_PartyA.__subscribing__Party, tradeVariabilityRuleSet._Party.LegalEntityBIC), MainForm.ComboBoxEdit_TradeSet_Parties_PartyA_LegalEntityBIC);
                PartyA_LegalEntityName
                = new PartyA_LegalEntityName(this, null, null, MainForm.ComboBoxEdit_TradeSet_Parties_PartyA_LegalEntityName);
                // The XPath ends in the singular RecipientName, while the control is a checked
                // combo box that can hold several names.
                PartyA_RecipientNames
                = new PartyA_RecipientNames(this, "XML/Parties/Party[@Id='A']/RecipientName", PartyPropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_PartyA.__subscribing__Party, tradeVariabilityRuleSet._Party.RecipientNames), MainForm.CheckedComboBoxEdit_TradeSet_Parties_PartyA_RecipientNames);
                // PartyA_BrokerName sets this identification on the updater while it writes its
                // value into the party A BrokerName of every leg whose document has a party A;
                // legs without one are skipped.
                PartyA_BrokerName
                = new PartyA_BrokerName(this, "XML/Parties/Party[@Id='A']/BrokerName", PartyPropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_PartyA.__subscribing__Party, tradeVariabilityRuleSet._Party.BrokerName), MainForm.ComboBoxEdit_TradeSet_Parties_PartyA_BrokerName);
                // The fee amount is read from the XML like the fee currency, but unlike the
                // currency it gets no rule identification.
                PartyA_FeeAmount
                = new PartyA_FeeAmount(this, "XML/Parties/Party[@Id='A']/Fee/Amount", null, MainForm.TextEdit_TradeSet_Parties_PartyA_FeeAmount);
                PartyA_FeeCurrency
                = new PartyA_FeeCurrency(this, "XML/Parties/Party[@Id='A']/Fee/Currency", PartyPropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_PartyA.__subscribing__Party, tradeVariabilityRuleSet._Party.FeeCurrency), MainForm.ComboBoxEdit_TradeSet_Parties_PartyA_FeeCurrency);

                // The party B editors mirror the party A block one for one, with Id='B' in each
                // XPath and PartyB's subscribing rule in each identification.
                PartyB_BankCode
                = new PartyB_BankCode(this, "XML/Parties/Party[@Id='B']/BankCode", PartyPropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_PartyB.__subscribing__Party, tradeVariabilityRuleSet._Party.BankCode), MainForm.ComboBoxEdit_TradeSet_Parties_PartyB_BankCode);
                PartyB_BankName
                = new PartyB_BankName(this, null, null, MainForm.ComboBoxEdit_TradeSet_Parties_PartyB_BankName);
                PartyB_TraderName
                = new PartyB_TraderName(this, "XML/Parties/Party[@Id='B']/TraderName", PartyPropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_PartyB.__subscribing__Party, tradeVariabilityRuleSet._Party.TraderName), MainForm.ComboBoxEdit_TradeSet_Parties_PartyB_TraderName);
                PartyB_LegalEntityBIC
                = new PartyB_LegalEntityBIC(this, "XML/Parties/Party[@Id='B']/LegalEntityBIC", PartyPropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_PartyB.__subscribing__Party, tradeVariabilityRuleSet._Party.LegalEntityBIC), MainForm.ComboBoxEdit_TradeSet_Parties_PartyB_LegalEntityBIC);
                PartyB_LegalEntityName
                = new PartyB_LegalEntityName(this, null, null, MainForm.ComboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName);
                PartyB_RecipientNames
                = new PartyB_RecipientNames(this, "XML/Parties/Party[@Id='B']/RecipientName", PartyPropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_PartyB.__subscribing__Party, tradeVariabilityRuleSet._Party.RecipientNames), MainForm.CheckedComboBoxEdit_TradeSet_Parties_PartyB_RecipientNames);
                PartyB_BrokerName
                = new PartyB_BrokerName(this, "XML/Parties/Party[@Id='B']/BrokerName", PartyPropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_PartyB.__subscribing__Party, tradeVariabilityRuleSet._Party.BrokerName), MainForm.ComboBoxEdit_TradeSet_Parties_PartyB_BrokerName);
                PartyB_FeeAmount
                = new PartyB_FeeAmount(this, "XML/Parties/Party[@Id='B']/Fee/Amount", null, MainForm.TextEdit_TradeSet_Parties_PartyB_FeeAmount);
                PartyB_FeeCurrency
                = new PartyB_FeeCurrency(this, "XML/Parties/Party[@Id='B']/Fee/Currency", PartyPropertyIdentification(tradeVariabilityRuleSet._ProductTypeSelecting_PartyB.__subscribing__Party, tradeVariabilityRuleSet._Party.FeeCurrency), MainForm.ComboBoxEdit_TradeSet_Parties_PartyB_FeeCurrency);

                // Its constructor passes no identification to the base. Its business logic writes
                // each leg's master agreement ReutersCode under the _MasterAgreementSelectingEQ
                // identification instead, and writes "" when the code is empty, Equity is null or
                // the code is not found. That logic also reaches EQ_TradeOption_MasterAgreement,
                // created further down, and it returns early while Initializing is true.
                EQ_Underlying_ReutersCode
                = new EQ_Underlying_ReutersCode(this, "XML/EQ/UnderlyingReutersCode", MainForm.TextEdit_TradeSet_EQ_Underlying_ReutersCode);

                // Accepts compares the derivative type row's column named after this table's
                // TableName plus "Code"; a row whose table lacks that column fails the filter.
                // With a TableName of DerivativeClass and a chosen code X, only rows whose
                // DerivativeClassCode is X pass.
                EQ_Selecting_DerivativeClassName
                = new EQ_Selecting_StrategyFilterName(this, "XML/EQ/SelectingFilters/DerivativeClassCode", MainForm.ComboBoxEdit_TradeSet_EQ_DerivativeClassName, TradeSet_EQ.DerivativeClass, MainForm.EQ_Selecting_DerivativeClassNames_DerivativeClassCodes);
                EQ_Selecting_FilterName
                = new EQ_Selecting_StrategyFilterName(this, "XML/EQ/SelectingFilters/FilterCode", MainForm.ComboBoxEdit_TradeSet_EQ_FilterName, TradeSet_EQ.Filter, MainForm.EQ_Selecting_FilterNames_FilterCodes);
                EQ_Selecting_ContainsName
                = new EQ_Selecting_StrategyFilterName(this, "XML/EQ/SelectingFilters/ContainsCode", MainForm.ComboBoxEdit_TradeSet_EQ_ContainsName, TradeSet_EQ.Contains, MainForm.EQ_Selecting_ContainsNames_ContainsCodes);
                // Unlike the other selecting filters, the legs filter has no data table and no
                // name-to-code map.
                EQ_Selecting_LegsName
                = new EQ_Selecting_StrategyFilterName(this, "XML/EQ/SelectingFilters/LegsCode", MainForm.ComboBoxEdit_TradeSet_EQ_LegsName, null, null);
                // The strategy list is built from the four filters above, which are created first;
                // its items_compute leaves out any of them that is null. Strategies are stored by
                // code under XML/StrategyCode and shown by name.
                EQ_Selecting_StrategyName
                = new EQ_Selecting_StrategyName(this, "XML/StrategyCode", MainForm.ComboBoxEdit_TradeSet_EQ_StrategyName);

                // Its ValueLong is the quantity given to each option leg created when a strategy
                // is chosen.
                EQ_TradeOption_Quantity
                = new EQ_TradeOption_Quantity(this,
                    "XML/EQ/Trades_Option/Quantity", MainForm.TextEdit_TradeSet_EQ_TradeOption_Quantity);
                EQ_TradeOption_PricePercentage
                = new EQ_TradeOption_PricePercentage
                    (
                        this,
                        "XML/EQ/Trades_Option/PricePercentage",
                        MainForm.TextEdit_TradeSet_EQ_TradeOption_PricePercentage
                    );
                EQ_TradeOption_Price
                = new EQ_TradeOption_Price
                    (
                        this,
                        "XML/EQ/Trades_Option/Price",
                        MainForm.TextEdit_TradeSet_EQ_TradeOption_Price
                    );
                EQ_TradeOption_PriceCurrency
                = new EQ_TradeOption_PriceCurrency
                    (
                        this,
                        "XML/EQ/Trades_Option/PriceCurrency",
                        MainForm.TextEdit_TradeSet_EQ_TradeOption_PriceCurrency
                    );
                // The payment amount is the one option editor built without an XPath, and
                // Initialize fills it through Compute rather than through Initialize.
                EQ_TradeOption_PaymentAmount
                = new EQ_TradeOption_PaymentAmount
                    (
                        this,
                        MainForm.TextEdit_TradeSet_EQ_TradeOption_PaymentAmount
                    );
                EQ_TradeOption_MonoExpiry
                = new EQ_TradeOption_MonoExpiry(this, "XML/EQ/Trades_Option/MonoExpiry", MainForm.CheckEdit_TradeSet_EQ_TradeOption_MonoExpiry);
                EQ_TradeOption_IncludesDeltaCrossSynthetic
                = new EQ_TradeOption_IncludesDeltaCrossSynthetic(this, "XML/EQ/Trades_Option/IncludesDeltaCrossSynthetic", MainForm.CheckEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic);
                // The underlying editor's business logic recomputes this editor's items each time
                // the underlying changes after loading.
                EQ_TradeOption_MasterAgreement
                = new EQ_TradeOption_MasterAgreement(this, "XML/EQ/Trades_Option/MasterAgreement", MainForm.ComboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement);
                EQ_TradeOption_SettlementType
                = new EQ_TradeOption_SettlementType(this, "XML/EQ/Trades_Option/SettlementType", MainForm.ComboBoxEdit_TradeSet_EQ_TradeOption_SettlementType);
                EQ_TradeOption_SubType
                = new EQ_TradeOption_SubType(this, "XML/EQ/Trades_Option/SubType", MainForm.ComboBoxEdit_TradeSet_EQ_TradeOption_SubType);
                EQ_TradeOption_FX
                = new EQ_TradeOption_FX(this, "XML/EQ/Trades_Option/FX", MainForm.TextEdit_TradeSet_EQ_TradeOption_FX);
                EQ_TradeOption_DeltaPercent
                = new EQ_TradeOption_DeltaPercent(this, "XML/EQ/Trades_Option/DeltaPercent", MainForm.TextEdit_TradeSet_EQ_TradeOption_DeltaPercent);
                EQ_TradeOption_DeltaCrossSyntheticStrike
                = new EQ_TradeOption_DeltaCrossSyntheticStrike(this, "XML/EQ/Trades_Option/DeltaCrossSyntheticStrike", MainForm.TextEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike);

                // The share delta-cross flag is bound to __EQ_OP_SH.DeltaCross, while the share
                // buyer, seller, RIC, delta percent, quantity and price below use
                // __EQ_OP_SH_DeltaCross properties.
                DeltaShare_DeltaCross
                = new DeltaShare_DeltaCross(this, "XML/EQ/DeltaShare/DeltaCross", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_SH.DeltaCross), MainForm.CheckEdit_TradeSet_DeltaShare_DeltaCross);
                DeltaShare_Buyer
                = new DeltaShare_Buyer(this, "XML/EQ/DeltaShare/Buyer", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_SH_DeltaCross.BuyerPartyReference), MainForm.ComboBoxEdit_TradeSet_DeltaShare_Buyer);
                DeltaShare_Seller
                = new DeltaShare_Seller(this, "XML/EQ/DeltaShare/Seller", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_SH_DeltaCross.SellerPartyReference), MainForm.TextEdit_TradeSet_DeltaShare_Seller);
                // The share RIC is bound to the rule's InstrumentId property.
                DeltaShare_RIC
                = new DeltaShare_RIC(this, "XML/EQ/DeltaShare/RIC", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_SH_DeltaCross.InstrumentId), MainForm.TextEdit_TradeSet_DeltaShare_RIC);
                DeltaShare_DeltaPercent
                = new DeltaShare_DeltaPercent(this, "XML/EQ/DeltaShare/DeltaPercent", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_SH_DeltaCross.DeltaInPercent), MainForm.TextEdit_TradeSet_DeltaShare_DeltaPercent);
                DeltaShare_Quantity
                = new DeltaShare_Quantity(this, "XML/EQ/DeltaShare/Quantity", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_SH_DeltaCross.Quantity), MainForm.TextEdit_TradeSet_DeltaShare_Quantity);
                DeltaShare_Price
                = new DeltaShare_Price(this, "XML/EQ/DeltaShare/Price", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_SH_DeltaCross.PriceAmount), MainForm.TextEdit_TradeSet_DeltaShare_Price);
                // The offshore-cross flag is the one share field bound to the AEJ delta-cross rule
                // set instead of __EQ_OP_SH_DeltaCross.
                DeltaShare_OffshoreCross
                = new DeltaShare_OffshoreCross(this, "XML/EQ/DeltaShare/OffshoreCross", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_SH_AEJ_DeltaCross.OffshoreCross), MainForm.CheckEdit_TradeSet_DeltaShare_OffshoreCross);

                // The index delta-cross flag uses the same rule property as the share delta cross
                // (__EQ_OP_SH.DeltaCross), not an index-specific one.
                DeltaIndex_DeltaCross
                = new DeltaIndex_DeltaCross(this, "XML/EQ/DeltaIndex/DeltaCross", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_SH.DeltaCross), MainForm.CheckEdit_TradeSet_DeltaIndex_DeltaCross);
                // The index editors use __EQ_OP_IN_DeltaCross properties; the buyer is a combo box
                // and the seller a plain text edit, as on the share side.
                DeltaIndex_Buyer
                = new DeltaIndex_Buyer(this, "XML/EQ/DeltaIndex/Buyer", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_IN_DeltaCross.BuyerPartyReference), MainForm.ComboBoxEdit_TradeSet_DeltaIndex_Buyer);
                DeltaIndex_Seller
                = new DeltaIndex_Seller(this, "XML/EQ/DeltaIndex/Seller", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_IN_DeltaCross.SellerPartyReference), MainForm.TextEdit_TradeSet_DeltaIndex_Seller);
                // The future is bound to InstrumentId, the index to Description and the future
                // maturity to Maturity, so the editor names do not match the rule property names.
                DeltaIndex_Future
                = new DeltaIndex_Future(this, "XML/EQ/DeltaIndex/Future", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_IN_DeltaCross.InstrumentId), MainForm.TextEdit_TradeSet_DeltaIndex_Future);
                DeltaIndex_Index
                = new DeltaIndex_Index(this, "XML/EQ/DeltaIndex/Index", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_IN_DeltaCross.Description), MainForm.TextEdit_TradeSet_DeltaIndex_Index);
                DeltaIndex_FutureMaturity
                = new DeltaIndex_FutureMaturity(this, "XML/EQ/DeltaIndex/FutureMaturity", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_IN_DeltaCross.Maturity), MainForm.ComboBoxEdit_TradeSet_DeltaIndex_FutureMaturity);
                DeltaIndex_DeltaPercent
                = new DeltaIndex_DeltaPercent(this, "XML/EQ/DeltaIndex/DeltaPercent", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_IN_DeltaCross.DeltaInPercent), MainForm.TextEdit_TradeSet_DeltaIndex_DeltaPercent);
                DeltaIndex_Quantity
                = new DeltaIndex_Quantity(this, "XML/EQ/DeltaIndex/Quantity", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_IN_DeltaCross.Quantity), MainForm.TextEdit_TradeSet_DeltaIndex_Quantity);
                DeltaIndex_Price
                = new DeltaIndex_Price(this, "XML/EQ/DeltaIndex/Price", new TradeVariability.PropertyIdentification(tradeVariabilityRuleSet.__EQ_OP_IN_DeltaCross.PriceAmount), MainForm.TextEdit_TradeSet_DeltaIndex_Price);

                // initialize data and display
                Initialize();

                // This must run after Initialize, which loads the trade set data, and before the
                // loop below, which reads the leg-to-trade map it fills.
                LegIds_BrokerSpecificIntradayTradeIds_initialize();

                // The loop below takes each key as the leg id and each value as the trade id
                // passed to TradeManager.BuildKey.
                SortedDictionary<int, int> bstradeId2leg = LegIds_BrokerSpecificIntradayTradeIds;

                // In this constructor TradeManagers is assigned only here, after Initialize. The
                // editors' business logic that pushes values into legs checks it for null and
                // skips the legs while it is.
                TradeManagers = new();

                // Each pair maps a leg id to a broker-specific intraday trade id; the dictionary
                // is sorted, so legs are linked in ascending leg-id order.
                foreach (var pair in bstradeId2leg) {
                    var legId = pair.Key;
                    // The key is looked up in the main form's trade list, so that list must
                    // already hold the trades of this set when the trade set manager is built;
                    // otherwise each leg falls into the error branch below.
                    var tradeKey = TradeManager.BuildKey(pair.Value);
                    // A leg whose trade is not in local storage is left out of TradeManagers
                    // rather than stopping the load, so TradeManagers can hold fewer entries than
                    // there are legs and callers must not assume every leg id is present.
                    if(MainForm.TradeListTableManager.TradeManagerDictionary.ContainsKey(tradeKey))
                    {
                        // The indexer throws for a missing key, which the ContainsKey check above
                        // rules out.
                        TradeManager tradeManager = MainForm.TradeListTableManager.TradeManagerDictionary[tradeKey];
                        // If two leg ids map to the same trade id, both receive the same entry
                        // from the trade list.
                        TradeManagers[legId] = tradeManager;
                    }
                    else {
                        // The BrokerSpecificIntradayTradeSetId in the message was loaded by
                        // Initialize.
                        string message = $"The TradeSet ({BrokerSpecificIntradayTradeSetId}) is referring to the Trade ({tradeKey}) but the latter can not be found on the local storage.";
                        log.Error(message);
                        // One message box is shown per missing trade, so a trade set with several
                        // missing trades raises several dialogs in a row before the constructor
                        // returns.
                        MessageBox.Show(message);
                    }

                }

            }
            catch (Exception excp) {
                // Any failure while the editors are built or loaded is logged and shown, and the
                // constructor still returns. The instance may then be only partly set up, with
                // later editors still null and Initialize not run or run only in part.
                log.Error(excp);
                // Only the exception's Message is shown to the user, while the log receives the
                // whole exception.
                MessageBox.Show(excp.Message);
            }
        }

        /// <summary>
        /// Initializing stays true throughout, so editor loads are not sent out as updates. Keep
        /// new steps inside that window unless they are meant to send updates.
        /// </summary>
        public void Initialize() {
            // to avoid sending all updates
            Initializing = true;
            //
            // Generals
            //
            BrokerName__initialize();
            // The year, month and day parts are loaded before CreationDate, which may be built
            // from them.
            CreationDateYear__initialize();
            CreationDateMonth__initialize();
            CreationDateDay__initialize();
            CreationDate__initialize();
            BrokerSpecificIntradayTradeSetId__initialize();
            MwAccessTradeSetId__initialize();
            MwAccessTradeSetModificationId__initialize();
            TradeSetState__initialize();
            MarketCode__initialize();
            MarketName_initialize();
            // While Initializing is true the trade set id's business logic returns at once, so
            // loading it leaves the legs' BrokerTradeId values untouched.
            BrokerTradeSetId.Initialize();
            //
            // Parties
            //

            PartyA_BankCode.Initialize();
            PartyA_BankName.Initialize();
            PartyA_TraderName.Initialize();
            PartyA_LegalEntityBIC.Initialize();
            PartyA_LegalEntityName.Initialize();
            PartyA_RecipientNames.Initialize();
            // The same applies to the party broker name editors: during this load they do not
            // write into the legs' parties.
            PartyA_BrokerName.Initialize();
            PartyA_FeeAmount.Initialize();
            PartyA_FeeCurrency.Initialize();

            PartyB_BankCode.Initialize();
            PartyB_BankName.Initialize();
            PartyB_TraderName.Initialize();
            PartyB_LegalEntityBIC.Initialize();
            PartyB_LegalEntityName.Initialize();
            PartyB_RecipientNames.Initialize();
            // Party B is loaded only after the whole party A block, in the same order of fields.
            PartyB_BrokerName.Initialize();
            PartyB_FeeAmount.Initialize();
            PartyB_FeeCurrency.Initialize();

            // The underlying is loaded before the selecting editors and before the trade loop
            // below, which reads UnderlyingRow.
            EQ_Underlying_ReutersCode.Initialize();
            EQ_Selecting_DerivativeClassName.Initialize();
            EQ_Selecting_FilterName.Initialize();
            EQ_Selecting_ContainsName.Initialize();
            EQ_Selecting_LegsName.Initialize();
            // The strategy comes after the four filters its item list depends on. Its business
            // logic returns while Initializing is true, so loading it neither deletes the current
            // option legs nor creates new ones.
            EQ_Selecting_StrategyName.Initialize();

            //
            // TradeSet data (EQ_)
            //
            EQ_DataSet__initialise();

            // EQ_DataSet__initialise, called just above, has to run before this loop, which walks
            // the trade rows of EQ_Trades_DataSet.
            foreach(DataSetFactory.TradeSet_EQ_DataSet.TradeRow tradeRow in EQ_Trades_DataSet.Trade){

                // Every trade is registered with the completion trigger, even one that has no
                // option row.
                TradeCompletingTrigger.AddTrade(tradeRow.Id);

                // These are the option rows belonging to this trade row; a trade with none of them
                // stays registered with the trigger.
                var tradeOptionRows = tradeRow.GetTradeOptionRows();

                // A trade is marked as having its product type and master agreement key defined
                // only when it has exactly one option row and an underlying row exists. In every
                // other case the flags keep whatever default AddTrade gives them.
                if(tradeOptionRows.Length == 1){

                    // UnderlyingRow does not depend on the trade, so either every trade with a
                    // single option row gets both flags or none of them does. For trades with one,
                    // zero and two option rows and a known underlying, only the first trade is
                    // flagged.
                    if(UnderlyingRow != null) {

                    TradeCompletingTrigger.SetIsProductTypeNameDefined(tradeRow.Id, true);

                    TradeCompletingTrigger.SetIsMasterAgreementKey3Defined(tradeRow.Id, true);

                    }

                }
            }

            // The option editors are loaded only after the trade data set above.
            EQ_TradeOption_Quantity.Initialize();
            EQ_TradeOption_PricePercentage.Initialize();
            EQ_TradeOption_Price.Initialize();
            EQ_TradeOption_PriceCurrency.Initialize();
            // The payment amount is computed, not loaded, so it has to come after the quantity and
            // price editors it follows.
            EQ_TradeOption_PaymentAmount.Compute();
            EQ_TradeOption_MonoExpiry.Initialize();
            EQ_TradeOption_IncludesDeltaCrossSynthetic.Initialize();
            EQ_TradeOption_MasterAgreement.Initialize();
            EQ_TradeOption_SettlementType.Initialize();
            EQ_TradeOption_SubType.Initialize();
            EQ_TradeOption_FX.Initialize();
            EQ_TradeOption_DeltaPercent.Initialize();
            EQ_TradeOption_DeltaCrossSyntheticStrike.Initialize();

            // The share delta block is loaded before the index block, in the order the editors
            // were created.
            DeltaShare_DeltaCross.Initialize();
            DeltaShare_Buyer.Initialize();
            DeltaShare_Seller.Initialize();
            DeltaShare_RIC.Initialize();
            DeltaShare_DeltaPercent.Initialize();
            DeltaShare_Quantity.Initialize();
            DeltaShare_Price.Initialize();
            DeltaShare_OffshoreCross.Initialize();

            DeltaIndex_DeltaCross.Initialize();
            DeltaIndex_Buyer.Initialize();
            DeltaIndex_Seller.Initialize();
            DeltaIndex_Future.Initialize();
            DeltaIndex_Index.Initialize();
            DeltaIndex_FutureMaturity.Initialize();
            DeltaIndex_DeltaPercent.Initialize();
            DeltaIndex_Quantity.Initialize();
            DeltaIndex_Price.Initialize();

            // must be before compute the deal description
            TotalNumberOfTrades__initialize();
            //
            // Computed information
            //
            Initializing = false;
            // The underlying description comes before the deal description, and these two are the
            // only steps of Initialize run with Initializing false. After loading, a change of
            // underlying refreshes this description through DataRow_UnderlyingDescription__Refresh
            // instead.
            DataRow_UnderlyingDescription__initialize();
            DataRow_DealDescription__Compute();
        }
        /// <summary>
        /// This reloads only the fields a save can change (the ids, the modification id and the
        /// state), again with updates held back.
        /// </summary>
        public void Initialize_AfterSaving() {
            // None of the editors is reloaded here, only the three fields below.
            Initializing = true;
            MwAccessTradeSetId__initialize();
            MwAccessTradeSetModificationId__initialize();
            TradeSetState__initialize();
            // From here on, values set on the editors are again sent as updates.
            Initializing = false;
        }

        /// <summary>
        /// The dictionary is created empty; readonly fixes the reference, but entries can still be
        /// added to it.
        /// </summary>
        private readonly Dictionary<TradeVariability.TradeState, int> TradeSetState__sortingDictionary = new();
    }

}
