using System.Runtime.Serialization;
using System.Xml;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.MwAccessCommon
{
    /// <summary>
    /// Only members marked DataMember cross the WCF boundary. Member names form the wire contract,
    /// so renaming one breaks clients built against the old name.
    /// </summary>
    [DataContract]
    public class ClientSessionDMS
    {
        [DataMember]
        public string AccessToken;
        [DataMember]
        public long AccessTokenExpiry;
        [DataMember]
        public string RefreshToken;
        [DataMember]
        public string TokenType;
        [DataMember]
        public string WarningMessage;
        public ClientSessionDMS()
        {

        }
        public ClientSessionDMS(string accessToken, long accessTokenExpiry, string refreshToken, string tokenType, string warningMessage)
        {
            AccessToken = accessToken;
            AccessTokenExpiry = accessTokenExpiry;
            RefreshToken = refreshToken;
            TokenType = tokenType;
            WarningMessage = warningMessage;
        }
    }

    /// <summary>
    /// Sent to a trader at login. Each reference-data part is an XML document tagged with its name
    /// and version.
    /// </summary>
    [DataContract]
    public class LoginPackageDeltaForTrader_UTS
    {
        [DataMember]
        public XmlDocumentWithNameAndVersion TraderActivityPackage;
        [DataMember]
        public XmlDocumentWithNameAndVersion BrokerActivityPackage;
        [DataMember]
        public XmlDocumentWithNameAndVersion LegalEntityAgreementPackage;
        [DataMember]
        public XmlDocumentWithNameAndVersion TradeSet_EQPackage;
        [DataMember]
        public XmlDocumentWithNameAndVersion InterestLegRatePackage;
        /// <summary>
        /// For each UnderlyingDataSet package, the entry UnderlyingDataSetPackage.UnderlyingDataSetName is the underlying name (without PROD) as defined in our product catalog
        /// so it may be like CI.BWT or CDX.NA.IG, never CI.BWT.PROD or CDX.NA.IG.PROD.
        /// whereas UnderlyingDataSetPackage.UnderlyingDataSetXmlDoc contains the underlying name with the standard PROD suffix if if it's a product (but with no suffix if it's a spread).
        /// </summary>
        [DataMember]
        public XmlDocumentWithNameAndVersion[] UnderlyingDataSetPackages;
        [DataMember]
        public DirectDealPackage_UTS[] TradePackages;
    }

    /// <summary>
    /// One trade as carried between client and server: the trade content as XML strings plus flags.
    /// </summary>
    [DataContract]
    public class DirectDealPackage_UTS
    {
        /// <summary>
        /// It's UTS standard DirectDeal XMLdoc, except there are only 5 custom fields and the broker trade ID field is "Broker Trade ID"
        /// which we have been storing in the custom field that winPhase needs (2020-11-30).
        /// Also, the package has already had its special characters removed (USI got in the way when loading from the ...idc file).
        /// </summary>
        [DataMember]
        public string InfoXmlString;
        [DataMember]
        public string RecipientsXmlString;
        /// <summary>
        /// Created from the idc file's Swapstream.xml module.
        /// </summary>
        [DataMember]
        public string SwdmlXmlString;        
        /// <summary>
        /// Created from the idc file's PrivateData.xml module.
        /// </summary>
        [DataMember]
        public string PrivateDataXmlString;

        /// <summary>
        /// NOTE: the message text is stored into the database, but not exported to the idc file provided to WinPhase, because it is not within the SwapstreamDataSet.
        /// </summary>
        [DataMember]
        public string MessageText;

        /// <summary>
        /// If not enabled, it cannot be modified, copied, confirm, etc.
        /// </summary>
        [DataMember]
        public bool IsEnabled;
        /// <summary>
        /// Whether to send email notification to the MW counterparty after saving. This field is not persisted.
        /// </summary>
        [DataMember]
        public bool? SendNotification;
    }

    /// <summary>
    /// Serialized as part of ConnectionReply and other contracts. Field names are the wire names.
    /// </summary>
    [DataContract]
    public class ClientSession
    {
        [DataMember]
        public string BrokerageFirm;
        
        [DataMember]
        public string BrokerName;

        [DataMember]
        public string TradeDate;

        /// <summary>
        /// the version of the client that initiated the connection
        /// </summary>
        [DataMember]
        public string ClientVersion;

        [DataMember]
        public string SessionId;
        
        /// <summary>
        /// Key, SessionData, SessionSalt and SessionProof are raw byte arrays. The data contract
        /// serializer carries them as base64 text.
        /// </summary>
        [DataMember]
        public byte[] Key;

        [DataMember]
        public byte[] SessionData;

        [DataMember]
        public string SessionDate;
        
        [DataMember]
        public byte[] SessionSalt;

        [DataMember]
        public byte[] SessionProof;

        [DataMember]
        public string GroupSubType;

        [DataMember]
        public string ParticipantId;

        public ClientSession()
        {

        }

        /// <summary>
        /// Sets six members only. ClientVersion, SessionDate, SessionSalt, SessionProof,
        /// GroupSubType and ParticipantId stay null until assigned separately.
        /// </summary>
        public ClientSession(string brokerageFirm, string brokerName, string tradeDate, string sessionId, byte[] key, byte[] sessionData)
        {
            this.BrokerageFirm = brokerageFirm;
            this.BrokerName = brokerName;
            this.TradeDate = tradeDate;
            this.SessionId = sessionId;
            this.Key = key;
            this.SessionData = sessionData;
        }
    }

    /// <summary>
    /// Result of a connection attempt. A caller tells success from failure by FailureReason and
    /// ClientSession as commented below.
    /// </summary>
    [DataContract]
    public class ConnectionReply
    {
        [DataMember]
        public string FailureReason; // empty string if the connection succeeded
        
        [DataMember]
        public ClientSession ClientSession; // not null if the connection succeeded

        /// <summary>
        /// the operation date of the market data, in case it is different from the server date
        /// </summary>
        [DataMember]
        public string TodayOperationDate;

    }

    /// <summary>
    /// Folder and file names come as separate arrays, so an entry's kind is known by which array
    /// holds it.
    /// </summary>
    [DataContract]
    public class DirectoryContent
    {
        [DataMember]
        public string[] Folders;

        [DataMember]
        public string[] Files;        
    }

    /// <summary>
    /// One row of trade history. Dates and the trade state are plain strings, so their format is
    /// set by whoever fills the row. Turning TradeState back into the enum goes through
    /// TradeStates, which throws on unknown text.
    /// </summary>
    [DataContract]
    public class HistoryTrade
    {
        [DataMember]
        public string CreationDate;
        [DataMember]
        public string BrokerTradeId;
        [DataMember]
        public string TradeSetLegId;
        [DataMember]
        public string MarkitwireTradeId;
        [DataMember]
        public string Underlying;
        [DataMember]
        public string DealDescription; // this is of the form {notional NotionalAmountNumber2} {notional currency} {underlyingName} {direction of fixedRateStream1 = default BUY/SELL of dealer} at {#.####}% until {expiration date in MMMyy format} (leg {TradeSetLegId if not empty})"
        [DataMember]
        public string DerivativeType;
        [DataMember]
        public string PartyABank;
        [DataMember]
        public string PartyALegalEntityBIC;
        [DataMember]
        public string PartyATrader;
        /// <summary>
        /// Will store N/A if the part A Fee is empty or 0.
        /// </summary>
        [DataMember]
        public decimal? PartyAFee;
        /// <summary>
        /// Can be null if and only if the PartyAFee is also null.
        /// </summary>
        [DataMember]
        public string PartyAFeeCurrency;
        [DataMember]
        public string PartyBBank;
        [DataMember]
        public string PartyBLegalEntityBIC;
        [DataMember]
        public string PartyBTrader;
        /// <summary>
        /// Same rules as PartyAFee, and paired with PartyBFeeCurrency below.
        /// </summary>
        [DataMember]
        public decimal? PartyBFee;
        /// <summary>
        /// Can be null if and only if the PartyBFee is also null.
        /// </summary>
        [DataMember]
        public string PartyBFeeCurrency;
        /// <summary>
        /// Text as produced by the filling side; no enum constrains it here.
        /// </summary>
        [DataMember]
        public string TradeDirection;
        [DataMember]
        public string TradeState;
        /// <summary>
        /// If not enabled, it cannot be modified, copied, confirm, etc.
        /// </summary>
        [DataMember]
        public bool IsEnabled;
    }

    [DataContract]
    public class LegalEntityAgreementReply
    {
        [DataMember]
        public XmlDocument XmlDocument;
    }
}
