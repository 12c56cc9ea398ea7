/*
 * Converts objects to and from XML text with XmlSerializer, going through UTF-8 bytes in memory
 * both ways. The two static methods share no state. The type comes from the object itself when
 * writing, but the caller must pass it when reading.
 */
namespace SQLDBTool
{
    using System;
    using System.Xml;
    using System.IO;
    using System.Xml.Serialization;
    using System.Text;

    class XMLMethods
    {
        #region Serialization Handling

        public static object DeserializeXMLToObject(string xmlText, Type objectType)
        {
            // Null or empty text yields null, but parse errors from Deserialize are not caught and
            // reach the caller.
            if (string.IsNullOrEmpty(xmlText))
            {
                return null;
            }

            XmlSerializer ser = new XmlSerializer(objectType);
            using (var memStream = new MemoryStream(new System.Text.UTF8Encoding().GetBytes(xmlText)))
            {
                return ser.Deserialize(memStream);
            }
        }

        public static string SerializeObjectToXML(object item)
        {
            try
            {
                string strOutput;
                Type objectType = item.GetType();
                XmlSerializer nXmlSerializer = new XmlSerializer(objectType);
                MemoryStream nMemoryStream = new MemoryStream();
                using (XmlTextWriter nXmlTextWriter = new XmlTextWriter(nMemoryStream, Encoding.UTF8) { Formatting = Formatting.Indented })
                {
                    nXmlSerializer.Serialize(nXmlTextWriter, item);
                    // The buffer is read while the writer is still open, after Serialize has
                    // written to it.
                    strOutput = new UTF8Encoding().GetString(nMemoryStream.ToArray());
                    nMemoryStream.Dispose();
                    return strOutput;
                }

            }
            catch (System.Exception)
            {
                // Any failure yields null, including a null item, whose GetType call throws.
                return null;
            }
        }

        #endregion
    }
}
