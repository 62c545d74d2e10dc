/*
 * Describes what to do for a plugin result code. It holds an action type, which starts as the name
 * of VerifyActionType.Go, an integer actionValue, and step, item and display step numbers that are
 * -1 until set.
 */
using Newtonsoft.Json;
using ScenarioInfoClientService.PCScenarioService;

namespace ScenarioInfoClientService
{
    /// <summary>
    /// The PluginResultAction class
    /// </summary>
    public class PluginResultAction
    {
        /// <summary>
        /// This step object is not written to JSON, and Clone shares it rather than copying it.
        /// </summary>
        [JsonIgnore]
        public object step;

        public object Clone()
        {
            return (PluginResultAction)MemberwiseClone();
        }

        public int stepNum { get; set; } = -1;

        public int itemNum { get; set; } = -1;

        public int stepNumDisplay { get; set; } = -1;

        public PluginResultAction()
        {
            actionType = VerifyActionType.Go.ToString();
        }

        public int resultCode
        {
            get;
            set;
        }

        public string actionType
        {
            get;
            set;
        }

        public int actionValue
        {
            get;
            set;
        }
    }
}
