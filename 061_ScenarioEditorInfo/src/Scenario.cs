/*
 * Scenario is the serializable root of a scenario. It holds steps, functions, failure handlers,
 * variables and settings in a mix of public fields and properties, and Json.NET writes all of them
 * except the computed displayName. PluginNameVerion pairs a plugin name with a version string.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ScenarioEditorInfo
{
    public class Scenario
    {
        /// <summary>
        /// Json.NET builds objects through this constructor, so members missing from the JSON keep
        /// these defaults. pluginVersion is not created here and stays null unless it is set.
        /// </summary>
        public Scenario()
        {
            stepList = new List<ScenarioStep>();
            functionList = new List<ScenarioStep>();
            failureHandlerList = new List<FailureHandler>();
            name = "새 시나리오";
            code = "001";
            scenarioVersion = "V3";
        }

        public int index;
        public string name { get; set; }
        public string description;
        public string company;
        public string serverImagePath { get; set; }
        public string measureInterval;
        public string timeOut;
        public string code;
        public string scenarioType { get; set; }
        public string scenarioVersion;
        public double scenarioClassVersion;
        public bool useTimeOut = true;
        public List<ScenarioStep> stepList;
        public List<ScenarioStep> functionList;
        public List<PluginNameVerion> pluginVersion { get; set; }
        public List<VariableDefaultValue> variableDefaultValue = new List<VariableDefaultValue>();
        public List<UserStructer> userVariableList = new List<UserStructer>();
        public List<string> userVariableGroupList = new List<string>();
        public List<FailureHandler> failureHandlerList;
        public string hashKey;
        public string siteCode;
        public string baseDirectory { get; set; }
        public string workingDirectory { get; set; }

        [JsonIgnore]
        public string displayName => index + "_" + name;

        public string browserType { get; set; }

        public DateTime? dateTime;
    }

    public class PluginNameVerion
    {
        public string name { get; set; }
        public string version { get; set; }
    }
}
