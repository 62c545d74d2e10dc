/*
 * Keeps a list of group, variable, value and no-display entries that mirrors a YAML file at a
 * fixed path. The constructor loads the file if it is present, AddVariable and RemoveVariable edit
 * the list in memory, and nothing reaches disk until SaveYaml serializes the whole object. checker
 * maps each group to its variable names so that a pair appears at most once in variables. Every
 * change to the list must go through AddVariable or RemoveVariable to keep the two in step.
 */
using System.Collections.Generic;
using YamlDotNet.Serialization;
using System.Linq;
using System.IO;
using net.beltero.bsl.utils;
using YamlDotNet.RepresentationModel;

namespace net.jalbevio.forms
{
    public class UserInputYamlUtil
    {
        public class VariableInfo
        {
            public string group_name { get; set; }

            public string variable_name { get; set; }

            public string variable_value { get; set; }

            public string no_display { get; set; }
        }
        #region 맴버필드
        string yamlFilePath;
        public Dictionary<string, List<string>> checker = new Dictionary<string, List<string>>();      
        #endregion
        #region 프로퍼티
        public List<VariableInfo> variables { get; set; }
        #endregion
        #region 생성자
        public UserInputYamlUtil(string yamlPath)
        {
            variables = new List<VariableInfo>();
            yamlFilePath = yamlPath;
            LoadYaml(yamlPath);
        }
        #endregion

        #region 메서드
        /// <summary>
        /// Updates value and no_display in place when the pair already exists, otherwise appends a
        /// new entry. groupName is used as a dictionary key, so it must not be null. For example,
        /// adding (G, X, 1) and then (G, X, 2) leaves one entry with value 2.
        /// </summary>
        public void AddVariable(string groupName, string variableName, string variableValue, string noDisplay)
        {
            if (!checker.ContainsKey(groupName))
            {
                checker.Add(groupName, new List<string>());
            }

            if (checker[groupName].Contains(variableName))
            {
                for (int i= 0; i < variables.Count; i++)
                {
                    if (groupName.Equals(variables[i].group_name)
                        && variableName.Equals(variables[i].variable_name))
                    {
                        variables[i].variable_value = variableValue;
                        variables[i].no_display = noDisplay;
                        break;
                    }
                }
                return;
            }

            variables.Add(new VariableInfo { group_name = groupName, variable_name = variableName, variable_value = variableValue, no_display = noDisplay});
            checker[groupName].Add(variableName);
        }

        /// <summary>
        /// Removes the entry from variables and its name from checker, so the same pair can be
        /// added again.
        /// </summary>
        public void RemoveVariable(string groupName, string variableName)
        {
            if (checker.ContainsKey(groupName)
                && checker[groupName].Contains(variableName))
            {
                // Single relies on the pair being unique in variables, which AddVariable keeps; a
                // pair missing from checker means nothing is done.
                VariableInfo vi = variables.Single(o => o.group_name == groupName && o.variable_name == variableName);
                variables.Remove(vi);
                checker[groupName].Remove(variableName);
            }
        }

        private string GetYamlString()
        {
            // The builder sets no naming convention, so keys are the member names, such as
            // variables and group_name, which are the same keys LoadYaml looks up.
            ISerializer serializer = new SerializerBuilder().Build();
            return serializer.Serialize(this);
        }

        public void SaveYaml()
        {
            Logger.Info("Save Yaml");
            FileInfo fileInfo = new FileInfo(yamlFilePath);
            DirectoryInfo di = new DirectoryInfo(fileInfo.DirectoryName);
            // Missing folders are created first. Only the write itself is guarded, and a failed
            // write is logged rather than thrown, so callers cannot tell that it failed.
            if (!di.Exists)
            {
                di.Create();
            }

            try
            {
                File.WriteAllText(yamlFilePath, GetYamlString());
            }
            catch (System.Exception ex)
            {
                Logger.Info("Save Yaml Exception !! :{0}", ex.ToString());
            }
        }

        public void LoadYaml(string fileNameFullPath)
        {
            // A missing file leaves variables empty, so a first run starts with nothing saved.
            if (!new FileInfo(fileNameFullPath).Exists)
            {
                return;
            }
            Logger.Info("UserInputPopup Variable Load");

            StringReader reader = new StringReader(File.ReadAllText(fileNameFullPath));
            var yaml = new YamlStream();
            yaml.Load(reader);
            // Expects a mapping root with a variables sequence whose items each carry all four
            // keys; a file of another shape throws here or in the lookups below, out of the
            // constructor.
            YamlSequenceNode nodes = (YamlSequenceNode)((YamlMappingNode)yaml.Documents[0].RootNode).Children[new YamlScalarNode("variables")];
            foreach (YamlMappingNode node in nodes)
            {
                string groupName = node.Children[new YamlScalarNode("group_name")].ToString();
                string variableName = node.Children[new YamlScalarNode("variable_name")].ToString();
                string variableValue = node.Children[new YamlScalarNode("variable_value")].ToString();
                string noDisplay = node.Children[new YamlScalarNode("no_display")].ToString();

                // A blank no_display counts as false. bool.Parse accepts any casing, and ToString
                // stores the value back as True or False. Going through AddVariable means a pair
                // repeated in the file keeps its last value.
                bool b = bool.Parse(string.IsNullOrWhiteSpace(noDisplay) ? "false" : noDisplay);
                Logger.Info("Load UserInputPopup Variable - Group : {0} // Variable Name : {1}// noDisplay : {2}", groupName, variableName, b);
                AddVariable(groupName, variableName, variableValue, b.ToString());
            }

        }
        #endregion

    }
}
