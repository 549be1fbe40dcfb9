/*
 * Handles cloning, discarding, saving and deleting of trades and trade sets for the main form.
 * Each trade and trade set has a directory under activeTradesDirectoryInfo or
 * activeTradeSetsDirectoryInfo, which these paths write to or reread. Cloning copies a trade's XML
 * documents, resets their identifiers, state and dates, and registers the copy through
 * TradeListTableManager.AddNewTrade. Cloning a set clones every member trade and uses an
 * old-to-new id map to rewrite the set's info.xml and equity data set. Saving sends packages to
 * mwAccessServer, keeps the info.xml it returns and writes the files, then reloads the trade from
 * disk through the discard path. Toolbar handlers dispatch on SelectedMainTabPageEnum and throw
 * for any other tab.
 */
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client {
  public partial class MainForm : DevExpress.XtraEditors.XtraForm {

    #region Cloning the current trade or trade set

    /// <summary>
    /// Builds a new trade from tradeManager's documents, returns its new broker specific intraday
    /// trade id and hands back the new manager through newTradeManager. A null
    /// brokerSpecificIntradayTradeSetIdIfAny keeps the set id copied from the source.
    /// belongToATradeSet false strips set membership from both info and swbml. The id is reserved
    /// first, so it is used up even if a later step throws.
    /// </summary>
    private int cloneTrade(TradeManager tradeManager, string brokerSpecificIntradayTradeSetIdIfAny, string brokerTradeId, bool belongToATradeSet, TradeSetUpdater tradeSetUpdater, out TradeManager newTradeManager) {

      // Obtained before any document is copied because it names the new directory and is written
      // into info.xml below.
      int  brokerSpecificIntradayTradeId= findThePriorTradeBrokerSpecificIntradayTradeIdAndCreateTheNewOne();
      string tradeDirectoryName= createNewTradeDirectoryName(brokerSpecificIntradayTradeId);

      // Set only when the source's creation date differs from today; after registration it
      // triggers the payment date recompute.
      bool dateWasModified= false;
      XmlDocument infoXmlDocument= null;
      XmlDocument swbmlXmlDocument= null;
      XmlDocument recipientsXmlDocument= null;

      // Every case works on a Clone of the source document, so the source trade is left unchanged.
      // A type absent from the dictionary leaves its variable null when it is passed to
      // TradePackage.
      foreach (KeyValuePair< TypeOfXmlDocument,XmlDocument> kvp in tradeManager.XmlDocumentDictionary)   {
        TypeOfXmlDocument typeOfXmlDocument= kvp.Key;
        XmlDocument xmlDocument= kvp.Value;

        XmlNode tradeIdAttributeNode;  // utilisé dans les case ci_après

        switch (typeOfXmlDocument) {
          case TypeOfXmlDocument.Info:

            infoXmlDocument= new XmlDocument();
            infoXmlDocument= (XmlDocument)xmlDocument.Clone();

            tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/CreationDateYear");
            // Each date part of the source is parsed before being overwritten with today's value.
            // int.Parse throws on non-numeric text, and a missing node makes InnerText throw a
            // NullReferenceException.
            int xmlCreationDateYear= int.Parse(tradeIdAttributeNode.InnerText);
            // Year is padded to four digits, and month and day to two, using the invariant
            // culture; month 3 becomes "03".
            tradeIdAttributeNode.InnerText= DateTime.Today.Year.ToString("0000", CultureInfo.InvariantCulture);

            tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/CreationDateMonth");
            int xmlCreationDateMonth= int.Parse(tradeIdAttributeNode.InnerText);
            tradeIdAttributeNode.InnerText= DateTime.Today.Month.ToString("00", CultureInfo.InvariantCulture);

            tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/CreationDateDay");
            int xmlCreationDateDay= int.Parse(tradeIdAttributeNode.InnerText);
            tradeIdAttributeNode.InnerText= DateTime.Today.Day.ToString("00", CultureInfo.InvariantCulture);

            // The comparison uses the parsed integers, so a stored "03" equals month 3. Any one
            // differing part marks the date as changed.
            if (xmlCreationDateYear!= DateTime.Today.Year || xmlCreationDateMonth!= DateTime.Today.Month || xmlCreationDateDay!= DateTime.Today.Day) {
              dateWasModified= true;
            }

            // The clone restarts in NoTrade state, which sends it down the CreateTrade path when
            // saveTrade runs later.
            tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/TradeState");
            tradeIdAttributeNode.InnerText= TradeStates.ConvertTradeStateToString_Hidden(TradeState.NoTrade);

            tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/BrokerTradeId");
            // The same brokerTradeId also goes into the swbml header and both party trade ids
            // below, so all four hold one value.
            tradeIdAttributeNode.InnerText= brokerTradeId;

            tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/BrokerSpecificIntradayTradeId");
            tradeIdAttributeNode.InnerText= brokerSpecificIntradayTradeId.ToString();

            // Only standalone clones lose membership; clones made for a set keep the source's
            // BelongsToTradeSet and TradeSetLegId.
            if (!belongToATradeSet) {
              tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/BelongsToTradeSet");
              tradeIdAttributeNode.InnerText= "No";

              tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/TradeSetLegId");
              tradeIdAttributeNode.InnerText= "";
            }

            if (brokerSpecificIntradayTradeSetIdIfAny!= null) {
              tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/BrokerSpecificIntradayTradeSetId");
              tradeIdAttributeNode.InnerText= brokerSpecificIntradayTradeSetIdIfAny;
            }

            tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/MwAccessTradeId");
            // Server identifiers, acceptance flags and the error message are blanked so the clone
            // carries nothing from the source's server history.
            tradeIdAttributeNode.InnerText= "";

            tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/MwAccessTradeModificationId");
            tradeIdAttributeNode.InnerText= "";

            tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/MarkitwireTradeId");
            tradeIdAttributeNode.InnerText= "";

            tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/AcceptedByPartyA");
            tradeIdAttributeNode.InnerText= "";

            tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/AcceptedByPartyB");
            tradeIdAttributeNode.InnerText= "";

            tradeIdAttributeNode= infoXmlDocument.SelectSingleNode("XML/ErrorMessage");
            tradeIdAttributeNode.InnerText= "";

            break;

          case TypeOfXmlDocument.Swbml:

            swbmlXmlDocument= new XmlDocument();
            swbmlXmlDocument= (XmlDocument)xmlDocument.Clone();

            // The XPath expressions below use the "n" prefix, so this manager has to bind it for
            // the SWBML document.
            XmlNamespaceManager namespaceManager= DocumentTypeInstance.GetXmlNamespaceManager(swbmlXmlDocument);
            tradeIdAttributeNode= swbmlXmlDocument.SelectSingleNode("n:SWBML/n:swbStructuredTradeDetails/n:FpML/n:trade/n:tradeHeader/n:tradeDate", namespaceManager);
            // Trade date becomes today in yyyy-MM-dd form; day 7 of month 3 yields "…-03-07".
            tradeIdAttributeNode.InnerText= DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

            tradeIdAttributeNode= swbmlXmlDocument.SelectSingleNode("n:SWBML/n:swbHeader/n:swbBrokerTradeId", namespaceManager);
            tradeIdAttributeNode.InnerText= brokerTradeId;

            if (!belongToATradeSet) {
              // Leg id and strategy comment are optional: each is removed only when present, while
              // the other nodes here must exist.
              tradeIdAttributeNode= swbmlXmlDocument.SelectSingleNode("n:SWBML/n:swbHeader/n:swbBrokerLegId", namespaceManager);
              if (tradeIdAttributeNode!= null) {
                tradeIdAttributeNode.ParentNode.RemoveChild(tradeIdAttributeNode);
              }

              tradeIdAttributeNode= swbmlXmlDocument.SelectSingleNode("n:SWBML/n:swbHeader/n:swbStrategyComment", namespaceManager);
              if (tradeIdAttributeNode!= null) {
                tradeIdAttributeNode.ParentNode.RemoveChild(tradeIdAttributeNode);
              }

            }

            tradeIdAttributeNode= swbmlXmlDocument.SelectSingleNode("n:SWBML/n:swbHeader/n:swbBrokerTradeVersionId", namespaceManager);
            // The broker version restarts at "1" for the new trade.
            tradeIdAttributeNode.InnerText= "1";

            // Each partyTradeIdentifier is chosen by its partyReference href, then "../" climbs
            // back to it to reach its tradeId. Party A and party B both receive brokerTradeId.
            tradeIdAttributeNode= swbmlXmlDocument.SelectSingleNode("n:SWBML/n:swbStructuredTradeDetails/n:FpML/n:trade/n:tradeHeader/n:partyTradeIdentifier/n:partyReference[@href='partyA']/../n:tradeId", namespaceManager);
            tradeIdAttributeNode.InnerText= brokerTradeId;

            tradeIdAttributeNode= swbmlXmlDocument.SelectSingleNode("n:SWBML/n:swbStructuredTradeDetails/n:FpML/n:trade/n:tradeHeader/n:partyTradeIdentifier/n:partyReference[@href='partyB']/../n:tradeId", namespaceManager);
            tradeIdAttributeNode.InnerText= brokerTradeId;

            break;

          case TypeOfXmlDocument.Recipients:

            recipientsXmlDocument= new XmlDocument();
            // Recipients are copied without change.
            recipientsXmlDocument= (XmlDocument)xmlDocument.Clone();

            break;

          default:
            // Any other document type aborts the clone after the intraday id has already been
            // reserved.
            throw new Exception();
        }
      }

      TradePackage newTradePackage= new TradePackage(tradeDirectoryName, infoXmlDocument, swbmlXmlDocument, recipientsXmlDocument);
      // The shared tradeSetUpdater is passed on, so trades cloned for one set are registered with
      // the same updater.
      newTradeManager= TradeListTableManager.AddNewTrade(newTradePackage, tradeSetUpdater, null);

      // This runs on the registered manager's DocumentTypeInstance, so it must follow AddNewTrade.
      // Only the two equity option product types are recomputed.
      if (dateWasModified ) {
        DocumentTypeInstance documentTypeInstance= newTradeManager.DocumentTypeInstance;
        string productTypeName= documentTypeInstance._ProductTypeSelecting_.ProductTypeName.Value;
        if (productTypeName== "Equity Share Option" || productTypeName== "Equity Index Option" ) {
          documentTypeInstance.__._EQ_._OP_._PaymentDate_._UnadjustedDate.UnadjustedDate.Compute(true);  // Si la date de cotation à été modifiée, il faut recalculer la date de paiement.
        }
      }

      return brokerSpecificIntradayTradeId;
    }

    /// <summary>
    /// Entry point for the clone command; it shows a message and stops when no trade set is
    /// focused.
    /// </summary>
    private void cloneTheCurrentTradeSet() {
      log.Info("Clone the current TradeSet " + focusedTradeSetManager?.ToString());
      if (focusedTradeSetManager==null) {
        MessageBox.Show(this, "There is no selected 'Trade Set' to perform this cloning command. This process aborts.");
        return;
      }

      cloneTradeSet(focusedTradeSetManager);
    }

    /// <summary>
    /// Clones each member trade, builds a map from old to new trade ids, then creates the set
    /// directory. It writes info.xml and the equity data set there, patches both and registers the
    /// new set. The map must be complete before either file is patched, because both look up every
    /// old id; an id not in the map throws KeyNotFoundException.
    /// </summary>
    private void cloneTradeSet(TradeSetManager tradeSetManager) {

      string brokerTradeSetId= null;
      // This value is also passed to cloneTrade as the brokerTradeId, so every cloned leg gets the
      // set's broker id as its broker trade id.
      brokerTradeSetId= BrokerTradeSetId.GetDefaultCode();

      string newIntradayTradeSetId= findThePriorTradeSetBrokerSpecificIntradayTradeSetIdAndCreateTheNewOne();

      Dictionary<int, int>  dictionary= new Dictionary<int, int>();  // dictionnaire dont la clé correspond à l'indentifiant des Trade cloné et la valeur l'identifiant des Trade créés

      TradeSetUpdater tradeSetUpdater = new TradeSetUpdater();
      foreach (TradeManager currentTradeManager in tradeSetManager.TradeManagers.Values) {
        int brokerSpecificIntradayTradeId= currentTradeManager.Info__BrokerSpecificIntradayTradeId;
        // Every leg gets the same new set id and the same updater. Source trades 12 and 15 cloned
        // as 40 and 41 give the map {12→40, 15→41}.
        int newBrokerSpecificIntradayTradeId= cloneTrade(currentTradeManager, newIntradayTradeSetId, brokerTradeSetId, true, tradeSetUpdater, out TradeManager newTradeManager);
        dictionary[brokerSpecificIntradayTradeId]= newBrokerSpecificIntradayTradeId;
      }

      string tradeSetDirectoryName= createNewTradeSetDirectoryName(newIntradayTradeSetId);
      // The directory is created under activeTradeSetsDirectoryInfo, named from the new intraday
      // set id.
      DirectoryInfo tradesSetDirectoryInfo= activeTradeSetsDirectoryInfo.CreateSubdirectory(tradeSetDirectoryName);

      string tradesSetDirectoryPath;

      // Gestion du TradeSetPackage.Info
      tradesSetDirectoryPath= tradesSetDirectoryInfo.FullName + @"\info.xml";
      // The source Info is saved to the new location and then loaded back, so patching works on a
      // separate document and the source set's Info stays as it was.
      tradeSetManager.TradeSetPackage.Info.Save(tradesSetDirectoryPath);

      XmlDocument tradeSetPackage_InfoXmlDocument= new XmlDocument();
      tradeSetPackage_InfoXmlDocument.Load(tradesSetDirectoryPath);
      tradeSetPackage_InfoXmlDocument.SelectSingleNode("XML/BrokerSpecificIntradayTradeSetId").InnerText= newIntradayTradeSetId;
      tradeSetPackage_InfoXmlDocument.SelectSingleNode("XML/BrokerTradeSetId").InnerText= brokerTradeSetId;
      tradeSetPackage_InfoXmlDocument.SelectSingleNode("XML/CreationDateYear").InnerText= DateTime.Today.Year.ToString("0000", CultureInfo.InvariantCulture);
      tradeSetPackage_InfoXmlDocument.SelectSingleNode("XML/CreationDateMonth").InnerText= DateTime.Today.Month.ToString("00", CultureInfo.InvariantCulture);
      tradeSetPackage_InfoXmlDocument.SelectSingleNode("XML/CreationDateDay").InnerText= DateTime.Today.Day.ToString("00", CultureInfo.InvariantCulture);
      tradeSetPackage_InfoXmlDocument.SelectSingleNode("XML/TradeSetState").InnerText= TradeStates.ConvertTradeStateToString_Hidden(TradeState.NoTrade);
      tradeSetPackage_InfoXmlDocument.SelectSingleNode("XML/MwAccessTradeSetId").InnerText= "";
      tradeSetPackage_InfoXmlDocument.SelectSingleNode("XML/MwAccessTradeSetModificationId").InnerText= "";
      // Spécifique des TradeSet : mise à jour des "Trades" avec les BrokerSpecificIntradayTradeId qui viennent d'être clonés
      foreach (XmlNode node in tradeSetPackage_InfoXmlDocument.SelectSingleNode("XML/Trades").SelectNodes("Trade")) {
        int originalBrokerSpecificIntradayTradeId= Convert.ToInt32(node.InnerText, CultureInfo.InvariantCulture  );
        int newBrokerSpecificIntradayTradeId= dictionary[originalBrokerSpecificIntradayTradeId];
        node.InnerText= newBrokerSpecificIntradayTradeId.ToString(CultureInfo.InvariantCulture);
      }

      tradeSetPackage_InfoXmlDocument.Save(tradesSetDirectoryPath);  // résultat à ce point: Gestion du TradeSetPackage.Info terminée

      // Gestion du EQ_Trades_DataSet
      tradesSetDirectoryPath= tradesSetDirectoryInfo.FullName + @"\tradeSet_eq_dataSet.xml";
      // The same round trip is used for the equity data set: write it to the file, load it as XML,
      // then read it into a fresh TradeSet_EQ_DataSet through an XmlNodeReader.
      tradeSetManager.EQ_Trades_DataSet.WriteXml(tradesSetDirectoryPath);

      XmlDocument tradeSet_EQ_DataSetXmlDocument= new XmlDocument();
      tradeSet_EQ_DataSetXmlDocument.Load(tradesSetDirectoryPath);

      TradeSet_EQ_DataSet eq_tradesDataSet= new TradeSet_EQ_DataSet();
      XmlNodeReader xmlNodeReader= new XmlNodeReader(tradeSet_EQ_DataSetXmlDocument.DocumentElement);
      eq_tradesDataSet.ReadXml(xmlNodeReader);
      // With Cascade on this relation's child key constraint, AcceptChanges on parent rows carries
      // across to their related rows.
      eq_tradesDataSet.Relations["TradeOption__Trade"].ChildKeyConstraint.AcceptRejectRule=AcceptRejectRule.Cascade;

      // Every Trade row takes its mapped id and the displayed form of the NoTrade state.
      foreach (TradeSet_EQ_DataSet.TradeRow tradeRow in eq_tradesDataSet.Trade) {
        int oldBrokerSpecificIntradayTradeId= tradeRow.BrokerSpecificIntradayTradeId;
        int newBrokerSpecificIntradayTradeId= dictionary[oldBrokerSpecificIntradayTradeId];
        tradeRow.BrokerSpecificIntradayTradeId= newBrokerSpecificIntradayTradeId;
        tradeRow.TradeState= TradeStates.ConvertTradeStateToString_Displayed(TradeState.NoTrade);
      }
      // Commits the row edits before the file is rewritten, cascading through the relation set
      // above.
      eq_tradesDataSet.AcceptChanges();

      eq_tradesDataSet.WriteXml(tradesSetDirectoryPath);  // résultat à ce point: Gestion du EQ_Trades_DataSet terminée

      // The document is reloaded so the package gets the remapped content rather than the copy
      // read earlier.
      tradeSet_EQ_DataSetXmlDocument.Load(tradesSetDirectoryPath);

      TradeSetPackage targetTradeSetPackage= new TradeSetPackage(tradesSetDirectoryInfo.Name, tradeSetPackage_InfoXmlDocument, tradeSet_EQ_DataSetXmlDocument);
      // Registered with the same updater its cloned trades used, then focused.
      TradeSetManager targetTradeSetManager= TradeSetListTableManager.AddNewTradeSet( targetTradeSetPackage, tradeSetUpdater, null);
      FocusTradeSet(targetTradeSetManager);  // Les actions sur le GUI (affichage TradeSet current) vont déclencher un RefreshGui ce qui aura un effet sur rien puisqu'il n'y a rien à rafréchir au niveau affichage.

      this.TradeList_FocusedRowChanged();  // Force le rafraichissement du GUI en fonction exclusivement de la ligne de grille focalisée (utile dans le cas où le p_clone="True").
    }

    #endregion

    #region Discarding
    /// <summary>
    /// Routes Discard to the trade or trade set path according to the selected main tab.
    /// </summary>
    private void barButtonItem_Discard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

      switch (SelectedMainTabPageEnum) {
        case MainTabPageEnum.Trades:
          discardAnyTradeChange();
          break;
        case MainTabPageEnum.TradeSets:
          discardAnyTradeSetChange();
          break;
        default:
          throw new Exception();
      }
    }

    /// <summary>
    /// A standalone trade is reloaded after a yes/no confirmation. A trade inside a set can only be
    /// discarded with its whole set, which is looked up by the set id held in its
    /// DocumentTypeInstance. The dictionary indexer throws if that id is not registered.
    /// </summary>
    private void discardAnyTradeChange() {
      log.Info("Discard any trade change on " + focusedTradeManager?.ToString());

      if (focusedTradeManager==null) {
        MessageBox.Show(this, "There is no selected 'Trade' to perform this 'Discard any change' command. The process aborts.");
        return;
      }

      if (!focusedTradeManager.Info__BelongsToTradeSet) {
        bool replyYes= MessageBox.Show("Do you really want to discard all the modifications made onto this Trade since the last saving?",  "Discarding changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.Yes;
        if (!replyYes) {
          return;
        }

        this.discardAnyTradeChange(focusedTradeManager);
        // Resets to the first tab after the reload, overriding the tab the reload restored.
        xtraTabControl_TradeDescription.SelectedTabPageIndex = 0;
      }
      else {
        bool replyYes= MessageBox.Show(@"The Trade belongs to a TradeSet. It is not possible to only discard this trade: the whole TradeSet must be discarded (because the discarding of a unique Trade would lead to unexpected behaviour as the changing of a trade may lead to the changing of the sibling Trades).

Discard the whole TradeSet?", "Discarding TradeSet", MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.Yes;
        if (!replyYes) {
          return;
        }

        string brokerSpecificIntradayTradeSetId= focusedTradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._Yes_.BrokerSpecificIntradayTradeSetId.Value;
        TradeSetManager tradeSetManager= TradeSetListTableManager.TradeSetManagerDictionary[brokerSpecificIntradayTradeSetId];
        this.discardAnyTradeSetChange(tradeSetManager);
      }

    }

    /// <summary>
    /// Rebuilds tradeManager from the files in its trade directory. The updater is taken before
    /// Delete so the rebuilt instance reuses it. With reloadSwbml false, the in-memory Swbml is
    /// kept while info and recipients are reread. A missing file makes Load throw after Delete has
    /// already run.
    /// </summary>
    private void discardAnyTradeChange(TradeManager tradeManager, bool reloadSwbml =true) {

      TradeSetUpdater tradeSetUpdater= tradeManager.DocumentTypeInstance?.TradeSetUpdater;

      // D'abord le .Delete() qui nous assure pouvoir revenir sur un DocumentTypeInstance vierge.
      tradeManager?.DocumentTypeInstance?.Delete(); // à ce point le GUI devient non éditable, mais cela brûle les Handler.

      // On relit tous les fichiers du disque qui sert de master à MwAccess
      string tradePath= this.activeTradesDirectoryInfo.FullName + @"\" + tradeManager.TradePackage.TradeDirectoryName + @"\";

      XmlDocument infoXmlDocument = new XmlDocument();
      infoXmlDocument.Load(tradePath + @"info.xml");
      tradeManager.TradePackage.Info = infoXmlDocument;

      if (reloadSwbml) {
        XmlDocument swbmlXmlDocument = new XmlDocument();
        swbmlXmlDocument.Load(tradePath + @"swbml.xml");
        tradeManager.TradePackage.Swbml = swbmlXmlDocument;
      }

      XmlDocument recipientsXmlDocument = new XmlDocument();
      recipientsXmlDocument.Load(tradePath + @"recipients.xml");
      tradeManager.TradePackage.Recipients = recipientsXmlDocument;

      // The dictionary is rebuilt from the package, because the loads above replaced documents
      // only in the package.
      tradeManager.XmlDocumentDictionary = TradeManager.ConvertToDictionary(tradeManager.TradePackage);

      // Re-création de tous les élements graphiques et binding
      // D'abord mémoriser le contexte avant le re-création des Handler
      string selectedTabPageName= "None";
      if (xtraTabControl_TradeDescription.SelectedTabPage!= null) {
        selectedTabPageName = xtraTabControl_TradeDescription.SelectedTabPage.Name;
      }

      // The comparison is on intraday ids. It is false when nothing is focused, since a null int?
      // never equals a value.
      bool tradeIsTheFocusTrade= tradeManager?.Info__BrokerSpecificIntradayTradeId==focusedTradeManager?.Info__BrokerSpecificIntradayTradeId;
      tradeManager.BuildDocumentTypeInstance(this, tradeSetUpdater, tradeIsTheFocusTrade, false);

      xtraTabControl_TradeDescription.SelectedTabPageIndex = 0;
      foreach (XtraTabPage tabPage in xtraTabControl_TradeDescription.TabPages) {
        if (tabPage.Name== selectedTabPageName) {
          xtraTabControl_TradeDescription.SelectedTabPage= tabPage;
          break;
        }
      }

    }

    /// <summary>
    /// Discards the focused set; it shows a message and returns when no set is focused.
    /// </summary>
    private void discardAnyTradeSetChange() {
      log.Info("Discard any TradeSet change on " + focusedTradeSetManager?.ToString());
      if (focusedTradeSetManager == null) {
        MessageBox.Show(this, "There is no selected 'Trade Set' to perform this 'Discard any change' command. The process aborts.");
        return;
      }

      discardAnyTradeSetChange(focusedTradeSetManager);
    }

    /// <summary>
    /// Each member trade is reloaded first. If this set is focused, its GUI is reset next. Then
    /// info.xml and the equity data set are reread, Initialize runs and the list row is refreshed.
    /// The focused GUI is repopulated only after Initialize, so it shows the reloaded state.
    /// </summary>
    private void discardAnyTradeSetChange(TradeSetManager tradeSetManager) {

      foreach (TradeManager tradeManager in tradeSetManager.TradeManagers.Values) {
        discardAnyTradeChange(tradeManager, true);
      }

      if (focusedTradeSetManager == tradeSetManager) {
        // The flag is raised only around the GUI calls and lowered right after.
        focusedTradeSetManager.IsLoadingOrUnloading= true;

        method_TradeSet_Main__resetGui(false);
        method_TradeSet_Parties__resetGuiWithoutModifyingXml();
        comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged_manageTabPages_EQ(false);
        comboBoxEdit_TradeSet_MarketName_SelectedIndexChanged_manageTabPages_XX(false);

        focusedTradeSetManager.IsLoadingOrUnloading= false;
      }

      // On relit les fichiers du disque qui sert de master à MwAccess
      string tradeSetPath= this.activeTradeSetsDirectoryInfo.FullName + @"\" + tradeSetManager.TradeSetPackage.TradeSetDirectoryName + @"\";

      XmlDocument infoXmlDocument = new XmlDocument();
      infoXmlDocument.Load(tradeSetPath + @"info.xml");

      XmlDocument eq_contractsDataSet = new XmlDocument();
      eq_contractsDataSet.Load(tradeSetPath + @"tradeSet_eq_dataSet.xml");

      tradeSetManager.TradeSetPackage.Info = infoXmlDocument;
      tradeSetManager.TradeSetPackage.TradeSet_EQ_DataSet = eq_contractsDataSet;

      tradeSetManager.Initialize();

      // Rows.Find looks up the list row by primary key, the set's intraday id, so that the
      // reloaded values replace what the grid showed.
      DataRow tradeSetRow= TradeSetListTableManager.DataTable.Rows.Find(tradeSetManager.BrokerSpecificIntradayTradeSetId);
      tradeSetManager.PopulateTradeSetListDataRow(tradeSetRow);

      if (focusedTradeSetManager == tradeSetManager) {
        focusedTradeSetManager.IsLoadingOrUnloading= true;

        TradeSet_Main__setupGui(false);
        TradeSet__refreshMarketTabPagesVisibility(focusedTradeSetManager.MarketName);
        method_TradeSet_Parties__populateGuiFromXml();
        method_TradeSet_EQ_Underlying__populateGuiFromXml();

        focusedTradeSetManager.IsLoadingOrUnloading= false;
      }

      xtraTabControl_TradeDescription.SelectedTabPageIndex = 0;

    }
    #endregion

    #region Saving
    private async void barButtonItem_Save_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {

      // Validate pushes any pending editor value into its binding before saving. The finally
      // unlocks the GUI even when the save throws; the menu refresh runs only when menuSave
      // completes.
      this.Validate();

      BeginLockGui();
      try {
        await menuSave();
      }
      finally {
        EndLockGui();
      }

      this.refreshMenuBarButton(xtraTabControl_Main.SelectedTabPage);
    }

    /// <summary>
    /// Dispatches Save to the trade or trade set path by the selected main tab.
    /// </summary>
    private async Task menuSave() {
      switch (SelectedMainTabPageEnum) {
        case MainTabPageEnum.Trades:
          await saveTheFocusedTrade();
          break;
        case MainTabPageEnum.TradeSets:
          await saveTheFocusedTradeSet();
          break;
        default:
          throw new Exception();
      }
    }

    /// <summary>
    /// A standalone trade is saved synchronously. A trade inside a set causes the whole set, trades
    /// included, to be saved.
    /// </summary>
    private async Task saveTheFocusedTrade() {
      log.Info("Save the focused trade: " + focusedTradeManager?.ToString());
      if (focusedTradeManager==null) {
        MessageBox.Show(this, "There is no selected 'Trade' to perform this 'Save' command. The process aborts.");
        return;
      }

      if (!focusedTradeManager.Info__BelongsToTradeSet) {
        saveTrade(focusedTradeManager);
      }
      else {
        var brokerSpecificIntradayTradeSetId= focusedTradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._Yes_.BrokerSpecificIntradayTradeSetId.Value;
        TradeSetManager tradeSetManager= TradeSetListTableManager.TradeSetManagerDictionary[brokerSpecificIntradayTradeSetId];
        await saveTradeSetTrades(tradeSetManager);
      }
    }

    /// <summary>
    /// Only the five listed states proceed; any other state returns without saving. NoTrade goes to
    /// CreateTrade and the rest to SaveTrade. Both return the server's info.xml as a string, and
    /// its intraday id may differ from the local one. Drawing is suspended for the whole method and
    /// resumed in finally.
    /// </summary>
    private void saveTrade(TradeManager tradeManager) {

      SuspendDrawing();
      try {
      TradeState tradeState= TradeStates.ConvertStringToTradeState_Hidden(tradeManager.Info__TradeState);

      switch (tradeState) {
        case TradeState.NoTrade:
        case TradeState.ToBeReasked:
        case TradeState.Rejected:
        case TradeState.ReadyForRequoting:
        case TradeState.ErrorWithRequoting:
          break;
        default:
          return;
      } // Le Trade est dans une situation NoTrade, on peut le sauver.

      _ProductTypeSelecting_ _productTypeSelecting_= tradeManager.DocumentTypeInstance._ProductTypeSelecting_;

      string tradePackageInfoXmlDocument_String= null;
      if (tradeState== TradeState.NoTrade) {
        // The state is changed before ToPackage so the package sent to the server already carries
        // TradeEnteredByUser.
        _productTypeSelecting_.TradeState.Value= TradeStates.ConvertTradeStateToString_Hidden(TradeState.TradeEnteredByUser);

        tradePackageInfoXmlDocument_String= mwAccessServer.CreateTrade(clientSession, tradeManager.Info__BrokerSpecificIntradayTradeId, tradeManager.ToPackage(true));
      }
      else {
        tradePackageInfoXmlDocument_String= mwAccessServer.SaveTrade(clientSession, tradeManager.Info__BrokerSpecificIntradayTradeId, tradeManager.ToPackage(true));
      }

      XmlDocument tradePackageInfoXmlDocument= new XmlDocument();
      tradePackageInfoXmlDocument.LoadXml(tradePackageInfoXmlDocument_String);

      int oldBrokerSpecificIntradayTradeId= tradeManager.Info__BrokerSpecificIntradayTradeId;
      // int.Parse throws if the returned info lacks a numeric BrokerSpecificIntradayTradeId.
      int newBrokerSpecificIntradayTradeId= int.Parse(tradePackageInfoXmlDocument.SelectSingleNode("XML/BrokerSpecificIntradayTradeId").InnerText);

      // The server's info replaces the local one before any directory work, so the files written
      // below use it.
      tradeManager.XmlDocumentDictionary[TypeOfXmlDocument.Info] = tradePackageInfoXmlDocument;

      // If the server reassigns the id, say local 40 comes back as 52, the directory named from 40
      // is deleted recursively and the manager is dropped from the list. The directory name is
      // rebuilt from 52 and the trade is re-added with its UtsDeal and no updater, so tradeManager
      // now refers to the new manager.
      if (oldBrokerSpecificIntradayTradeId!= newBrokerSpecificIntradayTradeId) {
        // Changement de BrokerSpecificIntradayTradeId
        // Il y a eu un re-Assignement du BrokerSpecificIntradayTradeId.

        // First dropping the directory of the new row
        var directoryInfo= new DirectoryInfo(Path.Combine( this.activeTradesDirectoryInfo.FullName, tradeManager.TradePackage.TradeDirectoryName));
        if (directoryInfo.Exists) {
          directoryInfo.Delete(true);
        }

        // Then dropping the bad Trade
        this.TradeListTableManager.RemoveTradeManager(tradeManager, false);

        // Then organizing the new directory path
        tradeManager.TradePackage.Info= tradePackageInfoXmlDocument;
        tradeManager.TradePackage.TradeDirectoryName= createNewTradeDirectoryName(newBrokerSpecificIntradayTradeId);

        // Then re-adding the Trade
        tradeManager= TradeListTableManager.AddNewTrade(tradeManager.TradePackage, null, tradeManager.UtsDeal);

        // Moves grid focus to the re-added row so the refresh below reads from it.
        gridView_TradeList.FocusedRowHandle = FindRowHandleByDataRow(gridView_TradeList, tradeManager.DataRow);

        TradeList_FocusedRowChanged();  // Force le rafraichissement du GUI
      }

      // Creates the directory when missing, as after the deletion above.
      DirectoryInfo directoryInfo1= new DirectoryInfo(Path.Combine(activeTradesDirectoryInfo.FullName, tradeManager.TradePackage.TradeDirectoryName));
      if (!directoryInfo1.Exists) {
        directoryInfo1.Create();
      }

      // Write first, then discard: the discard rereads the files just written and rebuilds the
      // instance from them.
      saveTheXmlDocuments(tradeManager);
      discardAnyTradeChange(tradeManager);
      }
      finally {
        ResumeDrawing();
      }
    }

    /// <summary>
    /// Saves the focused set's trades and then the set itself through saveTradeSetTrades.
    /// </summary>
    private async Task saveTheFocusedTradeSet() {
      log.Info("Save the focused tradeSet: " + focusedTradeSetManager?.ToString());

      await saveTradeSetTrades(focusedTradeSetManager);
    }

    /// <summary>
    /// Writes the equity data set file, then calls the server on a thread pool task: CreateTradeSet
    /// in NoTrade state, SaveTradeSet otherwise. The returned info is written as info.xml and
    /// becomes the package Info, then Initialize_AfterSaving runs and the list row is refreshed.
    /// </summary>
    async public Task SaveTradeSet(TradeSetManager tradeSetManager) {
      // appel de .Save depuis ce point se fait directement côté serveur, mais aussi préalablement, nous le faisons nous-même, car nous avons besoin de recevoir quoi qu'il arrive en retour, l'info.xml final qu'il y aura sur le serveur, pour pouvoir alimenter notre grille listant tous les TradeSet local.

      string tradeSetBrokerSpecificIntradayTradeSetId= tradeSetManager.BrokerSpecificIntradayTradeSetId;

      DirectoryInfo directoryInfo= new DirectoryInfo(Path.Combine(activeTradeSetsDirectoryInfo.FullName, tradeSetManager.TradeSetPackage.TradeSetDirectoryName));
      if (!directoryInfo.Exists) {
        directoryInfo.Create();
      }

      // Écriture initiale du tradeSetManager.EQ_Trades_DataSet, nécessaire, car nous ne mettons à jour cottidienement EQ_Trades_DataSet qu'au niveau du TradeManager
      string filePath= Path.Combine(directoryInfo.FullName, "tradeSet_eq_dataSet.xml");
      tradeSetManager.EQ_Trades_DataSet.WriteXml(filePath);

      string tradePackageInfoXmlDocument_String=null;
      if (tradeSetManager.TradeSetState== TradeState.NoTrade) {
        // ToPackage runs inside the lambda, so it executes on the pool thread together with the
        // server call.
        tradePackageInfoXmlDocument_String= await Task.Run(() => mwAccessServer.CreateTradeSet(clientSession, tradeSetBrokerSpecificIntradayTradeSetId, tradeSetManager.ToPackage()));
      }
      else {
        tradePackageInfoXmlDocument_String= await Task.Run(() => mwAccessServer.SaveTradeSet(clientSession, tradeSetBrokerSpecificIntradayTradeSetId, tradeSetManager.ToPackage()));
      }

      string filePathInfo= Path.Combine(activeTradeSetsDirectoryInfo.FullName, tradeSetManager.TradeSetPackage.TradeSetDirectoryName, "info.xml");
      XmlDocument tradePackageInfoXmlDocument= new XmlDocument();
      tradePackageInfoXmlDocument.LoadXml(tradePackageInfoXmlDocument_String);
      Tools.Save(tradePackageInfoXmlDocument, filePathInfo, true);  // encoding a true permet, communément dans le cade de MwAccess de générer un fichier en UTF8 sans BOM which is the old good standard for MwAccess files
      tradeSetManager.TradeSetPackage.Info= tradePackageInfoXmlDocument;
      tradeSetManager.Initialize_AfterSaving();

      var dataRow= TradeSetListTableManager.DataTable.Rows.Find(tradeSetManager.BrokerSpecificIntradayTradeSetId);
      tradeSetManager.PopulateTradeSetListDataRow(dataRow);

      // The GUI setup runs whenever some set is focused, not only when that set is the one just
      // saved.
      if (focusedTradeSetManager!=null) {
        focusedTradeSetManager.IsLoadingOrUnloading= true;
        TradeSet_Main__setupGui(false);
        focusedTradeSetManager.IsLoadingOrUnloading= false;
      }
    }

    /// <summary>
    /// The parameter hides the focusedTradeSetManager field. An empty set is still saved as a set;
    /// otherwise each trade is saved one by one, then the set with them.
    /// </summary>
    async private Task saveTradeSetTrades(TradeSetManager focusedTradeSetManager) {

      // Trades are saved one at a time through saveTrade, which skips trades in non-saveable
      // states and may reassign ids. Only then is the set saved, so its package is built after its
      // trades were saved.
      if (focusedTradeSetManager.TradeManagers.Count==0) {
        // Si la liste des trades associés au tradeSetManager Current est vide, alors on souhaite quand même sauver le tradeSet
        await SaveTradeSet(focusedTradeSetManager);
      }
      else {
        // Gestion des trades qui pour le moment sont enfants du tradeSetManager Courant
        foreach (TradeManager tradeManager in focusedTradeSetManager.TradeManagers.Values) {
          this.saveTrade(tradeManager);  // un appel par BrokerSpecificIntradayTradeId Trade
        }
        await SaveTradeSet(focusedTradeSetManager);
      }
    }

    /// <summary>
    /// File names come from the lowercased enum names, so Info maps to info.xml, which is a name
    /// discardAnyTradeChange reads back. A read-only flag on an existing file is cleared so Save
    /// can overwrite it.
    /// </summary>
    private void saveTheXmlDocuments(TradeManager tradeManager) {

      string tradePath= this.activeTradesDirectoryInfo.FullName + @"\" + tradeManager.TradePackage.TradeDirectoryName + @"\";

      foreach (KeyValuePair<TypeOfXmlDocument,XmlDocument> kvp in tradeManager.XmlDocumentDictionary ) {
        TypeOfXmlDocument typeOfXmlDocument= kvp.Key;
        string filename= typeOfXmlDocument.ToString().ToLower()+ ".xml";
        string filePath = tradePath + filename;
        var fileInfo= new FileInfo(filePath);
        if (fileInfo.Exists && fileInfo.IsReadOnly)  {
          fileInfo.IsReadOnly= false;
        }

        kvp.Value.Save(filePath);
      }

    }

    /// <summary>
    /// Writes only info.xml for the trade, clearing a read-only flag first.
    /// </summary>
    private void saveTheInfoXmlDocument(TradeManager tradeManager) {
      string tradePackageDirectoryName= this.activeTradesDirectoryInfo.FullName + @"\" + tradeManager.TradePackage.TradeDirectoryName + @"\info.xml";
      var fileInfo= new FileInfo(tradePackageDirectoryName);
      if (fileInfo.IsReadOnly) {
        fileInfo.IsReadOnly= false;
      }

      tradeManager.XmlDocumentDictionary[TypeOfXmlDocument.Info].Save(tradePackageDirectoryName);
    }

    /// <summary>
    /// Writes info.xml locally and sends the trade to the server. For a set member whose set is
    /// still registered, it also sends the set package to the server; no local set files are
    /// written here.
    /// </summary>
    private void save(TradeManager tradeManager) {

      this.saveTheInfoXmlDocument(tradeManager);
      mwAccessServer.SaveTrade(clientSession, tradeManager.Info__BrokerSpecificIntradayTradeId, tradeManager.ToPackage(true));

      if (!tradeManager.Info__BelongsToTradeSet) {
        return;
      }

      // sauver aussi le tradeSetManager parent
      var brokerSpecificIntradayTradeSetId= tradeManager.DocumentTypeInstance._ProductTypeSelecting_._TradeSetAndTradeState_._Yes_.BrokerSpecificIntradayTradeSetId.Value;

      if (this.TradeSetListTableManager.TradeSetManagerDictionary.ContainsKey(brokerSpecificIntradayTradeSetId)) {
        var tradeSetManager= this.TradeSetListTableManager.TradeSetManagerDictionary[brokerSpecificIntradayTradeSetId];
        mwAccessServer.SaveTradeSet(clientSession, brokerSpecificIntradayTradeSetId, tradeSetManager.ToPackage());
      }
      else {
        // Le tradeSet n'est plus existant, il a été supprimé en base, mais ne l'a pas été converti en transactions unitaire. Ce cas est volontaire, il nous permet dans une version future si cela devient intéressant de garder trace de ce qu'il se passe et de se connecter dans des tableaux de bord qui voient tout.
      }

    }

    /// <summary>
    /// Writes the set's info.xml, and the equity data set when it is not null, into the set's
    /// directory.
    /// </summary>
    public void SaveTheXmlDocuments(TradeSetManager tradeSetManager) {

      string tradeSetDirectoryPath= this.activeTradeSetsDirectoryInfo.FullName + @"\" + tradeSetManager.TradeSetPackage.TradeSetDirectoryName + @"\";

      saveTradeSetXmlDocument(tradeSetManager, tradeSetDirectoryPath, "info.xml", tradeSetManager.TradeSetPackage.Info);

      if (tradeSetManager.EQ_Trades_DataSet != null ) {
        saveTradeSetXmlDocument(tradeSetManager, tradeSetDirectoryPath, "tradeSet_eq_dataSet.xml", tradeSetManager.EQ_Trades_DataSet);
      }

    }

    /// <summary>
    /// Dispatches on the runtime type: an XmlDocument is saved, a DataSet is written with WriteXml,
    /// and any other object writes nothing. A read-only flag on an existing file is cleared first.
    /// </summary>
    private static void saveTradeSetXmlDocument(TradeSetManager tradeSetManager, string tradeSetDirectoryPath, string xmlDocumentFileName, object infoXmlDocument__or__dataSet) {

      string filePath = tradeSetDirectoryPath + xmlDocumentFileName;
      var fileInfo= new FileInfo(filePath);
      if (fileInfo.Exists && fileInfo.IsReadOnly) {
        fileInfo.IsReadOnly= false;
      }

      if (infoXmlDocument__or__dataSet is XmlDocument) {
        ((XmlDocument)infoXmlDocument__or__dataSet).Save(filePath);
      }else if (infoXmlDocument__or__dataSet is DataSet) {
        ((DataSet)infoXmlDocument__or__dataSet).WriteXml(filePath);
      }
    }

    #endregion

    #region Deleting

    /// <summary>
    /// Deletes according to the selected tab, then refreshes both the trade and trade set views
    /// whichever tab was active.
    /// </summary>
    private void barButtonItem_Delete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      switch (SelectedMainTabPageEnum) {
        case MainTabPageEnum.Trades:
          deleteTheSelectedTrade();
          break;
        case MainTabPageEnum.TradeSets:
          deleteTheSelectedTradeSet();
          break;
        default:
          throw new Exception();
      }

      TradeList_FocusedRowChanged();  // Force le rafraichissement du GUI
      tradeSetList_FocusedRowChanged();  // Force le rafraichissement du GUI
    }

    #endregion
  }
}
