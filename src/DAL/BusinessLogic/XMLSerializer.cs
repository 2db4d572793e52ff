/*
 * Round-trips objects through XML text with a new XmlSerializer per call.
 */
using System.IO;
using System.Xml.Serialization;

namespace BusinessLogic
{
    /// <summary>Turns objects into XML text and back with System.Xml.Serialization.</summary>
    public static class XMLSerializer
    {
        public static string Serialize<T>(T value)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
                // Text written through a StringWriter declares encoding utf-16 in its XML header.
                return writer.ToString();
            }
        }

        public static T Deserialize<T>(string xml)
        {
            // Null, empty or whitespace text returns default(T), null for classes, instead of
            // throwing.
            if (string.IsNullOrWhiteSpace(xml)) return default(T);
            using (var reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
