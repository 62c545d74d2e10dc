/*
 * Holds a popup's title, three buttons' titles and actions, and timeout settings, and writes them
 * as JSON.
 */
using Newtonsoft.Json;

namespace PopupInteractionActionControl
{
    public class PopupInteraction
    {
        /// <summary>
        /// Shallow copy: secondButtonStep and thirdButtonStep still point to the source's objects.
        /// </summary>
        public object Clone()
        {
            return (PopupInteraction)this.MemberwiseClone();
        }

        public string title { get; set; }
        public string firstButtonAction { get; set; }
        public string secondButtonAction{ get; set; }
        public string secondButtonActionValue { get; set; }
        public string thirdButtonAction { get; set; }
        public string thirdButtonActionValue { get; set; }
        public string firstButtonTitle { get; set; }
        public string secondButtonTitle { get; set; }
        public string thirdButtonTitle { get; set; }
        public string timeoutSec { get; set; }
        public string timeoutAction { get; set; }
        /// <summary>
        /// Starts at -1 unless set; written to JSON, unlike the step object below.
        /// </summary>
        public int secondButtonStepNum { get; set; } = -1;
        [JsonIgnore]
        public object secondButtonStep;
        public int thirdButtonStepNum { get; set; } = -1;
        [JsonIgnore]
        public object thirdButtonStep;

        /// <summary>
        /// Json.NET writes every public property and field except the two JsonIgnore step objects.
        /// </summary>
        public string toJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
