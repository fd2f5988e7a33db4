/*
 * Stores the user's folder choices and a nested Procedure as one XML-serializable object, and
 * gives the settings file's location through a static property.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace AutoMacro.Utils
{
    [Serializable]
    public sealed class Setting
    {
        [XmlIgnore()]
        private static string path;
        [XmlIgnore()]
        public static string Path
        {
            get
            {
                // Computed on first access only: the AutoMacro folder under LocalApplicationData
                // is created if absent, and the resulting settings.xml path is cached, so later
                // calls return it without checking the folder again.
                if (path == null)
                {
                    string tempPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AutoMacro");
                    if (!Directory.Exists(tempPath))
                        Directory.CreateDirectory(tempPath);
                    path = System.IO.Path.Combine(tempPath, "settings.xml");
                }
                return path;
            }
        }
        [XmlElement()]
        public string ForsLoopsFolder { get; set; }
        [XmlElement()]
        public string CodeFolder { get; set; }
        [XmlElement()]
        public string CustomCodeFolder { get; set; }
        [XmlElement()]
        public Procedure Procedure { get; set; }
    }
}
