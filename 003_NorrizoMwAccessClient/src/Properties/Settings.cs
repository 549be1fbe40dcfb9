using System.Configuration;

namespace Norrizo.MwAccess.Client.Properties {
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// Mono's settings provider writes a setting that was never assigned as an empty value, so from the
        /// next start on it reads "" instead of its default (the chosen server among them). Each setting is
        /// assigned its own value before a save, so that every one is written as it stands.
        /// </summary>
        public Settings() {
            this.SettingsSaving += (sender, e) => {
                foreach (SettingsProperty property in this.Properties) {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}
