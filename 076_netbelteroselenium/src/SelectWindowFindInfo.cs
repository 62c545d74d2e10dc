namespace net.beltero.selenium
{
    /// <summary>What identifies a window to look for: its class, title and process name (empty: any).</summary>
    public class SelectWindowFindInfo
    {
        public string className;
        public string title;
        public string procName;

        public SelectWindowFindInfo()
        {
        }

        public SelectWindowFindInfo(string className, string title, string procName)
        {
            this.className = className;
            this.title = title;
            this.procName = procName;
        }
    }
}
