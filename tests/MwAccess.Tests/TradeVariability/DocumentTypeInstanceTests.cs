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
	}
}
