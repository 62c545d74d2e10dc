using System;
using System.Collections.Generic;

namespace net.beltero.SharedObject
{
    public class BrowserEventRecord : MarshalByRefObject
    {
        public List<BrowserEventValue> browserEventList = new List<BrowserEventValue>();
        private readonly object browserEventLock = new object();
        
        public void AddEventList(BrowserEventValue item)
        {
            lock (browserEventLock)
            {
                browserEventList.Add(item);
            }
        }

        public List<BrowserEventValue> getEventList()
        {
            lock (browserEventLock)
            {
                return new List<BrowserEventValue>(browserEventList);
            }
        }


        public int getEventListCount()
        {
            try
            {
                return browserEventList.Count;
            }
            catch
            {
                return 0;
            }
        }

    }
}
