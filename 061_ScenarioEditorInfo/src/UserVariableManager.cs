using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using WindowsVaultLibrary;

namespace ScenarioEditorInfo
{
    /// <summary>
    /// The scenario's user variables at run time, by group. A group keeps one row of values (row 0, GetCurrentIndex);
    /// an array variable holds a list. The group W_Vault is kept in the Windows vault.
    /// </summary>
    public partial class UserVariableManager
    {
        /// <summary>One variable as shown in the variable viewer and written to the allGlobal/allUserDefined JSON.</summary>
        public class ShowUserVariableInfo
        {
            public string groupName { get; set; }
            public string variableName { get; set; }
            public bool isArray { get; set; }
            public string value { get; set; }
            public List<string> values { get; set; }
        }

        public Dictionary<string, UserVariableGroup> userVariableManager = new Dictionary<string, UserVariableGroup>();

        private readonly WindowsVault windowsVault = new WindowsVault();

        public UserVariableGroup getGroupVariableArray(string groupName)
        {
            if (!userVariableManager.ContainsKey(groupName))
                userVariableManager.Add(groupName, new UserVariableGroup());
            return userVariableManager[groupName];
        }

        /// <summary>
        /// Sets a variable; the names in variableText ("{{group.name(index)}}") win over groupName/variableName. An array
        /// variable with an index (1-based, "$" or "LAST" the last) sets that element, without one appends the value.
        /// </summary>
        public void AddGroupData(string groupName, string variableName, bool isArray, string value, string variableText = "")
        {
            UserVariableStringInfo info = UserVariableStringInfo.GetUserVariableInfoByText(variableText);
            if (info.GroupName != "")
            {
                groupName = info.GroupName;
                variableName = info.VariableName;
            }
            UserVariableGroup group = getGroupVariableArray(groupName);
            if (!isArray && !group.IsArrayValue(variableName))
            {
                group.values[variableName] = value;
                return;
            }
            List<string> list = group.values.ContainsKey(variableName) ? group.values[variableName] as List<string> ?? new List<string>() : new List<string>();
            group.values[variableName] = list;
            string index = info.VariableIndex;
            if (string.IsNullOrWhiteSpace(index))
            {
                list.Add(value);
                return;
            }
            int position;
            if (index == "$" || index == "LAST") position = System.Math.Max(list.Count, 1);
            else if (!int.TryParse(index, out position) || position < 1) return;
            while (list.Count < position) list.Add("");
            list[position - 1] = value;
        }

        public void AddGroupDataByArrayvalue(string groupName, string variableName, string[] values, string variableText = "")
        {
            getGroupVariableArray(groupName).values[variableName] = values.ToList();
        }

        public void ClearUserVariable(string groupName, string variableName, string variableText = "")
        {
            UserVariableStringInfo info = UserVariableStringInfo.GetUserVariableInfoByText(variableText);
            if (info.GroupName != "")
            {
                groupName = info.GroupName;
                variableName = info.VariableName;
            }
            UserVariableGroup group = getGroupVariableArray(groupName);
            group.values[variableName] = group.IsArrayValue(variableName) ? (object)new List<string>() : "";
        }

        /// <summary>A group of the given columns; a checked column is an array.</summary>
        public void defineGroup(string groupName, string[] columnNames, bool[] columnCheck)
        {
            UserVariableGroup group = new UserVariableGroup();
            for (int i = 0; i < columnNames.Length; i++)
                group.values[columnNames[i]] = columnCheck[i] ? (object)new List<string>() : "";
            userVariableManager[groupName] = group;
        }

        public bool IsWindowsVaultGroup(string groupName)
        {
            return groupName == WindowsVault.K_GroupName;
        }

        public void SetWindowsVaultString(string variableName, string value)
        {
            windowsVault.SetWindowsVault(variableName, value);
        }

        /// <summary>The vault value; when the vault has none, the user is asked for it with inputForm.</summary>
        public string GetWindowsVaultString(string variableName, WindowsVaultInputForm inputForm)
        {
            string value;
            if (windowsVault.GetWindowsVault(variableName, out value))
                return value;
            inputForm.ShowDialog();
            return inputForm.VariableValue ?? "";
        }

        /// <summary>The variables of every group but excludeGroup, or of onlyGroup alone when it is given.</summary>
        public List<ShowUserVariableInfo> GetAllVariableValue(string excludeGroup, string onlyGroup)
        {
            List<ShowUserVariableInfo> list = new List<ShowUserVariableInfo>();
            foreach (var group in userVariableManager)
            {
                if (group.Key == excludeGroup || (!string.IsNullOrEmpty(onlyGroup) && group.Key != onlyGroup))
                    continue;
                foreach (var variable in group.Value.values)
                {
                    List<string> values = variable.Value as List<string>;
                    list.Add(new ShowUserVariableInfo { groupName = group.Key, variableName = variable.Key, isArray = values != null, value = values == null ? (string)variable.Value : null, values = values });
                }
            }
            return list;
        }

        /// <summary>A value edited in the variable viewer: "{{group.name}}" or "{{group.name(index)}}".</summary>
        public void InputVariableValue(string variableText, string value)
        {
            UserVariableStringInfo info = UserVariableStringInfo.GetUserVariableInfoByText(variableText);
            if (info.GroupName != "")
                AddGroupData(info.GroupName, info.VariableName, false, value, variableText);
        }
    }

    public class UserVariableGroup
    {
        /// <summary>Variable name to its value: a string, or a List&lt;string&gt; for an array.</summary>
        public Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>The row the runner works on; a group holds one row.</summary>
        public int GetCurrentIndex => 0;

        public object GetVariableValue(string variableName, int index, string variableText = "")
        {
            if (index != GetCurrentIndex || !values.ContainsKey(variableName))
                return null;
            return values[variableName];
        }

        public bool IsArrayValue(string variableName)
        {
            return values.ContainsKey(variableName) && values[variableName] is List<string>;
        }
    }

    /// <summary>The parts of a variable text "{{group.name}}" or "{{group.name(index)}}".</summary>
    public class UserVariableStringInfo
    {
        public string GroupName { get; set; }
        public string VariableName { get; set; }
        public string VariableIndex { get; set; }

        /// <summary>Empty names when the text is not a variable text.</summary>
        public static UserVariableStringInfo GetUserVariableInfoByText(string variableText)
        {
            Match m = Regex.Match(variableText ?? "", @"^\{\{([^.{}]+)\.(.+?)(?:\((.*)\))?\}\}$");
            return new UserVariableStringInfo { GroupName = m.Groups[1].Value, VariableName = m.Groups[2].Value, VariableIndex = m.Groups[3].Value };
        }
    }

    public static class VerifyActionTypeStringExtends
    {
        public static string GetVerifyActionTypeStringValue(this string actionName)
        {
            return GetVerifyActionTypeString.GetVerifyActionTypeStringValue(actionName);
        }
    }
}
