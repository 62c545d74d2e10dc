// Stand-in for the keyboard and the speaker, which are devices this machine lacks: a key stroke goes to the X display
// through `xdotool key` (when xdotool is installed), a sound is written to the device log ($DEVICES_LOG, else
// ~/.devices.log) and lasts its duration. Each action is also logged there, one line each.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Devices
{
    public static class DeviceLog
    {
        public static string Path => Environment.GetEnvironmentVariable("DEVICES_LOG")
            ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".devices.log");

        public static void Write(string line)
        {
            lock (typeof(DeviceLog)) File.AppendAllText(Path, line + Environment.NewLine);
        }
    }

    public static class Keyboard
    {
        /// <summary>Presses a key combination given in xdotool's names, e.g. "alt+F4".</summary>
        public static void Press(string combination)
        {
            DeviceLog.Write("key " + combination);
            try
            {
                using (var p = Process.Start(new ProcessStartInfo("xdotool", "key " + combination) { UseShellExecute = false }))
                    p.WaitForExit(5000);
            }
            catch (Exception) { }
        }
    }

    public static class Speaker
    {
        public static void Play(string sound, int durationSec)
        {
            DeviceLog.Write("sound " + sound + " " + durationSec);
            Thread.Sleep(Math.Max(0, durationSec) * 1000);
        }
    }
}
