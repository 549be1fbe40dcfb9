/*
 * Declares the WCF service contract that clients call. The DMS group takes or returns a
 * ClientSessionDMS, which LoginDMS and RefreshTokenDMS return. Most other operations take a
 * ClientSession as their first argument. GetRsaPublicKey, Connect and DisconnectAllSessions do not
 * take one. Many trade and deal operations come in two forms, a plain one and an _UTS one, and the
 * two forms have different package types or signatures.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Norrizo.MwAccess;
using Norrizo.MwAccess.MwAccessCommon.DMSApi;

namespace Norrizo.MwAccess.MwAccessCommon
{
    /// <summary>
    /// The namespace string and the operation names define the wire contract, so changing either
    /// breaks existing clients. Because of XmlSerializerFormat, messages are built by
    /// XmlSerializer, which ignores DataContract and DataMember markings on the exchanged types.
    /// </summary>
    [ServiceContract(Namespace = "Norrizo.MwAccess.MwAccessCommon.IMwAccessService")]
    [XmlSerializerFormat]
    public interface IMwAccessService
    {
        // This is DMS
        [OperationContract]
        ClientSessionDMS LoginDMS(Byte[] key, Byte[] mwCredential);

        // This is DMS
        [OperationContract]
        ClientSessionDMS RefreshTokenDMS(ClientSessionDMS clientSessionDMS);

        // This is DMS
        [OperationContract]
        MarkitDMSClearingPermissions GetClearingPermissionsDMS(ClientSessionDMS clientSessionDMS, string userLegalEntityBIC, string counterpartyLegalEntityBIC);

        // This is DMS
        [OperationContract]
        MarkitDMSTradingPermissions GetTradingPermissionsDMS(ClientSessionDMS clientSessionDMS, string userLegalEntityBIC, string counterpartyLegalEntityBIC);

        // end DMS

        /// <summary>
        /// Method to retrieve Norrizo' RSA public key.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        string GetRsaPublicKey();

        /// <summary>
        /// Use this method to connect a client.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        [OperationContract]
        ConnectionReply Connect(Byte[] key, Byte[] mwCredential);

        /// <summary>
        /// Use this method to disconnect a client.
        /// </summary>
        /// <param name="clientSession"></param>
        [OperationContract]
        void Disconnect(ClientSession clientSession);

        /// <summary>
        /// Use this method to get details on local files stored in the database.
        /// </summary>
        /// <param name="clientSession"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        LoginPackageDelta GetLoginPackageDelta(ClientSession clientSession, LoginDeltaRequest request);

        /// <summary>
        /// Takes the same session and request as GetLoginPackageDelta but returns its own package
        /// type.
        /// </summary>
        [OperationContract]
        LoginPackageDelta_UTS GetLoginPackageDelta_UTS(ClientSession clientSession, LoginDeltaRequest request);

        /// <summary>
        /// Takes the same arguments as the other login delta calls but returns a package type
        /// specific to traders.
        /// </summary>
        [OperationContract]
        LoginPackageDeltaForTrader_UTS GetLoginPackageDeltaForTrader_UTS(ClientSession clientSession, LoginDeltaRequest request);

        [OperationContract]
        int GetMaxLocalIdFromDatabaseForThisUser(ClientSession clientSession);

        /// <summary>
        /// Use this method to upload a local trade to the server.
        /// </summary>
        /// <param name="clientSession"></param>
        /// <param name="brokerSpecificIntradayTradeId"></param>
        /// <param name="tradePackage"></param>
        /// <returns></returns>
        [OperationContract]
        string CreateTrade(ClientSession clientSession, int brokerSpecificIntradayTradeId, TradePackage tradePackage);

        /// <summary>
        /// Unlike CreateTrade, this form takes no separate intraday trade id, only the session and
        /// the package.
        /// </summary>
        [OperationContract]
        string CreateTrade_UTS(ClientSession clientSession, TradePackage_UTS tradePackage);

        /// <summary>
        /// Has the same parameters as CreateTrade, including the integer intraday trade id.
        /// </summary>
        [OperationContract]
        string SaveTrade(ClientSession clientSession, int brokerSpecificIntradayTradeId, TradePackage tradePackage);

        /// <summary>
        /// Mirrors CreateTrade_UTS and takes only the session and the package.
        /// </summary>
        [OperationContract]
        string SaveTrade_UTS(ClientSession clientSession, TradePackage_UTS tradePackage);

        /// <summary>
        /// The direct-deal operations all take a DirectDealPackage_UTS.
        /// </summary>
        [OperationContract]
        string CreateDirectDeal_UTS(ClientSession clientSession, DirectDealPackage_UTS tradePackage);

        [OperationContract]
        string SaveDirectDeal_UTS(ClientSession clientSession, DirectDealPackage_UTS tradePackage);

        /// <summary>
        /// Returns a SendTradeReply, like SendTrade and SendTrade_UTS, rather than a string.
        /// </summary>
        [OperationContract]
        SendTradeReply SendDirectDeal_UTS(ClientSession clientSession, DirectDealPackage_UTS tradePackage);

        /// <summary>
        /// Takes only a string key and no session, so a connected session is not needed to call it.
        /// </summary>
        [OperationContract]
        string DisconnectAllSessions(string key);

        /// <summary>
        /// Use this method to upload a local trade set to the server.
        /// </summary>
        /// <param name="clientSession"></param>
        /// <param name="brokerSpecificIntradayTradeSetId"></param>
        /// <param name="tradeSetPackage"></param>
        /// <returns></returns>
        [OperationContract]
        string CreateTradeSet(ClientSession clientSession, string brokerSpecificIntradayTradeSetId, TradeSetPackage tradeSetPackage);

        /// <summary>
        /// Trade sets use string intraday ids, while trades use integer ones.
        /// </summary>
        [OperationContract]
        string SaveTradeSet(ClientSession clientSession, string brokerSpecificIntradayTradeSetId, TradeSetPackage tradeSetPackage);

        /// <summary>
        /// Identifies the trade by its date string together with the integer intraday id.
        /// </summary>
        [OperationContract]
        void DeleteTrade(ClientSession clientSession, string tradeDate, int brokerSpecificIntradayTradeId);

        /// <summary>
        /// Has the same parameters as DeleteTrade.
        /// </summary>
        [OperationContract]
        void DeleteTrade_UTS(ClientSession clientSession, string tradeDate, int brokerSpecificIntradayTradeId);

        /// <summary>
        /// Identifies the trade set by its date string and its string intraday id.
        /// </summary>
        [OperationContract]
        void DeleteTradeSet(ClientSession clientSession, string tradeSetDate, string brokerSpecificIntradayTradeSetId);

        /// <summary>
        /// Use this method to send a trade to the server for submission to Markitwire.
        /// </summary>
        /// <param name="clientSession"></param>
        /// <param name="brokerSpecificIntradayTradeId"></param>
        /// <param name="tradePackage"></param>
        /// <returns></returns>
        [OperationContract]
        SendTradeReply SendTrade(ClientSession clientSession, int brokerSpecificIntradayTradeId, TradePackage tradePackage);

        /// <summary>
        /// Takes only the session and the package, with no separate intraday id.
        /// </summary>
        [OperationContract]
        SendTradeReply SendTrade_UTS(ClientSession clientSession, TradePackage_UTS tradePackage);

        /// <summary>
        /// Takes the broker deal id, the trade date and the intraday id together.
        /// </summary>
        [OperationContract]
        string WithdrawTrade(ClientSession clientSession, string brokerDealId, string tradeDate, int brokerSpecificIntradayTradeId);

        /// <summary>
        /// Has the same parameters as WithdrawTrade.
        /// </summary>
        [OperationContract]
        string WithdrawTrade_UTS(ClientSession clientSession, string brokerDealId, string tradeDate, int brokerSpecificIntradayTradeId);

        /// <summary>
        /// Identifies the trade the same way as WithdrawTrade.
        /// </summary>
        [OperationContract]
        string TerminateTrade(ClientSession clientSession, string brokerDealId, string tradeDate, int brokerSpecificIntradayTradeId);

        /// <summary>
        /// Has the same parameters as TerminateTrade.
        /// </summary>
        [OperationContract]
        string TerminateTrade_UTS(ClientSession clientSession, string brokerDealId, string tradeDate, int brokerSpecificIntradayTradeId);

        /// <summary>
        /// Returns an array of strings, while GetActiveDealInfo returns a single string.
        /// </summary>
        [OperationContract]
        string[] GetActiveDeals(ClientSession clientSession);

        [OperationContract]
        string GetActiveDealInfo(ClientSession clientSession);

        [OperationContract]
        string[] GetMyBooks(ClientSession clientSession);

        /// <summary>
        /// Both this call and DealGetSWDML are keyed by a deal version handle.
        /// </summary>
        [OperationContract]
        string DealGetXML(ClientSession clientSession, string dealVersionHandle);

        [OperationContract]
        string DealGetSWDML(ClientSession clientSession, string dealVersionHandle);

        /// <summary>
        /// Acknowledge and release are keyed by a broker trade id, while reject, affirm and pickup
        /// are keyed by a trade id plus a version handle.
        /// </summary>
        [OperationContract]
        string AcknowledgeDeal_UTS(ClientSession clientSession, string brokerTradeId, string lastDealVersionHandle);

        /// <summary>
        /// Also takes private data as an XML string.
        /// </summary>
        [OperationContract]
        string ReleaseDeal_UTS(ClientSession clientSession, string brokerTradeId, string lastDealVersionHandle, string privateDataXML);

        /// <summary>
        /// Takes free message text along with the trade id and the last version handle.
        /// </summary>
        [OperationContract]
        string RejectDeal_UTS(ClientSession clientSession, string markitTradeId, string lastDealVersionHandle, string messageText);

        /// <summary>
        /// Takes the SWDML text and the private data XML as strings.
        /// </summary>
        [OperationContract]
        string AffirmDeal_UTS(ClientSession clientSession, string markitTradeId, string dealVersionHandle, string swdml, string privateDataXml);

        [OperationContract]
        string PickupDeal_UTS(ClientSession clientSession, string markitTradeId, string dealVersionHandle, string privateDataXml);

        /// <summary>
        /// Here the trade id is passed as a string.
        /// </summary>
        [OperationContract]
        string GetDealState_UTS(ClientSession clientSession, string dealVersionHandle, string markitwireTradeId);

        /// <summary>
        /// Here the trade id is passed as a long, unlike GetDealState_UTS.
        /// </summary>
        [OperationContract]
        string[] GetDealAllVersionHandles_UTS(ClientSession clientSession, long markitwireTradeId);

        [OperationContract]
        string BrokeredDealGetXML(ClientSession clientSession, string brokerTradeId);

        /// <summary>
        /// Takes only the session.
        /// </summary>
        [OperationContract]
        PollReply Poll(ClientSession clientSession);

        [OperationContract]
        string GetModifiedBrokerDealInfo(ClientSession clientSession, string brokerDealID);

        /// <summary>
        /// Takes the requested SWML version string before the deal version handle.
        /// </summary>
        [OperationContract]
        string DealGetSWML(ClientSession clientSession, string swmlVersion, string dealVersionHandle);

        /// <summary>
        /// Takes its range as DateTime values, while GetHistory takes start and end as strings.
        /// </summary>
        [OperationContract]
        string GetEndedDealInfo(ClientSession clientSession, DateTime start, DateTime end);

        /// <summary>
        /// Method to get the most recent TraderManager package from the server
        /// </summary>
        /// <param name="clientSession"></param>
        /// <returns></returns>
        [OperationContract]
        XmlDocumentWithNameAndVersion LoadTraderActivityPackage(ClientSession clientSession);

        /// <summary>
        /// Receives the same XmlDocumentWithNameAndVersion type that LoadTraderActivityPackage
        /// returns.
        /// </summary>
        [OperationContract]
        void SaveTraderActivityPackage(ClientSession clientSession, XmlDocumentWithNameAndVersion newVersion);

        /// <summary>
        /// The directory is passed as a plain string.
        /// </summary>
        [OperationContract]
        DirectoryContent GetDirectoryContent(ClientSession clientSession, string dir);

        /// <summary>
        /// Takes the directory and the file name separately.
        /// </summary>
        [OperationContract]
        string FileRead(ClientSession clientSession, string dir, string filename);

        /// <summary>
        /// The table is passed as an XML string.
        /// </summary>
        [OperationContract]
        void SaveFavoriteRecipient(ClientSession clientSession, string tableXml);

        /// <summary>
        /// Method to return a list of history trades on the server between the start and end date
        /// </summary>
        /// <param name="clientSession"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        [OperationContract]
        HistoryTrade[] GetHistory(ClientSession clientSession, string startDate, string endDate);

        /// <summary>
        /// Returns names only, while GetParticipantsFull returns Participant objects.
        /// </summary>
        [OperationContract]
        string[] GetParticipants(ClientSession clientSession);

        /// <summary>
        /// Takes an array of legal entities as the filter.
        /// </summary>
        [OperationContract]
        Participant[] GetFilteredParticipants(ClientSession clientSession, string[] legalEntities);

        [OperationContract]
        Participant[] GetParticipantsFull(ClientSession clientSession);

        /// <summary>
        /// Takes only the session and returns nothing.
        /// </summary>
        [OperationContract]
        void RefreshMyParticipantsInDB(ClientSession clientSession);

        /// <summary>
        /// Takes a single participant string.
        /// </summary>
        [OperationContract]
        void RefreshParticipant(ClientSession clientSession, string participant);

        /// <summary>
        /// Updates participant's data in DB.
        /// Returns true if successfull, false otherwise.
        /// </summary>
        [OperationContract]
        bool RefreshParticipantFull(ClientSession clientSession, Participant participant);

        /// <summary>
        /// Receives a generic List of Participant, which XmlSerializer carries like an array.
        /// </summary>
        [OperationContract]
        void CleanMwAccessLogin_BankFromUnknownBanks(ClientSession clientSession, System.Collections.Generic.List<Participant> validBanksFromMWAPI);

        [OperationContract]
        string[] GetMainLegalEntities(ClientSession clientSession);

        /// <summary>
        /// Takes one legal entity plus an array of legal entities.
        /// </summary>
        [OperationContract]
        void RefreshLegalEntityAgreement(ClientSession clientSession, string legalEntity, string[] legalEntityList);

        /// <summary>
        /// Takes the broker legal entity, the product type and two legal entities.
        /// </summary>
        [OperationContract]
        string GetMCAMappings(ClientSession clientSession, string brokerLegalEntity, string productType, string legalEntityA, string legalEntityB);

        [OperationContract]
        string GetParticipantInfo(ClientSession clientSession, string brokerLegalEntity);

        /// <summary>
        /// Returns a string and takes a single BIC, unlike GetClearingPermissionsDMS, which returns
        /// a typed result and takes two BICs.
        /// </summary>
        [OperationContract]
        string GetClearingPermissions(ClientSession clientSession, string userLegalEntityBIC);

        /// <summary>
        /// Keyed by a participant string, as is GetBankLegalEntities.
        /// </summary>
        [OperationContract]
        string GetBankAddressList(ClientSession clientSession, string participant);

        [OperationContract]
        string GetBankLegalEntities(ClientSession clientSession, string participant);

        /// <summary>
        /// Takes the product type, two legal entity BICs and an area code, and returns a
        /// GetAgreementsResponse.
        /// </summary>
        [OperationContract]
        GetAgreementsResponse GetAgreements(ClientSession clientSession, string productType, string legalEntityBIC_A, string legalEntityBIC_B, string areaCode);
    }
}
