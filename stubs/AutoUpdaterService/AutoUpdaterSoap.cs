// Stand-in for the updater web service: the SOAP contract the client's AutoUpdaterReference calls
// (namespace "http://www.updates.example/", SOAP 1.1, XmlSerializer format) and the data types it carries,
// under the same XML names and namespace as the client's reference types. SendVersion (never called by the
// client) is not served.
using System.ServiceModel;
using System.Xml.Serialization;

namespace AutoUpdaterServiceStandIn
{
    [ServiceContract(Namespace = UpdaterXml.Namespace, Name = "AutoUpdaterSoap")]
    public interface AutoUpdaterSoap
    {
        [OperationContract(Action = UpdaterXml.Namespace + "GetLatestVersions", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        string[] GetLatestVersions(UtsCredential session);

        [OperationContract(Action = UpdaterXml.Namespace + "GetLatestVersion", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        string GetLatestVersion(UtsCredential session);

        // On the wire the same as the client's GetVersionRequest/GetVersionResponse message contracts:
        // wrapper GetVersion {session, isManualUpdate, version}, reply GetVersionResponse {GetVersionResult}.
        [OperationContract(Action = UpdaterXml.Namespace + "GetVersion", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        UpdateVersionInfo GetVersion(UtsCredential session, bool isManualUpdate, string version);

        [OperationContract(Action = UpdaterXml.Namespace + "GetChunk", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        UpdateChunk GetChunk(UtsCredential session, bool isManualUpdate, string version, string zipFilename, long startOffset);

        [OperationContract(Action = UpdaterXml.Namespace + "ReleaseSession", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        void ReleaseSession(UtsCredential session, bool wasManualUpdate);

        [OperationContract(Action = UpdaterXml.Namespace + "Ping", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        bool Ping();
    }

    internal static class UpdaterXml
    {
        public const string Namespace = "http://www.updates.example/";
    }

    [XmlType(Namespace = UpdaterXml.Namespace)]
    public class UtsCredential
    {
        [XmlElement(Order = 0)]
        public string EntityCode { get; set; }

        [XmlElement(Order = 1)]
        public string ClientCode { get; set; }

        [XmlElement(Order = 2)]
        public string Password { get; set; }
    }

    [XmlType(Namespace = UpdaterXml.Namespace)]
    public class UpdateVersionInfo
    {
        [XmlElement(Order = 0)]
        public bool NotAvailable { get; set; }

        /// <summary>Base64 modulus of the key the version's files are signed with.</summary>
        [XmlElement(Order = 1)]
        public string PublicKeyId { get; set; }

        [XmlArray(Order = 2)]
        public UpdateFileInfo[] files { get; set; }
    }

    [XmlType(Namespace = UpdaterXml.Namespace)]
    public class UpdateFileInfo
    {
        [XmlElement(Order = 0)]
        public string CompressedFileName { get; set; }

        [XmlElement(Order = 1)]
        public string OriginalFileName { get; set; }

        /// <summary>Length of the compressed file.</summary>
        [XmlElement(Order = 2)]
        public long Size { get; set; }

        /// <summary>Base64 RSA signature of the SHA-256 of the compressed file.</summary>
        [XmlElement(Order = 3)]
        public string Signature { get; set; }

        /// <summary>Base64 SHA-256 of the original file.</summary>
        [XmlElement(Order = 4)]
        public string Hash { get; set; }
    }

    [XmlType(Namespace = UpdaterXml.Namespace)]
    public class UpdateChunk
    {
        [XmlElement(Order = 0)]
        public bool NotAvailable { get; set; }

        [XmlElement(DataType = "base64Binary", Order = 1)]
        public byte[] Chunk { get; set; }

        [XmlElement(Order = 2)]
        public int Size { get; set; }
    }
}
