/*
 * Creates a new trade for each pair of product type and underlying, as a user would, through
 * TradeDocuments.New. It checks that the rules fill the document type code in Info and in the
 * trade list row, the product type in SWBML, and a product supplement naming the underlying. The
 * trade is then reloaded from copies of its XML. The reloaded instance must read back the
 * underlying and document type, building it must leave both documents with identical OuterXml, and
 * no message box may be shown at any point.
 */
using System;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.TradeVariability
{
	/// <summary>
	/// A new trade of every product type the rule set lists: the user picks the product type and the underlying, the rules
	/// choose the master agreement and the document type and write the product's FpML; a trade loaded from those documents
	/// reads the same values and leaves the documents unchanged.
	/// </summary>
	public class NewTradeTests
	{
		/// <summary>
		/// Each row pairs a product type and underlying with the document type code the rules
		/// should choose and the FpML element that must hold the product; the volatility swap codes
		/// end in NONE, which ReferenceData adds for every area.
		/// </summary>
		[Theory]
		[InlineData("Equity Share Option", "TOTF.PA", "EQ_OP_SH_EU_2007", "equityOptionTransactionSupplement")]
		[InlineData("Equity Index Option", ".SPX", "EQ_OP_IN_AM_2009", "equityOptionTransactionSupplement")]
		[InlineData("Equity Index Option", ".HSI", "EQ_OP_IN_AEJ_2008", "equityOptionTransactionSupplement")]
		[InlineData("Equity Share Option", "7203.T", "EQ_OP_SH_JP_2008", "equityOptionTransactionSupplement")]
		[InlineData("Equity Share Option", "0005.HK", "EQ_OP_SH_AEJ_2008", "equityOptionTransactionSupplement")]
		[InlineData("Equity Share Option", "VOD.L", "EQ_OP_SH_EMEA_2010", "equityOptionTransactionSupplement")]
		[InlineData("Index Variance Swap", ".STOXX50E", "EQ_VS_IN_EU_2007", "varianceSwapTransactionSupplement")]
		[InlineData("Share Variance Swap", "IBM.N", "EQ_VS_SH_AM_2007", "varianceSwapTransactionSupplement")]
		[InlineData("Equity Share Swap", "TOTF.PA", "EQ_SW_SH_EU_2009", "equitySwapTransactionSupplement")]
		[InlineData("Equity Index Swap", ".SPX", "EQ_SW_IN_AM_2009", "equitySwapTransactionSupplement")]
		[InlineData("Equity Share Swap", "7203.T", "EQ_SW_SH_JP_2009", "equitySwapTransactionSupplement")]
		[InlineData("Index Dividend Swap", ".STOXX50E", "EQ_DS_IN_EU_2006", "dividendSwapTransactionSupplement")]
		[InlineData("Share Dividend Swap", "TOTF.PA", "EQ_DS_SH_EU_2006", "dividendSwapTransactionSupplement")]
		[InlineData("Index Dividend Swap", ".N225", "EQ_DS_IN_JP_2008", "dividendSwapTransactionSupplement")]
		[InlineData("Equity Index Volatility Swap", ".STOXX50E", "EQ_VO_IN_EU_NONE", "swVolatilitySwapTransactionSupplement")]
		[InlineData("Equity Share Volatility Swap", "IBM.N", "EQ_VO_SH_AM_NONE", "swVolatilitySwapTransactionSupplement")]
		[InlineData("Equity Share Volatility Swap", "VOD.L", "EQ_VO_SH_EMEA_NONE", "swVolatilitySwapTransactionSupplement")]
		public void ANewTrade_GetsItsDocumentTypeAndProduct_AndReloadsUnchanged(string productType, string ric, string documentTypeCode, string supplement)
		{
			using (RuleMessages messages = new RuleMessages())
			{
				// The creation year passed is the current one rather than New's default.
				var (trade, instance) = TradeDocuments.New(new ReferenceData(), productType, ric, DateTime.Today.Year);

				Assert.Equal(documentTypeCode, trade.InfoText("DocumentTypeCode"));
				Assert.Equal(productType, trade.SwbmlText("SWBML/swbStructuredTradeDetails/swbProductType"));
				// The instrument id is looked up by local name in the SWBML namespace, only within
				// the supplement, and the first match is taken.
				Assert.Equal(ric, ((System.Xml.XmlElement)trade.SwbmlNode("SWBML/swbStructuredTradeDetails/FpML/trade/" + supplement))
					.GetElementsByTagName("instrumentId", TradeDocuments.SwbmlNamespace)[0].InnerText);
				// The same code must also reach the trade list row the rules fill.
				Assert.Equal(documentTypeCode, (string)trade.Row["DocumentTypeCode"]);

				var (loaded, reloaded) = trade.Reload();

				Assert.Equal(ric, reloaded._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode.Value);
				Assert.Equal(documentTypeCode, reloaded._ProductTypeSelecting_._MasterAgreementSelecting_._Tail_.DocumentTypeCode.Value);
				// Equal OuterXml for the original and the reloaded documents shows that loading a
				// saved trade writes nothing back into its XML.
				Assert.Equal(trade.Swbml.OuterXml, loaded.Swbml.OuterXml);
				Assert.Equal(trade.Info.OuterXml, loaded.Info.OuterXml);
				// Checked inside the using block, so it covers every box raised while creating and
				// reloading.
				Assert.Empty(messages);
			}
		}
	}
}
