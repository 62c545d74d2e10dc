/*
 * Settings for one user-input prompt, copied by Clone and serialized to a JSON string by toJson
 * with Newtonsoft.Json's default settings.
 */
using Newtonsoft.Json;
using System;

namespace UserInputPopupActionControl {
    public class UserInputPopup : ICloneable {
        public UserInputPopup() {
        }
        public String title { get; set; }
        public String message { get; set; }
        public String groupName { get; set; }
        public String variableName { get; set; }
        public String description { get; set; }
        public String defaultValue { get; set; }
        public bool UseSelector { get; set; }
        public UserVariableControl.UserStructer selectorVariable { get; set; }
        public bool IsAlwaysDefaultValue { get; set; }
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone and the original share the same
        /// selectorVariable object.
        /// </summary>
        public Object Clone() {
            return (UserInputPopup)this.MemberwiseClone();
        }
        public string toJson() {
            return JsonConvert.SerializeObject(this);
        }
    }
}
