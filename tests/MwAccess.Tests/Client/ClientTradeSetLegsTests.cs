/*
 * Tests that drive the trade-set pages of the signed-in client's main window as a user would, then
 * check the set's data set, its TradeManagers, the trade list and what the hosted server stores.
 * Each test starts from tradeSetWithOptionLegs, which creates a set on the equity market with the
 * two legs of "Call ratio". Every read of UI state goes through ui, which runs on the main
 * window's thread. Grid and field edits go through answering, which posts the action and answers
 * any message box with OK, so a refusal's text can be asserted. save clicks Save, waits until
 * every leg has left the NoTrade state and for the save's end, then reads each leg's stored trade.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MwAccess.Tests.Server;
using Norrizo.MwAccess.Client;
using Norrizo.MwAccess.DataSetFactory;
using Xunit;

namespace MwAccess.Tests.Client
{
    /// <summary>
    /// The legs of a trade set on the main window's "Trade Sets" page: the option legs' grid, the swap
    /// tabs' Add/Remove, the Delta-Cross pages, and the legs' trades as the hosted server stores them.
    /// </summary>
    [Collection("MwAccessServer")]
    public class ClientTradeSetLegsTests : IClassFixture<SignedInClient>
    {
        /// <summary>
        /// The option legs' grid view, the grid in which typeInCell enters prices per option.
        /// </summary>
        private const string options = "gridView_TradeSet_EQ_Options";
        private readonly ClientDriver client;

        /// <summary>
        /// The class fixture's client is shared by every test of the class, so sets and trades left
        /// by earlier tests stay in the lists; tests therefore count rows before acting rather than
        /// assuming the lists are empty.
        /// </summary>
        public ClientTradeSetLegsTests(MwAccessServerFixture fixture, SignedInClient signedIn)
        {
            client = signedIn.Client;
        }

        [Fact]
        public void OptionLegs_TypedInTheGrid_GiveTheComputedQuantitiesAndPrices_AndANegativePriceIsRefused()
        {
            // Every step runs through client.OnTradeSetsPage, with the set created inside it.
            client.OnTradeSetsPage(() =>
            {
                TradeSetManager tradeSet = tradeSetWithOptionLegs(".STOXX50E");
                client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_Options");
                // A quantity of 1000 gives each leg 1000 × |Multiplier| options, truncated to
                // long; for example, a leg of multiplier -2 expects 2000.
                client.Type("textEdit_TradeSet_EQ_TradeOption_Quantity", 1000m);
                // Ordered by Id, so legs[0] is the lowest-Id leg; the check that legs[0] keeps 2.5
                // relies on grid row 0 being that leg.
                TradeSet_EQ_DataSet.TradeOptionRow[] legs = ui(() => tradeSet.EQ_Trades_DataSet.TradeOption.OrderBy(r => r.Id).ToArray());
                Assert.Equal(ui(() => legs.Select(l => (long)(1000 * Math.Abs(l.Multiplier))).ToArray()), ui(() => legs.Select(l => l.NumberOfOptions).ToArray()));

                // Null means that no message box refused the edit.
                Assert.Null(typeInCell(options, 0, "PricePerOption", "2.5"));
                Assert.Null(typeInCell(options, 1, "PricePerOption", "1"));
                // The set's price is the sum of Multiplier × PricePerOption over the legs; for
                // example, multipliers 1 and -2 with prices 2.5 and 1 give 0.5.
                decimal expected = ui(() => legs.Sum(l => l.Multiplier * l.PricePerOption));
                Assert.Equal(expected, ui(() => tradeSet.EQ_TradeOption_Price.ValueDecimal));
                // A negative price is refused with this text, and the next check shows that the
                // row still holds 2.5, so the refused value is never written.
                Assert.Equal("The PricePerOption must be a POSITIVE value.", typeInCell(options, 0, "PricePerOption", "-1"));
                Assert.Equal(2.5m, ui(() => legs[0].PricePerOption));
                Assert.Equal(ui(() => legs.Sum(l => l.PaymentAmount)), ui(() => tradeSet.EQ_TradeOption_PaymentAmount.ValueDecimal));
                client.Type("comboBoxEdit_TradeSet_EQ_TradeOption_SettlementType", "Physical");
                // Each element holds one leg's stored info and SWBML, in the order of
                // TradeManagers.Values.
                string[][] stored = save(tradeSet);
                Assert.Contains(">2.5<", stored[0][1]);
                // The settlement type typed on the set's page reaches every leg's SWBML, not only
                // the first leg's.
                Assert.All(stored, trade => Assert.Contains("<settlementType>Physical</settlementType>", trade[1]));
            });
        }

        [Fact]
        public void SwapTabs_Add_MakesALegTradeOfTheSet_ItsCellsRefuseANegativeValue_AndRemove_DeletesItFromTheListTheServerAndTheSetsInfo_SoTheSavedSetClonesAndDeletes()
        {
            // One entry per swap kind: its tab page, a field that must be positive, and the exact
            // refusal text of that field, which differs from kind to kind.
            var kinds = new[]
            {
                new { Kind = "VarSwap", Page = "xtraTabPage_TradeSet_EQ_VarSwaps", Field = "VegaNotional", Refusal = "The 'Vega Notional Amount must be positive.'" },
                new { Kind = "DivSwap", Page = "xtraTabPage_TradeSet_EQ_DividendSwaps", Field = "NumberOfUnits", Refusal = "The 'Number of units' must be positive." },
                new { Kind = "EquitySwap", Page = "xtraTabPage_TradeSet_EQ_EquitySwaps", Field = "InitialPrice", Refusal = "The InitialPrice must be a POSITIVE decimal value." },
            };
            client.OnTradeSetsPage(() =>
            {
                TradeSetManager tradeSet = tradeSetWithOptionLegs(".STOXX50E");
                // The set id and the trade count are taken before any Add; after every Remove, the
                // trade list must be back to this count.
                string setId = ui(() => tradeSet.BrokerSpecificIntradayTradeSetId);
                int trades = ui(() => client.MainWindow.TradeListTableManager.DataTable.Rows.Count);
                foreach (var kind in kinds)
                {
                    client.ShowTradeSetPage(kind.Page);
                    // Add puts the new leg at row 0 of that kind's grid.
                    client.ClickButton("simpleButton_TradeSet_EQ_Trade" + kind.Kind + "_Add");
                    DataRow leg = ui(() => client.Field<GridView>("gridView_TradeSet_EQ_Trade" + kind.Kind).GetDataRow(0));
                    Assert.True(leg != null, kind.Kind);
                    // The trade list's table is searched by the leg's
                    // BrokerSpecificIntradayTradeId; the row it finds must carry this set's id.
                    DataRow listed = ui(() => client.MainWindow.TradeListTableManager.DataTable.Rows.Find(leg["BrokerSpecificIntradayTradeId"]));
                    Assert.Equal(setId, ui(() => listed[TradeListTableManager.ColumnName_BrokerSpecificIntradayTradeSetId]));
                    Assert.Null(typeInCell("gridView_TradeSet_EQ_Trade" + kind.Kind, 0, kind.Field, "100"));
                    Assert.Equal(kind.Refusal, typeInCell("gridView_TradeSet_EQ_Trade" + kind.Kind, 0, kind.Field, "-100"));
                    // Convert.ToDecimal reads the field whatever numeric type its column has; 100
                    // must survive the refused -100.
                    Assert.Equal(100m, ui(() => Convert.ToDecimal(leg[kind.Field])));
                }
                // 2 option legs plus 3 swap legs, and every one has a stored trade.
                Assert.All(save(tradeSet), Assert.NotNull);
                // Each Add put its leg first and moved the others up: each leg's trade has its own number. The first leg
                // is a swap, which has no Delta-Cross page.
                assertStoredLegNumbers(setId, 5);
                // While a swap leg is first, the Delta-Cross Index page is hidden.
                Assert.False(ui(() => client.Field<XtraTabPage>("xtraTabPage_TradeSet_DeltaCrossIndex").PageVisible));

                foreach (var kind in kinds)
                {
                    client.ShowTradeSetPage(kind.Page);
                    // Row 0 is that kind's only leg, added above.
                    int tradeId = ui(() => (int)client.Field<GridView>("gridView_TradeSet_EQ_Trade" + kind.Kind).GetDataRow(0)["BrokerSpecificIntradayTradeId"]);
                    Assert.NotNull(ClientDriver.StoredTrade(tradeId));
                    // Row 0 is focused so that Remove acts on it.
                    ui(() => client.Field<GridView>("gridView_TradeSet_EQ_Trade" + kind.Kind).FocusedRowHandle = 0);
                    client.ClickButton("simpleButton_TradeSet_EQ_Trade" + kind.Kind + "_Remove");
                    Assert.Null(ui(() => client.Field<GridView>("gridView_TradeSet_EQ_Trade" + kind.Kind).GetDataRow(0)));
                    // Remove also deletes the leg's trade on the server.
                    Assert.Null(ClientDriver.StoredTrade(tradeId));
                }
                Assert.Equal(trades, ui(() => client.MainWindow.TradeListTableManager.DataTable.Rows.Count));
                // With the swaps gone, the first leg is an option again and the Delta-Cross Index
                // page shows once more.
                Assert.True(ui(() => client.Field<XtraTabPage>("xtraTabPage_TradeSet_DeltaCrossIndex").PageVisible));

                // The saved set lists the strategy's legs alone, and so its clone has them and its Delete works.
                string[] legs = legTrades(tradeSet);
                // Only the strategy's 2 option legs remain.
                Assert.Equal(2, legs.Length);
                Assert.True(client.Click("barButtonItem_Save"));
                // Waits until the stored set lists exactly these ids, in this order.
                Assert.True(client.WaitUntil(mainForm => ClientDriver.ListedTrades(ClientDriver.StoredTradeSet(setId)).SequenceEqual(legs), 60));
                client.WaitForTheEndOfTheSave();
                // After the save, the remaining legs are numbered 1 and 2.
                assertStoredLegNumbers(setId, 2);
                int sets = ui(() => client.MainWindow.TradeSetListTableManager.DataTable.Rows.Count);
                // Clone adds one set to the list, and the focused clone holds both legs.
                Assert.True(client.Click("barButtonItem_Clone"));
                Assert.True(client.WaitUntil(mainForm => mainForm.TradeSetListTableManager.DataTable.Rows.Count == sets + 1, 30));
                Assert.Equal(2, ui(() => client.Field<TradeSetManager>("focusedTradeSetManager").TradeManagers.Count));
                // The original set is focused again so that Delete acts on it and not on the
                // clone.
                ui(() => { client.MainWindow.FocusTradeSet(tradeSet); return true; });
                Assert.True(client.Click("barButtonItem_Delete"));
                Assert.Contains("Do you really want to delete the Trade Set", client.AnswerMessageBox(DialogResult.Yes, 30));
                // Once the set leaves the list, the server no longer stores it either.
                Assert.True(client.WaitUntil(mainForm => mainForm.TradeSetListTableManager.DataTable.Rows.Find(setId) == null, 30));
                Assert.Null(ClientDriver.StoredTradeSet(setId));
            });
        }

        /// <summary>
        /// ric is the underlying, kind names the Delta-Cross page that shows for it and otherKind
        /// the one that stays hidden, price is the suffix of that page's price field, and quantity
        /// is the expected swbQuantity.
        /// </summary>
        [Theory]
        // 1000 options at 30 % on a future of point value 10 give 30 futures.
        [InlineData(".STOXX50E", "Index", "Share", "FuturePrice", "30")]
        // 1000 options of 1 share at 30 % give 300 shares (its own legs' count).
        [InlineData("SAPG.DE", "Share", "Index", "Price", "300")]
        public void DeltaCrossPage_TickedAndTypedIn_IsKeptOnSave_AndANegativeDeltaIsRefused_AndUnticked_LeavesTheLeg(string ric, string kind, string otherKind, string price, string quantity)
        {
            client.OnTradeSetsPage(() =>
            {
                TradeSetManager tradeSet = tradeSetWithOptionLegs(ric);
                client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_Options");
                client.Type("textEdit_TradeSet_EQ_TradeOption_Quantity", 1000m);
                // Only the page matching the underlying's kind is visible.
                Assert.False(ui(() => client.Field<XtraTabPage>("xtraTabPage_TradeSet_DeltaCross" + otherKind).PageVisible));
                client.ShowTradeSetPage("xtraTabPage_TradeSet_DeltaCross" + kind);
                // The delta field stays hidden until the Delta-Cross box is ticked.
                Assert.False(ui(() => client.Field<Control>("textEdit_TradeSet_Delta" + kind + "_DeltaPercent").Visible));
                client.Type("checkEdit_TradeSet_Delta" + kind + "_DeltaCross", true);
                Assert.True(ui(() => client.Field<Control>("textEdit_TradeSet_Delta" + kind + "_DeltaPercent").Visible));
                // Typing goes through answering, so the refusal's message box is answered and its
                // text returned.
                Assert.Equal("The 'DeltaPercent' must be a positive integer value.", answering(() => client.Type("textEdit_TradeSet_Delta" + kind + "_DeltaPercent", -5m)));
                client.Type("textEdit_TradeSet_Delta" + kind + "_DeltaPercent", 30m);
                client.Type("textEdit_TradeSet_Delta" + kind + "_" + price, 150.5m);

                // The first leg's trade carries it.
                string swbml = save(tradeSet)[0][1];
                // The typed 150.5 and 30 % appear in the first leg's SWBML as the price and as
                // delta 0.30, next to the quantity the page computes.
                Assert.Contains("<amount>150.5</amount></swbPrice><swbQuantity>" + quantity + "</swbQuantity><swbDelta>0.30</swbDelta>", swbml);

                // Unticked, its values leave the page and the first leg.
                client.Type("checkEdit_TradeSet_Delta" + kind + "_DeltaCross", false);
                Assert.False(ui(() => client.Field<Control>("textEdit_TradeSet_Delta" + kind + "_DeltaPercent").Visible));
                // The first trade's SWBML in memory is checked without saving; unticking has
                // already taken swbDelta out of it.
                Assert.DoesNotContain("<swbDelta>", ui(() => tradeSet.FirstTrade().XmlDocumentDictionary[Norrizo.MwAccess.TradeVariability.TypeOfXmlDocument.Swbml].OuterXml));
            });
        }

        [Fact]
        public void IncludesDeltaCrossSynthetic_Ticked_AddsTheCallPutLegsThatFollowTheDelta_AndUnticked_RemovesThem()
        {
            client.OnTradeSetsPage(() =>
            {
                TradeSetManager tradeSet = tradeSetWithOptionLegs(".STOXX50E");
                client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_Options");
                client.Type("textEdit_TradeSet_EQ_TradeOption_Quantity", 1000m);
                // Ticking adds the synthetic legs to the option legs' data set and to the set's
                // trades.
                client.Type("checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic", true);
                Func<TradeSet_EQ_DataSet.TradeOptionRow[]> synthetic = () => ui(() => tradeSet.EQ_Trades_DataSet.TradeOption.Where(r => r.BelongsToDeltaCrossSynthetic).OrderBy(r => r.Id).ToArray());
                // With the first leg's exercise (American Options), which the strategy's legs keep.
                Assert.Equal(new[] { "AC", "AC", "AC", "AP" }, ui(() => tradeSet.EQ_Trades_DataSet.TradeOption.OrderBy(r => r.Id).Select(r => r.DerivativeType).ToArray()));
                // 2 strategy legs plus 2 synthetic legs.
                Assert.Equal(4, ui(() => tradeSet.TradeManagers.Count));
                // While the synthetic legs are present, the Delta-Cross Index page is hidden and
                // the set's delta field is editable.
                Assert.False(ui(() => client.Field<XtraTabPage>("xtraTabPage_TradeSet_DeltaCrossIndex").PageVisible));
                Assert.False(ui(() => client.Field<TextEdit>("textEdit_TradeSet_EQ_TradeOption_DeltaPercent").Properties.ReadOnly));

                // Values outside 0 to 100 are refused.
                Assert.Equal("The 'Delta (%)' must be between 0 and 100.", answering(() => client.Type("textEdit_TradeSet_EQ_TradeOption_DeltaPercent", 120m)));
                client.Type("textEdit_TradeSet_EQ_TradeOption_DeltaPercent", 40m);
                client.Type("textEdit_TradeSet_EQ_TradeOption_DeltaCrossSyntheticStrike", 4500m);
                // The synthetic legs, in Id order, take the delta as multipliers -0.4 and 0.4 for
                // 40 %, and both take the typed strike.
                Assert.Equal(new[] { -0.4m, 0.4m }, ui(() => synthetic().Select(r => r.Multiplier).ToArray()));
                Assert.Equal(new[] { 4500m, 4500m }, ui(() => synthetic().Select(r => r.Strike).ToArray()));

                client.Type("checkEdit_TradeSet_EQ_TradeOption_IncludesDeltaCrossSynthetic", false);
                // Unticking removes the synthetic rows and their trades, and the Index page shows
                // again.
                Assert.Empty(synthetic());
                Assert.Equal(2, ui(() => tradeSet.TradeManagers.Count));
                Assert.True(ui(() => client.Field<XtraTabPage>("xtraTabPage_TradeSet_DeltaCrossIndex").PageVisible));
                save(tradeSet);
                // The saved set lists the strategy's 2 legs alone.
                Assert.Equal(legTrades(tradeSet),
                    ClientDriver.ListedTrades(ClientDriver.StoredTradeSet(ui(() => tradeSet.BrokerSpecificIntradayTradeSetId))));
                // The set's count of trades is back to the strategy's 2.
                Assert.Equal(2, ui(() => tradeSet.TotalNumberOfTrades));
            });
        }

        [Fact]
        public void OptionsPage_IsdaList_OfAnEuSet_IsThePartiesOptionAgreement_ChosenByItselfOnceBothLegalEntitiesAreGiven()
        {
            client.OnTradeSetsPage(() =>
            {
                // The set is saved before its parties are given.
                save(tradeSetWithOptionLegs(".STOXX50E"));
                giveTheEuParties();
                client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_Options");
                ComboBoxEdit isda = ui(() => client.Field<ComboBoxEdit>("comboBoxEdit_TradeSet_EQ_TradeOption_MasterAgreement"));
                // The list offers one agreement and selects it without the user choosing it.
                Assert.Equal(new object[] { "ISDA2007EuropeanInterdealer" }, ui(() => isda.Properties.Items.Cast<object>().ToArray()));
                Assert.Equal("ISDA2007EuropeanInterdealer", ui(() => isda.EditValue));
            });
        }

        [Fact]
        public void SwapTabs_Add_OnceTheOptionsPagesIsdaIsChosen_GivesTheSwapLegItsOwnProductsAgreement_AndTheOptionLegsKeepTheirs()
        {
            client.OnTradeSetsPage(() =>
            {
                // A share underlying, unlike the index used in most of the other tests.
                TradeSetManager tradeSet = tradeSetWithOptionLegs("SAPG.DE");
                giveTheEuParties();
                // The set's agreement is chosen as soon as both parties are given.
                Assert.Equal("ISDA2007EuropeanInterdealer", ui(() => tradeSet.EQ_TradeOption_MasterAgreement.ValueString));
                // One leg of each swap kind is added, each with its own Add button.
                foreach (var (kind, page) in new[] { ("VarSwap", "VarSwaps"), ("DivSwap", "DividendSwaps"), ("EquitySwap", "EquitySwaps") })
                {
                    client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_" + page);
                    client.ClickButton("simpleButton_TradeSet_EQ_Trade" + kind + "_Add");
                }
                // The equity swap leg's trade id is read before the save, while that leg is row 0
                // of its grid.
                int equitySwap = ui(() => (int)client.Field<GridView>("gridView_TradeSet_EQ_TradeEquitySwap").GetDataRow(0)["BrokerSpecificIntradayTradeId"]);
                string[][] stored = save(tradeSet);
                // The equity swap's stored trade takes the swap's document type, while the 2
                // option legs keep the option's document type.
                Assert.Equal("EQ_SW_SH_EU_2007", ServerSamples.Field(ClientDriver.StoredTrade(equitySwap)[0], "DocumentTypeCode"));
                Assert.Equal(2, stored.Count(trade => ServerSamples.Field(trade[0], "DocumentTypeCode") == "EQ_OP_SH_EU_2007"));
            });
        }

        [Fact]
        public void SwapTabs_ShowAVarianceSwapsMultiplierAndAnEquitySwapsInitialPrice_WithTheirGroupsAndDecimals()
        {
            client.OnTradeSetsPage(() =>
            {
                tradeSetWithOptionLegs(".STOXX50E");
                // Each entry gives a kind, its page, a field, the typed text and the text the cell
                // must show: the multiplier accepts -1 and shows two decimals, and the initial
                // price shows a group separator.
                foreach (var (kind, page, field, typed, shown) in new[] { ("VarSwap", "VarSwaps", "Multiplier", "-1", "-1.00"), ("EquitySwap", "EquitySwaps", "InitialPrice", "1234.5", "1,234.50") })
                {
                    client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_" + page);
                    client.ClickButton("simpleButton_TradeSet_EQ_Trade" + kind + "_Add");
                    Assert.Null(typeInCell("gridView_TradeSet_EQ_Trade" + kind, 0, field, typed));
                    Assert.Equal(shown, ui(() =>
                    {
                        // The cell's FormattedValue is the text that the grid control's inner
                        // DataGridView displays; the column is found by the name of the field it
                        // is bound to.
                        DataGridView grid = client.Field<GridView>("gridView_TradeSet_EQ_Trade" + kind).GridControl.Controls.OfType<DataGridView>().Single();
                        return grid.Rows[0].Cells[grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == field).Index].FormattedValue;
                    }));
                }
            });
        }

        [Fact]
        public void DivSwapLeg_ItsUpcomingDividendsPayerChosenOnItsTradesPage_GivesTheSetsGridItsDirection()
        {
            client.OnTradeSetsPage(() =>
            {
                TradeSetManager tradeSet = tradeSetWithOptionLegs(".STOXX50E");
                giveTheEuParties();
                client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_DividendSwaps");
                client.ClickButton("simpleButton_TradeSet_EQ_TradeDivSwap_Add");
                // Row 0 is the added dividend swap leg, and its Id is also the leg's key in
                // TradeManagers.
                TradeSet_EQ_DataSet.TradeDivSwapRow leg = ui(() => (TradeSet_EQ_DataSet.TradeDivSwapRow)client.Field<GridView>("gridView_TradeSet_EQ_TradeDivSwap").GetDataRow(0));
                TradeManager trade = ui(() => tradeSet.TradeManagers[leg.Id]);

                // The leg's trade, clicked in the trade list, is shown on the Trades page; party B pays its upcoming dividends.
                Assert.Same(trade, ui(() =>
                {
                    // The main tab is switched to Trades, and the trade list row of the leg's
                    // trade is focused.
                    client.Field<XtraTabControl>("xtraTabControl_Main").SelectedTabPage = client.Field<XtraTabPage>("xtraTabPage_Trades");
                    DataTable listed = client.MainWindow.TradeListTableManager.DataTable;
                    GridView list = client.Field<GridView>("gridView_TradeList");
                    // The row's index in the DataTable is turned into a grid row handle, because
                    // handles are not table indices.
                    list.FocusedRowHandle = list.GetRowHandle(listed.Rows.IndexOf(listed.Rows.Find(leg.BrokerSpecificIntradayTradeId)));
                    // The focused trade must be the same instance that the set holds for this leg.
                    return client.Field<TradeManager>("focusedTradeManager");
                }));
                // The payer of the upcoming dividends is set to party B's BIC.
                client.TypeIn(trade.DocumentTypeInstance.__._EQ_._DS_.LEPayingVariableUpcomingDividends, ui(() => tradeSet.PartyB_LegalEntityBIC.ValueString));
                // Party A then receives, which the set's grid shows as "Rec"; the null check reads
                // the column without failing on DBNull.
                Assert.Equal("Rec", ui(() => leg.IsLegalEntityADirectionNull() ? null : leg.LegalEntityADirection));
            });
        }

        /// <summary>
        /// Gives the set's parties, Bank Two London and Bank One Paris, whose legal entities the reference data link.
        /// </summary>
        private void giveTheEuParties()
        {
            // Party A is given by bank name, party B by bank code and then legal entity name.
            client.ShowTradeSetPage("xtraTabPage_TradeSet_Parties");
            client.Type("comboBoxEdit_TradeSet_Parties_PartyA_BankName", "Bank Two");
            client.Type("comboBoxEdit_TradeSet_Parties_PartyB_BankCode", "BANKONE");
            client.Type("comboBoxEdit_TradeSet_Parties_PartyB_LegalEntityName", "Bank One Paris");
        }

        [Fact]
        public void AnotherStrategy_ReplacesTheFormerStrategysLegs_AndAMarketChange_TakesEveryLegOutOfTheSet()
        {
            client.OnTradeSetsPage(() =>
            {
                TradeSetManager tradeSet = tradeSetWithOptionLegs(".STOXX50E");
                int trades = ui(() => client.MainWindow.TradeListTableManager.DataTable.Rows.Count);
                // The legs of "Call ratio" are kept, to check later that none of them survives the
                // new strategy.
                TradeManager[] callRatioLegs = ui(() => tradeSet.TradeManagers.Values.ToArray());
                client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_VarSwaps");
                // The var swap leg added here must survive the change of strategy.
                client.ClickButton("simpleButton_TradeSet_EQ_TradeVarSwap_Add");

                // "Call": its one leg in place of the 2 legs of "Call ratio", before the added leg, in the set, the trade
                // list, the count and the info.
                client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_Selecting");
                client.Type("comboBoxEdit_TradeSet_EQ_Legs", "1");
                client.Type("comboBoxEdit_TradeSet_EQ_StrategyName", "Call");
                // "Call"'s one leg plus the var swap leg.
                Assert.Equal(2, legTrades(tradeSet).Length);
                Assert.Empty(ui(() => tradeSet.TradeManagers.Values.Intersect(callRatioLegs)));
                // Key 1 holds a trade whose document is an option.
                Assert.NotNull(ui(() => tradeSet.TradeManagers[1].DocumentTypeInstance?.__?._EQ_?._OP_));
                // The count was taken before the Add: 2 legs removed, 1 added and 1 made leave it
                // unchanged.
                Assert.Equal(trades, ui(() => client.MainWindow.TradeListTableManager.DataTable.Rows.Count));
                Assert.Equal(2, ui(() => tradeSet.TotalNumberOfTrades));
                // The set's map of leg ids holds the same trade ids as its TradeManagers.
                Assert.Equal(legTrades(tradeSet).OrderBy(id => id), ui(() => tradeSet.LegIds_BrokerSpecificIntradayTradeIds.Values.Select(id => id.ToString()).OrderBy(id => id).ToArray()));

                // Another market answered Yes takes every leg out of the set and the trade list.
                changeMarket(tradeSet, "(to be developed)");
                Assert.Empty(legTrades(tradeSet));
                // Both remaining legs, the Call leg and the var swap, leave the trade list.
                Assert.Equal(trades - 2, ui(() => client.MainWindow.TradeListTableManager.DataTable.Rows.Count));

                // Back on the equity market, a strategy makes its leg again, and the set is saved with it alone.
                changeMarket(tradeSet, "Equity Derivatives");
                // The market change cleared the equity pages, so the underlying, class, leg count
                // and strategy are typed again.
                client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_Underlying");
                client.Type("textEdit_TradeSet_EQ_Underlying_ReutersCode", ".STOXX50E");
                client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_Selecting");
                client.Type("comboBoxEdit_TradeSet_EQ_DerivativeClass", "American Options");
                client.Type("comboBoxEdit_TradeSet_EQ_Legs", "1");
                client.Type("comboBoxEdit_TradeSet_EQ_StrategyName", "Call");
                Assert.Single(legTrades(tradeSet));
                Assert.True(ui(() => client.Field<XtraTabPage>("xtraTabPage_TradeSet_DeltaCrossIndex").PageVisible));
                save(tradeSet);
                Assert.Equal(legTrades(tradeSet), ClientDriver.ListedTrades(ClientDriver.StoredTradeSet(ui(() => tradeSet.BrokerSpecificIntradayTradeSetId))));
            });
        }

        /// <summary>
        /// Chooses that market for the (focused) set, answering Yes to the question that the set's trades will be lost.
        /// </summary>
        private void changeMarket(TradeSetManager tradeSet, string marketName)
        {
            // BeginInvoke because the change opens a modal message box: a synchronous call would
            // wait on the UI thread while the test thread must answer it.
            client.MainWindow.BeginInvoke(new Action(() => client.Field<ComboBoxEdit>("comboBoxEdit_TradeSet_MarketName").EditValue = marketName));
            Assert.Contains("will be definitely deleted", client.AnswerMessageBox(DialogResult.Yes, 30));
            // Waits until the set's market is the one chosen.
            Assert.True(client.WaitUntil(mainForm => tradeSet.MarketName == marketName, 30));
        }

        [Fact]
        public void Save_StoresTheLegsTradesWithTheSetsId_AndSend_IsRefusedWhileValuesAreMissing()
        {
            client.OnTradeSetsPage(() =>
            {
                TradeSetManager tradeSet = tradeSetWithOptionLegs(".STOXX50E");
                string setId = ui(() => tradeSet.BrokerSpecificIntradayTradeSetId);
                // Every leg's stored trade carries the set's id.
                Assert.All(save(tradeSet), stored => Assert.Equal(setId, ServerSamples.Field(stored[0], "BrokerSpecificIntradayTradeSetId")));
                // The legs' pages still miss mandatory values (parties, prices): the set can't be sent yet.
                Assert.False(client.Click("barButtonItem_SendToMarkitServ"));
            });
        }

        //===================================================================== helpers

        /// <summary>
        /// A new trade set of the equity market on that underlying, its 2 option legs made by the "Call ratio" strategy.
        /// </summary>
        private TradeSetManager tradeSetWithOptionLegs(string ric)
        {
            // The set list is counted first, so that Create's new row can be awaited.
            int before = ui(() => client.MainWindow.TradeSetListTableManager.DataTable.Rows.Count);
            Assert.True(client.Click("barButtonItem_Create"));
            Assert.True(client.WaitUntil(mainForm => mainForm.TradeSetListTableManager.DataTable.Rows.Count == before + 1, 30));
            TradeSetManager tradeSet = ui(() => client.Field<TradeSetManager>("focusedTradeSetManager"));
            // The market is chosen first, since the underlying and strategy pages belong to it.
            client.Type("comboBoxEdit_TradeSet_MarketName", "Equity Derivatives");
            client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_Underlying");
            client.Type("textEdit_TradeSet_EQ_Underlying_ReutersCode", ric);
            client.ShowTradeSetPage("xtraTabPage_TradeSet_EQ_Selecting");
            client.Type("comboBoxEdit_TradeSet_EQ_DerivativeClass", "American Options");
            client.Type("comboBoxEdit_TradeSet_EQ_Legs", "2");
            client.Type("comboBoxEdit_TradeSet_EQ_StrategyName", "Call ratio");
            // "Call ratio" makes 2 legs, which the caller's assertions rely on.
            Assert.Equal(2, ui(() => tradeSet.TradeManagers.Count));
            return tradeSet;
        }

        /// <summary>
        /// Types the text into the cell of the grid's row as the user does (focus, edit, leave the cell); the text of
        /// the message that refuses it, or null.
        /// </summary>
        private string typeInCell(string gridView, int row, string fieldName, string text)
        {
            return answering(() =>
            {
                // Focuses the row and column, opens the editor, sets its text and ends the edit;
                // EndEdit commits the value, and the validation's message box is answered by
                // answering.
                GridView view = client.Field<GridView>(gridView);
                view.FocusedRowHandle = row;
                view.FocusedColumn = view.Columns[fieldName];
                DataGridView grid = view.GridControl.Controls.OfType<DataGridView>().Single();
                grid.BeginEdit(true);
                grid.EditingControl.Text = text;
                grid.EndEdit();
            });
        }

        /// <summary>
        /// Runs the user's action on the UI thread; the text of the message box that it shows (answered OK), or null.
        /// </summary>
        private string answering(Action action)
        {
            // done is set in finally, so the wait ends even if the action throws.
            bool done = false;
            string message = null;
            client.MainWindow.BeginInvoke(new Action(() => { try { action(); } finally { done = true; } }));
            // Polls every 100 ms for at most 30 s; only the first message box is answered and its
            // text kept.
            for (DateTime end = DateTime.UtcNow.AddSeconds(30); !done && DateTime.UtcNow < end; System.Threading.Thread.Sleep(100))
                if (message == null && client.IsOpen("MessageBoxForm"))
                    message = client.AnswerMessageBox(DialogResult.OK, 1);
            // Fails if the action has not finished within 30 s.
            Assert.True(done);
            return message;
        }

        /// <summary>
        /// The local ids of the set's legs' trades.
        /// </summary>
        private string[] legTrades(TradeSetManager tradeSet)
        {
            // Ids as strings, in the order of TradeManagers.Values.
            return ui(() => tradeSet.TradeManagers.Values.Select(t => t.Info__BrokerSpecificIntradayTradeId.ToString()).ToArray());
        }

        /// <summary>
        /// The stored set lists that many legs, and each leg's stored trade carries the number that the list gives it;
        /// the first leg alone has the strategy's comment.
        /// </summary>
        private static void assertStoredLegNumbers(string setId, int count)
        {
            // Each Trade node of the stored set's XML has a LegId attribute, and its inner text is
            // the leg's trade id.
            System.Xml.XmlNodeList listed = ServerSamples.Xml(ClientDriver.StoredTradeSet(setId)).SelectNodes("XML/Trades/Trade");
            Assert.Equal(count, listed.Count);
            foreach (System.Xml.XmlNode leg in listed)
            {
                string legId = leg.Attributes["LegId"].Value;
                string[] trade = ClientDriver.StoredTrade(int.Parse(leg.InnerText));
                Assert.Equal(legId, ServerSamples.Field(trade[0], "TradeSetLegId"));
                Assert.Contains("<swbBrokerLegId>" + legId + "</swbBrokerLegId>", trade[1]);
                // Only the leg whose LegId is "1" contains swbStrategyComment.
                Assert.Equal(legId == "1", trade[1].Contains("<swbStrategyComment"));
            }
        }

        /// <summary>
        /// Every read of a control or a set's data runs on the main window's thread.
        /// </summary>
        private T ui<T>(Func<T> function)
        {
            return ClientDriver.OnUi(client.MainWindow, function);
        }

        /// <summary>
        /// Saves with the ribbon's Save; the info and SWBML that the server then holds for each leg's trade.
        /// </summary>
        private string[][] save(TradeSetManager tradeSet)
        {
            // The ids are read before Save, so the stored trades can be fetched afterwards.
            int[] legs = ui(() => tradeSet.TradeManagers.Values.Select(t => t.Info__BrokerSpecificIntradayTradeId).ToArray());
            Assert.True(client.Click("barButtonItem_Save"));
            // NoTrade means that the leg has not been saved yet; the wait ends once no leg is left
            // in that state.
            Assert.True(client.WaitUntil(mainForm => tradeSet.TradeManagers.Values.All(t => t.Info__TradeStateEnum != Norrizo.MwAccess.TradeVariability.TradeState.NoTrade), 60));
            client.WaitForTheEndOfTheSave();
            // One stored trade per leg; index 0 is its info and index 1 its SWBML, as the callers
            // use them.
            return legs.Select(ClientDriver.StoredTrade).ToArray();
        }
    }
}
