/*
 * Holds display settings that XmlSerializer reads and writes as attributes of one element. Fields
 * keep their initial values whenever an attribute is absent from the file.
 */
using System;
using System.Xml.Serialization;

namespace MpMon
{
    public class Appearance
    {
        [XmlAttribute]
        public bool Reverse;
        [XmlAttribute]
        public bool ShowValue;
        [XmlAttribute]
        public bool ShowTitle;
        [XmlAttribute]
        public string Title;
        /// <summary>
        /// Int32.MinValue remains here when no PosX attribute is present in the file.
        /// </summary>
        [XmlAttribute]
        public int PosX = Int32.MinValue;
        [XmlAttribute]
        public int PosY = Int32.MinValue;
        [XmlAttribute]
        public bool TopMost = true;
        [XmlAttribute]
        public int Interval = 10000;
        [XmlAttribute]
        public double OnMouseOpacity = 1;
        [XmlAttribute]
        public bool ReverseOnMouseOpacity;
    }
}
