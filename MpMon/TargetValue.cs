/*
 * Describes one monitored value: Type and Value serialize as XML attributes, the remaining public
 * fields as child elements.
 */
using System;
using System.Xml.Serialization;

namespace MpMon
{
    public class TargetValue
    {
        [XmlAttribute]
        public string Type;
        [XmlAttribute]
        public string Value;

        public string wmiPath;
        public string wmiProperty;
        public int wmiInstanceNo;

        public long staticValue;
    }
}
