using System;
using System.Text;

namespace net.beltero.SharedObject
{
    [Serializable]
    public class BrowserEventValue
    {
        public BrowserEventValue()
        {
            PID = System.Diagnostics.Process.GetCurrentProcess().Id;
        }

        public BrowserEventType EventType { get; set; }
        public string Url { get; set; }
        public uint StatusCode { get; set; }
        public int PID { get; set; }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("Type : " + EventType.ToString());
            str.AppendLine("\nUrl : " + Url);

            return str.ToString();
        }
    }
}
