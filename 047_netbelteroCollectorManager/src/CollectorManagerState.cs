/*
 * Process-wide static holder for int-keyed handles, a step-number map and a few settable
 * properties. Close empties both dictionaries and then calls
 * CollectBrowserEvent.InitBrowserEventList(false), so state from the previous run does not carry
 * into the next.
 */
using System;
using System.Collections.Generic;

namespace net.beltero.CollectorManager
{
    public class CollectorManager
    {
        private static IntPtr hBho;
        public static Dictionary<int, IntPtr> HandleBhoDic = new Dictionary<int, IntPtr>();
        public static Dictionary<int, int> dicStepNum = new Dictionary<int, int>();

        public static IntPtr HandleBHO
        {
            get { return hBho; }
            set { hBho = value; }
        }

        public static void Close()
        {
            if ((HandleBhoDic != null) && (HandleBhoDic.Count != 0))
            {
                HandleBhoDic.Clear();
            }
            if ((dicStepNum != null) && (dicStepNum.Count != 0))
            {
                dicStepNum.Clear();
            }
            CollectBrowserEvent.InitBrowserEventList(false);
        }

        public static K_VerifyResultProcess SetVerifyResultProcess { get; set; }
        public static string FilterMemo { get; set; }
        public static int FilterMemoGroup { get; set; }
    }
}
