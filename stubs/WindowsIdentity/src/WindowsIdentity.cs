// Stand-in for System.Security.Principal.WindowsIdentity in ArgosIpcServer (048): Mono has no WindowsIdentity.User, so User
// is the current account by name, which translates to the same NTAccount as the account's SID does on Windows.
using System;
using System.Security.Principal;

namespace RemoteObject
{
    public sealed class WindowsIdentity : IDisposable
    {
        private readonly System.Security.Principal.WindowsIdentity identity;

        private WindowsIdentity(System.Security.Principal.WindowsIdentity identity) { this.identity = identity; }

        public static WindowsIdentity GetCurrent() { return new WindowsIdentity(System.Security.Principal.WindowsIdentity.GetCurrent()); }

        public IdentityReference User { get { return new NTAccount(identity.Name); } }

        public void Dispose() { identity.Dispose(); }
    }
}
