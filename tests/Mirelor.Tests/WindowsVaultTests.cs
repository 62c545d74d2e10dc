using System;
using System.IO;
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
    }
}
