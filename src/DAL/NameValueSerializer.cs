using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;

namespace NameValueLib.DAL
{
    public class NameValueSerializer
    {
        /// <summary>
        /// XmlSerializer to xml
        /// </summary>
        public static string SerializeObject(object obj)
        {
            // Null input yields an empty string, which DeserializeObject turns back into null.
            if (obj == null)
                return string.Empty;

            //Utility method to serialize our instance into an xml string
            MemoryStream memoryStream = new MemoryStream();
            XmlSerializer serializer = new XmlSerializer(obj.GetType());

            // Writes UTF-8 without a byte-order mark, so the bytes are decoded back with UTF-8 below
            // and the text starts with the XML declaration.
            XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, new UTF8Encoding(false));

            serializer.Serialize(xmlTextWriter, obj);
            // Trim removes any surrounding whitespace.
            return UTF8ByteArrayToString(memoryStream.ToArray()).Trim();
        }

        /// <summary>
        /// xml to Object
        /// </summary>
        public static object DeserializeObject(Type objType, string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return null;

            XmlSerializer ser = new XmlSerializer(objType);

            XmlTextReader reader = new XmlTextReader(new StringReader(xml));
            // Rejects any DOCTYPE in the loaded file instead of processing it.
            reader.DtdProcessing = DtdProcessing.Prohibit;
            return ser.Deserialize(reader);
        }

        /// <summary>
        /// UTF8ByteArrayToString 
        /// </summary>
        public static string UTF8ByteArrayToString(Byte[] characters)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(characters);
        }

        /// <summary>
        /// StringToUTF8ByteArray
        /// </summary>
        public static Byte[] StringToUTF8ByteArray(string pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetBytes(pXmlString);
        }
    }
}
