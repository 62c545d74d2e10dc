// Stand-in for a host program that the repo lacks: appends one line "<arg>|<arg>|..." to
// "<own file name>.args" beside itself, stays HOSTSTANDIN_STAY_MS milliseconds when that is set (a program
// that others wait to see running), then exits with code 0.
using System;
using System.IO;
using System.Reflection;

namespace HostStandIn
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string self = Assembly.GetEntryAssembly().Location;
            File.AppendAllText(self + ".args", string.Join("|", args) + Environment.NewLine);
            int.TryParse(Environment.GetEnvironmentVariable("HOSTSTANDIN_STAY_MS"), out int stay);
            System.Threading.Thread.Sleep(stay);
        }
    }
}
