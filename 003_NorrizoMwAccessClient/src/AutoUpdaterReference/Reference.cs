namespace Norrizo.MwAccess.Client.AutoUpdaterReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.updates.example/", ConfigurationName="AutoUpdaterReference.AutoUpdaterSoap")]
    public interface AutoUpdaterSoap {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.updates.example/GetLatestVersions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetLatestVersions(UtsCredential session);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.updates.example/GetLatestVersions", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetLatestVersionsAsync(UtsCredential session);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.updates.example/SendVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SendVersion(UtsCredential session, VersionPackage package);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.updates.example/SendVersion", ReplyAction="*")]
        System.Threading.Tasks.Task SendVersionAsync(UtsCredential session, VersionPackage package);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.updates.example/GetLatestVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetLatestVersion(UtsCredential session);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.updates.example/GetLatestVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetLatestVersionAsync(UtsCredential session);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.updates.example/GetVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Norrizo.MwAccess.Client.AutoUpdaterReference.GetVersionResponse GetVersion(Norrizo.MwAccess.Client.AutoUpdaterReference.GetVersionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.updates.example/GetVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<Norrizo.MwAccess.Client.AutoUpdaterReference.GetVersionResponse> GetVersionAsync(Norrizo.MwAccess.Client.AutoUpdaterReference.GetVersionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.updates.example/GetChunk", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Norrizo.MwAccess.Client.AutoUpdaterReference.UpdateChunk GetChunk(UtsCredential session, bool isManualUpdate, string version, string zipFilename, long startOffset);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.updates.example/GetChunk", ReplyAction="*")]
        System.Threading.Tasks.Task<Norrizo.MwAccess.Client.AutoUpdaterReference.UpdateChunk> GetChunkAsync(UtsCredential session, bool isManualUpdate, string version, string zipFilename, long startOffset);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.updates.example/ReleaseSession", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ReleaseSession(UtsCredential session, bool wasManualUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.updates.example/ReleaseSession", ReplyAction="*")]
        System.Threading.Tasks.Task ReleaseSessionAsync(UtsCredential session, bool wasManualUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.updates.example/Ping", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Ping();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.updates.example/Ping", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> PingAsync();
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AutoUpdaterSoapClient : System.ServiceModel.ClientBase<Norrizo.MwAccess.Client.AutoUpdaterReference.AutoUpdaterSoap>, Norrizo.MwAccess.Client.AutoUpdaterReference.AutoUpdaterSoap {
        public AutoUpdaterSoapClient() {
        }

        public AutoUpdaterSoapClient(string endpointConfigurationName) :
            base(endpointConfigurationName) {
        }

        public AutoUpdaterSoapClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public AutoUpdaterSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public AutoUpdaterSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress) {
        }

        public string[] GetLatestVersions(UtsCredential session) {
            return base.Channel.GetLatestVersions(session);
        }

        public System.Threading.Tasks.Task<string[]> GetLatestVersionsAsync(UtsCredential session) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLatestVersions(session));
        }

        public void SendVersion(UtsCredential session, VersionPackage package) {
            base.Channel.SendVersion(session, package);
        }

        public System.Threading.Tasks.Task SendVersionAsync(UtsCredential session, VersionPackage package) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendVersion(session, package));
        }

        public string GetLatestVersion(UtsCredential session) {
            return base.Channel.GetLatestVersion(session);
        }

        public System.Threading.Tasks.Task<string> GetLatestVersionAsync(UtsCredential session) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLatestVersion(session));
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Norrizo.MwAccess.Client.AutoUpdaterReference.GetVersionResponse Norrizo.MwAccess.Client.AutoUpdaterReference.AutoUpdaterSoap.GetVersion(Norrizo.MwAccess.Client.AutoUpdaterReference.GetVersionRequest request) {
            return base.Channel.GetVersion(request);
        }

        public Norrizo.MwAccess.Client.AutoUpdaterReference.UpdateVersionInfo GetVersion(UtsCredential session, bool isManualUpdate, string version) {
            Norrizo.MwAccess.Client.AutoUpdaterReference.GetVersionRequest inValue = new Norrizo.MwAccess.Client.AutoUpdaterReference.GetVersionRequest();
            inValue.session = session;
            inValue.isManualUpdate = isManualUpdate;
            inValue.version = version;
            Norrizo.MwAccess.Client.AutoUpdaterReference.GetVersionResponse retVal = ((Norrizo.MwAccess.Client.AutoUpdaterReference.AutoUpdaterSoap)(this)).GetVersion(inValue);
            return retVal.GetVersionResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Norrizo.MwAccess.Client.AutoUpdaterReference.GetVersionResponse> Norrizo.MwAccess.Client.AutoUpdaterReference.AutoUpdaterSoap.GetVersionAsync(Norrizo.MwAccess.Client.AutoUpdaterReference.GetVersionRequest request) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetVersion(request));
        }

        public System.Threading.Tasks.Task<Norrizo.MwAccess.Client.AutoUpdaterReference.GetVersionResponse> GetVersionAsync(UtsCredential session, bool isManualUpdate, string version) {
            Norrizo.MwAccess.Client.AutoUpdaterReference.GetVersionRequest inValue = new Norrizo.MwAccess.Client.AutoUpdaterReference.GetVersionRequest();
            inValue.session = session;
            inValue.isManualUpdate = isManualUpdate;
            inValue.version = version;
            return ((Norrizo.MwAccess.Client.AutoUpdaterReference.AutoUpdaterSoap)(this)).GetVersionAsync(inValue);
        }

        public Norrizo.MwAccess.Client.AutoUpdaterReference.UpdateChunk GetChunk(UtsCredential session, bool isManualUpdate, string version, string zipFilename, long startOffset) {
            return base.Channel.GetChunk(session, isManualUpdate, version, zipFilename, startOffset);
        }

        public System.Threading.Tasks.Task<Norrizo.MwAccess.Client.AutoUpdaterReference.UpdateChunk> GetChunkAsync(UtsCredential session, bool isManualUpdate, string version, string zipFilename, long startOffset) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetChunk(session, isManualUpdate, version, zipFilename, startOffset));
        }

        public void ReleaseSession(UtsCredential session, bool wasManualUpdate) {
            base.Channel.ReleaseSession(session, wasManualUpdate);
        }

        public System.Threading.Tasks.Task ReleaseSessionAsync(UtsCredential session, bool wasManualUpdate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ReleaseSession(session, wasManualUpdate));
        }

        public bool Ping() {
            return base.Channel.Ping();
        }

        public System.Threading.Tasks.Task<bool> PingAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.Ping());
        }
    }
}
