/*
 * Groups operation icons into categories that serialize under human-readable JSON keys, and each
 * list starts empty so an absent key still leaves a usable list. The get...ForReorcerAndSave
 * methods turn one category into a map from icon name to its isChecked flag. They read the list as
 * it stands at call time and share no other state.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;

using Specification.Structure;

namespace Specification
{
    public class OperationIconListObject
    {

        /// <summary>
        /// These keys contain spaces, so the attribute supplies the JSON name while the C# property
        /// keeps its own name.
        /// </summary>
        [JsonProperty("Windows Actions")]
        public List<OperationIcon> eventList { get; set; } = new List<OperationIcon>();

        [JsonProperty("Verifications")]
        public List<OperationIcon> verifyList { get; set; } = new List<OperationIcon>();

        [JsonProperty("System Calls")]
        public List<OperationIcon> systemCallList { get; set; } = new List<OperationIcon>();

        [JsonProperty("Interactives")]
        public List<OperationIcon> debugReportList { get; set; } = new List<OperationIcon>();

        [JsonProperty("Object Navigation")]
        public List<OperationIcon> webBrowserOpList { get; set; } = new List<OperationIcon>();

        [JsonProperty("Plugins")]
        public List<OperationIcon> pluginList { get; set; } = new List<OperationIcon>();

        /// <summary>
        /// Builds a new dictionary on each call; for example, icons (click, true) and (type, false)
        /// give {click: true, type: false}.
        /// </summary>
        public Dictionary<string, bool> getEventListForReorcerAndSave()
        {
            var res = new Dictionary<string, bool>();
            foreach (var i in eventList)
            {
                // Dictionary.Add throws ArgumentException when two icons share a name and
                // ArgumentNullException for a null name, so names must be set and unique.
                res.Add(i.name, i.isChecked);
            }

            return res;
        }

        public Dictionary<string, bool> getverifyListForReorcerAndSave()
        {
            var res = new Dictionary<string, bool>();
            foreach (var i in verifyList)
            {
                res.Add(i.name, i.isChecked);
            }

            return res;
        }

        public Dictionary<string, bool> getsystemCallListForReorcerAndSave()
        {
            var res = new Dictionary<string, bool>();
            foreach (var i in systemCallList)
            {
                res.Add(i.name, i.isChecked);
            }

            return res;
        }

        public Dictionary<string, bool> getdebugReportListForReorcerAndSave()
        {
            var res = new Dictionary<string, bool>();
            foreach (var i in debugReportList)
            {
                res.Add(i.name, i.isChecked);
            }

            return res;
        }

        public Dictionary<string, bool> getpluginListForReorcerAndSave()
        {
            var res = new Dictionary<string, bool>();
            foreach (var i in pluginList)
            {
                res.Add(i.name, i.isChecked);
            }

            return res;
        }
    }
}
