/*
 * Runs trades with their controls on a shown form, so edits go through the same validation the
 * client uses. A form with a docked tab control is built and shown, a trade is built onto it, a
 * control's text is set, and ValidateChildren makes the control hand its value to the rule. Each
 * test then checks the controls, the typed values and the SWBML text. The last test drives the
 * share search dialog by clicking its buttons and checks the file it writes to a temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;
using Xunit;

namespace MwAccess.Tests.TradeVariability
{
	/// <summary>
	/// A trade built with its controls, as the client shows it: the rules lay their fields out on tab pages of the client's
	/// tab control, an edit the user validates in a control reaches the XML, and an edit a rule refuses stays out of it.
	/// </summary>
	public class ControlsTests
	{
		/// <summary>
		/// Returns the shown form and its tab control; the caller must dispose the form, and every
		/// test does so with using.
		/// </summary>
		static (XtraForm, XtraTabControl) form()
		{
			XtraForm form = new XtraForm();
			XtraTabControl tabs = new XtraTabControl { Dock = DockStyle.Fill };
			form.Controls.Add(tabs);
			// The form is shown so the controls are created before the trade is built onto them
			// and validated.
			form.Show();
			return (form, tabs);
		}

		[Fact]
		public void AShareOption_ShowsItsFieldsOnItsTabs_AndAStrikeTypedInItsBoxIsWrittenToTheXml()
		{
			var (window, tabs) = form();
			using (window)
			{
				TradeDocuments trade = OptionTests.Saved();
				// Building with a form and tab control makes the rules create controls on the tab
				// pages, not only the typed values.
				DocumentTypeInstance instance = trade.Build(form: window, tabControl: tabs);

				XtraTabPage deal = tabs.TabPages.Single(p => p.Text == "Deal");
				TextEdit strike = ((PropertyInstance_TextEdit)instance.__._EQ_._OP_.StrikePrice.PropertyInstance).textEdit;
				// The strike box must sit directly on the Deal tab page, with its label next to it
				// and the saved value shown as "55.50".
				Assert.Same(deal, strike.Parent);
				Assert.Equal("55.50", strike.Text);
				Assert.Contains(deal.Controls.OfType<LabelControl>(), l => l.Text == "Strike Price:");

				strike.Text = "60.25";
				// ValidationConstraints.None validates every child control, which commits the
				// typed text to the rule and the XML.
				window.ValidateChildren(ValidationConstraints.None);

				Assert.Equal("60.25", trade.SwbmlText(OptionTests.Supplement + "strike/strikePrice"));
				Assert.Equal(60.25m, instance.__._EQ_._OP_.StrikePrice.ValueDecimal);
			}
		}

		[Fact]
		public void AZeroVolatilityStrikeTypedInItsBox_IsRefused_AndTheXmlKeepsTheStrike()
		{
			var (window, tabs) = form();
			using (window)
			{
				// RuleMessages gathers the messages shown during the test and is disposed when the
				// test ends.
				using (RuleMessages messages = new RuleMessages())
				{
					TradeDocuments trade = VarianceSwapTests.Saved();
					DocumentTypeInstance instance = trade.Build(form: window, tabControl: tabs);
					TextEdit volatilityStrike = ((PropertyInstance_TextEdit)instance.__._EQ_._VS_.VolatilityStrike.PropertyInstance).textEdit;

					volatilityStrike.Text = "0";
					// Validation tries to commit "0", and the rule refuses it with exactly one
					// message.
					window.ValidateChildren(ValidationConstraints.None);

					// The box keeps the refused text (the user restores the value with Escape); nothing reaches the XML.
					Assert.Single(messages);
					// Neither the volatility strike nor the variance strike is changed in the XML.
					Assert.Equal("20", trade.SwbmlText("SWBML/swbStructuredTradeDetails/swbExtendedTradeDetails/swbVarianceSwapDetails/volatilityStrikePrice"));
					Assert.Equal("400", trade.SwbmlText(VarianceSwapTests.Variance + "varianceStrikePrice"));
				}
			}
		}
	
		[Fact]
		public void ANewDividendSwap_WithItsControls_StartsAtZeroYears_AndGetsOnePeriodPerYear()
		{
			var (window, tabs) = form();
			using (window)
			{
				TradeDocuments trade = new TradeDocuments(new ReferenceData(), "Saved_NeverSentYet");
				// A new trade has no product yet; the product type and the index are chosen before
				// the years box is read.
				DocumentTypeInstance instance = trade.Build(isNewTrade: true, form: window, tabControl: tabs);
				instance._ProductTypeSelecting_.ProductTypeName.Value = "Index Dividend Swap";
				instance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode.Value = ".STOXX50E";
				TextEdit years = ((PropertyInstance_TextEdit)instance.__._EQ_._DS_.NumberOfYears.PropertyInstance).textEdit;
				// A new dividend swap starts with zero years, so it has no periods until a number
				// is entered.
				Assert.Equal("0", years.Text);

				years.Text = "3";
				// Committing "3" makes the rules build three period rows, the last written as
				// dividendPeriod d3.
				window.ValidateChildren(ValidationConstraints.None);

				Assert.Equal(3, instance.__._EQ_._DS_._EU_.DividendPeriods.ValueDataTable.Rows.Count);
				Assert.NotNull(trade.SwbmlNode("SWBML/swbStructuredTradeDetails/FpML/trade/dividendSwapTransactionSupplement/dividendLeg/dividendPeriod[@id='d3']"));
			}
		}

		[Fact]
		public void TheShareDialog_FindsSharesByName_AndGivesTheChosenRic()
		{
			// A unique temporary folder per run keeps runs apart; finally deletes it with its
			// contents even when an assert fails.
			DirectoryInfo storages = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p005-storages-" + Guid.NewGuid().ToString("N")));
			try
			{
				// The option's "Select Share..." button opens the dialog for shares (EquityShare), which searches the Share table.
				using (RuleMessages messages = new RuleMessages())
				using (SelectEquityForm dialog = new SelectEquityForm(new ReferenceData().Equity, UnderlyingType.EquityShare, storages))
				{
					dialog.Show();
					// Finds a control anywhere in the dialog by name; Single fails the test if the
					// name is missing or repeated.
					T find<T>(string name) where T : Control => (T)dialog.Controls.Find(name, true).Single();

					// The name search is typed in lower case and still finds the share.
					find<TextEdit>("textEdit_Name").Text = "toyota";
					find<SimpleButton>("simpleButton_SearchByName").PerformClick();
					find<SimpleButton>("simpleButton_Select").PerformClick();

					Assert.Empty(messages);
					Assert.Equal("7203.T", dialog.ReutersCode);
					// Selecting the share writes exactly one file to the folder, and it holds the
					// chosen code.
					Assert.Contains("7203.T", File.ReadAllText(storages.GetFiles().Single().FullName));
				}
			}
			finally
			{
				storages.Delete(true);
			}
		}
	}
}
