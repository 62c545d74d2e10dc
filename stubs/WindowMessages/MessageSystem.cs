// Stand-in for the Windows message system between processes (Mono has no user32): FindWindow, SendMessage
// and PostMessage(HWND_BROADCAST) across programs of one user. Each process that opens itself (MessageSystem.Open) lists its loopback port in
// ~/.window-messages/<pid>; a window is found by its title among that process's open forms, and a message is
// handed to the window's WndProc on its own thread, the sender waiting for the result as SendMessage does.
// WM_COPYDATA carries its data block over, as Windows copies it. Reached through net.beltero.WinApis.WinApi.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace WindowMessages
{
    internal static class MessageSystem
    {
        private const int WM_COPYDATA = 0x004A;
        private static readonly string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".window-messages");
        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
        private static TcpListener listener;

        /// <summary>Makes this process's windows reachable from other processes (once).</summary>
        public static void Open()
        {
            lock (wndProc)
            {
                if (listener != null)
                    return;
                listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                Directory.CreateDirectory(Folder);
                File.WriteAllText(Path.Combine(Folder, Own), ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
                AppDomain.CurrentDomain.ProcessExit += (s, e) => File.Delete(Path.Combine(Folder, Own));
                new Thread(Serve) { IsBackground = true, Name = "WindowMessages" }.Start();
            }
        }

        private static string Own => System.Diagnostics.Process.GetCurrentProcess().Id.ToString();

        /// <summary>A window of another process with this title (className is not told apart); IntPtr.Zero if none.</summary>
        public static IntPtr FindWindow(string className, string windowName)
        {
            return (IntPtr)Ask(w => { w.Write('F'); w.Write(windowName ?? ""); }, r => r.ReadInt64(), 0L);
        }

        /// <summary>Hands the message to the window of another process that owns hWnd and returns its result.</summary>
        public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            return (IntPtr)Ask(w =>
            {
                w.Write('S'); w.Write(hWnd.ToInt64()); w.Write(msg); w.Write(wParam.ToInt64());
                if (msg == WM_COPYDATA && lParam != IntPtr.Zero)
                {
                    byte[] data = new byte[Marshal.ReadInt32(lParam, IntPtr.Size)];
                    Marshal.Copy(Marshal.ReadIntPtr(lParam, 2 * IntPtr.Size), data, 0, data.Length);
                    w.Write(Marshal.ReadIntPtr(lParam).ToInt64()); w.Write(data.Length); w.Write(data);
                }
                else
                {
                    w.Write(lParam.ToInt64()); w.Write(-1);
                }
            }, r => r.ReadInt64(), 0L);
        }

        /// <summary>PostMessage to HWND_BROADCAST: every other open process queues the message to each of its open forms.</summary>
        public static void Broadcast(int msg, IntPtr wParam, IntPtr lParam)
        {
            Ask(w => { w.Write('B'); w.Write(msg); w.Write(wParam.ToInt64()); w.Write(lParam.ToInt64()); }, r => 0L, 0L);
        }

        /// <summary>Asks each other open process in turn; the first that answers (non-zero) gives the result.</summary>
        private static long Ask(Action<BinaryWriter> ask, Func<BinaryReader, long> answer, long none)
        {
            if (!Directory.Exists(Folder))
                return none;
            foreach (string file in Directory.GetFiles(Folder))
            {
                if (Path.GetFileName(file) == Own)
                    continue;
                try
                {
                    using (TcpClient client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, int.Parse(File.ReadAllText(file)));
                        NetworkStream stream = client.GetStream();
                        BinaryWriter w = new BinaryWriter(stream);
                        BinaryReader r = new BinaryReader(stream);
                        ask(w);
                        w.Flush();
                        if (r.ReadBoolean())
                            return answer(r);
                    }
                }
                catch (SocketException)
                {
                    File.Delete(file); // the process has ended
                }
                catch (Exception)
                {
                    // the receiver ended while handling the message
                }
            }
            return none;
        }

        private static void Serve()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Handle(client)) { IsBackground = true }.Start();
            }
        }

        private static void Handle(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                BinaryReader r = new BinaryReader(stream);
                BinaryWriter w = new BinaryWriter(stream);
                char kind = r.ReadChar();
                if (kind == 'B')
                {
                    int message = r.ReadInt32();
                    IntPtr w1 = (IntPtr)r.ReadInt64(), l1 = (IntPtr)r.ReadInt64();
                    foreach (Form f in Application.OpenForms)
                        if (f.IsHandleCreated) f.BeginInvoke((Action)(() => { object[] args = { Message.Create(f.Handle, message, w1, l1) }; wndProc.Invoke(f, args); }));
                    w.Write(false); // the broadcast goes on to the next process
                    return;
                }
                if (kind == 'F')
                {
                    string title = r.ReadString();
                    foreach (Form f in Application.OpenForms)
                    {
                        if (On(f, c => c.Text) == title)
                        {
                            w.Write(true); w.Write(f.Handle.ToInt64());
                            return;
                        }
                    }
                    w.Write(false);
                    return;
                }
                IntPtr hWnd = (IntPtr)r.ReadInt64();
                int msg = r.ReadInt32();
                IntPtr wParam = (IntPtr)r.ReadInt64();
                IntPtr lParam = (IntPtr)r.ReadInt64();
                int length = r.ReadInt32();
                byte[] data = length < 0 ? null : r.ReadBytes(length);
                Control target = Control.FromHandle(hWnd);
                if (target == null || target.IsDisposed)
                {
                    w.Write(false);
                    return;
                }
                IntPtr block = IntPtr.Zero, copy = IntPtr.Zero;
                if (data != null)
                {
                    copy = Marshal.AllocHGlobal(Math.Max(1, data.Length));
                    Marshal.Copy(data, 0, copy, data.Length);
                    block = Marshal.AllocHGlobal(3 * IntPtr.Size);
                    Marshal.WriteIntPtr(block, lParam);
                    Marshal.WriteInt32(block, IntPtr.Size, data.Length);
                    Marshal.WriteIntPtr(block, 2 * IntPtr.Size, copy);
                    lParam = block;
                }
                try
                {
                    IntPtr result = On(target, c =>
                    {
                        object[] args = { Message.Create(c.Handle, msg, wParam, lParam) };
                        wndProc.Invoke(c, args);
                        return ((Message)args[0]).Result;
                    });
                    w.Write(true); w.Write(result.ToInt64());
                }
                finally
                {
                    if (block != IntPtr.Zero) { Marshal.FreeHGlobal(block); Marshal.FreeHGlobal(copy); }
                }
            }
        }

        private static T On<T>(Control c, Func<Control, T> f)
        {
            return c.InvokeRequired ? (T)c.Invoke(f, c) : f(c);
        }
    }
}
