/*
 * Releases everything a TradeSetManager holds when it is disposed. The dataset's event handlers
 * are detached first, then the trades dataset is cleared and disposed. Next come the share-delta,
 * index-delta, option, selection and party field objects, each disposed and its field set to null,
 * followed by per-property __dispose helpers. Finally the handlers on TradeSetUpdater are removed
 * and the package's XML content is emptied before the package, form and list-manager references
 * are dropped. Every field is dereferenced without a null check, so Dispose must run once only,
 * with all of these fields assigned.
 */
#region File Header
using System.IO;
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using DevExpress.LookAndFeel;
using DevExpress.RichEdit.API.Native;

using log4net;

using Norrizo.MwAccess.Client.Properties;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;
#endregion
namespace Norrizo.MwAccess.Client
{
  public partial class TradeSetManager : IDisposable
  {
    public void Dispose()
    {
      // Detaching comes before Clear so that any handler this call removes does not fire while
      // rows are being cleared and the dataset disposed.
      EQ_DataSet__disconnectFromEvents();

      // Contents are cleared before Dispose and the field is set to null afterwards, so any later
      // use of the dataset through this manager fails at once.
      EQ_Trades_DataSet.Clear();
      EQ_Trades_DataSet.Dispose();
      EQ_Trades_DataSet = null;

      // Each field below follows the same pattern of Dispose then null. Calling Dispose a second
      // time would throw a NullReferenceException on the first field that is already null.
      DeltaShare_DeltaCross.Dispose();
      DeltaShare_DeltaCross = null;
      DeltaShare_Buyer.Dispose();
      DeltaShare_Buyer = null;
      DeltaShare_Seller.Dispose();
      DeltaShare_Seller = null;
      DeltaShare_RIC.Dispose();
      DeltaShare_RIC = null;
      DeltaShare_DeltaPercent.Dispose();
      DeltaShare_DeltaPercent = null;
      DeltaShare_Quantity.Dispose();
      DeltaShare_Quantity = null;
      DeltaShare_Price.Dispose();
      DeltaShare_Price = null;
      DeltaShare_OffshoreCross.Dispose();
      DeltaShare_OffshoreCross = null;

      DeltaIndex_DeltaCross.Dispose();
      DeltaIndex_DeltaCross = null;
      DeltaIndex_Buyer.Dispose();
      DeltaIndex_Buyer = null;
      DeltaIndex_Seller.Dispose();
      DeltaIndex_Seller = null;
      DeltaIndex_Future.Dispose();
      DeltaIndex_Future = null;
      DeltaIndex_Index.Dispose();
      DeltaIndex_Index = null;
      DeltaIndex_FutureMaturity.Dispose();
      DeltaIndex_FutureMaturity = null;
      DeltaIndex_DeltaPercent.Dispose();
      DeltaIndex_DeltaPercent = null;
      DeltaIndex_Quantity.Dispose();
      DeltaIndex_Quantity = null;
      DeltaIndex_Price.Dispose();
      DeltaIndex_Price = null;

      EQ_TradeOption_Quantity.Dispose();
      EQ_TradeOption_Quantity = null;
      EQ_TradeOption_PricePercentage.Dispose();
      EQ_TradeOption_PricePercentage = null;
      EQ_TradeOption_Price.Dispose();
      EQ_TradeOption_Price = null;
      EQ_TradeOption_PriceCurrency.Dispose();
      EQ_TradeOption_PriceCurrency = null;
      EQ_TradeOption_PaymentAmount = null;

      EQ_TradeOption_MonoExpiry.Dispose();
      EQ_TradeOption_MonoExpiry = null;
      EQ_TradeOption_MasterAgreement.Dispose();
      EQ_TradeOption_MasterAgreement = null;
      EQ_TradeOption_SettlementType.Dispose();
      EQ_TradeOption_SettlementType = null;
      EQ_TradeOption_SubType.Dispose();
      EQ_TradeOption_SubType = null;
      EQ_TradeOption_FX.Dispose();
      EQ_TradeOption_FX = null;
      EQ_TradeOption_IncludesDeltaCrossSynthetic.Dispose();
      EQ_TradeOption_IncludesDeltaCrossSynthetic = null;
      EQ_TradeOption_DeltaPercent.Dispose();
      EQ_TradeOption_DeltaPercent = null;
      EQ_TradeOption_DeltaCrossSyntheticStrike.Dispose();
      EQ_TradeOption_DeltaCrossSyntheticStrike = null;
      EQ_Underlying_ReutersCode.Dispose();
      EQ_Underlying_ReutersCode = null;
      EQ_Selecting_DerivativeClassName.Dispose();
      EQ_Selecting_DerivativeClassName = null;
      EQ_Selecting_FilterName.Dispose();
      EQ_Selecting_FilterName = null;
      EQ_Selecting_ContainsName.Dispose();
      EQ_Selecting_ContainsName = null;
      EQ_Selecting_LegsName.Dispose();
      EQ_Selecting_LegsName = null;
      EQ_Selecting_StrategyName.Dispose();
      EQ_Selecting_StrategyName = null;
      // Only the references are dropped for these fields; this method does not call Dispose on
      // them.
      DataRow_DealDescription__private = null;
      DataRow_UnderlyingDescription__private = null;
      PartyB_Bank = null;
      PartyB_Trader = null;
      PartyB_LegalEntity = null;
      PartyB_BankCode.Dispose();
      PartyB_BankCode = null;
      PartyB_BankName.Dispose();
      PartyB_BankName = null;
      PartyB_TraderName.Dispose();
      PartyB_TraderName = null;
      PartyB_LegalEntityBIC.Dispose();
      PartyB_LegalEntityBIC = null;
      PartyB_LegalEntityName.Dispose();
      PartyB_LegalEntityName = null;
      PartyB_RecipientNames.Dispose();
      PartyB_RecipientNames = null;
      PartyB_BrokerName.Dispose();
      PartyB_BrokerName = null;
      PartyB_FeeAmount.Dispose();
      PartyB_FeeAmount = null;
      PartyB_FeeCurrency.Dispose();
      PartyB_FeeCurrency = null;
      PartyA_Bank = null;
      PartyA_Trader = null;
      PartyA_LegalEntity = null;
      PartyA_BankCode.Dispose();
      PartyA_BankCode = null;
      PartyA_BankName.Dispose();
      PartyA_BankName = null;
      PartyA_TraderName.Dispose();
      PartyA_TraderName = null;
      PartyA_LegalEntityBIC.Dispose();
      PartyA_LegalEntityBIC = null;
      PartyA_LegalEntityName.Dispose();
      PartyA_LegalEntityName = null;
      PartyA_RecipientNames.Dispose();
      PartyA_RecipientNames = null;
      PartyA_BrokerName.Dispose();
      PartyA_BrokerName = null;
      PartyA_FeeAmount.Dispose();
      PartyA_FeeAmount = null;
      PartyA_FeeCurrency.Dispose();
      PartyA_FeeCurrency = null;

      // These properties are released through their own helper methods rather than inline, so
      // their cleanup steps live in those helpers.
      BrokerName__dispose();
      CreationDateYear__dispose();
      CreationDateMonth__dispose();
      CreationDateDay__dispose();
      CreationDate__dispose();
      BrokerSpecificIntradayTradeSetId__dispose();
      MwAccessTradeSetId__dispose();
      MwAccessTradeSetModificationId__dispose();
      TradeSetState__dispose();
      MarketCode__dispose();
      MarketName_dispose();
      TotalNumberOfTrades__dispose();
      // BrokerTradeSetId is disposed but its field keeps its reference.
      BrokerTradeSetId.Dispose();
      TradeCompletingTrigger.Dispose();
      TradeCompletingTrigger = null;
      // Removing both handlers stops TradeSetUpdater from invoking this instance's handlers after
      // disposal, and its delegate lists no longer reference this manager.
      TradeSetUpdater.TradeValueChangedEvent -= TradeSetUpdater_TradeValueChangedEvent;
      TradeSetUpdater.TradeValueChangingEvent -= TradeSetUpdater_TradeValueChangingEvent;

      LegIds_BrokerSpecificIntradayTradeIds_private = null;
      Equity = null;
      TradeSet_EQ = null;

      // The package is emptied in place before it is released. DocumentElement.RemoveAll clears
      // the Info document's root, and RemoveAll does the same on TradeSet_EQ_DataSet, before each
      // reference is set to null.
      TradeSetPackage.TradeSetDirectoryName = null;
      TradeSetPackage.Info.DocumentElement.RemoveAll();
      TradeSetPackage.Info = null;
      TradeSetPackage.TradeSet_EQ_DataSet.RemoveAll();
      TradeSetPackage.TradeSet_EQ_DataSet = null;
      TradeSetPackage = null;
      // The main form and the list table manager are not disposed here. Only this manager's
      // references to them are released.
      MainForm = null;
      TradeSetListTableManager = null;
    }
  }
}
