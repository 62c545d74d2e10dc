using System;
using System.Collections.Generic;

namespace net.beltero.SharedObject
{
    public class ActionRecord : MarshalByRefObject
    {
        public List<ActionValue> actionValueList = new List<ActionValue>();

        public void addActionList(ActionValue item)
        {
            Console.WriteLine("item : {0} / {1}", System.Diagnostics.Process.GetCurrentProcess().Id,item);
            actionValueList.Add(item);
        }

        public List<ActionValue> getActionList()
        {
            return actionValueList;
        }


        public int getActionLIstCount()
        {
            try
            {
                return actionValueList.Count;
            }
            catch
            {
                return 0;
            }
        }

    }
}
