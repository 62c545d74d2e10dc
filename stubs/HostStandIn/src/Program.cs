// Stand-in for a host program that the repo lacks: appends one line "<arg>|<arg>|..." to
// "<own file name>.args" beside itself, then exits with code 0.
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
        }
    }
}
