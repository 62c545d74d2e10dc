/*
 * Stamps each new instance with its local creation time, left out of XML serialization.
 */
using System;
using System.Xml.Serialization;

namespace net.beltero.bsl.collector.webclient.Argos
{
    [Serializable]
    public class CollectSiteWithTransaction
    {
        [XmlIgnore]
        public DateTime CreatedTime = DateTime.Now;
    }
}
