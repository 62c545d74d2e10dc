/*
 * Reads hardware identifiers through WMI queries and combines them into a machine-bound key
 * string. SerialNumber tries the baseboard serial, then the BIOS serial, then the operating system
 * serial, and finally a fixed string. It skips any value that is blank or reads null, none or
 * default string in any letter case. GetKeyValue hashes the processor ID joined with that serial
 * and keeps the first 30 characters. Each query helper catches its exceptions, writes them to the
 * console and returns an empty string.
 */
using System;
using System.Management;

namespace net.beltero.bsl.utils
{
    public class GetDeviceInfo
    {
        public GetDeviceInfo() { }

        /// <summary>
        /// Each read runs a new WMI query; nothing is cached.
        /// </summary>
        public string ProcessorID { get { return GetProcessorId(); } }
        public string SerialNumber
        {
            get
            {
                string value = GetBaseboardInfo();

                if (string.IsNullOrWhiteSpace(value) || value.ToLower().Equals("null") || value.ToLower().Equals("none") || value.ToLower().Equals("default string"))
                {
                    value = GetBiosInfo();
                }
                if (string.IsNullOrWhiteSpace(value) || value.ToLower().Equals("null") || value.ToLower().Equals("none") || value.ToLower().Equals("default string"))
                {
                    value = GetOsInfo();
                }
                if (string.IsNullOrWhiteSpace(value) || value.ToLower().Equals("null") || value.ToLower().Equals("none") || value.ToLower().Equals("default string"))
                {
                    value = "defaultEncKeyValue";
                }

                // Spaces are removed from the chosen value, so "ABC 123" becomes "ABC123".
                return value.Replace(" ", "");
            }
        }

        public string GetKeyValue()
        {
            // A null or empty ProcessorID adds nothing to the concatenation; Substring(0, 30)
            // needs a hash string of at least 30 characters.
            return AESUtil.GetSHA256HashString(ProcessorID + SerialNumber).Substring(0, 30);
        }

        private string GetProcessorId()
        {
            string resStr = string.Empty;

            try
            {
                using (ManagementObjectSearcher winquery = new ManagementObjectSearcher("Select * From Win32_Processor"))
                {
                    // When several processors are returned, the last one's ProcessorId wins.
                    foreach (ManagementObject item in winquery.Get())
                    {
                        resStr = GetValue(item, "ProcessorId");
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("GetProcessorId Exception : {0}", ex.ToString());

            }
            return resStr;
        }

        private string GetBaseboardInfo()
        {
            string resStr = string.Empty;
            try
            {
                using (ManagementObjectSearcher winquery = new ManagementObjectSearcher("Select * From Win32_BaseBoard"))
                {
                    foreach (ManagementObject item in winquery.Get())
                    {
                        resStr = GetValue(item, "SerialNumber");
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("GetBaseboardInfo Exception : {0}", ex.ToString());
            }
            return resStr;
        }

        private string GetBiosInfo()
        {
            string resStr = string.Empty;
            try
            {
                using (ManagementObjectSearcher winquery = new ManagementObjectSearcher("Select * From Win32_BIOS"))
                {
                    foreach (ManagementObject item in winquery.Get())
                    {
                        resStr = GetValue(item, "SerialNumber");
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("GetDeviceInfoBIOS Exception : {0}", ex.ToString());

            }

            return resStr;
        }

        private string GetOsInfo()
        {
            string resStr = string.Empty;
            try
            {
                using (ManagementObjectSearcher winquery = new ManagementObjectSearcher("Select * From Win32_OperatingSystem"))
                {
                    foreach (ManagementObject item in winquery.Get())
                    {
                        resStr = GetValue(item, "SerialNumber");
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("GetOsInfo Exception : {0}", ex.ToString());
            }
            return resStr;
        }

        private string GetValue(ManagementObject dic, string name)
        {
            // Returns null, not empty, for a missing property; SerialNumber treats null as blank.
            return dic[name] != null ? dic[name].ToString() : null;
        }
    }
}
