/*
 * Holds the options of one procedure as plain public properties, so XmlSerializer writes each one
 * as a child element named after the property and reads it back the same way.
 */
using System;
using System.Xml.Serialization;

namespace AutoMacro.Utils
{
    [Serializable]
    public sealed class Procedure
    {
        [XmlElement()]
        public bool IsHidden { get; set; }
        [XmlElement()]
        public bool IsSub { get; set; }
        [XmlElement()]
        public string Name { get; set; }
        [XmlElement()]
        public string Description { get; set; }
        [XmlElement()]
        public bool IsScreenUpdate { get; set; }
        [XmlElement()]
        public bool IsAutoCalc { get; set; }
        [XmlElement()]
        public bool IsAlerts { get; set; }
        [XmlElement()]
        public bool IsEvents { get; set; }
        /// <summary>
        /// The four error-handling flags are independent booleans, and the class itself does not
        /// keep them mutually exclusive, so any combination is stored and round-tripped.
        /// </summary>
        [XmlElement()]
        public bool ErrDefault { get; set; }
        [XmlElement()]
        public bool ErrResumeNext { get; set; }
        [XmlElement()]
        public bool ErrGoto { get; set; }
        [XmlElement()]
        public bool ErrGotoEnd { get; set; }
        [XmlElement()]
        public bool IsDisplayMsg { get; set; }
        [XmlElement()]
        public string CompleteMsg { get; set; }
    }
}
