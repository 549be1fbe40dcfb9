using System.Runtime.Serialization;

namespace Norrizo.MwAccess.MwAccessCommon
{
    /// <summary>
    /// Sent by the client at login: the version of each reference-data file it already holds, so
    /// the server returns only what changed. A null version means nothing is cached. The versions
    /// are fields because the client fills them by ref.
    /// </summary>
    [DataContract]
    public class LoginDeltaRequest
    {
        [DataMember]
        public string TraderActivityFileVersion;
        [DataMember]
        public string BrokerActivityFileVersion;
        [DataMember]
        public string LegalEntityAgreementFileVersion;
        [DataMember]
        public string TradeSet_EQFileVersion;
        [DataMember]
        public string InterestLegRateFileVersion;
        /// <summary>
        /// Key is the underlying data set name (e.g. "Equity"), Value its cached version.
        /// </summary>
        [DataMember]
        public SerializableKeyValuePair<string, string>[] UnderlyingDataSetFileVersions;
    }

    /// <summary>
    /// KeyValuePair has read-only members, which XmlSerializer skips; this one can cross the wire.
    /// </summary>
    [DataContract]
    public class SerializableKeyValuePair<TKey, TValue>
    {
        [DataMember]
        public TKey Key { get; set; }
        [DataMember]
        public TValue Value { get; set; }
    }

    /// <summary>
    /// The reference-data parts of a login answer, each an XML document tagged with its name and version.
    /// </summary>
    [DataContract]
    public abstract class LoginReferenceDataPackages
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
        [DataMember]
        public XmlDocumentWithNameAndVersion[] UnderlyingDataSetPackages;
    }

    /// <summary>
    /// Answer to LoginDeltaRequest. A null package (or a package with a null XmlDocument) means the
    /// client's cached version is current.
    /// </summary>
    [DataContract]
    public class LoginPackageDelta : LoginReferenceDataPackages
    {
        [DataMember]
        public TradePackage[] TradePackages;
        [DataMember]
        public TradeSetPackage[] TradeSetPackages;
    }

    /// <summary>
    /// The UTS form of LoginPackageDelta: trades as TradePackage_UTS, no trade sets.
    /// </summary>
    [DataContract]
    public class LoginPackageDelta_UTS : LoginReferenceDataPackages
    {
        [DataMember]
        public TradePackage_UTS[] TradePackages;
    }
}
