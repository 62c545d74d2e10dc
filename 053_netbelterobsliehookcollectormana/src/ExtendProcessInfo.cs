namespace net.beltero.bsl.iehookcollector.manager
{
    /// <summary>
    /// Alive-tracking state for one managed process.
    /// </summary>
    public class ExtendProcessInfo
    {
        /// <summary>
        /// process id
        /// </summary>
        public int id;

        /// <summary>
        /// process's latest alive time
        /// </summary>
        public long aliveTime;

        /// <summary>
        /// process's alive check interval
        /// </summary>
        public int aliveInterval = 30000;
        public bool bIgnore = false;
    }

}
