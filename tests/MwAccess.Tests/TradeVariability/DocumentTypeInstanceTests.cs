using System;
using System.Linq;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.TradeVariability
{
	public class DocumentTypeInstanceTests
	{
		[Fact]
		public void ANewTradeBuildsWithoutControls()
		{
			TradeDocuments trade = new TradeDocuments(new ReferenceData());
			DocumentTypeInstance instance = trade.Build(isNewTrade: true);
			Assert.NotNull(instance._ProductTypeSelecting_);
			Assert.Equal("7", instance._ProductTypeSelecting_.BrokerSpecificIntradayTradeId.Value);
		}
	
		[Fact]
		public void AShareOptionLoadsItsProductType()
		{
			TradeDocuments trade = new TradeDocuments(new ReferenceData(), "Saved_NeverSentYet");
			trade.SwbmlNode("SWBML/swbStructuredTradeDetails/swbProductType").InnerText = "Equity Share Option";
			DocumentTypeInstance instance = trade.Build();
			Assert.Equal("Equity Share Option", instance._ProductTypeSelecting_.ProductTypeName.Value);
			Assert.Equal("EQ_OP_SH", instance._ProductTypeSelecting_.MasterAgreementSelectingModeCode.Value);
		}
	
		[Fact]
		public void AShareOptionLoadsItsDocumentType()
		{
			TradeDocuments trade = new TradeDocuments(new ReferenceData(), "Saved_NeverSentYet");
			DocumentTypeInstance instance = trade.Build(isNewTrade: true);
			instance._ProductTypeSelecting_.ProductTypeName.Value = "Equity Share Option";
			instance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode.Value = "TOTF.PA";
			System.IO.File.WriteAllText("/tmp/p005_swbml.xml", trade.Swbml.OuterXml);
			System.IO.File.WriteAllText("/tmp/p005_info.xml", trade.Info.OuterXml);
			Assert.Equal("EQ_OP_SH_EU_2007", instance._ProductTypeSelecting_._MasterAgreementSelecting_._Tail_.DocumentTypeCode.Value);
		}
	}
}
