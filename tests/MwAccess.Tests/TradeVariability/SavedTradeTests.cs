/*
 * Table-driven tests over the saved trades of the other test classes. saved maps a product name to
 * that class's Saved factory. member walks a dotted path of field or property names by reflection,
 * starting from the instance's __._EQ_ branch. The read theory compares each expected path=value
 * string with what it finds, and the write theory sets a decimal and checks its node text. A last
 * test writes values while the loading flag is on and checks the SWBML stays as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.TradeVariability
{
	/// <summary>
	/// A saved trade of each product, as its test class writes it: its typed values are read from its XML, and a value
	/// set through its typed instance is written to its node.
	/// </summary>
	public class SavedTradeTests
	{
		/// <summary>
		/// Any name other than the four listed falls to the volatility swap.
		/// </summary>
		static TradeDocuments saved(string product) => product switch
		{
			"Option" => OptionTests.Saved(),
			"EquitySwap" => EquitySwapTests.Saved(),
			"DividendSwap" => DividendSwapTests.Saved(),
			"VarianceSwap" => VarianceSwapTests.Saved(),
			_ => VolatilitySwapTests.Saved(),
		};

		/// <summary>The member of the trade's equity instance (__._EQ_) at that path of field or property names.</summary>
		static object member(DocumentTypeInstance instance, string path) => path.Split('.').Aggregate((object)instance.__._EQ_, (owner, name) =>
			owner.GetType().GetField(name) is System.Reflection.FieldInfo field ? field.GetValue(owner) : owner.GetType().GetProperty(name).GetValue(owner));

		/// <summary>
		/// Each row gives the product, the expected instrument code, the expected document type
		/// code, and path=value pairs read through member.
		/// </summary>
		public static IEnumerable<object[]> Reads => new[]
		{
			new object[] { "Option", "TOTF.PA", "EQ_OP_SH_EU_2007", new[] { "_OP_.OptionType=Call", "_OP_.StrikePrice.ValueDecimal=55.5", "_OP_.NumberOfOptions=1000",
				"_OP_.PricePerOptionValue.ValueDecimal=2.35", "_OP_.PaymentAmountValue.ValueDecimal=2350", "_OP_.SettlementType=Physical" } },
			new object[] { "EquitySwap", "TOTF.PA", "EQ_SW_SH_EU_2009", new[] { "_SW_._SH_.NumberOfShares=20000",
				"_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Amount.ValueDecimal=57.5", "_SW_.returnLeg_notional_notionalAmount_Amount.ValueDecimal=1150000",
				"_SW_.returnLeg_effectiveDate_adjustableDate_UnadjustedDate=2024-03-15", "_SW_.returnLeg_terminationDate_adjustableDate_UnadjustedDate=2025-03-17",
				"_SW_.returnLeg_return_ReturnType=Total", "_SW_.interestLeg_interestCalculation_DayCountFraction=ACT/360", "_SW_.SchedulingMethod=ListDateEntry" } },
			new object[] { "DividendSwap", ".STOXX50E", "EQ_DS_IN_EU_2006", new[] { "_DS_._EU_.DividendPeriods.ValueDataTable.Rows.Count=2", "_DS_.NumberOfYears=2",
				"_DS_.StartOn=" + DividendSwapTests.xmlDate(DividendSwapTests.start), "_DS_.EndOn=" + DividendSwapTests.xmlDate(DividendSwapTests.end2),
				"_DS_._EU_.PaymentDelayInWorkingDays=3", "_DS_.SettlementCurrency=EUR" } },
			new object[] { "VarianceSwap", ".STOXX50E", "EQ_VS_IN_EU_2007", new[] { "_VS_.VolatilityStrike.ValueDecimal=20", "_VS_.VarianceStrikePrice.ValueDecimal=400",
				"_VS_.VegaNotionalAmount.ValueDecimal=100000", "_VS_.VarianceAmountValue.ValueDecimal=2500", "_VS_.VarianceAmountCurrency=EUR" } },
			new object[] { "VolatilitySwap", ".STOXX50E", "EQ_VO_IN_EU_NONE", new[] { "_VO_.VolatilityStrike.ValueDecimal=20", "_VO_.HasSpecificVolatilityCap=false",
				"_VO_._FxFeature_._False_.VegaNotionalAmount.ValueDecimal=100000", "_VO_.SettlementCurrency=EUR" } },
		};

		[Theory]
		[MemberData(nameof(Reads))]
		public void ASavedTrade_IsReadFromItsXml(string product, string ric, string documentTypeCode, string[] values)
		{
			DocumentTypeInstance instance = saved(product).Build();

			Assert.Equal(ric, instance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode.Value);
			Assert.Equal(documentTypeCode, instance._ProductTypeSelecting_._MasterAgreementSelecting_._Tail_.DocumentTypeCode.Value);
			foreach (string value in values)
			{
				// Everything before the first equals sign is the path. The whole string is rebuilt
				// and compared, so a failure shows the path and value together.
				string path = value.Substring(0, value.IndexOf('='));
				object read = member(instance, path);
				// Typed properties give their Value text. Decimals use the format 0.######### with
				// the invariant culture, so 57.5m prints 57.5 and 1150000m prints 1150000.
				// Anything else uses ToString, as with the integer row count 2.
				Assert.Equal(value, path + "=" + (read is TypedPropertyInstance_WithValue typed ? typed.Value : read is decimal number ? number.ToString("0.#########", System.Globalization.CultureInfo.InvariantCulture) : read.ToString()));
			}
		}

		/// <summary>
		/// Each value is compared unchanged with the node text, so it must be written without added
		/// zeros: 60.25 must appear as 60.25.
		/// </summary>
		[Theory]
		[InlineData("Option", "_OP_.StrikePrice", "60.25", OptionTests.Supplement + "strike/strikePrice")]
		[InlineData("EquitySwap", "_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Amount", "58.25", EquitySwapTests.ReturnLeg + "rateOfReturn/initialPrice/netPrice/amount")]
		[InlineData("VarianceSwap", "_VS_.VegaNotionalAmount", "150000", VarianceSwapTests.Variance + "vegaNotionalAmount")]
		[InlineData("VolatilitySwap", "_VO_.VolatilityStrike", "21.75", VolatilitySwapTests.Volatility + "swVolatilityStrikePrice")]
		public void AValueSetThroughTheTypedInstance_IsWrittenToItsNode(string product, string path, string value, string node)
		{
			TradeDocuments trade = saved(product);
			DocumentTypeInstance instance = trade.Build();

			((TypedPropertyInstance_Decimal)member(instance, path)).ValueDecimal = decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);

			Assert.Equal(value, trade.SwbmlText(node));
		}

		[Fact]
		public void ValuesWrittenBackWhileATradeLoads_LeaveItsXmlAsItIs()
		{
			// While a trade loads, the rules write back a value its XML lacks (PropertyInstance_WithValue.DisplayXmlInGui):
			// the XML must stay as it was read, whatever node holds the value.
			void whileLoading(DocumentTypeInstance loading, object propertyInstance, string value)
			{
				// The flag is cleared right after the write, so any later edit in the test runs as
				// an ordinary edit.
				loading.IsTheTradeLoadingOrUnloading = true;
				((PropertyInstance)propertyInstance).PropertyXmlAdapterInstance.WriteValue(value);
				loading.IsTheTradeLoadingOrUnloading = false;
			}

			// An optional node (the UTI) is not created.
			TradeDocuments option = OptionTests.Saved();
			DocumentTypeInstance instance = option.Build();
			// Captured before the loading write, so the whole document can be compared after it.
			string swbml = option.Swbml.OuterXml;
			whileLoading(instance, instance._ProductTypeSelecting_._MasterAgreementSelecting_.Uti.PropertyInstance, "UTI0001");
			Assert.Equal(swbml, option.Swbml.OuterXml);

			// A node named by its value (the FX feature's sub-type) stays, and stays the one a later edit renames.
			var (aej, aejInstance) = TradeDocuments.New(new ReferenceData(), "Equity Share Option", "0005.HK");
			__EQ_OP_SH_AEJ_ shareOption = aejInstance.__._EQ_._OP_._SH_._AEJ_;
			// Choosing quanto creates the fxFeature/quanto node. The loading write of
			// crossCurrency must neither rename nor add a node, so the later edit to composite
			// still replaces quanto.
			shareOption.HasFxFeature.ValueBoolean = true;
			shareOption._FxFeature_.OptionSubType.Value = "quanto";
			whileLoading(aejInstance, shareOption._FxFeature_.OptionSubType.PropertyInstance, "crossCurrency");
			Assert.NotNull(aej.SwbmlNode(OptionTests.Supplement + "fxFeature/quanto"));
			shareOption._FxFeature_.OptionSubType.Value = "composite";
			Assert.Null(aej.SwbmlNode(OptionTests.Supplement + "fxFeature/quanto"));
			Assert.NotNull(aej.SwbmlNode(OptionTests.Supplement + "fxFeature/composite"));
		}
	}
}
