/*
 * Points a result at a step and an item. actionType starts as the name of VerifyActionType.Go, and
 * stepNum is -1 until set. itemIndex is saved to JSON, while itemOrder, the two Invalid flags and
 * the step reference are not.
 */
using System;
using Newtonsoft.Json;
using ScenarioInfoClientService.PCScenarioService;

namespace ScenarioInfoClientService
{
    public class ResultHandler : ICloneable
    {
        public object Clone()
        {
            return (ResultHandler)MemberwiseClone();
        }

        public int stepNum
        {
            get;
            set;
        } = -1;

        public ResultHandler()
        {
            actionType = VerifyActionType.Go.ToString();
        }

        public string actionType
        {
            get;
            set;
        }

        [JsonIgnore]
        public string itemOrder
        {
            get;
            set;
        }

        public string itemIndex
        {
            get;
            set;
        }

        [JsonIgnore]
        public bool InvaliditemIndex
        {
            get;
            set;
        }

        [JsonIgnore]
        public bool InvalidstepNum
        {
            get;
            set;
        }

        /// <summary>
        /// Clone copies this reference, so the original and the clone point to the same
        /// ScenarioStep.
        /// </summary>
        [JsonIgnore]
        public ScenarioStep step;
    }
}
