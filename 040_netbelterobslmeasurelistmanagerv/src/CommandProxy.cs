/*
 * Fans command items out to local callbacks: the service's CommandReceived event is bound to
 * LocallyHandleMessageArrived, which raises MessageArrived for each handler added through
 * addEvent. eventList keeps those handlers so that RemoveAllEvents can drop them together.
 */
using net.beltero.bsl.collector.webclient;
using System;
using System.Collections.Generic;

namespace net.beltero.bsl.measurelistmanager.v3
{
    public class CommandProxy : MarshalByRefObject 
    {
        public event CommandItemArrivedEvent MessageArrived;

        public void RemoveAllEvents()
        {
            foreach (CommandItemArrivedEvent e in eventList)
            {
                MessageArrived += e;
            }
            // Replacing the event with a single empty delegate drops every handler while leaving
            // MessageArrived non-null.
            MessageArrived = new CommandItemArrivedEvent(delegate(CommandItem o){});
            eventList.Clear();
        }

        public List<CommandItemArrivedEvent> eventList = new List<CommandItemArrivedEvent>();

        /// <summary>
        /// A null lease keeps this object alive for as long as the service holds a remote reference
        /// to it.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void LocallyHandleMessageArrived(CommandItem message)
        {
            if (MessageArrived != null)
                MessageArrived(message);
        }

        internal void addEvent(CommandItemArrivedEvent callback)
        {
            eventList.Add(callback);
            MessageArrived += callback;
        }

        internal void removeEvent(CommandItemArrivedEvent callback)
        {
            try
            {
                eventList.Remove(callback);
            }
            catch
            {

            }
            MessageArrived -= callback;
        }
    }
}
