/*
 * Builds name-to-row and name-to-code lookups from the loaded datasets, binds and colours the
 * trade list grid, keeps the menu bar in step with the focused item, and creates new trades and
 * trade sets from XML templates. Creation starts from a toolbar click whose branch depends on the
 * selected main tab. CreateNewTrade allocates the next intraday id and derives a directory name
 * from it. It then fills three XmlDocuments, wraps them in a TradePackage, records it in
 * TradePackageList and lets TradeListTableManager turn it into the returned TradeManager. Trade
 * sets follow the same route with two documents and a TradeSetPackage, then get focused and
 * receive a generated broker id. Shared state read here includes clientSession,
 * focusedTradeManager, focusedTradeSetManager and the active trade and trade set DirectoryInfo
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.Data;
using System.IO;
using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
	public partial class MainForm : XtraForm
	{
		/// <summary>
		/// Rebuilds five lookups from scratch, each replacing any earlier dictionary instance. They
		/// map party names to their dataset rows and selecting-filter names to their codes. The
		/// indexer assignment is used rather than Add, so two rows sharing a Name do not throw; the
		/// later row in table order silently wins.
		/// </summary>
		private void populatingDataSetDictionnaries() // MIGRATED
		{
            // Dictionnary of Bank
			this.Parties_BankNames_Banks = new Dictionary<string, TraderActivity_EQ.BankRow>();
			foreach (TraderActivity_EQ.BankRow bankRow in this.TraderActivity_EQDataSet.Bank) {
				// With two banks named alike, only the second row stays reachable by that name.
				this.Parties_BankNames_Banks[bankRow.Name] = bankRow;
			}

            // Dictionnary of LegalEntity
            this.Parties_LegalEntityNames_LegalEntities = new Dictionary<string, TraderActivity_EQ.LegalEntityRow>();
			foreach (TraderActivity_EQ.LegalEntityRow legalEntityRow in this.TraderActivity_EQDataSet.LegalEntity) {
				this.Parties_LegalEntityNames_LegalEntities[legalEntityRow.Name] = legalEntityRow;
			}

            // Dictionnary of Derivative Class
            this.EQ_Selecting_DerivativeClassNames_DerivativeClassCodes = new Dictionary<string, string>();
			foreach (TradeSet_EQ.DerivativeClassRow row in this.TradeSet_EQDataSet.DerivativeClass) {
				// Derivative class, contains and filter lookups hold only the Code string, not the
				// row, so other columns of those rows are not reachable through them.
				EQ_Selecting_DerivativeClassNames_DerivativeClassCodes[row.Name] = row.Code;
			}

            // Dictionnary of Contains
            this.EQ_Selecting_ContainsNames_ContainsCodes = new Dictionary<string, string>();
			foreach (TradeSet_EQ.ContainsRow row in this.TradeSet_EQDataSet.Contains) {
				EQ_Selecting_ContainsNames_ContainsCodes[row.Name] = row.Code;
			}

            // Dictionnary of Filter
            this.EQ_Selecting_FilterNames_FilterCodes = new Dictionary<string, string>();
			foreach (TradeSet_EQ.FilterRow row in this.TradeSet_EQDataSet.Filter) {
				EQ_Selecting_FilterNames_FilterCodes[row.Name] = row.Code;
			}
		}

		/// <summary>
		/// Setup the Trade List as a DataTable in a GridControl object
		/// </summary>
		private void gridControl_TradeList_Load(object sender, EventArgs e) // MIGRATED
		{
			// The trade set grid is set up first, so both main grids are ready before the menu bar
			// refresh below reads the focused trade or trade set.
			gridControl_TradeSetList_Load();

			// Binding must come before the formatting call below, because each condition looks up
			// the "TradeState" column by name on this view.
			this.gridControl_TradeList.DataSource = this.TradeListTableManager.DataTable;

			// (b) Various tuning
			configureGridViewAboutTradeStateColumn(this.gridView_TradeList, this.Font);
			// Column widths are fitted after binding so they reflect the rows already in the
			// table.
			this.gridView_TradeList.BestFitColumns();

            // Does nothing until MenuBarButtonItemManager exists, so calling it during early form
            // setup is harmless.
            refreshMenuBarButton(xtraTabControl_Main.SelectedTabPage);
			refreshShowPrevious();            
		}

		/// <summary>
		/// Shared by any grid that has a "TradeState" column, which is why it is internal and
		/// static and takes the font to derive bold variants from. Turning off the focused row and
		/// cell appearance keeps the state colours visible on the focused row too. Each call
		/// appends one condition per listed state.
		/// </summary>
		internal static void configureGridViewAboutTradeStateColumn(GridView gridView, Font font) // MIGRATED
		{
			gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
			gridView.OptionsSelection.EnableAppearanceFocusedCell = false;

            // (a) Conditional appearance of cells ('TradeState' column)
            addTradeStateConditionalFormat(gridView, TradeState.Creating,                                     Color.Blue);
   			addTradeStateConditionalFormat(gridView, TradeState.Closed,                                       Color.Gray);            
			addTradeStateConditionalFormat(gridView, TradeState.Displayed__Received_NotAccepted,              Color.Blue);
			addTradeStateConditionalFormat(gridView, TradeState.UtsError__Received_NotAccepted,               Color.Red);
			addTradeStateConditionalFormat(gridView, TradeState.Displayed__NotReceived_Accepted,              Color.DarkSeaGreen);
			addTradeStateConditionalFormat(gridView, TradeState.UtsError__NotReceived_Accepted,               Color.Red);
			
            addTradeStateConditionalFormat(gridView, TradeState.Displayed__NotReceived_NotAccepted,          Color.DarkOrange);
			addTradeStateConditionalFormat(gridView, TradeState.Displayed__Received__Accepted__ErrorMessage,  Color.Blue);
			addTradeStateConditionalFormat(gridView, TradeState.Displayed__Received__Accepted__WarningMessage,Color.DarkOrange);
            addTradeStateConditionalFormat(gridView, TradeState.Displayed__Received__Rejected,                Color.Red);


            // The returned condition is reused to make pre-affirmed trades bold as well as green,
            // with the bold font derived from the font passed in.
            addTradeStateConditionalFormat(gridView, TradeState.Displayed__Received__Accepted__PreAffirmed, Color.DarkSeaGreen).
                                                                                                             Appearance.Font = new Font(font, FontStyle.Bold);
			addTradeStateConditionalFormat(gridView, TradeState.UtsSuspend__NotReceived,                      Color.LightGray);

            // Partially matched trades are the one case painted across the whole row. The text is
            // white on a DarkSeaGreen background and bold, because ApplyToRow is switched back on
            // after the helper set it off.
            StyleFormatCondition lastStyleFormatCondition = addTradeStateConditionalFormat(gridView, TradeState.MarkitWire__PartiallyMatched, Color.White);
			lastStyleFormatCondition.Appearance.BackColor = Color.DarkSeaGreen;
			lastStyleFormatCondition.Appearance.Font = new Font(font, FontStyle.Bold);
			lastStyleFormatCondition.ApplyToRow = true;

            // Added after the whole-row condition; it only colours the TradeState cell of
            // rejected-and-notified trades.
            addTradeStateConditionalFormat(gridView, TradeState.Displayed__Received__Rejected__Notified,      Color.Red);
		}

        //Conditional Formatting All Cells => https://devexpress.github.io/conditional-formatting-all-cells/
        internal static StyleFormatCondition addTradeStateConditionalFormat(GridView gridView, TradeState tradeState, Color color) // MIGRATED
		{
			// Conditional appearance
			StyleFormatCondition c = new StyleFormatCondition();
            // https://docs.devexpress.com/WindowsForms/DevExpress.XtraGrid.StyleFormatCondition.Appearance
            c.Appearance.ForeColor = color;
            // ForeColor takes effect only when UseForeColor is on. ApplyToRow false limits the
            // colour to the TradeState cell unless a caller changes it on the returned condition.
            c.Appearance.Options.UseForeColor = true;
			c.ApplyToRow = false;
			// Equal compares the cell value with Value1, so the column must hold displayed state
			// strings, the same form ConvertTradeStateToString_Displayed produces.
			c.Condition = FormatConditionEnum.Equal;
			c.Value1 = TradeStates.ConvertTradeStateToString_Displayed(tradeState); // e.g. TradeState.Closed => "Closed"
			// The view must already have a column whose name is "TradeState", which is why binding
			// precedes configuration.
			c.Column = gridView.Columns["TradeState"];
            gridView.FormatConditions.Add(c);
			// Returning the added condition lets callers change its appearance afterwards, as the
			// bold and whole-row cases do.
			return c;
		}

		/// <summary>
		/// Vetoes the in-grid editor in two cases. The first is any row whose state is read-only.
		/// The second is a set of fixed columns on option rows that belong to a delta-cross
		/// synthetic.
		/// </summary>
		private void gridView_TradeSet_EQ_Options_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			GridView gridView = (GridView)sender;
			System.Data.DataRow selectedDataRow = gridView.GetDataRow(gridView.FocusedRowHandle);

            // The row stores the displayed state string, so it is converted back to the enum
            // before the read-only rule is applied.
            if (TradeStates.ComputeIsReadOnlyFromTradeState(TradeStates.ConvertStringToTradeState_Displayed((string)selectedDataRow["TradeState"])))
			{
				e.Cancel = true;
				return;
			}

			// The type test guards the cast; rows of other types skip the column restriction
			// entirely.
			if (selectedDataRow is TradeSet_EQ_DataSet.TradeOptionRow &&  ((TradeSet_EQ_DataSet.TradeOptionRow)selectedDataRow).BelongsToDeltaCrossSynthetic) // TradeSet_EQ.TradeOption
			{
				// With no focused column the name is null, no comparison matches and editing goes
				// ahead.
				string focusedColumnName = gridView.FocusedColumn?.FieldName; // Peut être null
				// Only these three columns are locked for synthetic option rows; every other
				// column stays editable.
				if (focusedColumnName == "Multiplier" 
					|| focusedColumnName == "Strike" 
					|| focusedColumnName == "LegalEntityADirection"
					)
				{
					e.Cancel = true;
					return;
				}
			}
		}


		/// <summary>
		/// Switches the menu bar to the buttons of the given tab, then enables them according to
		/// the state of the item focused on that tab.
		/// </summary>
		private void refreshMenuBarButton(XtraTabPage selectedTabPage) // MIGRATED
		{
            // MENU BAR STATE
            // --------------
            // Nothing to do as long as the MenuBarButtonItemManager is not instantiated
            if (MenuBarButtonItemManager == null)
            {
                return; // stop here
            }


			// The enum is derived from the tab page caption text, so a tab's caption and the
			// converter must stay in step.
			MainTabPageEnum mainTabPageEnum = MainTabPageEnums.ConvertStringToEnum(selectedTabPage.Text);
			MenuBarButtonItemManager.UpdateAfterPageSwitching(mainTabPageEnum); 

            // Stays null when the tab is neither Trades nor TradeSets, or when nothing is focused
            // there; null is passed on as it is.
            string tradeState = null;
			if (mainTabPageEnum == MainTabPageEnum.Trades && focusedTradeManager != null)
			{
                // A trade keeps its state in the hidden string form, which is converted to the
                // displayed form the menu manager expects.
                tradeState = TradeStates.ConvertHiddenToDisplayed(focusedTradeManager.Info__TradeState);
            }
			else if (mainTabPageEnum == MainTabPageEnum.TradeSets && focusedTradeSetManager != null)
			{
				// A trade set keeps an enum state, so it goes through the enum-to-displayed
				// conversion instead.
				tradeState = TradeStates.ConvertTradeStateToString_Displayed(focusedTradeSetManager.TradeSetState);
            }
            MenuBarButtonItemManager.ApplyTradeState(tradeState);
        }


        /// <summary>
        /// Shows a tab header in bold blue when its page has a missing mandatory value, otherwise
        /// regular black. The menu bar is refreshed afterwards, since the error flag can change
        /// which buttons apply.
        /// </summary>
        private void highlightMandatory(XtraTabPage tabPage, bool hasError) // MIGRATED
		{
			tabPage.Appearance.Header.ForeColor = hasError ? Color.Blue : Color.Black;
			// A new Font is built from the header's current font with only the style changed, so
			// family and size carry over.
			tabPage.Appearance.Header.Font = new Font(tabPage.Appearance.Header.Font, hasError ? FontStyle.Bold : FontStyle.Regular);
			refreshMenuBarButton(xtraTabControl_Main.SelectedTabPage);
		}
		/// <summary>
		/// Per-label check that marks the label blue when its value is missing.
		/// </summary>
		private static void highlightMandatory(ref bool hasError, LabelControl label, bool valueMissing) // MIGRATED
		{
			// Callers run this over several labels with one flag; see the flag step below.
			if (valueMissing)
			{
				label.Appearance.ForeColor = Color.Blue;
				label.Appearance.Options.UseForeColor = true;
			}
			else
			{
				// Turning UseForeColor off restores the label's default colour without clearing
				// the stored ForeColor.
				label.Appearance.Options.UseForeColor = false;
			}
			// The flag is only ever set, never cleared here. With three labels where only the
			// second is missing, the flag ends true and stays true for the third, so the caller
			// must reset it before a fresh check.
			if (valueMissing) { hasError = true; }
		}


		// Only one Toolbar for the two "Main Tab Pages"
		private void barButtonItem_Create_ItemClick(object sender, ItemClickEventArgs e)
		{
            // One toolbar serves both main tabs, so the branch is chosen by the tab currently
            // selected.
            switch (this.SelectedMainTabPageEnum)
			{
				case MainTabPageEnum.Trades:
					// No UTS deal is involved when a trade is created by hand, hence null.
					TradeManager newTradeManager = CreateNewTrade(null);
					// Clicking the new trade's generator assigns a broker trade id at once, so a
					// manually created trade does not start without one.
					newTradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._NoBrokerTradeIdEditable_.BrokerTradeIdGenerator.Click();
					// Moves the grid focus onto the row bound to the new trade.
					gridView_TradeList.FocusedRowHandle = FindRowHandleByDataRow(gridView_TradeList, newTradeManager.DataRow);
					// Called explicitly because setting FocusedRowHandle does not raise the
					// handler when the handle value is unchanged, as noted in the clone path
					// below.
					TradeList_FocusedRowChanged();
					break;

				case MainTabPageEnum.TradeSets:
					CreateNewTradeSet(null);
					break;

				default:
					// Any other tab has no create action and raises a plain exception.
					throw (new Exception());
			} // eof switch
		}



		/// <summary>
		/// Builds a blank trade in state Creating. It takes a new intraday id and the directory
		/// name derived from it. It fills an information-panel document, a recipients document and
		/// an SWBML trade document, registers the package and returns the manager created by the
		/// table manager. A UTS deal, when supplied, is passed straight to AddNewTrade.
		/// </summary>
		public TradeManager CreateNewTrade(UtsDeal utsDeal)
		{
            log.Info("Create new Trade");

			// The new id is an int here; the trade set path uses a string id instead.
			int newBrokerSpecificIntradayTradeId = findThePriorTradeBrokerSpecificIntradayTradeIdAndCreateTheNewOne();
			// Only computes the name; an existing directory or file of that name is logged, not
			// refused.
			string newTradeDirectoryName = createNewTradeDirectoryName(newBrokerSpecificIntradayTradeId);



			// ------------------------------------------------------------                                                  
			// Trade                                                  
			// ----                                                        
			// A first trade Document

			string templateForHasInformationPanelAndJournalPanel = "";
			templateForHasInformationPanelAndJournalPanel += "<XML>";

			templateForHasInformationPanelAndJournalPanel += "	<BrokerName/>";
			templateForHasInformationPanelAndJournalPanel += "	<CreationDateYear/>";
			templateForHasInformationPanelAndJournalPanel += "	<CreationDateMonth/>";
			templateForHasInformationPanelAndJournalPanel += "	<CreationDateDay/>";
			templateForHasInformationPanelAndJournalPanel += "	<BrokerSpecificIntradayTradeId/>";
			// A trade created here starts outside any trade set, with the trade set fields left
			// empty.
			templateForHasInformationPanelAndJournalPanel += "	<BelongsToTradeSet>No</BelongsToTradeSet>";
            templateForHasInformationPanelAndJournalPanel += "	<EQ_AEJ_OP__OTC_or_XCH>XCH</EQ_AEJ_OP__OTC_or_XCH>";
            templateForHasInformationPanelAndJournalPanel += "	<EQ_SW_EquityLegPeriodicity/>";
			templateForHasInformationPanelAndJournalPanel += "	<EQ_SW_MonetaryDesignatedMatutity/>"; // "MonetaryDesignatedMaturity" instead of the bad "MonetaryDesignatedMatutity"
			templateForHasInformationPanelAndJournalPanel += "	<EQ_SW__IsListedExpiries>false</EQ_SW__IsListedExpiries>";
			templateForHasInformationPanelAndJournalPanel += "	<TradeSetLegId/>";
			templateForHasInformationPanelAndJournalPanel += "	<BrokerSpecificIntradayTradeSetId/>";
            templateForHasInformationPanelAndJournalPanel += "	<MwAccessTradeId/>";
            templateForHasInformationPanelAndJournalPanel += "	<MwAccessTradeModificationId/>";
			// New trades start in the Creating state, which the grid colours blue.
			templateForHasInformationPanelAndJournalPanel += "	<TradeState>Creating</TradeState>";
            templateForHasInformationPanelAndJournalPanel += "	<BrokerTradeId/>";
			templateForHasInformationPanelAndJournalPanel += "	<MarkitwireTradeId/>";
			templateForHasInformationPanelAndJournalPanel += "	<DocumentTypeCode/>";
			templateForHasInformationPanelAndJournalPanel += "	<UnderlyingDescription/>";
			templateForHasInformationPanelAndJournalPanel += "	<DealDescription/>";
			templateForHasInformationPanelAndJournalPanel += "	<PartyALegalEntityBIC/>";
			templateForHasInformationPanelAndJournalPanel += "	<PartyBLegalEntityBIC/>";
			templateForHasInformationPanelAndJournalPanel += "	<TradeDirectionDiagram/>";
			templateForHasInformationPanelAndJournalPanel += "	<ErrorMessage/>";
			templateForHasInformationPanelAndJournalPanel += "	<RejectingReason />";
			templateForHasInformationPanelAndJournalPanel += "	<AcceptedByPartyA>false</AcceptedByPartyA>";
			templateForHasInformationPanelAndJournalPanel += "	<AcceptedByPartyB>false</AcceptedByPartyB>";
			templateForHasInformationPanelAndJournalPanel += "	<BuyerPartyReference />";
			templateForHasInformationPanelAndJournalPanel += "	<SellerPartyReference />";

			// Food for the FpML generation
			templateForHasInformationPanelAndJournalPanel += "	<Data />";
			templateForHasInformationPanelAndJournalPanel += "</XML>";
			XmlDocument xmlInformationPanelAsPreTrade = new XmlDocument();
			// Parsing the concatenated template yields the DOM whose empty elements are filled in
			// below.
			xmlInformationPanelAsPreTrade.LoadXml(templateForHasInformationPanelAndJournalPanel);
			xmlInformationPanelAsPreTrade.SelectSingleNode("XML/BrokerName")
				                                           .InnerText = clientSession.BrokerName;
			// TradeDate must split on hyphens into at least three parts, read as year, month and
			// day. Fewer parts throw an IndexOutOfRangeException, and each part is stored as
			// written, without parsing.
			string[] splitedTradeDate = clientSession.TradeDate.Split('-');
			xmlInformationPanelAsPreTrade.SelectSingleNode("XML/CreationDateYear")
				                                           .InnerText = splitedTradeDate[0];
			xmlInformationPanelAsPreTrade.SelectSingleNode("XML/CreationDateMonth")
										   .InnerText = splitedTradeDate[1];
			xmlInformationPanelAsPreTrade.SelectSingleNode("XML/CreationDateDay")
				                                           .InnerText = splitedTradeDate[2];
			xmlInformationPanelAsPreTrade.SelectSingleNode("XML/BrokerSpecificIntradayTradeId")
				                                           .InnerText = newBrokerSpecificIntradayTradeId.ToString();


			// A second trade Document
			string templateForHasBrokerSwapWireTrade = "";
			templateForHasBrokerSwapWireTrade += "<?xml version='1.0'?>";
			// The ids 'one' and 'two' match the swbRecipient ids in the SWBML header below, tying
			// participant A and participant B to their recipients.
			templateForHasBrokerSwapWireTrade += "<Recipients>";
			templateForHasBrokerSwapWireTrade += "	<Recipient id='one'>"; // participant=A
			templateForHasBrokerSwapWireTrade += "		<ParticipantId />";
			templateForHasBrokerSwapWireTrade += "	</Recipient>";
			templateForHasBrokerSwapWireTrade += "	<Recipient id='two'>"; // participant=B
			templateForHasBrokerSwapWireTrade += "		<ParticipantId />";
			templateForHasBrokerSwapWireTrade += "	</Recipient>";
			templateForHasBrokerSwapWireTrade += "</Recipients>";
			XmlDocument xmlRecipientsAsPreDeal = new XmlDocument();
			xmlRecipientsAsPreDeal.LoadXml(templateForHasBrokerSwapWireTrade);


			// A third trade Document
			string templateForData = "";
			templateForData += "<?xml version='1.0' encoding='UTF-8' standalone='no'?>"; // When the DOM of SWBML is created, the addition of the xml declaration avoid a strange error
			// The root sets a default namespace, so unprefixed XPath finds nothing. That is why a
			// namespace manager and BuildNamespacedXPath are used to reach tradeDate below.
			templateForData += "<SWBML version='4-9' xmlns='http://www.fpml.org/2010/FpML-4-9' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xsi:schemaLocation='http://www.fpml.org/2010/FpML-4-9 swbml-eqd-main-4-9.xsd'>";
			templateForData += "	<swbHeader>";
			templateForData += "		<swbBrokerTradeId />";
			// Every new trade starts at broker trade version 1.
			templateForData += "		<swbBrokerTradeVersionId>1</swbBrokerTradeVersionId>";
			templateForData += "		<swbTradeSource>Voice</swbTradeSource>";
			templateForData += "		<swbRecipient id='one'>";
			templateForData += "			<partyReference href='partyA' />";
			templateForData += "		</swbRecipient>";
			templateForData += "		<swbRecipient id='two'>";
			templateForData += "			<partyReference href='partyB' />";
			templateForData += "		</swbRecipient>";
			templateForData += "	</swbHeader>";
			templateForData += "	<swbStructuredTradeDetails>";
			templateForData += "		<swbProductType />";
			// The nested FpML element redeclares the same default namespace, so elements below it
			// are in that namespace too.
			templateForData += "		<FpML version='4-9' xmlns='http://www.fpml.org/2010/FpML-4-9' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xsi:type='DataDocument'>";
			templateForData += "		  <trade>";
			templateForData += "			<tradeHeader>";
			templateForData += "			  <partyTradeIdentifier>"; // A
			templateForData += "				<partyReference href='partyA' />";
			templateForData += "				<tradeId tradeIdScheme='http://www.swapswire.com/spec/2001/trade-id-1-0' />";
			templateForData += "			  </partyTradeIdentifier>";
			templateForData += "			  <partyTradeIdentifier>"; // B
			templateForData += "				<partyReference href='partyB' />";
			templateForData += "				<tradeId tradeIdScheme='http://www.swapswire.com/spec/2001/trade-id-1-0' />";
			templateForData += "			  </partyTradeIdentifier>";
			templateForData += "			  <partyTradeInformation>"; // trader of A
			templateForData += "				<partyReference href='partyA' />";
			templateForData += "				<trader />";
			templateForData += "			  </partyTradeInformation>";
			templateForData += "			   <partyTradeInformation>"; // trader of B
			templateForData += "				<partyReference href='partyB' />";
			templateForData += "				<trader />";
			templateForData += "			  </partyTradeInformation>";
			templateForData += "			  <tradeDate />";
			templateForData += "			</tradeHeader>";
			// Each party pays its own fee. Party A pays 'broker' and party B pays 'brokerBis';
			// both hrefs must match the party ids declared at the end of the FpML element.
			templateForData += "			<otherPartyPayment>"; // fee party A
			templateForData += "				<payerPartyReference href='partyA' />";
			templateForData += "				<receiverPartyReference href='broker' />";
			templateForData += "				<paymentAmount>";
			templateForData += "					<currency />";
			templateForData += "					<amount />";            
			templateForData += "				</paymentAmount>";
			templateForData += "			</otherPartyPayment>";
			templateForData += "			<otherPartyPayment>"; // fee party B
			templateForData += "				<payerPartyReference href='partyB' />";
			templateForData += "				<receiverPartyReference href='brokerBis' />";
			templateForData += "				<paymentAmount>";
			templateForData += "					<currency />";
			templateForData += "					<amount />";            
			templateForData += "				</paymentAmount>";
			templateForData += "			</otherPartyPayment>";
			templateForData += "			<brokerPartyReference href='broker' />"; 
			templateForData += "			<determiningParty href='partyA' />";
			templateForData += "			<determiningParty href='partyB' />";
			templateForData += "			<hedgingParty href='partyA' />";
			templateForData += "			<hedgingParty href='partyB' />";
			// -----------------------------------------
			templateForData += "			<documentation>";
			templateForData += "				<brokerConfirmation>";
			templateForData += "					<brokerConfirmationType brokerConfirmationTypeScheme='http://www.swapswire.com/spec/2004/broker-confirmation-type-1-0' />";
			templateForData += "				</brokerConfirmation>";
			templateForData += "			</documentation>";
			// -----------------------------------------
			templateForData += "		  </trade>";
			// Four party elements back the hrefs used above: partyA, partyB, broker and brokerBis.
			templateForData += "		  <party id='partyA'>";
			templateForData += "			<partyId />";
			templateForData += "			<partyName />";
			templateForData += "		  </party>";
			templateForData += "		  <party id='partyB'>";
			templateForData += "			<partyId />";
			templateForData += "			<partyName />";
			templateForData += "		  </party>";
			templateForData += "		  <party id='broker'>";
			templateForData += "			<partyId />";
			templateForData += "		  </party>";
			templateForData += "		  <party id='brokerBis'>";
			templateForData += "			<partyId />";
			templateForData += "		  </party>";
			templateForData += "		</FpML>";
			templateForData += "		<swbExtendedTradeDetails>";
			templateForData += "			<swbMessageText>Trade from UTS</swbMessageText>";
			templateForData += "		</swbExtendedTradeDetails>";
			templateForData += "	</swbStructuredTradeDetails>";
			templateForData += "	<swbTradeEventReportingDetails />";
			templateForData += "</SWBML>";
			XmlDocument xmlTradeAsPostDeal = new XmlDocument();
			xmlTradeAsPostDeal.LoadXml(templateForData);
			// The manager is built for this specific document, so it must be used only with
			// xmlTradeAsPostDeal.
			XmlNamespaceManager namespaceManager_ = DocumentTypeInstance.GetXmlNamespaceManager(xmlTradeAsPostDeal);

			// Set the fixed tradeDate (a readonly member with a system value)
			string fpmlTradeDateXPath = PropertyXmlAdapterTypeInstance.BuildNamespacedXPath("SWBML/swbStructuredTradeDetails/FpML/trade/tradeHeader/tradeDate");
			// https://msdn.microsoft.com/en-us/library/zdtaw1bw.aspx	
			xmlTradeAsPostDeal.SelectSingleNode(fpmlTradeDateXPath, namespaceManager_).InnerText = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
			// tradeDate was just set from the local machine clock, not from
			// clientSession.TradeDate. The two dates can therefore differ if the session date is
			// not today's date.
			TradePackage tradePackageFromMwAccess = new TradePackage(newTradeDirectoryName,
				                                                         xmlInformationPanelAsPreTrade,
				                                                         xmlTradeAsPostDeal, xmlRecipientsAsPreDeal);
			// The package is recorded in the list before the table manager wraps it, so the list
			// also holds packages whose row creation later failed.
			TradePackageList.Add(tradePackageFromMwAccess);
			// Adds the trade row and returns its TradeManager; the null argument is passed where
			// CreateNewTradeSet supplies a TradeSetUpdater.
			return this.TradeListTableManager.AddNewTrade(tradePackageFromMwAccess, null, utsDeal);
		}

		/// <summary>
		/// Builds a blank equity trade set in state Creating from two documents, an information
		/// panel and an empty dataset draft. It registers the package and creates its manager
		/// through TradeSetListTableManager. It then focuses the set and generates its broker trade
		/// set id, in that order.
		/// </summary>
		public TradeSetManager CreateNewTradeSet(UtsDeal utsDeal)
		{
            log.Info("Create new TradeSet");

			// The trade set id arrives as a string and is stored unchanged, with no padding.
			string newBrokerSpecificIntradayTradeSetId = findThePriorTradeSetBrokerSpecificIntradayTradeSetIdAndCreateTheNewOne();
			// Unlike the trade path, an existing directory or file with this name throws here, so
			// no package or row is created.
			string newTradeSetDirectoryName = createNewTradeSetDirectoryName(newBrokerSpecificIntradayTradeSetId);


			// -----------------------------------------------------------------                                                  
			// TradeSet                                                  
			// --------                                                        
			// First trade-set Document

			string templateForHasInformationPanelAndJournalPanel = "";
			templateForHasInformationPanelAndJournalPanel += "<XML>";

			templateForHasInformationPanelAndJournalPanel += "	<BrokerName/>";
			templateForHasInformationPanelAndJournalPanel += "	<CreationDateYear/>";
			templateForHasInformationPanelAndJournalPanel += "	<CreationDateMonth/>";
			templateForHasInformationPanelAndJournalPanel += "	<CreationDateDay/>";
			templateForHasInformationPanelAndJournalPanel += "	<BrokerSpecificIntradayTradeSetId/>";
			templateForHasInformationPanelAndJournalPanel += "	<BrokerTradeSetId/>"; 
			templateForHasInformationPanelAndJournalPanel += "	<MwAccessTradeSetId/>";
			templateForHasInformationPanelAndJournalPanel += "	<MwAccessTradeSetModificationId/>";
			// New trade sets start in the Creating state and in the EQ market.
			templateForHasInformationPanelAndJournalPanel += "	<TradeSetState>Creating</TradeSetState>";
			templateForHasInformationPanelAndJournalPanel += "	<MarketCode>EQ</MarketCode>";
			templateForHasInformationPanelAndJournalPanel += "	<StrategyCode/>";
			// Starts with no member trades; the element is filled in later.
			templateForHasInformationPanelAndJournalPanel += "	<Trades>";
			templateForHasInformationPanelAndJournalPanel += "	</Trades>";
			templateForHasInformationPanelAndJournalPanel += "	<Parties>";
			// Party A and party B blocks are identical apart from the Id attribute.
			templateForHasInformationPanelAndJournalPanel += "		<Party Id='A'>";
			templateForHasInformationPanelAndJournalPanel += "			<BankCode/>";
			templateForHasInformationPanelAndJournalPanel += "			<TraderName/>";
			templateForHasInformationPanelAndJournalPanel += "			<LegalEntityBIC/>";
			templateForHasInformationPanelAndJournalPanel += "			<RecipientName/>";
			templateForHasInformationPanelAndJournalPanel += "			<BrokerName/>";
			templateForHasInformationPanelAndJournalPanel += "			<Fee>";
			templateForHasInformationPanelAndJournalPanel += "				<Amount/>";
			templateForHasInformationPanelAndJournalPanel += "				<Currency/>";
			templateForHasInformationPanelAndJournalPanel += "			</Fee>";
			templateForHasInformationPanelAndJournalPanel += "		</Party>";
			templateForHasInformationPanelAndJournalPanel += "		<Party Id='B'>";
			templateForHasInformationPanelAndJournalPanel += "			<BankCode/>";
			templateForHasInformationPanelAndJournalPanel += "			<TraderName/>";
			templateForHasInformationPanelAndJournalPanel += "			<LegalEntityBIC/>";
			templateForHasInformationPanelAndJournalPanel += "			<RecipientName/>";
			templateForHasInformationPanelAndJournalPanel += "			<BrokerName/>";
			templateForHasInformationPanelAndJournalPanel += "			<Fee>";
			templateForHasInformationPanelAndJournalPanel += "				<Amount/>";
			templateForHasInformationPanelAndJournalPanel += "				<Currency/>";
			templateForHasInformationPanelAndJournalPanel += "			</Fee>";
			templateForHasInformationPanelAndJournalPanel += "		</Party>";
			templateForHasInformationPanelAndJournalPanel += "	</Parties>";
			templateForHasInformationPanelAndJournalPanel += "	<EQ>";

			templateForHasInformationPanelAndJournalPanel += "		<UnderlyingReutersCode />";


			templateForHasInformationPanelAndJournalPanel += "		<SelectingFilters>";
			templateForHasInformationPanelAndJournalPanel += "			<DerivativeClassCode/>";
			templateForHasInformationPanelAndJournalPanel += "			<FilterCode/>";
			templateForHasInformationPanelAndJournalPanel += "			<ContainsCode/>";
			templateForHasInformationPanelAndJournalPanel += "			<LegsCode/>";
			templateForHasInformationPanelAndJournalPanel += "			<IsInAsia>false</IsInAsia>";
			templateForHasInformationPanelAndJournalPanel += "		</SelectingFilters>";

			// All four product families start excluded and are switched on as the set is filled
			// in.
			templateForHasInformationPanelAndJournalPanel += "		<IncludesOptionTrades>false</IncludesOptionTrades>";
			templateForHasInformationPanelAndJournalPanel += "		<IncludesVarianceSwapTrades>false</IncludesVarianceSwapTrades>";
			templateForHasInformationPanelAndJournalPanel += "		<IncludesEquitySwapTrades>false</IncludesEquitySwapTrades>";
			templateForHasInformationPanelAndJournalPanel += "		<IncludesDividendSwapTrades>false</IncludesDividendSwapTrades>";

			templateForHasInformationPanelAndJournalPanel += "		<Trades_Option>";
			templateForHasInformationPanelAndJournalPanel += "			<Quantity/>";
			templateForHasInformationPanelAndJournalPanel += "			<PricePercentage/>";
			templateForHasInformationPanelAndJournalPanel += "			<Price/>";
			templateForHasInformationPanelAndJournalPanel += "			<PriceCurrency/>";
			templateForHasInformationPanelAndJournalPanel += "			<MonoExpiry>false</MonoExpiry>";			
			templateForHasInformationPanelAndJournalPanel += "			<MasterAgreement/>";
			templateForHasInformationPanelAndJournalPanel += "			<SettlementType/>";
            templateForHasInformationPanelAndJournalPanel += "			<SubType/>";            
            templateForHasInformationPanelAndJournalPanel += "			<FX/>";
			// The delta-cross synthetic flag starts false; option rows flagged as synthetic get
			// locked columns in the grid editor.
			templateForHasInformationPanelAndJournalPanel += "			<IncludesDeltaCrossSynthetic>false</IncludesDeltaCrossSynthetic>";
			templateForHasInformationPanelAndJournalPanel += "			<DeltaPercent />";
			templateForHasInformationPanelAndJournalPanel += "			<DeltaCrossSyntheticPricePercentage />";
			templateForHasInformationPanelAndJournalPanel += "			<DeltaCrossSyntheticPrice />";
			templateForHasInformationPanelAndJournalPanel += "			<DeltaCrossSyntheticPaymentAmount />";
			templateForHasInformationPanelAndJournalPanel += "			<DeltaCrossSyntheticStrike />";
			templateForHasInformationPanelAndJournalPanel += "			<DeltaCrossSyntheticDiscountFactor />";
			templateForHasInformationPanelAndJournalPanel += "			<DeltaCrossSyntheticForward />";
			templateForHasInformationPanelAndJournalPanel += "		</Trades_Option>";	                                    

			templateForHasInformationPanelAndJournalPanel += "		<DeltaShare>";
			templateForHasInformationPanelAndJournalPanel += "			<DeltaCross>false</DeltaCross>";
			templateForHasInformationPanelAndJournalPanel += "			<Buyer />";
			templateForHasInformationPanelAndJournalPanel += "			<Seller />"; 
			templateForHasInformationPanelAndJournalPanel += "			<RIC />";
			templateForHasInformationPanelAndJournalPanel += "			<DeltaPercent />";
			templateForHasInformationPanelAndJournalPanel += "			<Quantity />";
			templateForHasInformationPanelAndJournalPanel += "			<Price />"; 
			templateForHasInformationPanelAndJournalPanel += "			<OffshoreCross>false</OffshoreCross>";			
			templateForHasInformationPanelAndJournalPanel += "			<Location />";
			templateForHasInformationPanelAndJournalPanel += "		</DeltaShare>";

			templateForHasInformationPanelAndJournalPanel += "		<DeltaIndex>";
			templateForHasInformationPanelAndJournalPanel += "			<DeltaCross>false</DeltaCross>";
			templateForHasInformationPanelAndJournalPanel += "			<Buyer />";
			templateForHasInformationPanelAndJournalPanel += "			<Seller />";  
			templateForHasInformationPanelAndJournalPanel += "			<Future />";
			templateForHasInformationPanelAndJournalPanel += "			<FutureMaturity />";
			templateForHasInformationPanelAndJournalPanel += "			<DeltaPercent />";
			templateForHasInformationPanelAndJournalPanel += "			<Quantity />";
			templateForHasInformationPanelAndJournalPanel += "			<Price />";  
			templateForHasInformationPanelAndJournalPanel += "			<Location />";
			templateForHasInformationPanelAndJournalPanel += "		</DeltaIndex>";			
			templateForHasInformationPanelAndJournalPanel += "	</EQ>";

			// Food for the FpML generation
			templateForHasInformationPanelAndJournalPanel += "	<Data />";
			templateForHasInformationPanelAndJournalPanel += "</XML>";
			XmlDocument xmlInformationPanelAsPreTrade = new XmlDocument();
			xmlInformationPanelAsPreTrade.LoadXml(templateForHasInformationPanelAndJournalPanel);
			xmlInformationPanelAsPreTrade.SelectSingleNode("XML/BrokerName")
				                                           .InnerText = clientSession.BrokerName;
			string[] splitedTradeDate = clientSession.TradeDate.Split('-');
            xmlInformationPanelAsPreTrade.SelectSingleNode("XML/CreationDateYear")
                                                           .InnerText = splitedTradeDate[0];
            xmlInformationPanelAsPreTrade.SelectSingleNode("XML/CreationDateMonth")
				                                           .InnerText = splitedTradeDate[1];
			xmlInformationPanelAsPreTrade.SelectSingleNode("XML/CreationDateDay")
				                                           .InnerText = splitedTradeDate[2];
			xmlInformationPanelAsPreTrade.SelectSingleNode("XML/BrokerSpecificIntradayTradeSetId")
				                                           .InnerText = newBrokerSpecificIntradayTradeSetId;


			// Second trade set document (A draft for a trade set)
			string templateForHasBrokerSwapWireTrade = "";
			templateForHasBrokerSwapWireTrade += "<?xml version='1.0' standalone='yes'?>";
			// The draft starts as an empty TradeSet_EQ_DataSet root element with no tables.
			templateForHasBrokerSwapWireTrade += "<TradeSet_EQ_DataSet />";
			XmlDocument xmlTradeSetAsPreDeal = new XmlDocument();
			xmlTradeSetAsPreDeal.LoadXml(templateForHasBrokerSwapWireTrade);
            
            
            TradeSetPackage tradeSetPackage = new TradeSetPackage(newTradeSetDirectoryName, xmlInformationPanelAsPreTrade, xmlTradeSetAsPreDeal);
            TradeSetPackageList.Add(tradeSetPackage);
			// A fresh TradeSetUpdater is given to each new trade set.
			TradeSetManager newTradeSetManager = this.TradeSetListTableManager.AddNewTradeSet(tradeSetPackage, new TradeSetUpdater(), utsDeal);
            // Focusing comes before id generation, so the new set is the focused one when its id
            // is produced.
            FocusTradeSet(newTradeSetManager);
            // The broker trade set id is generated last, once the set is registered and focused.
            newTradeSetManager.BrokerTradeSetId.GenerateBrokerTradeSetId();
			return newTradeSetManager;
		}

		private string createNewTradeDirectoryName(int newBrokerSpecificIntradayTradeId)
		{
			// The id is left-padded to three digits, for example 7 gives "#007" and 42 gives
			// "#042". PadLeft never truncates, so 1234 gives "#1234".
			string newTradeDirectoryName = "#" + newBrokerSpecificIntradayTradeId.ToString().PadLeft(3, '0');
			// A directory with this name already existing is only logged as a warning, and the
			// name is still returned.
			if (activeTradesDirectoryInfo.GetDirectories(newTradeDirectoryName).Length > 0) {
                log.Warn("Directory (" + newTradeDirectoryName + ") already exists in the today's Trades Directory (" + activeTradesDirectoryInfo.FullName + ")");
			}
			// A file with the same name is likewise only logged.
			if (activeTradesDirectoryInfo.GetFiles(newTradeDirectoryName).Length > 0) {
                log.Warn("a [" + newTradeDirectoryName + "] FILE already exists in the [" + activeTradesDirectoryInfo.FullName + "] today's Trades Directory");
			}
			return newTradeDirectoryName;
		}

		private string createNewTradeSetDirectoryName(string newBrokerSpecificIntradayTradeSetId)
		{
			// The id string is used as is, so the name is only as unique as the id.
			string newTradeSetDirectoryName = "#" + newBrokerSpecificIntradayTradeSetId;
			// Here a clash aborts creation with an exception instead of a warning.
			if (activeTradeSetsDirectoryInfo.GetDirectories(newTradeSetDirectoryName).Length > 0)
			{
				throw(new Exception("Unable to create the Trade Set (" + newBrokerSpecificIntradayTradeSetId.ToString() + ") because a Directory ("+ newTradeSetDirectoryName + ") already exists in the today's 'Trade Sets' Directory (" + activeTradeSetsDirectoryInfo.FullName + ")."));
			}
			if (activeTradeSetsDirectoryInfo.GetFiles(newTradeSetDirectoryName).Length > 0)
			{
				throw(new Exception("Unable to create the [" + newBrokerSpecificIntradayTradeSetId.ToString() + "] Trade because a [" + newTradeSetDirectoryName +
                                     "] FILE already exists in the [" + activeTradesDirectoryInfo.FullName + "] today's Trades Directory."));
			}
			return newTradeSetDirectoryName;
		}

		/// <summary>
		/// Same tab-driven dispatch as Create; the shared toolbar clones whichever item kind the
		/// selected tab shows.
		/// </summary>
		private void barButtonItem_Clone_ItemClick(object sender, ItemClickEventArgs e)
		{
			switch (SelectedMainTabPageEnum)
			{
				case MainTabPageEnum.Trades:
					cloneTheCurrentTrade();
					break;

				case MainTabPageEnum.TradeSets:
					cloneTheCurrentTradeSet();
					break;

				default:
					throw(new Exception());
			} // eof switch
		}

		/// <summary>
		/// Clones the focused trade under a freshly generated broker trade id and moves the grid
		/// focus to the copy. It does nothing when no trade is focused.
		/// </summary>
		private void cloneTheCurrentTrade()
		{

            // The null-conditional call keeps the log line working even when no trade is focused.
            log.Info("Clone the current trade " + this.focusedTradeManager?.ToString());

			// Don't ask when the row on focus has problem
			if (focusedTradeManager == null)
			{
				// Returns quietly, without a message, when there is no focused trade.
				return;
			}

            // The new broker trade id is drawn before cloning and handed to cloneTrade.
            string newBrokerTradeId = _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable__BrokerTradeIdGenerator.NewBrokerTradeId();

            // Clone the trade on focus
            TradeManager tradeManager_New;
			// The clone is returned through the out parameter, and its DataRow is then used to
			// locate the grid row.
			cloneTrade(this.focusedTradeManager, null, newBrokerTradeId, false, null, out tradeManager_New);

			gridView_TradeList.FocusedRowHandle = FindRowHandleByDataRow(gridView_TradeList, tradeManager_New.DataRow);
			TradeList_FocusedRowChanged(); // ==> SO, I'm forcing the access to this method because if the focused row was 0 too, then treatment in FocusedRowChanged would never been launched
		}

	}
}
