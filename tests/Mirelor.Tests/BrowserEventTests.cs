using System;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using net.beltero.BrowserManager;
using net.beltero.CollectorManager;
using net.beltero.SharedObject;
using Xunit;

namespace Mirelor.Tests
{
    /// <summary>
    /// The browser events shared over IPC (062) as the agent's hook filter (038) joins them: the filter hosts the server
    /// and its client in one process; the browser hook adds an event to the list and sends its index in a window message.
    /// </summary>
    public sealed class BrowserEventTests
    {
        [Fact]
        public void HookEventGoesOverIpcAndTheFilterTakesItsDocumentCompleteUrl()
        {
            var filter = new IEHookMessageFilter(IntPtr.Zero);
            try
            {
                string url = "http://127.0.0.1/" + Guid.NewGuid().ToString("N");
                var hook = new ArgosIpcClient();
                hook.AddEventList(new BrowserEventValue { EventType = BrowserEventType.DocumentComplete, Url = url });
                var msg = Message.Create(IntPtr.Zero, (int)IEHookMessageFilter.K_BrowserEvent.Document_Complete, new IntPtr(hook.getEventListCount() - 1), IntPtr.Zero);
                Assert.True(filter.PreFilterMessage(ref msg));
                Assert.Equal(1, CollectBrowserEvent.CheckUrl(url));
            }
            // The port is one per machine: the agents that later tests run open it again.
            finally { ChannelServices.UnregisterChannel(ChannelServices.GetChannel("argosbho")); }
        }
    }
}
