/*
 * Stores named string values as Windows credentials through the CredentialManagement library, each
 * under the target "W_Vault_" plus the variable name. The public methods add that prefix and pass
 * the target to private helpers. Each helper opens its own Credential, sets Target, calls Load,
 * Exists, Save or Delete, and disposes it. No state is kept between calls, so the credential store
 * is the only shared data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CredentialManagement;

namespace WindowsVaultLibrary
{
    public class WindowsVault
    {
        /// <summary>
        /// 格納先のCrendantialグループ名.
        /// </summary>
        public const string K_GroupName = "W_Vault";
        /// <summary>
        /// 格納先のCrendantialグループを特定するためのプレフィックス.
        /// </summary>
        private const string K_VariableGroupPrefix = K_GroupName + "_";

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public WindowsVault()
        {
        }


        /// <summary>
        /// デストラクタ.
        /// </summary>
        ~WindowsVault()
        {
        }

        private bool LoadWindowsCredentials(string targetName, out string value)
        {
            // An out parameter must be assigned on every path, so a missing credential gives the
            // caller "" together with false.
            value = "";
            using (Credential targetCredential = new Credential())
            {

                targetCredential.Target = targetName;
                // Load returning false leaves value empty and falls through to the false return
                // after the Credential is disposed.
                if (targetCredential.Load())
                {
                    value = targetCredential.Password;
                    return (true);
                }
            }
            return (false);
        }

        private bool IsExistWindowsCredentials(string targetName)
        {
            using (Credential targetCredential = new Credential())
            {
                targetCredential.Target = targetName;
                return (targetCredential.Exists());
            }
        }

        private void SaveWindowsCredentials(string targetName, string user, string password)
        {
            using (Credential targetCredential = new Credential())
            {
                targetCredential.Target = targetName;
                targetCredential.Username = user;
                targetCredential.Password = password;
                // Enterprise persistence keeps the entry beyond the current logon session.
                targetCredential.PersistanceType = PersistanceType.Enterprise;

                targetCredential.Save();
            }

        }

        private bool DeleteWindowsCredentials(string targetName)
        {
            using (Credential targetCredential = new Credential())
            {
                targetCredential.Target = targetName;

                bool result = targetCredential.Delete();
                // The result is printed to the console and returned, but DeleteWindowsVault
                // discards it.
                System.Console.WriteLine("Delete Result : {0}", result);
                return (result);
            }
        }


        /// <summary>
        /// 格納先からの単一変数の取得.
        /// </summary>
        public bool GetWindowsVault(
            string variableName,
            out string value
        )
        {
            return (LoadWindowsCredentials(K_VariableGroupPrefix + variableName, out value));
        }
        /// <summary>
        /// 格納先からの単一変数の存在チェック.
        /// </summary>
        public bool IsExistWindowsVault(string variableName)
        {
            return (IsExistWindowsCredentials(K_VariableGroupPrefix + variableName));
        }


        /// <summary>
        /// 格納先への単一変数の設定.
        /// </summary>
        public void SetWindowsVault(
            string variableName,
            string variableValue
        )
        {
            // The variable name is written both into the target and as the user name, and
            // GetWIndowsVaultNameList reads the user name back. For example,
            // SetWindowsVault("Token", "abc") saves target "W_Vault_Token" with user "Token" and
            // password "abc".
            SaveWindowsCredentials(K_VariableGroupPrefix + variableName, variableName, variableValue);
        }

        /// <summary>
        /// 格納先内の変数名リストの取得.
        /// </summary>
        public List<string> GetWIndowsVaultNameList()
        {
            List<string> result = new List<string>();
            using (var system_credentials = new CredentialSet())
            {
                system_credentials.Load();

                // Contains matches "W_Vault_" anywhere in the target, not only at its start, and
                // every match contributes its user name.
                List<Credential> targets = system_credentials.FindAll(o => (o.Target.Contains(K_VariableGroupPrefix)));
                foreach (var target in targets)
                {
                    result.Add(target.Username);
                }
            }
            return (result);
        }

        /// <summary>
        /// 格納先からの単一変数の削除.
        /// </summary>
        public void DeleteWindowsVault(string variableName)
        {
            // Because the boolean is dropped, a caller cannot tell whether an entry existed.
            DeleteWindowsCredentials(K_VariableGroupPrefix + variableName);
        }
    }
}
