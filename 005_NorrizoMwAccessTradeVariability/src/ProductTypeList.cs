/*
 * Holds the display names of the ten equity product types, filled in a fixed order each time a
 * list is constructed.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class ProductTypeList
	{
		public string[] Names;

		public ProductTypeList()
		{
			Names = new string[]
				{
					"Equity Index Option",
					"Equity Share Option",
					"Index Variance Swap",
					"Share Variance Swap",
					"Index Dividend Swap",
					"Share Dividend Swap",
					"Equity Index Swap",
					"Equity Share Swap",
					"Equity Index Volatility Swap",
					"Equity Share Volatility Swap",
				};
		}
	}
}
