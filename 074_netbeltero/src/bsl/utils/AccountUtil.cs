using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace net.beltero.bsl.utils
{
    /// <summary>
    /// All accounts are kept as one AES-encrypted JSON array under config key "ac". Every lookup
    /// reloads it, so the static list only mirrors the last read.
    /// </summary>
    public static class AccountUtil
    {
        private const string REG_KEY = "ac";

        private static List<AccountInfo> accountInfoList = new List<AccountInfo>();
      
        /// <summary>
        /// Never returns null. An unknown host yields a new entry with only host set (isEmpty
        /// true), which is added in memory but not saved until setAccountInfo runs.
        /// </summary>
        public static AccountInfo getAccountInfo(string ip_port)
        {
            findAccountInfo(ip_port);

            return findAccountInfo(ip_port);
        }
             
        public static void setAccountInfo(AccountInfo accountInfo)
        {
            if (string.IsNullOrEmpty(accountInfo.host))
            {
                throw new Exception("Host in AccountInfo class must be exist");
            }

            // The entry returned belongs to accountInfoList, so copying fields into it and saving
            // that list persists the change. A new host is appended instead.
            AccountInfo tempAccountInfo = findAccountInfo(accountInfo.host);
            tempAccountInfo.id = accountInfo.id;
            tempAccountInfo.pw = accountInfo.pw;
            tempAccountInfo.token = accountInfo.token;
            tempAccountInfo.expiredTime = accountInfo.expiredTime;

            setAccountInfoListToRegistry(accountInfoList);
        }

        public static void refreshExfiredTime(string host, long expiredTime)
        {
            AccountInfo tempAccountInfo = findAccountInfo(host);
            // isEmpty checks id, so a stored host without an id also throws.
            if (tempAccountInfo.isEmpty)
            {
                throw new Exception("Not exist host in the list of account");
            }
            tempAccountInfo.expiredTime = expiredTime;
            // setAccountInfo reloads the list and copies these fields onto the freshly loaded
            // entry before saving.
            setAccountInfo(tempAccountInfo);
        }
        public static void refreshToken(string host, string token)
        {
            AccountInfo tempAccountInfo = findAccountInfo(host);
            if (tempAccountInfo.isEmpty)
            {
                throw new Exception("Not exist host in the list of account");
            }
            tempAccountInfo.token = token;
            setAccountInfo(tempAccountInfo);
        }
        /// <summary>
        /// An empty stored value reads back as an empty list on the next lookup.
        /// </summary>
        public static void removeAccountInfoListOnRegistry()
        {
            ConfigData.setConfigValueToEditorCommon(REG_KEY, "");
        }
             
        private static AccountInfo findAccountInfo(string ip_port)
        {
            accountInfoList = getAccountInfoListFromRegistry();
            
            foreach (AccountInfo accountInfo in accountInfoList)
            {
                if (string.Equals(accountInfo.host, ip_port))
                {
                    return accountInfo;
                }
            }

            AccountInfo temp = new AccountInfo();
            temp.host = ip_port;
            accountInfoList.Add(temp);
            return temp;
        }

        /// <summary>
        /// A missing or empty value, or JSON that fails to parse, gives an empty list.
        /// </summary>
        private static List<AccountInfo> getAccountInfoListFromRegistry()
        {
            string json = "";

            json = (string)ConfigData.GetConfigFromEditorCommon(REG_KEY);

            if (string.IsNullOrEmpty(json))
            {
                return new List<AccountInfo>();
            }

            return jsonToAccountInfoList(AESUtil.DecryptStringFromEncryptString(json, AESUtil.getKey, AESUtil.getIV));
        }

        private static void setAccountInfoListToRegistry(List<AccountInfo> accountInfoList)
        {         
            string json = "";

            json = AESUtil.plainTextToEncryptString(accountInfoListToJson(accountInfoList), AESUtil.getKey, AESUtil.getIV);

            ConfigData.setConfigValueToEditorCommon(REG_KEY, json);
        }

        private static string accountInfoListToJson(List<AccountInfo> accountInfoList)
        {
            if (accountInfoList == null)
            {
                return "";
            }

            string json = null;

            try
            {
                json = JsonConvert.SerializeObject(accountInfoList);
            }
            catch (Exception e)
            {
                Logger.Error("deviceListToJson  Error => {0}", e.ToString());
            }

            return json;
        }

        private static List<AccountInfo> jsonToAccountInfoList(string json)
        {
            List<AccountInfo> ret = null;

            try
            {
                ret = JsonConvert.DeserializeObject<List<AccountInfo>>(json);
            }
            catch (Exception e)
            {
                Logger.Error("jsonToDeviceList  Error => {0}", e.ToString());
                Console.WriteLine(e.ToString());
                ret = new List<AccountInfo>();
            }

            return ret;
        }
    }

    public class AccountInfo
    {
        public string host { get; set; }
        public string id { get; set; }
        public string pw { get; set; }
        public string token { get; set; }
        public long expiredTime;

        /// <summary>
        /// Derived from id, so it is kept out of the stored JSON.
        /// </summary>
        [JsonIgnore]
        public bool isEmpty
        {
            get
            {
                return string.IsNullOrEmpty(id);
            }
        }

        /// <summary>
        /// pw is deliberately left out of the text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(string.Format("host : {0} \r\n", host));
            sb.Append(string.Format("id : {0} \r\n", id));
            sb.Append(string.Format("token : {0} \r\n", token));
            sb.Append(string.Format("expiredTime : {0} \r\n", expiredTime));

            return sb.ToString();
        }
    }
}
