// The data-contract half of the auto-updater service reference (Reference.cs holds the
// interface and the client): the types the service's operations carry, XmlSerializer-
// attributed in the service's XML namespace, as svcutil generates them.
namespace Norrizo.MwAccess.Client.AutoUpdaterReference {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.updates.example/")]
    public partial class UtsCredential {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EntityCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ClientCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Password { get; set; }
    }

    /// <summary>
    /// A version sent to the service by SendVersion: its name and its files.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.updates.example/")]
    public partial class VersionPackage {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Version { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public UpdateFileInfo[] files { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.updates.example/")]
    public partial class UpdateVersionInfo {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool NotAvailable { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PublicKeyId { get; set; }

        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public UpdateFileInfo[] files { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.updates.example/")]
    public partial class UpdateFileInfo {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CompressedFileName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string OriginalFileName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long Size { get; set; }

        /// <summary>Base64 RSA signature of the compressed file.</summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Signature { get; set; }

        /// <summary>Base64 SHA-256 of the original file.</summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Hash { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.updates.example/")]
    public partial class UpdateChunk {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool NotAvailable { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=1)]
        public byte[] Chunk { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int Size { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVersion", WrapperNamespace="http://www.updates.example/", IsWrapped=true)]
    public partial class GetVersionRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.updates.example/", Order=0)]
        public UtsCredential session;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.updates.example/", Order=1)]
        public bool isManualUpdate;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.updates.example/", Order=2)]
        public string version;

        public GetVersionRequest() {
        }

        public GetVersionRequest(UtsCredential session, bool isManualUpdate, string version) {
            this.session = session;
            this.isManualUpdate = isManualUpdate;
            this.version = version;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetVersionResponse", WrapperNamespace="http://www.updates.example/", IsWrapped=true)]
    public partial class GetVersionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.updates.example/", Order=0)]
        public UpdateVersionInfo GetVersionResult;

        public GetVersionResponse() {
        }

        public GetVersionResponse(UpdateVersionInfo GetVersionResult) {
            this.GetVersionResult = GetVersionResult;
        }
    }
}
