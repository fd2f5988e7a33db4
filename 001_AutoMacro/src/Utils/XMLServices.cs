using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace AutoMacro.Utils
{
    /// <summary>
    /// Assists in reading and sending XML data.
    /// </summary>
    internal sealed class XmlServices
    {
        /// <summary>
        /// Serializes an object to an XML file at the specified path.
        /// </summary>
        /// <typeparam name="T">The type of object to serialize.</typeparam>
        /// <param name="path">The full path for saving the file.</param>
        /// <param name="type">The type of object to serialize.</param>
        public static void Serialize<T>(string path, T type)
        {
            try
            {
                // Uses the runtime type, so a derived object is written with its own members; a
                // null argument throws and is logged.
                var serializer = new XmlSerializer(type.GetType());
                // FileMode.Create overwrites any existing file at the path.
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    serializer.Serialize(stream, type);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so callers cannot tell whether the file was
                // written.
                LogFile.WriteLineEx($@"Message: {ex.Message + Environment.NewLine + "Exception: " + ex.ToString()}");
                LogFile.WriteLineEx($@"Stack Trace: {Environment.NewLine + ex.StackTrace}");
            }
        }

        /// <summary>
        /// Deserializes the XML located at the specified path.
        /// </summary>
        /// <typeparam name="T">The type of object to be deserialized.</typeparam>
        /// <param name="path">The full path of the XML file.</param>
        /// <returns></returns>
        public static T? DeSerialize<T>(string path) where T : class
        {
            try
            {
                T? obj;
                var serializer = new XmlSerializer(typeof(T));
                using (var reader = XmlReader.Create(path))
                {
                    // Yields null when the root element deserializes to a type that is not a T.
                    obj = serializer.Deserialize(reader) as T;
                }
                return obj;
            }
            catch (Exception ex)
            {
                LogFile.WriteLineEx($@"Message: {ex.Message + Environment.NewLine + "Exception: " + ex.ToString()}");
                LogFile.WriteLineEx($@"Stack Trace: {Environment.NewLine + ex.StackTrace}");
            }
            // Reached only after a logged failure; callers get null for a missing file as well as
            // for bad XML.
            return default;
        }

        public static string SerializeString<T>(T type)
        {
            string ret = string.Empty;
            try
            {
                var serializer = new XmlSerializer(type.GetType());

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                settings.Indent = true;

                MemoryStream memStm = new MemoryStream();
                // Writes with the serializer's default UTF-8 settings; the settings object above
                // only picks the decoding and is not given to the serializer.
                serializer.Serialize(memStm, type);

                // The serializer's UTF-8 output may start with a byte order mark, which decoding
                // keeps as a leading character in the string.
                ret = settings.Encoding.GetString(memStm.ToArray());

                memStm = null;
            }
            catch (Exception ex)
            {
                LogFile.WriteLineEx($@"Message: {ex.Message + Environment.NewLine + "Exception: " + ex.ToString()}");
                LogFile.WriteLineEx($@"Stack Trace: {Environment.NewLine + ex.StackTrace}");
            }
            return ret;
        }
        public static T? DeSerializeString<T>(string Xml) where T : class
        {
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                
                // Two spaces after the root element are allowed trailing whitespace and do not
                // change the result.
                Xml += "  ";

                MemoryStream memStm = new MemoryStream(Encoding.UTF8.GetBytes(Xml));
                memStm.Position = 0;

                XmlReader reader = XmlReader.Create(memStm);
                // Returns null for an empty or wrong root as well as after a logged exception.
                var ret = serializer.Deserialize(reader) as T;
                reader = null;

                return ret;
            }
            catch (Exception ex)
            {
                LogFile.WriteLineEx($@"Message: {ex.Message + Environment.NewLine + "Exception: " + ex.ToString()}");
                LogFile.WriteLineEx($@"Stack Trace: {Environment.NewLine + ex.StackTrace}");
            }
            return default;
        }
        public static bool IsFileLocked(string file) => IsFileLocked(new FileInfo(file));
        public static bool IsFileLocked(FileInfo file)
        {

            FileStream stream = null;
            try
            {
                // FileShare.None fails while any other handle is open, so a successful open means
                // no one else has the file.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
			finally
			{
				// The probe handle is closed right away so this check never leaves the file locked
				// itself.
				if (stream != null)
					stream.Close();
			}

			//file is not locked
			return false;
		}
	}
}
