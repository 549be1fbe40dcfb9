using System;
using System.Configuration;

namespace Norrizo.MwAccess.Client {
    /// <summary>
    /// The "serverList" section of the client's app.config: one &lt;server&gt; entry per
    /// environment the login can choose (Name, the MwAccess web service URI and the auto-updater
    /// web service URI). Settings.EnvironmentServerName names the entry in use.
    /// </summary>
    public class ServerListSection : ConfigurationSection {
        public const string SectionName = "serverList";

        [ConfigurationProperty("", IsDefaultCollection = true)]
        [ConfigurationCollection(typeof(ServerConnection), AddItemName = "server")]
        public ServerConnectionCollection Servers {
            get { return (ServerConnectionCollection)base[""]; }
        }

        /// <summary>
        /// The server list of the configuration file; an absent section gives an empty list.
        /// </summary>
        public static ServerConnectionCollection ReadAppConfig() {
            ServerListSection section = ConfigurationManager.GetSection(SectionName) as ServerListSection;
            return section != null ? section.Servers : new ServerConnectionCollection();
        }

        /// <summary>
        /// The updater URI of the named server, or null when the name is not in the list.
        /// </summary>
        public static string ReadAutoUpdaterWebServiceUri(string serverName) {
            ServerConnection serverConnection = ReadAppConfig()[serverName];
            return serverConnection?.AutoUpdaterWebServiceUri;
        }
    }

    public class ServerConnectionCollection : ConfigurationElementCollection {
        protected override ConfigurationElement CreateNewElement() {
            return new ServerConnection();
        }

        protected override object GetElementKey(ConfigurationElement element) {
            return ((ServerConnection)element).Name;
        }

        /// <summary>
        /// The entry of that name, or null.
        /// </summary>
        public new ServerConnection this[string name] {
            get { return name == null ? null : (ServerConnection)BaseGet(name); }
        }

        public ServerConnection this[int index] {
            get { return (ServerConnection)BaseGet(index); }
        }
    }

    public class ServerConnection : ConfigurationElement {
        [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
        public string Name {
            get { return (string)this["name"]; }
            set { this["name"] = value; }
        }

        [ConfigurationProperty("mwAccessWebServiceUri", DefaultValue = "")]
        public string MwAccessWebServiceUri {
            get { return (string)this["mwAccessWebServiceUri"]; }
            set { this["mwAccessWebServiceUri"] = value; }
        }

        [ConfigurationProperty("autoUpdaterWebServiceUri", DefaultValue = "")]
        public string AutoUpdaterWebServiceUri {
            get { return (string)this["autoUpdaterWebServiceUri"]; }
            set { this["autoUpdaterWebServiceUri"] = value; }
        }
    }
}
