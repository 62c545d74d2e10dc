using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using net.beltero.bsl.utils;
using Telerik.WinControls.UI;
using UserVariableControl;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>The user-variable dialogs and controls of the editor (013), driven on shown forms under Xvfb.</summary>
    public sealed class UserVariableTests
    {
        private static T F<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>Acts on the next shown dialog of type T (from a timer of the UI thread while it is modal).</summary>
        internal static void OnDialog<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
        }

        private static List<UserStructer> Variables() => new List<UserStructer> { new UserStructer("G1", "name"), new UserStructer("G1", "list", true, "") };

        [Fact]
        public void UserVariableFormAddsVariablesAndAppliesGroupChanges()
        {
            using (var form = new UserVariableForm(null))
            {
                form.SetInitGroupList(new List<string> { "G1", "G2" });
                form.SetInitVariable(Variables());
                form.Show();
                F<CommonComponent.SSComboBox>(form, "combo_groupName").SelectedItem = "G2";
                F<RadTextBox>(form, "txt_variableName").Text = "total";
                F<RadButton>(form, "btn_AddVariable").PerformClick();
                Assert.Contains(new UserStructer("G2", "total"), form.variableList);

                // A name typed with spaces is kept trimmed, in the grid too, so the next rename finds it.
                var variables = F<RadGridView>(form, "gridview_VariableList");
                foreach (string name in new[] { " nick ", "nick2" })
                {
                    variables.CurrentCell = ((DataGridView)variables).Rows[0].Cells[1];
                    variables.BeginEdit(false);
                    variables.EditingControl.Text = name;
                    variables.EndEdit();
                }
                Assert.Contains(new UserStructer("G1", "nick2"), form.variableList);

                // In the group manager: G1 renamed to G9, G2 deleted and added again, G3 added.
                OnDialog<GroupManagerForm>(dialog =>
                {
                    var grid = F<RadGridView>(dialog, "gridview_group");
                    grid.Rows.First().IsCurrent = true;
                    grid.BeginEdit(false);
                    grid.EditingControl.Text = "G9";
                    grid.EndEdit();
                    grid.ClearSelection();
                    grid.Rows.Last().IsCurrent = true;
                    grid.Rows.Last().IsSelected = true;
                    typeof(DataGridView).GetMethod("ProcessDeleteKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { Keys.Delete });
                    foreach (string name in new[] { "G2", "G3" })
                    {
                        F<RadTextBox>(dialog, "txt_GroupName").Text = name;
                        F<RadButton>(dialog, "btn_Add").PerformClick();
                    }
                    F<RadButton>(dialog, "btn_OK").PerformClick();
                });
                F<RadButton>(form, "btn_GroupManager").PerformClick();

                Assert.Equal(new[] { "G2", "G3", "G9" }, form.groupMap.Keys.OrderBy(k => k));
                Assert.Equal(new[] { "G9", "G9", "G2" }, form.variableList.Select(v => v.GroupName));
                Assert.True(((Dictionary<string, object>)form.groupMap["G9"]).ContainsKey("list"));
                Assert.False(new UserStructer("G9", "list").Equals(null));
            }
        }

        [Fact]
        public void GroupManagerCancelLeavesTheGroupsAsTheyWere()
        {
            using (var form = new UserVariableForm(null))
            {
                form.SetInitGroupList(new List<string> { "G1", "G2" });
                form.Show();
                OnDialog<GroupManagerForm>(dialog =>
                {
                    var grid = F<RadGridView>(dialog, "gridview_group");
                    grid.Rows.First().IsCurrent = true;
                    grid.BeginEdit(false);
                    grid.EditingControl.Text = "G9";
                    grid.EndEdit();
                    F<RadButton>(dialog, "btn_Cancel").PerformClick();
                });
                F<RadButton>(form, "btn_GroupManager").PerformClick();
                Assert.Equal(new[] { "G1", "G2" }, form.groupNameList);
            }
        }

        [Fact]
        public void SetVariableControlsGiveBackTheVariableAndKeepEncryptedValues()
        {
            using (var form = new Form())
            {
                var single = new SetVariableControl();
                var plus = new SetVariableControlPlus();
                form.Controls.AddRange(new Control[] { single, plus });
                form.Show();
                single.SetUserVariable(Variables());
                single.SetTextBox(new UserStructer("G1", "name"), "hello {{G1.list}}", "Text");
                SetVariable info = single.GetVariableInfo;
                Assert.Equal(new[] { "G1", "name", "{{G1.name}}", "hello {{G1.list}}", "Text" }, new[] { info.GroupName, info.VariableName, info.VariableText, info.textValue, info.valueFromType });

                int encrypted = 0;
                plus.encryptText += phrase => { encrypted++; return AESUtil.markTheEncryptedPhrase("x" + phrase); };
                plus.SetUserVariable(Variables());
                plus.initializeControl();
                string secret = AESUtil.markTheEncryptedPhrase("cipher");
                plus.setSetVariableList(new List<SetVariable>
                {
                    new SetVariable { GroupName = "G1", VariableName = "name", textValue = secret },
                    new SetVariable { GroupName = "G1", VariableName = "list", IsArray = true, valueFromType = "Clipboard", removeLastLineFeed = true },
                });
                var saved = plus.getSetVariableList();
                Assert.Equal(new[] { secret, "" }, saved.Select(s => s.textValue));
                Assert.Equal(new[] { "Text", "Clipboard" }, saved.Select(s => s.valueFromType));
                Assert.Equal(new[] { "{{G1.name}}", "{{G1.list}}" }, saved.Select(s => s.VariableText));
                Assert.True(saved[1].removeLastLineFeed);
                Assert.Equal(0, encrypted);
            }
        }

        [Fact]
        public void VariablePickersChooseFromTheList()
        {
            using (var form = new Form())
            {
                var picker = new GetVariableControl();
                var combo = new VariableComboBox { HowToUseVariables = VariableComboBox.ComboBoxType.Common };
                form.Controls.AddRange(new Control[] { picker, combo });
                form.Show();
                combo.SetUserVariableList(Variables());
                combo.setSelectedData(new UserStructer("G1", "list"));
                Assert.Equal("{{G1.list}}", combo.getSelectedData().VariableText);
                combo.setSelectedData(new UserStructer { VariableText = "plain text" });
                Assert.Equal("plain text", combo.getSelectedData().VariableText);
                var listOnly = new VariableComboBox { HowToUseVariables = VariableComboBox.ComboBoxType.DropdownList };
                form.Controls.Add(listOnly);
                listOnly.SetUserVariableList(Variables());
                listOnly.setSelectedData(new UserStructer { VariableText = "plain text" });
                Assert.Null(listOnly.getSelectedData());

                picker.SetUserVariableList(Variables());
                OnDialog<UserVariableListForm>(dialog =>
                {
                    var grid = F<RadGridView>(dialog, "grid_variableList");
                    grid.ClearSelection();
                    grid.Rows.Last().IsSelected = true;
                    F<RadButton>(dialog, "btn_OK").PerformClick();
                });
                F<RadButton>(picker, "btn_select").PerformClick();
                Assert.Equal("list", picker.GetUserVariableInfo().VariableName);
                Assert.True(picker.GetUserVariableInfo().IsArray);
            }
        }

        [Fact]
        public void SystemVariableFormBuildsADateFormat()
        {
            using (var form = new SystemVariableForm())
            {
                form.SetFormatString = "yyyy\\-MM";
                form.Show();
                F<RadButton>(form, "btn_Day").PerformClick();
                F<RadButton>(form, "btn_Apply").PerformClick();
                Assert.Equal("yyyy\\-MMdd", form.GetFormatString);
            }
        }

        [Fact]
        public void InitialVariablesAreSavedAndReadBack()
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "InitialVariable.yaml");
            string before = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                File.Delete(file);
                Assert.Equal(new[] { "a", "b", "c" }, InitialVariableUtil.getInitVariableList().Select(v => v.VariableName));
                using (var form = new InitialVariableSettingForm())
                {
                    form.Show();
                    var list = F<List<UserStructer>>(form, "variableList");
                    list[0].InitialValue = "42";
                    list.Add(new UserStructer("my", "a"));
                    F<Button>(form, "btn_Save").PerformClick();
                }
                var read = InitialVariableUtil.getInitVariableList();
                Assert.Equal(new[] { "a", "b", "c" }, read.Select(v => v.VariableName));
                Assert.Equal("42", read[0].InitialValue);
            }
            finally
            {
                if (before == null) File.Delete(file); else File.WriteAllText(file, before);
            }
        }
    }
}
