using System;
using System.Collections.Generic;

namespace net.beltero.SharedObject
{
    public class BrowserEventRecord : MarshalByRefObject
    {
        public List<BrowserEventValue> browserEventList = new List<BrowserEventValue>();
        
        public void AddEventList(BrowserEventValue item)
        {
            browserEventList.Add(item);
        }

        public List<BrowserEventValue> getEventList()
        {
            return browserEventList;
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
