using System;
using System.IO;
using System.Windows.Forms;
using WindowsVaultLibrary;
using Xunit;

namespace Mirelor.Tests
{
    public class WindowsVaultTests
    {
        [Fact]
        public void SecretVariablesAreStoredListedAndDeleted()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "vault-" + Guid.NewGuid().ToString("N")));
            var vault = new WindowsVault();

            vault.SetWindowsVault("apiKey", "s3cr3t\nline2");
            Assert.True(vault.GetWindowsVault("apiKey", out string value));
            Assert.Equal("s3cr3t\nline2", value);
            Assert.Equal(new[] { "apiKey" }, vault.GetWIndowsVaultNameList());

            vault.DeleteWindowsVault("apiKey");
            Assert.False(vault.IsExistWindowsVault("apiKey"));
            Assert.False(vault.GetWindowsVault("apiKey", out value));
        }

        [Fact]
        public void InputForm_HidesTheValueWhileHideIsCheckedAndAppliesIt()
        {
            using (var form = new WindowsVaultInputForm("apiKey"))
            {
                form.Show();
                var value = (TextBox)form.Controls.Find("textBox_Value", true)[0];
                var hide = (CheckBox)form.Controls.Find("checkBox_Security", true)[0];
                Assert.Equal("{{W_Vault.apiKey}}", form.Controls.Find("textBox_Name", true)[0].Text);

                hide.Checked = false;
                Assert.False(value.UseSystemPasswordChar);
                hide.Checked = true;
                Assert.True(value.UseSystemPasswordChar);

                value.Text = "s3cr3t";
                ((Button)form.Controls.Find("button_apply", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("s3cr3t", form.VariableValue);
            }
        }
    }
}
