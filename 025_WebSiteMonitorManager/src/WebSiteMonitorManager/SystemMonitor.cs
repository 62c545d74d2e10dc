/*
 * Reads three machine figures through WMI: free space on a logical drive in whole gigabytes, free
 * physical memory in megabytes, and the total processor busy percentage. Each static method stands
 * alone and needs no setup. Each one returns -1 whenever its query or conversion throws, so
 * callers must treat -1 as "unavailable" rather than as a measurement.
 */
using System;
using System.Management;

namespace WebSiteMonitorManager
{
    public class SystemMonitor
    {
        public static int GetFreeDisk(string driveName)
        {
            int diskFreeGB = -1;
            try
            {
                ulong freeDiskSize = 0;
                // A bare letter such as "C" becomes "C:" to match the DeviceID key format, while a
                // name that already holds a colon is used as given.
                if (driveName.IndexOf(":") < 0)
                {
                    driveName += ":";
                }
                ManagementObject disk = new ManagementObject("Win32_LogicalDisk.DeviceID=\"" + driveName + "\"");
                disk.Get();
                freeDiskSize = (ulong)disk["FreeSpace"];
                // Bytes are divided by 1024^3 and truncated, so 53,687,091,200 bytes gives 50, and
                // anything under 1 GB gives 0.
                diskFreeGB =(int) ((double)freeDiskSize / System.Math.Pow(1024, 3));

            }
            catch
            {
                diskFreeGB = -1;
            }
            return diskFreeGB;
        }
        public static int GetFreeMemory()
        {
            int freeMemSize = -1;
            try
            {
                ulong freeMemory = 0;

                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
                foreach (ManagementObject result in searcher.Get())
                {
                    freeMemory = ulong.Parse(result["FreePhysicalMemory"].ToString());
                    // Windows stores everything in KB
                    freeMemory /= 1024;
                    // Only the first operating-system instance is read; if the query yields none,
                    // the result stays 0 rather than -1.
                    break;
                }
                // Truncated megabytes, for example 8,388,608 KB becomes 8192.
                freeMemSize = (int)freeMemory;
            }
            catch
            {
                freeMemSize = -1;
            }
            return freeMemSize;
        }

        public static int GetPercentProcessTime()
        {
            int percentProTime = -1;
            try
            {
                ManagementObject proc_time = new ManagementObject(@"Win32_PerfFormattedData_PerfOS_Processor.Name=""_Total""");
                proc_time.Get();
                // The unboxing cast requires the property to be a boxed ulong; any other type
                // throws, and the method returns -1.
                ulong perProTime = (ulong)proc_time["PercentProcessorTime"];
                percentProTime = (int) perProTime;
            }
            catch
            {
                percentProTime = -1;
            }
            return percentProTime;
        }

    }
}
