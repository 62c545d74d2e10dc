using System;
using System.Collections.Generic;
using Microsoft.Win32;
using net.beltero.bsl.utils;

namespace WebSiteMonitorTray
{
	/// <summary>
	/// The auth keys this PC got at registration, kept per account and PAM key (with the PAM's public key)
	/// under the PAM registry key, so that registering again can reuse them.
	/// </summary>
	public class AuthKeyInfoManager
	{
		private static readonly string StoreKey = UserEnvironment.SAM_SAVE_LOCATION + "\\AuthKeyInfo";

		private static string Name(string account, string pamKey)
		{
			return account.ToLower() + "|" + pamKey.ToUpper();
		}

		public string GetAuthKey(string account, string pamKey, out string pamPublicKey)
		{
			pamPublicKey = "";
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(StoreKey))
			{
				string[] info = ((key == null ? null : key.GetValue(Name(account, pamKey))) as string[]);
				if (info == null || info.Length < 2)
					return "";
				pamPublicKey = info[1];
				return info[0];
			}
		}

		public void UpdateAuthInfo(string account, string pamKey, string authKey, string pamPublicKey)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(StoreKey))
			{
				key.SetValue(Name(account, pamKey), new string[] { authKey ?? "", pamPublicKey ?? "" }, RegistryValueKind.MultiString);
			}
		}

		public List<string> GetAccountByPamKey(string pamKey)
		{
			List<string> accounts = new List<string>();
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(StoreKey))
			{
				if (key == null)
					return accounts;
				foreach (string name in key.GetValueNames())
				{
					if (name.EndsWith("|" + pamKey.ToUpper()))
						accounts.Add(name.Substring(0, name.LastIndexOf('|')));
				}
			}
			return accounts;
		}
	}
}
