/*
 * Wraps one MSMQ queue identified by path name. A creator instance rebuilds the queue on its first
 * Init, and other instances only open it. Messages use an XmlMessageFormatter when target types
 * are registered and a BinaryMessageFormatter otherwise. Send, receive and peek all go through
 * GetInstanceQueue. Most failures set messageQueue to null so that the next call runs Init and
 * reopens the queue. Receive timeouts return null without that reset.
 */
using System;
using System.Collections.Generic;
using System.Messaging;

namespace net.beltero.bsl.utils
{
	/// <summary>
    /// Message Que Manager
    /// </summary>
    public class MessageQueueManager
    {
        /// <summary>
        /// Set to null after failed operations so that GetInstanceQueue reopens it. It is public,
        /// so other code may read it directly.
        /// </summary>
        public MessageQueue messageQueue; 
        /// <summary>
        /// Together with isCreated, this makes only the first successful Init delete and recreate
        /// the queue. Later reinitialisations after errors just open it, so pending messages
        /// survive a reconnect.
        /// </summary>
        private bool isCreator = true;
        private bool isCreated = false;
        private string name = null;
        private int size = 100;
        /// <summary>
        /// Types the XmlMessageFormatter can deserialize. An empty list means binary formatting is
        /// used.
        /// </summary>
        private List<Type> lstXmlFormatterType = new List<Type>();
        
        public MessageQueueManager(string QueueName, int SizeOfQueue, bool Creator) : this(QueueName, SizeOfQueue, Creator, null)
        {
        }

        public MessageQueueManager(string QueueName,int SizeOfQueue, bool Creator, Type[] XMLFormatterTypes)
        {
            isCreator = Creator;
            name = QueueName;
            size = SizeOfQueue;

            if (XMLFormatterTypes != null)
            {
                for (int i = 0; i < XMLFormatterTypes.Length; i++)
                {
                    lstXmlFormatterType.Add(XMLFormatterTypes[i]);
                }
            }

            Init();
        }

        /// <summary>
        /// Replaces the formatter with a new XML formatter covering all registered types, even if
        /// binary formatting was in use. It needs Init to have set messageQueue first.
        /// </summary>
        public void AddFormatterType(Type type)
        {
            lstXmlFormatterType.Add(type);
            messageQueue.Formatter = new XmlMessageFormatter(lstXmlFormatterType.ToArray());
        }

        /// <summary>
        /// Order matters: the queue is obtained first, then the formatter is chosen, then received
        /// messages are set to carry their CorrelationId. If opening an existing queue throws, the
        /// error is logged and messageQueue keeps its previous value.
        /// </summary>
        public void Init()
        {
            if (isCreator && !isCreated)
            {
                messageQueue = MakeMSMQueue(name, size);
                isCreated = messageQueue != null;
            }
            else
            {
                try
                {
                    messageQueue = new MessageQueue(name);
                }
                catch (Exception e)
                {
                    Logger.Error(e.ToString());
                }
            }

            // The cast relies on the default formatter of a newly constructed MessageQueue being
            // an XmlMessageFormatter. Only its TargetTypes are replaced.
            if (lstXmlFormatterType.Count > 0)
            {
                ((XmlMessageFormatter) messageQueue.Formatter).TargetTypes = lstXmlFormatterType.ToArray();
            }
            else
            {
                messageQueue.Formatter = new BinaryMessageFormatter();
            }
            
            messageQueue.MessageReadPropertyFilter.CorrelationId = true;
        }

	    public MessageQueue GetInstanceQueue()
	    {
	        if (messageQueue == null)
	        {
	            Init();
	        }
	        
	        return messageQueue;
	    }

        public void ClearQueue()
        {
            messageQueue.Purge();
        }
        
        /// <summary>
        /// The label and the CorrelationId carry the caller's ID so that ReceiveQueue(ts,
        /// correlationID) can pick the matching message. Returns the Id that MSMQ assigns, which
        /// ReceiveByID accepts. On a queue error the instance is reset and the exception is thrown
        /// again.
        /// </summary>
        public string SendQueue(string correlationID, object item)
        {
            using (var message = new Message())
            {
                try
                {
                    message.Label = "SendQueue :" + correlationID;
                    message.Body = item;
                    message.CorrelationId = correlationID;
                    GetInstanceQueue().Send(message);

	                return message.Id;
                }
                catch (MessageQueueException e)
                {
                    Logger.Warning("MessageQueue Send Error: {0}", e.ToString());
                    messageQueue = null;
                    throw e;
                }
            }
        }

        /// <summary>
        /// Works like the overload above but sets no correlation ID and uses a fixed label.
        /// </summary>
        public string SendQueue(object item)
        {
            try
            {
                Message msg = new Message(item);
                msg.Label = "SendQueue : ";
                
                GetInstanceQueue().Send(msg);
                return msg.Id;
            }
            catch (MessageQueueException e)
            {
                Logger.Warning("MessageQueue Send Error: {0}", e.ToString());
                messageQueue = null;
                throw e;
            }
        }

        /// <summary>
        /// Waits up to ts for the message with the given Id and removes it. Returns null on a
        /// timeout or on any other failure, and any other failure also forces a reopen on the next
        /// call.
        /// </summary>
        public Message ReceiveByID(TimeSpan ts, string msgID)
        {
            try
            {
                var msg = GetInstanceQueue().ReceiveById(msgID, ts);
                return msg;
            }
            catch (MessageQueueException ex)
            {
                // A timeout only means nothing matched in time, so the queue instance is kept.
                if (ex.MessageQueueErrorCode == MessageQueueErrorCode.IOTimeout)
                {
                    return null;
                }
                else
                {
                    // Queue더 이상 받지 못함 Queue 재설정
                    messageQueue = null;
                    return null;
                }
            }
            catch (System.Exception)
            {
                messageQueue = null;
                return null;
            }
        }

        /// <summary>
        /// Removes the first message whose CorrelationId matches, waiting up to ts.
        /// </summary>
        public Message ReceiveQueue(TimeSpan ts, string correlationID)
        {
            try
            {
                var msg = GetInstanceQueue().ReceiveByCorrelationId(correlationID, ts);
                return msg;
            }
            catch (MessageQueueException ex)
            {
                if (ex.MessageQueueErrorCode == MessageQueueErrorCode.IOTimeout)
                {
                    return null;
                }
                else
                {
                    // Queue더 이상 받지 못함 Queue 재설정
                    messageQueue = null;
                    return null;
                }
            }
            catch (System.Exception )
            {
                messageQueue = null;
                return null;
            }
        }

        /// <summary>
        /// Removes the next message in queue order, waiting up to ts.
        /// </summary>
        public Message ReceiveQueue(TimeSpan ts)
        {
            try
            {
                return GetInstanceQueue().Receive(ts);
            }
            catch (MessageQueueException ex)
            {
                if (ex.MessageQueueErrorCode == MessageQueueErrorCode.IOTimeout)
                {
                    return null;
                }
                else
                {
                    // Queue더 이상 받지 못함 Queue 재설정
                    messageQueue = null;
                    return null;
                }
            }
            catch (System.Exception)
            {
                messageQueue = null;
                return null;
            }
        }

        /// <summary>
        /// Reads the next message without removing it, so a following ReceiveQueue(ts) returns the
        /// same message unless another reader takes it first.
        /// </summary>
        public Message Peek(TimeSpan ts)
        {
            try
            {
                var msg = GetInstanceQueue().Peek(ts);
                return msg;
            }
            catch (MessageQueueException ex)
            {
                if (ex.MessageQueueErrorCode == MessageQueueErrorCode.IOTimeout)
                {
                    return null;
                }
                else
                {
                    // Queue더 이상 받지 못함 Queue 재설정
                    messageQueue = null;
                    return null;
                }
            }
            catch (System.Exception)
            {
                messageQueue = null;
                return null;
            }
        }

        /// <summary>
        /// MSM 큐를 만든다.
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="MaxQueueSize"></param>
        /// <returns></returns>
        public MessageQueue MakeMSMQueue(string Name, int MaxQueueSize)
        {
            MessageQueue messageQueue = null;
            try
            {
                // An existing queue is purged and deleted, so the creator starts with an empty
                // queue built with the requested size. Its journal limit and permissions are set
                // before the delete.
                if (MessageQueue.Exists(Name))
                {
                    messageQueue = new MessageQueue(Name);
                    messageQueue.MaximumJournalSize = 524280;
                    messageQueue.SetPermissions("Everyone", MessageQueueAccessRights.GenericRead | MessageQueueAccessRights.GenericWrite, AccessControlEntryType.Allow);
                    messageQueue.Purge();
                    messageQueue.Close();
                    
                    MessageQueue.Delete(Name);
                }

                if (messageQueue != null)
                {
                    messageQueue.Dispose();
                    messageQueue.Close();
                }

                // Both limits are in kilobytes, so a SizeOfQueue of 100 caps the queue at 100 KB.
                // The Everyone group gets read and write access.
                messageQueue = MessageQueue.Create(Name);
                messageQueue.MaximumQueueSize = MaxQueueSize;
                messageQueue.MaximumJournalSize = 524280;
                messageQueue.SetPermissions("Everyone", MessageQueueAccessRights.GenericRead | MessageQueueAccessRights.GenericWrite, AccessControlEntryType.Allow);
                messageQueue.Refresh();
            }
            catch (System.Exception)
            {
                // Fallback path: opens the queue by name, applies the same settings and checks it
                // with a round trip of a test message. Returns null if any step throws or the body
                // read back differs.
                try
                {
                    messageQueue = new MessageQueue(Name);
                    messageQueue.MaximumJournalSize = 524280;
                    messageQueue.MaximumQueueSize = MaxQueueSize;
                    messageQueue.SetPermissions("Everyone", MessageQueueAccessRights.GenericRead | MessageQueueAccessRights.GenericWrite, AccessControlEntryType.Allow);

                    Message testMessage = new Message("TEST");
                    messageQueue.Send(testMessage);

                    // ReceiveById without a timeout waits until the test message can be read.
                    if (messageQueue.ReceiveById(testMessage.Id).Body.ToString().Equals("TEST"))
                    {
                        return messageQueue;
                    }
                }
                catch (System.Exception)
                {
                    return null;
                }

                return null;
            }

            return messageQueue;
        }
    }
}
