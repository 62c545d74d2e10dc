/*
 * Relays collected results from the service to local callbacks: the service's ResultReceived event
 * is bound to LocallyHandleMessageArrived, which raises MessageArrived for each handler added
 * through addEvent. eventList records those handlers so that RemoveAllEvents can clear them as a
 * group.
 */
using net.beltero.bsl.collector.webclient;
using net.beltero.bsl.utils;
using System;
using System.Collections.Generic;

namespace net.beltero.bsl.measurelistmanager.v3
{
    public class ResultProxy : MarshalByRefObject 
    {
        public event ResultArrivedEvent MessageArrived;

        public void RemoveAllEvents()
        {
            foreach (ResultArrivedEvent e in eventList)
            {
                MessageArrived += e;
            }
            // A single empty delegate replaces all handlers, so MessageArrived stays non-null
            // afterwards.
            MessageArrived = new ResultArrivedEvent(delegate(CollectedResult o) { });
            eventList.Clear();
        }

        public List<ResultArrivedEvent> eventList = new List<ResultArrivedEvent>();

        /// <summary>
        /// Returning null gives an unlimited lease, keeping this object reachable from the
        /// service's process.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void LocallyHandleMessageArrived(CollectedResult message)
        {
            if (MessageArrived != null)
                MessageArrived(message);
        }

        internal void addEvent(ResultArrivedEvent callback)
        {
            eventList.Add(callback);
            MessageArrived += callback;
        }

        internal void removeEvent(ResultArrivedEvent callback)
        {
            try
            {
                eventList.Remove(callback);
            }
            catch (Exception e)
            {

            }
            MessageArrived -= callback;
        }
    }
}
