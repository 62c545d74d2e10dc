/*
 * Stores a component name through a write-only property and exposes Run, which returns false for
 * any timeout; runThread stays null because Run starts no thread.
 */
using System;
using System.Threading;

namespace net.beltero.Verification
{
    public class CheckComponent
    {

        public System.Threading.Thread runThread = null;
        private String componentName { get; set; }
        public String ComponentName
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    componentName = "not set componentName";
                }
                componentName = value;
            }
        }

        public bool Run(int timeout)
        {
            bool result = false;

            return result;
        }

        private void IsAliveToKill(Thread thr)
        {
            if (thr.IsAlive)
                thr.Abort();
        }
    }
}
