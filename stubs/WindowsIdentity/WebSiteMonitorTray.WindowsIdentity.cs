// Stand-in for System.Security.Principal.WindowsIdentity in the PAM tray's single-instance check (022 Program):
// Mono has no WindowsIdentity.User, so User is the current account by name, which stands for the account's SID
// in the tray's mutex names as it does on Windows.
using System;
using System.Security.Principal;

namespace WebSiteMonitorTray
{
    internal sealed class WindowsIdentity
    {
        private readonly System.Security.Principal.WindowsIdentity identity;

        private WindowsIdentity(System.Security.Principal.WindowsIdentity identity) { this.identity = identity; }

        public static WindowsIdentity GetCurrent() { return new WindowsIdentity(System.Security.Principal.WindowsIdentity.GetCurrent()); }

        public IdentityReference User { get { return new NTAccount(identity.Name); } }
    }
}
