/*
 * Checks that Tools.ParenthoodSort orders a DataSet's tables so that each relation's parent table
 * comes before its child, and that it throws once a relation forms a cycle.
 */
using System;
using System.Data;
using System.Linq;
using Norrizo.MwAccess.MwAccessCommon;
using Xunit;

namespace MwAccess.Tests.Common
{
    public class ToolsTests
    {
        [Fact]
        public void ParenthoodSort_PutsParentTablesFirst_AndRefusesACycle()
        {
            var ds = new DataSet();
            var trade = ds.Tables.Add("Trade");
            var leg = ds.Tables.Add("Leg");
            var firm = ds.Tables.Add("Firm");
            firm.Columns.Add("FirmCode");
            trade.Columns.Add("TradeId");
            trade.Columns.Add("FirmCode");
            leg.Columns.Add("TradeId");
            ds.Relations.Add("Firm_Trade", firm.Columns["FirmCode"], trade.Columns["FirmCode"]);
            ds.Relations.Add("Trade_Leg", trade.Columns["TradeId"], leg.Columns["TradeId"]);

            // The tables were added as Trade, Leg, Firm. The expected Firm, Trade, Leg order can
            // only come from following the two relations, not from the order the tables were
            // added.
            Assert.Equal(new[] { "Firm", "Trade", "Leg" }, Tools.ParenthoodSort(ds).Select(t => t.TableName));

            trade.Columns.Add("ParentTradeId");
            ds.Relations.Add("Trade_Trade", trade.Columns["TradeId"], trade.Columns["ParentTradeId"]);
            var ex = Assert.Throws<Exception>(() => Tools.ParenthoodSort(ds).ToList());
            Assert.Equal("Cyclic dependency found", ex.Message);
        }
    }
}
