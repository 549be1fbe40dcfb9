/*
 * Handles deleting trades and trade sets, sending them to the remote trade platform through the
 * access server, and related toolbar and grid helpers of the main form. Deletion goes from the
 * focused grid row to a confirmation prompt, then to DeleteTrade or deleteTradeSet, which remove
 * server records, on-disk package directories, lookup-map entries and grid rows in that order.
 * Sending locks the GUI, saves pending edits, then sends each trade through sendTradeToMarkitServ,
 * which stores the returned info XML, may offer one corrected resend for a small premium rounding
 * mismatch, and saves the trade. After a successful send, the party details are saved as favorite
 * recipients on the server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using log4net;
using Norrizo.MwAccess.DataSetFactory;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;
using DevExpress.Skins;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Security.Cryptography;
using System.ServiceModel.Channels;
using Norrizo.MwAccess.Client.Properties;


namespace Norrizo.MwAccess.Client
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
		//##########################################################################################################################
		//##########################################################################################################################

		private void deleteTheSelectedTrade()
		{
			// Works on the trade focused in the trade grid; a trade outside any trade set is
			// simply confirmed and deleted, while a trade-set member needs the set-level checks
			// below.
			TradeManager tradeManager = focusedTradeManager; 
			
			if (!tradeManager.Info__BelongsToTradeSet)
			{
				if (MessageBox.Show(this, "Do you really want to delete Trade '" + tradeManager.ToUserFriendlyString() + "'?", "Delete Trade", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;

				log.Info("Delete the selected trade: " + tradeManager.ToUserFriendlyString());

				this.DeleteTrade(tradeManager, null);
				return;
			}
			else
			{
				TradeSetManager tradeSetManager = null;
				if (focusedTradeManager.DocumentTypeInstance != null)
				{
					// The set is found by the trade-set id held in the trade's document; if the
					// document is null or the id is not in the dictionary, tradeSetManager stays
					// null and the fallback branch at the end is taken.
					if (this.TradeSetListTableManager.TradeSetManagerDictionary.ContainsKey(focusedTradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._Yes_.BrokerSpecificIntradayTradeSetId.Value))
						tradeSetManager = this.TradeSetListTableManager.TradeSetManagerDictionary[focusedTradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._Yes_.BrokerSpecificIntradayTradeSetId.Value];
				}
				
				if (tradeSetManager != null)
				{
					int legIdIfTheOneBeingAcceptedOrCanceled = -1;

					TradeState tradeStateIfTheOneBeingAcceptedOrCanceled = TradeState.AcceptedByBothParties; 

					// Scans every leg; when several legs are accepted or canceled, the one
					// enumerated last is the one reported, because each match overwrites the
					// previous one.
					foreach (var tradeManagerForItsLegId in tradeSetManager.TradeManagers)
					{
						int legId = tradeManagerForItsLegId.Key;
						TradeState legTradeState = TradeStates.ConvertStringToTradeState_Hidden(tradeManagerForItsLegId.Value.Info__TradeState);
						
						if(legTradeState == TradeState.AcceptedByBothParties)
						{
							legIdIfTheOneBeingAcceptedOrCanceled = legId;
							tradeStateIfTheOneBeingAcceptedOrCanceled = legTradeState;
						}

						if(legTradeState == TradeState.Canceled)
						{
							legIdIfTheOneBeingAcceptedOrCanceled = legId;
							tradeStateIfTheOneBeingAcceptedOrCanceled = legTradeState;
						}
					}

					DialogResult deleteTheTrade = DialogResult.Cancel;
					// A leg already accepted or canceled means the set itself cannot be deleted
					// (deleteTradeSet refuses it), so the user is offered deleting just this trade
					// instead of the whole set.
					if (legIdIfTheOneBeingAcceptedOrCanceled != -1)
					{
						deleteTheTrade = MessageBox.Show(
						string.Format( "This Trade belongs to a TradeSet: the TradeSet has its 'LegId = {0}' in the 'Trade State' {1}.", legIdIfTheOneBeingAcceptedOrCanceled.ToString(), tradeStateIfTheOneBeingAcceptedOrCanceled) +
                                        System.Environment.NewLine + System.Environment.NewLine + 
                                        "TradeSet Info : " + tradeSetManager.ToUserFriendlyString() + System.Environment.NewLine + System.Environment.NewLine +
                                        "Do you still want to delete the Trade ?",
                                        "Delete Trade",
                            	        MessageBoxButtons.YesNo, 
                            	        MessageBoxIcon.Question);
					}
					else
					{
						deleteTheTrade = MessageBox.Show(
						"This Trade belongs to a TradeSet: the whole TradeSet must be deleted." + System.Environment.NewLine +System.Environment.NewLine + 
                                        "TradeSet Info : " + tradeSetManager.ToUserFriendlyString() + System.Environment.NewLine + System.Environment.NewLine +
                                        "Do you want to delete the TradeSet ?",
                                        "Delete TradeSet",
                            	        MessageBoxButtons.YesNo, 
                            	        MessageBoxIcon.Question);
					}
					
					if (deleteTheTrade != DialogResult.Yes)
						return;

					// Same test as the prompt above, so the action matches the question the user
					// answered.
					if (legIdIfTheOneBeingAcceptedOrCanceled != -1)
					{
						log.Info("Delete the selected trade inside a partially (one leg fully) accepted/cancelled tradeset : " + tradeSetManager.ToUserFriendlyString());
						// Passing the set makes DeleteTrade also drop this trade from the set's
						// leg dictionary; DeleteTrade still refuses if this particular trade is
						// itself accepted or canceled.
						this.DeleteTrade(tradeManager, tradeSetManager);
						return;
					}
					else
					{
						log.Info("Delete the selected tradeset : " + tradeSetManager.ToUserFriendlyString());
						this.deleteTradeSet(tradeSetManager);
						return;
					}
				}
				else
				{
					log.Error("deleteTheSelectedTrade : unable to get the TradeSet attached to this Trade ");
					
					// With no set found, the trade is deleted as a standalone trade without a
					// further confirmation prompt.
					this.DeleteTrade(tradeManager, null);
				}

				
			}
		}

		/// <summary>
		/// Deletes one trade everywhere it lives: server record, package directory, deal map, grid
		/// row and in-memory package; the early returns make accepted and canceled trades
		/// undeletable and leave everything untouched.
		/// </summary>
		public void DeleteTrade(TradeManager tradeManager, TradeSetManager tradeSetManager = null)
		{
			TradeState tradeState = TradeStates.ConvertStringToTradeState_Hidden(tradeManager.Info__TradeState);
			if (tradeState == TradeState.AcceptedByBothParties)
			{
				MessageBox.Show("This Trade can not be deleted because its 'Trade State' is 'AcceptedByBothParties'.");
				return;
			}

			if (tradeState == TradeState.Canceled)
			{
				MessageBox.Show("This Trade can not be deleted because its 'Trade State' is 'Canceled'.");
				return;
			}

			// A trade that was never sent has no server record, so only the local copy is removed.
			if (tradeState != TradeState.NotSendedToMarkitWire) // not for a "Saved,TransferedtoVendor" TradeState
			{
				this.mwAccessServer.DeleteTrade (clientSession, tradeManager.Info__CreationDate, tradeManager.Info__BrokerSpecificIntradayTradeId);
			}

			// The directory name is passed as a search pattern; only an exact single match is
			// deleted recursively, so zero or several matches leave the disk unchanged.
			DirectoryInfo[] activeTradesDirectories = activeTradesDirectoryInfo.GetDirectories(tradeManager.TradePackage.TradeDirectoryName);
			if (activeTradesDirectories.Length == 1)
			{
				activeTradesDirectories[0].Delete(recursive: true);
			}

			// UtsDeal-s
			if (this.TradeIds__UtsDeals.ContainsKey(tradeManager.Info__BrokerSpecificIntradayTradeId))
			{
				this.TradeIds__UtsDeals.Remove(tradeManager.Info__BrokerSpecificIntradayTradeId);
			}

			// The focused-trade flag lets the grid manager handle the focus move, and
			// TradeList_FocusedRowChanged then refreshes the detail panes for the newly focused
			// row.
			if (tradeManager.Info__BrokerSpecificIntradayTradeId == this.focusedTradeManager?.Info__BrokerSpecificIntradayTradeId)
			{
				this.TradeListTableManager.RemoveTradeManager(tradeManager, isTheRemovedTradeTheFocusedOne: true);
				this.TradeList_FocusedRowChanged();
			}
			else
			{
				this.TradeListTableManager.RemoveTradeManager(tradeManager);
			}

			// Clears the package and XML references only after the grid row is removed, since the
			// row removal still receives the full manager.
			tradeManager.TradePackage.TradeDirectoryName = null;
			tradeManager.TradePackage.Info = null;
			tradeManager.TradePackage.Recipients = null;
			tradeManager.TradePackage.Swbml = null;
			tradeManager.TradePackage.Swdml = null;
			tradeManager.TradePackage = null;
			tradeManager.TradeVariabilityDataStorage = null;
			tradeManager.XmlDocumentDictionary = null;

			// Only set members own a document instance and data row that must be torn down here;
			// the leg entry is located by reference because the dictionary is keyed by leg id, not
			// by trade.
			if (tradeSetManager != null)
			{
				if (tradeManager.DocumentTypeInstance != null)
					tradeManager.DocumentTypeInstance.Delete();
				tradeManager.DocumentTypeInstance = null;
				tradeManager.DataRow = null;

				KeyValuePair<int, TradeManager> foundEntry = tradeSetManager.TradeManagers.FirstOrDefault(tm => tm.Value == tradeManager);
				tradeSetManager.TradeManagers.Remove(foundEntry.Key);
			}
		}

		//##########################################################################################################################
		//##########################################################################################################################

		private void deleteTheSelectedTradeSet()
		{
			
			// focusedTradeSetManager is dereferenced without a null check in the prompt below, so
			// this must only run while a set row is focused.
			log.Info("Delete the selected TradeSet " + this.focusedTradeSetManager?.ToString());

			if (MessageBox.Show("Do you really want to delete the Trade Set ?" + System.Environment.NewLine +System.Environment.NewLine + "TradeSet info : " + this.focusedTradeSetManager.ToUserFriendlyString(), "Delete Trade Set", 
								MessageBoxButtons.YesNo, 
								MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			this.deleteTradeSet(focusedTradeSetManager);
		}

		/// <summary>
		/// Deletes a whole trade set in phases: every leg is checked first, so one accepted or
		/// canceled leg aborts the whole operation before anything is removed; only then are server
		/// records, directories, grid rows and documents removed, and finally the set itself.
		/// </summary>
		private void deleteTradeSet(TradeSetManager tradeSetManager)
		{
			if (tradeSetManager.TradeManagers != null)
			{
				foreach (var kvpEntry in tradeSetManager.TradeManagers)
				{
					int legIndex = kvpEntry.Key;
					TradeState legTradeState = TradeStates.ConvertStringToTradeState_Hidden(kvpEntry.Value.Info__TradeState);

					if (legTradeState == TradeState.AcceptedByBothParties)
					{
						MessageBox.Show("This TradeSet can not be deleted because its 'LegId = " + legIndex.ToString() + "' Trade has its 'Trade State' that is " + legTradeState.ToString() + ".");
						return;
					}

					if (legTradeState == TradeState.Canceled)
					{
						MessageBox.Show("This TradeSet can not be deleted because its 'LegId = " + legIndex.ToString() + "' Trade has its 'Trade State' that is " + legTradeState.ToString() + ".");
						return;
					}
				}
			}	

			// Each leg that already reached the server is deleted there individually before the
			// set record is deleted further down.
			if (tradeSetManager.TradeManagers != null)
			{	
				foreach (TradeManager tm in tradeSetManager.TradeManagers.Values)
				{
					TradeState tradeState = TradeStates.ConvertStringToTradeState_Hidden(tm.Info__TradeState);
					
					if (tradeState != TradeState.NotSendedToMarkitWire) // not for a "Saved,TransferedtoVendor" TradeState
					{
						this.mwAccessServer.DeleteTrade (clientSession, tm.Info__CreationDate, tm.Info__BrokerSpecificIntradayTradeId);
					}
				}
			}

			// Same single-match rule as in DeleteTrade: a leg's package directory is removed only
			// when the search finds exactly one directory.
			if (tradeSetManager.TradeManagers != null)
			{
				foreach (TradeManager tm in tradeSetManager.TradeManagers.Values)
				{
					DirectoryInfo[] activeTradesDirectories = activeTradesDirectoryInfo.GetDirectories(tm.TradePackage.TradeDirectoryName);
					if (activeTradesDirectories.Length == 1)
					{
						activeTradesDirectories[0].Delete(recursive: true);
					}
				}
			}

			// remove the TradeManagers
			if (tradeSetManager.TradeManagers != null)
			{
				// The focused trade id is captured before any row is removed, because removing
				// rows can move the grid focus.
				int? focusedTradeManagerTradeId = this.focusedTradeManager?.Info__BrokerSpecificIntradayTradeId;

				bool refreshedFocusedRow = false;
				// Iterates over a snapshot array so the loop is unaffected if RemoveTradeManager
				// changes the set's leg dictionary.
				foreach (var tm in tradeSetManager.TradeManagers.Values.ToArray())
				{
					if (focusedTradeManagerTradeId.HasValue && tm.Info__BrokerSpecificIntradayTradeId == focusedTradeManagerTradeId) 
					{
						this.TradeListTableManager.RemoveTradeManager( tm, isTheRemovedTradeTheFocusedOne: true);
						refreshedFocusedRow = true;
					}
					else
					{
						this.TradeListTableManager.RemoveTradeManager(tm);
					}
					
					tm.TradePackage.TradeDirectoryName = null;
					tm.TradePackage.Info = null;
					tm.TradePackage.Recipients = null;
					tm.TradePackage.Swbml = null;
					tm.TradePackage.Swdml = null;
					tm.TradePackage = null;
					tm.TradeVariabilityDataStorage = null;
					tm.XmlDocumentDictionary = null;
				}

				// The focus refresh runs once after all legs are gone instead of per row; a
				// failure is only logged so the rest of the set deletion still runs.
				if (refreshedFocusedRow)
				{
					try
					{
						TradeList_FocusedRowChanged();
					}
					catch (Exception exception)
					{
						log.Error(exception);
					}
				}
			}

			if (tradeSetManager.TradeManagers != null)
			{
				foreach (TradeManager tm in tradeSetManager.TradeManagers.Values)
				{
					if (tm.DocumentTypeInstance != null)
						tm.DocumentTypeInstance.Delete();
					tm.DocumentTypeInstance = null;
				}

				// Copies the values to an array before clearing the data rows, then empties the
				// dictionary so the set no longer references its legs.
				TradeManager[] tradeManagers = new TradeManager[tradeSetManager.TradeManagers.Count];
				tradeSetManager.TradeManagers.Values.CopyTo(tradeManagers, 0);
				foreach (TradeManager tm in tradeManagers)
				{
					tm.DataRow = null;
				}

				// clear the TradeManagers of this tradeset
				tradeSetManager.TradeManagers.Clear();
			}

			tradeSetManager.TradeManagers = null;

			// Server deletion of the set record comes after all its legs were deleted on the
			// server above.
			this.mwAccessServer.DeleteTradeSet (clientSession, tradeSetManager.CreationDateString, tradeSetManager.BrokerSpecificIntradayTradeSetId);

			DirectoryInfo[] tradeSetDirectories = activeTradeSetsDirectoryInfo.GetDirectories(tradeSetManager.TradeSetPackage.TradeSetDirectoryName);
			if (tradeSetDirectories.Length == 1)
			{
				tradeSetDirectories[0].Delete(recursive: true);
			}

            // UtsDealsTradeLegs
            if (this.TradeSetIds__UtsDealsTradeLegs.ContainsKey(tradeSetManager.BrokerSpecificIntradayTradeSetId))
			{
				this.TradeSetIds__UtsDealsTradeLegs.Remove(tradeSetManager.BrokerSpecificIntradayTradeSetId);
			}

			// When the set was the focused one, the grid manager returns the row that gains focus,
			// or -1 when none does, and the detail view is refreshed only for a real row.
			if (tradeSetManager.BrokerSpecificIntradayTradeSetId == this.focusedTradeSetManager.BrokerSpecificIntradayTradeSetId)
			{
				int selectedRow = this.TradeSetListTableManager.RemoveTradeSetManager(tradeSetManager, isTheRemovedTradeTheFocusedOne: true);
				if (selectedRow != -1)
				{
					this.tradeSetList_FocusedRowChanged(selectedRow);
				}
			}
			else
			{
				this.TradeSetListTableManager.RemoveTradeSetManager(tradeSetManager);
			}
			

			// UtsDealsTradeLegs
			if (this.TradeSetIds__UtsDealsTradeLegs.ContainsKey(tradeSetManager.BrokerSpecificIntradayTradeSetId))
			{
				this.TradeSetIds__UtsDealsTradeLegs.Remove(tradeSetManager.BrokerSpecificIntradayTradeSetId);
			}

			// Dispose is the last step, after every structure that refers to the set has let it
			// go.
			tradeSetManager.Dispose();
		}

		//##########################################################################################################################
		//##########################################################################################################################

		private void reloadTradeInfoFile(TradeManager tradeManager)
		{
		}

		//##########################################################################################################################
		//##########################################################################################################################

		// this methhod will fetch the biggest tradeId (in the tradelist) and add 1 to it : creating a new unique tradeId
		private int findThePriorTradeBrokerSpecificIntradayTradeIdAndCreateTheNewOne()
		{
			// This is the brokerlocal id 
			int maxId = 0;
			// Takes the largest local trade id in the trade list; an empty list leaves maxId at 0,
			// giving a first id of 1.
			foreach (TradeManager tradeManager in this.TradeListTableManager.TradeManagerDictionary.Values)
			{
				maxId = Math.Max(tradeManager.Info__BrokerSpecificIntradayTradeId, maxId);
			}
			

			int newId = maxId + 1;

			// First solution with MW Access Server to store/fetch the last retrieved id from the last markitwire query. Useful in case we have tradeid inconsistencies across our dbs
			int maxRecordedLocalIdFromMwActiveDeals_IncludesLocalTradeIds = this.mwAccessServer.GetMaxLocalIdFromDatabaseForThisUser(clientSession);
			if (newId <= maxRecordedLocalIdFromMwActiveDeals_IncludesLocalTradeIds)
			{
				newId = maxRecordedLocalIdFromMwActiveDeals_IncludesLocalTradeIds + 1;
			}
			return newId;
		}

		//##########################################################################################################################

		// this methhod will fetch the biggest TradeSetId (in the TradeSetList) and add 1 to it : creating a new unique TradeSetId
		private string findThePriorTradeSetBrokerSpecificIntradayTradeSetIdAndCreateTheNewOne()
		{
			// Starting at -1 makes an empty set list produce the converted value of 0 as the first
			// trade-set id.
			int maxId = -1;
			foreach (TradeSetManager tradeSetManager in this.TradeSetListTableManager.TradeSetManagerDictionary.Values)
			{
				TradeSetId tradeSetId = new TradeSetId(tradeSetManager.BrokerSpecificIntradayTradeSetId);
				maxId = Math.Max(tradeSetId.Value, maxId);
			}

			return TradeSetId.ConvertIntValueToTradeSetId(maxId + 1).ToString();
		}

		//##########################################################################################################################

		private void BeginLockGui()
		{
			// Disabling the main tab control and the toolbar blocks further user actions while an
			// async send is running; EndLockGui must be paired with it, which the caller ensures
			// in a finally block.
			xtraTabControl_Main.Enabled = false;
			toolbar.Enabled = false;
		}

		private void EndLockGui()
		{
			// Pending window messages are pumped while the tab control and toolbar are still
			// disabled, before they are enabled again.
			Application.DoEvents();
			xtraTabControl_Main.Enabled = true;
			toolbar.Enabled = true;
		}

		//########################################################################################################################################

		private void beforeToSendToMarkit()
		{
			// Swaps the send button for a busy indicator showing the transfer image;
			// afterToSendToMarkit swaps them back but does not re-enable the send button, leaving
			// that to the menu refresh logic.
			this.barButtonItem_SendToMarkitServBusy.EditValue = Resources.transfer32x27;
			this.barButtonItem_SendToMarkitServ.Enabled = false;

			this.barButtonItem_SendToMarkitServ.Visibility = BarItemVisibility.Never;
			this.barButtonItem_SendToMarkitServBusy.Visibility = BarItemVisibility.Always;
		}

		private void afterToSendToMarkit()
		{
			this.barButtonItem_SendToMarkitServ.Visibility = BarItemVisibility.Always;
			this.barButtonItem_SendToMarkitServBusy.Visibility = BarItemVisibility.Never;
		}

        /// <summary>
        /// Async void event handler: the GUI is locked for the whole operation and unlocked in the
        /// finally block even when saving or sending throws.
        /// </summary>
        private async void barButtonItem_SendToMarkitServ_ItemClick(object sender, ItemClickEventArgs e)
        {
			// Validate commits any value still being edited in a focused control before saving and
			// sending.
			this.Validate();

			BeginLockGui();

            try
            {
				// Unsaved edits are saved first, so the data that is sent matches what is stored
				// locally.
				if (barButtonItem_Save.Enabled == true) 
				{
					await this.menuSave();
				}

				switch (this.SelectedMainTabPageEnum)
				{
					case MainTabPageEnum.Trades: 
					{
						await this.sendTheFocusedTradeToMarkitServ();
						break;
					}
					case MainTabPageEnum.TradeSets: 
					{
						await this.sendTheFocusedTradeSetToMarkitServ();
						break;
					}

					// Any tab other than trades or trade sets throws; the finally block still
					// unlocks the GUI.
					default: throw new Exception();
				}
            }
            finally
            {
				EndLockGui();
            }
        }

        private async Task sendTheFocusedTradeToMarkitServ()
		{
			log.Info("Send the focused trade to MarkitServ " + this.focusedTradeSetManager?.ToString());

		
			TradeManager tradeManager = this.focusedTradeManager;
			// A standalone trade is sent on its own and its parties stored as favorites; a set
			// member cannot be sent alone, so the user is offered sending its whole set.
			if (tradeManager.Info__BelongsToTradeSet == false)
			{
				this.beforeToSendToMarkit();
				try
				{
					await  this.sendTradeToMarkitServ(tradeManager);
					await this.updateFavoriteRecipients(tradeManager);
				} finally 
				{
					this.afterToSendToMarkit();
				}
			}
			else
			{
				if (MessageBox.Show("This Trade belongs to a TradeSet and it is not possible to 'send to MarkitServ' a Trade belonging to a TradeSet: the whole TradeSet must be sent to MarkitServ.\n\nDo you want to send the whole TradeSet to MarkitServ?", "Sending the whole TradeSet", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;

				// The dictionary indexer throws if the trade's set id is not in the trade-set
				// list.
				TradeSetManager tradeSetManager = this.TradeSetListTableManager.TradeSetManagerDictionary[tradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._Yes_.BrokerSpecificIntradayTradeSetId.Value];
				await this.sendTradeSetTradesToMarkitServ(tradeSetManager); 
			}
		}

		//##########################################################################################################################
		//##########################################################################################################################
		private async Task sendTradeToMarkitServ(TradeManager tradeManager, int retry = 0)
		{
			// Only registered, errored, given-up or cancelation-blocked trades are sent; any other
			// state returns silently without contacting the server.
			TradeState tradeState = TradeStates.ConvertStringToTradeState_Hidden(tradeManager.Info__TradeState);
			switch (tradeState)
			{
				case TradeState.RegisteredInMwAccess:
				case TradeState.HasAnError:
				{
					break; // ok to send to markit
				}
				
				case TradeState.GivenUpByMarkitWire:
				case TradeState.CancelationBlockedByMarkitWire:
				{
					break; // ok to re-send to markit
				}

				default: return; // not ok to send to marktit	
			}

			
			// The blocking server call runs on a pool thread to keep the UI responsive; the code
			// after the await goes back to the form's synchronization context.
			var reply = await Task.Run(() =>
				this.mwAccessServer.SendTrade(this.clientSession, tradeManager.Info__BrokerSpecificIntradayTradeId, tradeManager.ToPackage(false)));
	
			this.SuspendDrawing();
			try
			{
				
				// The info XML returned by the server replaces the trade's info document and is
				// saved before any retry decision, so a retry starts from the server's latest
				// state.
				XmlDocument responseXmlDocument = new XmlDocument();
				responseXmlDocument.LoadXml(reply.InfoXml);
				tradeManager.XmlDocumentDictionary[TypeOfXmlDocument.Info] = responseXmlDocument;				
				this.saveTheInfoXmlDocument(tradeManager);

				// Retry happens only once per send (retry < SEND_TO_MARKITWIRE_MAX_RETRY), only for error code -579, and only
				// when the error text parses as a premium payment mismatch of at most 0.01; any
				// other error falls through to the normal error handling below.
				if (reply.HasError && retry < SEND_TO_MARKITWIRE_MAX_RETRY && reply.ErrorCode == -579 && IsRoundingError(reply.MarkitwireError, out var paymentAmount1, out var paymentAmount2))
				{
					log.Info($"Show retry message box for trade {tradeManager.Info__BrokerSpecificIntradayTradeId}");
					var result = MessageBox.Show(
						$"The trade has been rejected by Markitwire because of a rounding error of the premium payment amount.\n\nThe amount input is {paymentAmount1} and but the expected value from Markitwire is {paymentAmount2}.\n\nDo you want to resubmit the trade with the expected value ?",
						"Rounding error",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Warning);
					log.Info($"User response: {result}");

					if (result == DialogResult.Yes)
					{
						// The corrected SWBML is saved before the recursive resend, which then
						// does its own discard, error handling and save; the return skips those
						// steps here.
						this.tryCorrectPaymentAmountInSwbml(tradeManager, paymentAmount1, paymentAmount2);
						this.saveTheXmlDocuments(tradeManager);
						await this.sendTradeToMarkitServ(tradeManager, ++retry);
						return;
					}
				}

				// Runs for success, for errors that are not retried and for declined retries.
				discardAnyTradeChange(tradeManager, true);

				if (reply.HasError)
				{
						string message = System.Environment.NewLine + reply.MarkitwireError + System.Environment.NewLine + System.Environment.NewLine + System.Environment.NewLine +
					"This error is returned by the API of Markitwire." + System.Environment.NewLine + System.Environment.NewLine + 
					"Try to correct this error directly from the information provided by the Markitwire error message above." + System.Environment.NewLine +
					"If it is not possible to do so, then call NORRIZO support in order to get help or a service fix to solve this problem:" + System.Environment.NewLine + System.Environment.NewLine + 
					"\t - Europe: +33.100.000.001 or " + System.Environment.NewLine +
					"\t - Hong Kong: +852.0000.0001" + System.Environment.NewLine + System.Environment.NewLine +
					"Sorry for the inconvenience.";

					// The error text, including the support contact block, is stored in the
					// trade's document so it stays with the trade.
					tradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeState_.__RegisteredInMwAccess_._HasError_.ErrorMessage.Value = message;



					// BeginInvoke queues the error dialog on the message loop, so it opens after
					// this method has saved the trade and resumed drawing.
					this.BeginInvoke(new MethodInvoker(() =>
					{
						using (var markitwireErrorForm = new MarkitwireErrorForm())
						{
							markitwireErrorForm.Init(reply.MarkitwireError);
							markitwireErrorForm.ShowDialog(this);
						}
					}));
				}

				// Saves the trade in every non-retried path, whether the send succeeded or failed.
				this.save(tradeManager);
				
			}
			finally
			{
				this.ResumeDrawing();
			}
        }

		private async Task sendTheFocusedTradeSetToMarkitServ()
		{
			log.Info("Send the focused TradeSet to MarkitServ " + this.focusedTradeSetManager?.ToString());
			await this.sendTradeSetTradesToMarkitServ(this.focusedTradeSetManager);
		}

		/// <summary>
		/// Legs are sent one at a time, each awaited before the next; each is gated by its own
		/// state, so already-sent legs are skipped.
		/// </summary>
		private async Task sendTradeSetTradesToMarkitServ(TradeSetManager tradeSetManager)
		{
			this.beforeToSendToMarkit();
			try
			{
				foreach (TradeManager tradeManager in tradeSetManager.TradeManagers.Values)
				{
					await this.sendTradeToMarkitServ(tradeManager);
				}
			
				// Favorites come from the first leg only, and First throws if the set has no legs.
				await this.updateFavoriteRecipients(tradeSetManager.TradeManagers.Values.First());
			}
			finally
			{
				this.afterToSendToMarkit();
			}
		}

		//##########################################################################################################################
		//##########################################################################################################################

		private void debugSubmitToMarkitWireButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			log.Info("Show DebugSubmitToMarkitWireForm " + this.focusedTradeSetManager?.ToString());

			// Opens a non-modal form for manual submission of the focused trade's SWBML, with the
			// SWDML document passed only when the trade has one.
			TradeManager tradeManager = this.focusedTradeManager;

			DebugSubmitToMarkitWireForm debugSubmitToMarkitWireForm = new DebugSubmitToMarkitWireForm();
			debugSubmitToMarkitWireForm.Init(this.mwAccessServer, this.clientSession, tradeManager.Info__CreationDate, tradeManager.Info__BrokerSpecificIntradayTradeId
											, tradeManager.XmlDocumentDictionary[TypeOfXmlDocument.Swbml]
											, tradeManager.XmlDocumentDictionary.ContainsKey(TypeOfXmlDocument.Swdml) ? tradeManager.XmlDocumentDictionary[TypeOfXmlDocument.Swdml] : null
											);

			// The window icon is built from the button's glyph bitmap so the form matches the
			// toolbar button.
			debugSubmitToMarkitWireForm.Icon = Icon.FromHandle(((Bitmap)debugSubmitToMarkitWireButton.Glyph).GetHicon());
			debugSubmitToMarkitWireForm.Show();
		}

		//##########################################################################################################################
		//##########################################################################################################################

		private void mwActiveDealsButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			log.Info("Show DebugActiveDealForm");

			// Opens a non-modal form that queries the server's active deals with the current
			// session.
			DebugActiveDealForm debugActiveDealForm = new DebugActiveDealForm();
			debugActiveDealForm.Init(this.mwAccessServer, this.clientSession);

			debugActiveDealForm.Icon = Icon.FromHandle(((Bitmap)mwActiveDealsButton.Glyph).GetHicon());
			debugActiveDealForm.Show();
		}	

		//##########################################################################################################################
		//##########################################################################################################################

		private void PropertyInstance_LabelAndControl_AfterControlValueChangedByUser(object sender, EventArgs e)
		{
		
			// Any value change made by the user in a property control re-evaluates the toolbar
			// buttons for the current tab, which for instance is how Save becomes enabled.
			this.refreshMenuBarButton(this.xtraTabControl_Main.SelectedTabPage);
		}
		
		/// <summary>
		/// Stores the trader, bank, entity BIC and recipient of both parties as favorite recipients
		/// after a trade reached the sent state; every exception is logged and swallowed so a
		/// failure here never breaks the send that preceded it.
		/// </summary>
		private async Task updateFavoriteRecipients(TradeManager tradeManager)
		{
			string xml;
			try
			{
				// Runs only when the trade ended in the sent state; a rejected or unsent trade
				// keeps the favorites unchanged.
				if (tradeManager.Info__TradeStateEnum != TradeState.SendToMarkitWire)
					return;

				if (tradeManager.DocumentTypeInstance == null)
					return;

				foreach (var partyInfo in new [] { tradeManager.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_, tradeManager.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_})
				{
					string traderName   = partyInfo.TraderName.Value; 
					string bankCode     = partyInfo.BankCode.Value;
					string legalEntityBIC = partyInfo.LegalEntityBIC.Value;
					string recipientName = partyInfo.RecipientNames.Value;
					
					// Favorites are keyed by brokerage firm and trader name: an existing row is
					// updated, otherwise a new row takes the code of the first brokerage firm in
					// the dataset.
					BrokerActivity.FavoriteRecipientRow thisLine = this.BrokerActivityDataSet.FavoriteRecipient.FindByBrokerageFirmCodeTraderName( this.clientSession.BrokerageFirm, traderName);
					if (thisLine == null)
					{
						thisLine = this.BrokerActivityDataSet.FavoriteRecipient.NewFavoriteRecipientRow();
						thisLine.BrokerageFirmCode = this.BrokerActivityDataSet.BrokerageFirm.First().Code;
						thisLine.TraderName = traderName;
					}

					thisLine.BankCode               = bankCode;
					thisLine.LegalEntityBIC = legalEntityBIC; 
					thisLine.RecipientName = recipientName;
					thisLine.LastTimeUsed = DateTime.UtcNow;

					// A new row stays detached until added, so this adds new rows only and leaves
					// updated rows in place.
					if (thisLine.RowState == DataRowState.Detached)
						this.BrokerActivityDataSet.FavoriteRecipient.Rows.Add(thisLine);
				}

				if (BrokerActivityDataSet.FavoriteRecipient.Count == 0)
					return;

				// The clone copies only the schema; Merge then fills in all rows of the favorites
				// table, and wrapping it in a new DataSet lets WriteXml serialize it as one
				// document.
				DataTable changedOnly = this.BrokerActivityDataSet.FavoriteRecipient.Clone();
				changedOnly.Merge(this.BrokerActivityDataSet.FavoriteRecipient);
				DataSet changedDataSet = new DataSet();
				changedDataSet.Tables.Add(changedOnly);

				// write the changes DataSet to a stream
				StringWriter w = new StringWriter();
				changedOnly.DataSet.WriteXml(w);
				xml = w.ToString();   

				// The server save runs on a pool thread, with the XML string captured before the
				// call.
				await Task.Run(() =>
				{
					this.mwAccessServer.SaveFavoriteRecipient(this.clientSession, xml);
				});
			}
			catch (Exception exception)
			{
				log.Error(exception);
			}
		}
		
		/// <summary>
		/// Rewrites the first amount element under a paymentAmount element, matched by local name
		/// so XML namespaces don't matter, but only when its text equals the wrong value in
		/// invariant format; e.g. the text "1000.005" is replaced by "1000.01", while "1000.0050"
		/// is left as is.
		/// </summary>
		private void tryCorrectPaymentAmountInSwbml(TradeManager tradeManager, decimal wrongValue, decimal correctValue)
		{
			var node = tradeManager.TradePackage.Swbml.SelectSingleNode("//*[local-name()='paymentAmount']/*[local-name()='amount']");
			if (node != null && node.InnerText.Equals(wrongValue.ToString(CultureInfo.InvariantCulture)))
			{
				node.InnerText = correctValue.ToString(CultureInfo.InvariantCulture);
				log.Info($"Corrected SWBML paymentAmount from {wrongValue} to {correctValue} for trade {tradeManager.Info__BrokerSpecificIntradayTradeId}");
			}
		}

		/// <summary>
		/// Reads the two premium amounts from the error text and reports a rounding error when both
		/// parse and differ by at most 0.01; both outputs are -1 until parsed.
		/// </summary>
		private bool IsRoundingError(string markitwireError, out decimal wrongValue, out decimal correctValue)
		{
			wrongValue = -1;
			correctValue = -1;
			
			// Expects text such as "Premium Payment Amount: 1000,005 v 1000.01", case-insensitive,
			// with unsigned amounts that allow one comma or point as decimal separator.
			var regex = new Regex(@"Premium\s+Payment\s+Amount:\s*(?<paymentAmount1>\d+(?:[.,]\d+)?)\s+v\s+(?<paymentAmount2>\d+(?:[.,]\d+)?)",
								  RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
			Match match = regex.Match(markitwireError);

			if (!match.Success)
			{
				return false;
			}

			// Commas become points so that invariant parsing handles both separators; "1000,005"
			// becomes "1000.005".
			string val1Str = match.Groups["paymentAmount1"].Value.Replace(',', '.');
			string val2Str = match.Groups["paymentAmount2"].Value.Replace(',', '.');

			if (!decimal.TryParse(val1Str, NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out wrongValue) ||
				!decimal.TryParse(val2Str, NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out correctValue))
			{
				return false;
			}

			// Traced: 1000.005 against 1000.01 differs by 0.005, so this returns true; a
			// difference of exactly 0.01 also counts as a rounding error.
			if (Math.Abs(wrongValue - correctValue) > (decimal)0.01)
			{
				return false;
			}

			return true;
		}

		public TradeManager GetFocusedTradeManagerFromGridView_TradeList()
		{
			// Returns null when no row is focused; otherwise the key built from the row must exist
			// in the dictionary, or the indexer throws.
			DataRow dataRow = gridView_TradeList.GetFocusedDataRow();
			string key = dataRow != null ? TradeManager.BuildKey(dataRow) : null;
			
			if (dataRow == null)
				return null;

			return this.TradeListTableManager.TradeManagerDictionary[key];
		}
		
		public TradeSetManager GetFocusedTradeSetManagerFromGridView_TradeSetList()
		{
			// Same lookup for the trade-set grid: null when nothing is focused, otherwise the set
			// whose key is built from the focused row.
			DataRow dataRow = gridView_TradeSetList.GetFocusedDataRow();
			string key = dataRow != null ? TradeSetManager.GetKey(dataRow) : null;
			
			if (dataRow == null)
				return null;

			return this.TradeSetListTableManager.TradeSetManagerDictionary[key];
		}
	}
}
