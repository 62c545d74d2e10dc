/*
 * Reads free disk space, free physical memory and total processor load through WMI, each as a
 * whole number. The methods share no state, and any failure returns -1.
 */
using System;
using System.Management; //add reference to System.Management

namespace net.beltero.bsl.systemmonitor
{
    public class SystemMonitor
    {
        public static int GetFreeDisk(string driveName)
        {
            try {
                // A bare letter such as "C" becomes "C:" to match the DeviceID form. A null name
                // throws here, which also yields -1.
                if (driveName.IndexOf(":") < 0)
                {
                    driveName += ":";
                }
                // Escaping backslashes and quotes keeps the name inside the quoted key of the
                // object path.
                string escapedName = driveName.Replace("\\", "\\\\").Replace("\"", "\\\"");
                ManagementObject disk = new ManagementObject("Win32_LogicalDisk.DeviceID=\"" + escapedName + "\"");
                disk.Get();
                // Bytes are divided by 1024 cubed and truncated, so 5,500,000,000 gives 5.
                return (int)((ulong)disk["FreeSpace"] / Math.Pow(1024, 3) );
            }
            catch {
                return -1;
            }
        }

        public static int GetFreeMemory()
        {
            try
            {
                ulong capacity = 0;
                ManagementObjectSearcher Searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
                foreach (ManagementObject wmi in Searcher.Get())
                {
                    // Only the first instance is read; with none, the result stays 0.
                    capacity = ulong.Parse(wmi["FreePhysicalMemory"].ToString());
                    // Kilobytes to megabytes, e.g. 2,097,152 becomes 2048.
                    capacity = capacity / 1024;
                    break;
                }
                return (int)capacity;
            }
            catch {
                return -1;
            }

        }

        public static int GetPercentProcessTime()
        {
            try
            {
                // The _Total instance combines all processors into one percentage.
                ManagementObject cpu = new ManagementObject("Win32_PerfFormattedData_PerfOS_Processor.Name=\"_Total\"");
                cpu.Get();
                return (int)((ulong)cpu["PercentProcessorTime"]);
            }
            catch {
                return -1;
            }
        }
    }



}
