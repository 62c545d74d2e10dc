// Stand-in for a Windows machine's registry: creates the base keys that every Windows machine has
// and that a new Mono registry lacks. Existing keys and values are left as they are.
using Microsoft.Win32;

namespace RegistrySeed
{
    internal static class Program
    {
        private static void Main()
        {
            Registry.CurrentUser.CreateSubKey(@"Software\Classes").Close();
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").Close();
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall").Close();
        }
    }
}
