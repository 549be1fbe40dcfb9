using System;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.TradeVariability
{
	public class GenerateSkeletons
	{
		[Theory]
		[InlineData("Equity Share Option", "TOTF.PA")]
		[InlineData("Equity Index Option", ".SPX")]
		[InlineData("Index Variance Swap", ".STOXX50E")]
		[InlineData("Share Variance Swap", "IBM.N")]
		[InlineData("Equity Share Swap", "TOTF.PA")]
		[InlineData("Equity Index Swap", ".SPX")]
		[InlineData("Index Dividend Swap", ".STOXX50E")]
		[InlineData("Share Dividend Swap", "TOTF.PA")]
		[InlineData("Share Dividend Swap", "7203.T")]
		[InlineData("Equity Index Volatility Swap", ".STOXX50E")]
		[InlineData("Equity Share Volatility Swap", "IBM.N")]
		public void Generate(string productType, string ric)
		{
			var messages = new System.Collections.Generic.List<string>();
			Norrizo.MwAccess.TradeVariability.MessageBox.Handler = (t, c, b) => { messages.Add(t); return System.Windows.Forms.DialogResult.OK; };
			TradeDocuments trade = new TradeDocuments(new ReferenceData(), "Saved_NeverSentYet");
			DocumentTypeInstance instance = trade.Build(isNewTrade: true);
			instance._ProductTypeSelecting_.ProductTypeName.Value = productType;
			instance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode.Value = ric;
			string name = "/tmp/p005_gen_" + productType.Replace(" ", "") + "_" + ric.Replace(".", "");
			System.IO.File.WriteAllText(name + "_swbml.xml", trade.Swbml.OuterXml);
			System.IO.File.WriteAllText(name + "_info.xml", trade.Info.OuterXml + "\n" + string.Join("\n", messages));
			TradeDocuments loaded = new TradeDocuments(trade.Data, "Saved_NeverSentYet");
			loaded.Info.LoadXml(trade.Info.OuterXml);
			loaded.Swbml.LoadXml(trade.Swbml.OuterXml);
			DocumentTypeInstance reloaded = loaded.Build();
			Assert.Equal(ric, reloaded._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode.Value);
			Assert.Equal(trade.Swbml.OuterXml, loaded.Swbml.OuterXml);
		}
	}
}
