/*
 * Loads and saves the user's initial variables as a YAML file in the user profile folder.
 * getInitVariableList reads the file as a list of string maps, turns each valid entry into a
 * UserStructer and falls back to three sample variables when nothing usable is found.
 * saveVariablesToFile goes the other way, dropping incomplete and duplicate entries before
 * writing.
 */
using net.beltero.bsl.utils;
using System;
using System.Collections.Generic;
using System.IO;

namespace UserVariableControl
{
    public class InitialVariableUtil
    {
        /// <summary>
        /// One fixed file shared by load and save; both use the keys GroupName, VariableName,
        /// IsArray and InitialValue.
        /// </summary>
        private static string initVariableFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "InitialVariable.yaml");
        public static List<UserStructer> getInitVariableList()
        {
            List<UserStructer> ret = new List<UserStructer>();
            if (File.Exists(initVariableFilePath))
            {
                string content = File.ReadAllText(initVariableFilePath);
                // IgnoreUnmatchedProperties lets extra keys pass; every value arrives as a string,
                // so IsArray is parsed afterwards.
                var initVariables = new YamlDotNet.Serialization.DeserializerBuilder()
                                    .IgnoreUnmatchedProperties().Build()
                                    .Deserialize(content, typeof(List<Dictionary<string, string>>)) as List<Dictionary<string, string>>;
                if ((initVariables != null))
                {
                    foreach (Dictionary<string, string> item in initVariables)
                    {
                        // An entry missing any of the four keys, or whose IsArray is not a bool
                        // string such as "True", is skipped without stopping the load.
                        try
                        {
                            ret.Add(new UserStructer(item["GroupName"], item["VariableName"], bool.Parse(item["IsArray"]), item["InitialValue"]));
                        }
                        catch
                        {
                            continue;
                        }
                    }
                }
            }
            // Also reached when the file is absent or every entry failed, so the caller gets at
            // least three items: group "my" with one-character names from consecutive character
            // codes starting at 97.
            if (ret.Count == 0)
            {
                for (int i = 0; i < 3; i++)
                {
                    ret.Add(new UserStructer("my", Convert.ToChar(97 + i).ToString()));
                }
            }
            return ret;
        }
        public static bool saveVariablesToFile(List<UserStructer> variableList)
        {
            List<Dictionary<string, string>> initialVariables = new List<Dictionary<string, string>>();

            foreach (UserStructer var in variableList)
            {
                // Entries with a blank group or name are dropped, so an unfilled grid row is not
                // saved.
                if (string.IsNullOrWhiteSpace(var.GroupName) || string.IsNullOrWhiteSpace(var.VariableName))
                    continue;
                Dictionary<string, string> varDic = new Dictionary<string, string>();
                varDic["GroupName"] = var.GroupName;
                varDic["VariableName"] = var.VariableName;
                varDic["IsArray"] = var.IsArray.ToString();
                // A null or empty initial value is written as an empty string, so each saved entry
                // still carries all four keys.
                varDic["InitialValue"] = string.IsNullOrEmpty(var.InitialValue) ? "" : var.InitialValue.ToString();
                // Duplicates by group plus name keep the first occurrence; the same name in two
                // different groups is kept twice.
                if (initialVariables.Find(x => x["GroupName"].Equals(var.GroupName) && x["VariableName"].Equals(var.VariableName)) == null)
                    initialVariables.Add(varDic);
            }
            try
            {
                string yamlContents = new YamlDotNet.Serialization.SerializerBuilder().Build().Serialize(initialVariables);
                // The file is left untouched when serialization yields only whitespace.
                if(!string.IsNullOrWhiteSpace(yamlContents)) File.WriteAllText(initVariableFilePath, yamlContents);
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown so the form can show its message; true is
                // returned only after the write step finished.
                Logger.Error("saveVariablesToFile error => {0}", ex.ToString());
                throw ex;
            }

            return true;
        }
    }
}
