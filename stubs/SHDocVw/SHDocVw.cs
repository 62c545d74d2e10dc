// Stand-in for the Internet Explorer COM interop (SHDocVw, "Microsoft Internet Controls"), which is not served: the
// members 038's IEHookMessageFilter uses. There is no Internet Explorer here, so the shell's window list is empty.
// Compiled into net.beltero.BrowserManager off Windows.
using System.Collections;
using System.Collections.Generic;

namespace SHDocVw
{
    public interface InternetExplorer
    {
        string LocationURL { get; }
    }

    /// <summary>The open shell (Explorer and Internet Explorer) windows.</summary>
    public class ShellWindows : IEnumerable
    {
        private readonly List<InternetExplorer> windows = new List<InternetExplorer>();

        public IEnumerator GetEnumerator()
        {
            return windows.GetEnumerator();
        }
    }
}
