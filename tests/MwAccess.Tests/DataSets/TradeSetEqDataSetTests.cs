/*
 * Checks TradeSet_EQ_DataSet in two ways. A set with an option leg and a dividend swap leg,
 * written with GetXml and read back through an XmlNodeReader, keeps every row and value, nulls
 * included. Leg rows follow changes to their Trade row, taking its key, Id and TradeState. With a
 * cascade rule set on the option relation, leg rows are also accepted and deleted along with their
 * Trade row.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml;
using Norrizo.MwAccess.DataSetFactory;
using Xunit;

namespace MwAccess.Tests.DataSets
{
    /// <summary>
    /// The legs of a trade set as the client keeps them: one Trade row per leg, the leg rows hang
    /// on it by BrokerSpecificIntradayTradeId and show its Id and TradeState.
    /// </summary>
    public class TradeSetEqDataSetTests
    {
        /// <summary>
        /// Adds a Trade row with the given key and leg Id, always in the Created state, and returns
        /// it so the test can change it later.
        /// </summary>
        private static TradeSet_EQ_DataSet.TradeRow addTrade(TradeSet_EQ_DataSet dataSet, int brokerSpecificIntradayTradeId, int legId)
        {
            var trade = dataSet.Trade.NewTradeRow();
            trade.BrokerSpecificIntradayTradeId = brokerSpecificIntradayTradeId;
            trade.Id = legId;
            trade.TradeState = "Created";
            dataSet.Trade.AddTradeRow(trade);
            return trade;
        }

        [Fact]
        public void TradeSet_WrittenToXml_ReadsBackEqual()
        {
            var sent = new TradeSet_EQ_DataSet();
            addTrade(sent, 101, 1);
            var option = sent.TradeOption.NewTradeOptionRow();
            option.BrokerSpecificIntradayTradeId = 101;
            // addTrade runs first, so a Trade row with key 101 already exists when the option row
            // is added.
            sent.TradeOption.AddTradeOptionRow(option);
            option.Name = "L1";
            option.DerivativeType = "Call";
            option.OTC_or_XCH = "OTC";
            option.LegalEntityADirection = "Buys";
            option.ExpiryDate = new DateTime(2027, 3, 19);
            option.ExpiryDateYear = 2027;
            option.ExpiryDateMonth = 3;
            option.Strike = 4250.5m;
            option.StrikeCurrency = "EUR";
            // This count is beyond the Int32 range, which checks that the column keeps a long
            // value through the XML.
            option.NumberOfOptions = 1500000000000L;
            option.Multiplier = -2m;
            option.BelongsToStrategy = true;
            option.BelongsToDeltaCrossSynthetic = false;
            option.PreventsUpdatePropagating = false;
            addTrade(sent, 102, 2);
            var divSwap = sent.TradeDivSwap.NewTradeDivSwapRow();
            divSwap.BrokerSpecificIntradayTradeId = 102;
            sent.TradeDivSwap.AddTradeDivSwapRow(divSwap);
            divSwap.Name = "L2";
            divSwap.Multiplier = 1m;
            divSwap.NumberOfYears = 3;
            divSwap.StartOn = new DateTime(2027, 1, 1);
            sent.AcceptChanges();

            // TradeSetManager sends GetXml() and reads the package back through an XmlNodeReader.
            var document = new XmlDocument();
            document.LoadXml(sent.GetXml());
            var received = new TradeSet_EQ_DataSet();
            received.ReadXml(new XmlNodeReader(document.DocumentElement));

            foreach (DataTable table in sent.Tables)
            {
                // Every table must come back with the same rows, in the same order, with equal
                // values column by column.
                Assert.Equal(table.Rows.Cast<DataRow>().Select(r => r.ItemArray), received.Tables[table.TableName].Rows.Cast<DataRow>().Select(r => r.ItemArray));
            }
            TradeSet_EQ_DataSet.TradeOptionRow option2 = received.TradeOption.FindByBrokerSpecificIntradayTradeId(101);
            Assert.Equal(new DateTime(2027, 3, 19), option2.ExpiryDate);
            Assert.Equal(1500000000000L, option2.NumberOfOptions);
            // PricePerOption and NumberOfUnits were never set, so they must come back null.
            Assert.True(option2.IsPricePerOptionNull());
            Assert.True(received.TradeDivSwap.FindByBrokerSpecificIntradayTradeId(102).IsNumberOfUnitsNull());
            Assert.Null(received.TradeOption.FindByBrokerSpecificIntradayTradeId(102));
        }

        [Fact]
        public void Legs_FollowTheirTradeRow_WhenItIsRenumberedReassignedOrDeleted()
        {
            var dataSet = new TradeSet_EQ_DataSet();
            TradeSet_EQ_DataSet.TradeRow trade = addTrade(dataSet, 101, 1);
            var varSwap = dataSet.TradeVarSwap.NewTradeVarSwapRow();
            varSwap.BrokerSpecificIntradayTradeId = 101;
            dataSet.TradeVarSwap.AddTradeVarSwapRow(varSwap);
            var option = dataSet.TradeOption.NewTradeOptionRow();
            addTrade(dataSet, 102, 2);
            option.BrokerSpecificIntradayTradeId = 102;
            dataSet.TradeOption.AddTradeOptionRow(option);
            // Only the option relation gets the cascading accept/reject rule; the var swap
            // relation keeps whatever rule it already has.
            dataSet.Relations["TradeOption__Trade"].ChildKeyConstraint.AcceptRejectRule = AcceptRejectRule.Cascade;
            dataSet.AcceptChanges();

            // Id and TradeState were never set on the var swap row, so the values read here come
            // from its Trade row.
            Assert.Equal(1, varSwap.Id);
            Assert.Equal("Created", varSwap.TradeState);
            Assert.Same(trade, varSwap.TradeRow);
            Assert.Same(varSwap, trade.GetTradeVarSwapRows().Single());

            // A copied trade set gets new trade ids (MainForm), legs are shifted (ShiftLegIds...).
            trade.BrokerSpecificIntradayTradeId = 201;
            trade.Id = 3;
            trade.TradeState = "NoTrade";
            Assert.Equal(201, varSwap.BrokerSpecificIntradayTradeId);
            Assert.Equal(3, varSwap.Id);
            Assert.Equal("NoTrade", varSwap.TradeState);

            TradeSet_EQ_DataSet.TradeRow optionTrade = option.TradeRow;
            optionTrade.BrokerSpecificIntradayTradeId = 202;
            // Because of the cascade rule, accepting the Trade row also accepts the option row,
            // which had changed through the key update.
            optionTrade.AcceptChanges();
            Assert.Equal(DataRowState.Unchanged, option.RowState);

            // A leg is deleted through its Trade row (EQ_...__DeleteTrade); with the cascade the
            // option row is gone at once.
            optionTrade.Delete();
            // The deleted option Trade row is then removed. The cascade has already taken the
            // option row, while the other trade's var swap row stays.
            dataSet.Trade.RemoveTradeRow(optionTrade);
            Assert.Equal(0, dataSet.TradeOption.Count);
            Assert.Equal(1, dataSet.TradeVarSwap.Count);
        }
    }
}
