/*
 * Accumulates, across threads, how many results were sent and how many new sites were added since
 * the last report, plus the time window those results cover. Updates lock the single static
 * instance. getSiteCountState returns a copy and resets the counters, so each call covers only the
 * period since the previous call.
 */
using System;

using net.beltero.bsl.collector;

namespace net.beltero.bsl.iehookcollector.manager
{
    public class SiteCountState
    {
        static SiteCountState gSiteCountState = new SiteCountState();
        public int sendResultSiteCount = 0;
        public int newSiteCount = 0;

        /// <summary>
        /// DateTime.MinValue means no result has been recorded since the last reset.
        /// </summary>
        public DateTime startDateTime = DateTime.MinValue;
        public DateTime endDateTime = DateTime.MinValue;

        public static void setResultCount(DateTime startDT)
        {
            lock (gSiteCountState)
            {
                gSiteCountState.sendResultSiteCount++;
                gSiteCountState.endDateTime = DateTime.Now;
                // Keeps the start passed with the first result of the window; later results move
                // only endDateTime.
                if (gSiteCountState.startDateTime == DateTime.MinValue)
                    gSiteCountState.startDateTime = startDT;
            }
        }

        public static void addNewSiteCount(int newSiteCounte)
        {
            lock (gSiteCountState)
            {
                gSiteCountState.newSiteCount += newSiteCounte;
            }
        }

        public static SiteCountState getSiteCountState()
        {
            // The copy is built under the same lock as the reset, so no update can fall between
            // reading and clearing.
            SiteCountState retSiteCountState = new SiteCountState();
            lock (gSiteCountState)
            {
                retSiteCountState.sendResultSiteCount = gSiteCountState.sendResultSiteCount;
                retSiteCountState.newSiteCount = gSiteCountState.newSiteCount;
                retSiteCountState.startDateTime = gSiteCountState.startDateTime;
                retSiteCountState.endDateTime = gSiteCountState.endDateTime;

                gSiteCountState.sendResultSiteCount = 0;
                gSiteCountState.newSiteCount = 0;
                gSiteCountState.startDateTime = DateTime.MinValue;
                gSiteCountState.endDateTime = DateTime.MinValue;
            }

            return retSiteCountState;
        }

    }
}
