/*
 * Holds one beep step's settings (sound, duration in seconds, next action type and value, step
 * number, display name) and turns them into JSON with Newtonsoft.
 */
using Newtonsoft.Json;

namespace BeepActionControl
{
    public class Beep
    {
        public int stepNum { get; set; } = -1;

        /// <summary>
        /// Linked step object, kept out of JSON.
        /// </summary>
        [JsonIgnore]
        public object step;

        public Beep() { }
        public object Clone()
        {
            // Shallow copy that shares the same step reference.
            return this.MemberwiseClone();
        }

        public string beepSound { get; set; }
        public int duration { get; set; }
        public string nextActionType { get; set; }
        public string nextActionValue { get; set; }

        public string stepDisplayName
        {
            get; set;
        }

        public string toJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
