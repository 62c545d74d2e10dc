namespace WebSiteMonitorManager.Properties {
    
    public sealed partial class Settings {
        
        /// <summary>
        /// Supplies the partial Settings class with a parameterless constructor and two handler
        /// methods for setting-changing and saving events, each with an empty body.
        /// </summary>
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
