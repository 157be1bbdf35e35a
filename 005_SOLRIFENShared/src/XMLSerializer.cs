using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SOLRIFEN.Shared
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    [Guid("75E35801-52DD-4A17-9BC8-4B289B850AF2")]
    public class XMLSerializer
    {
        public static void SaveXML<T>(object @object, string filename)
        {
            using (FileStream fs = new FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Delete))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    T a = (T)Activator.CreateInstance(typeof(T));
                    XmlSerializer Serializer = new XmlSerializer(a.GetType());
                    Serializer.Serialize(sw, @object);
                    sw.Close();
                }
            }
        }
        public static T ReadXML<T>(string filename)
        {
            try
            {
                using (FileStream fs = new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite | System.IO.FileShare.Delete))
                {
                    return ReadXML<T>(fs);
                }
            }
            catch { }
            return default(T);
        }
        public static T ReadXML<T>(byte[] data)
        {
            using (MemoryStream memoryStream = new MemoryStream(data))
            {
                using (TextReader Reader = new StreamReader(memoryStream))
                {
                    T a = (T)Activator.CreateInstance(typeof(T));
                    XmlSerializer Serializer = new XmlSerializer(a.GetType());
                    using (XmlReader xmlReader = XmlReader.Create(Reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                    {
                        a = (T)Serializer.Deserialize(xmlReader);
                    }
                    Reader.Close();
                    return a;
                }
            }
        }
        public static T ReadXML<T>(System.IO.Stream stream)
        {
            Byte[] data = new Byte[stream.Length];
            stream.Read(data, 0, data.Length);
            return ReadXML<T>(data);
        }
        public static T ReadXML<T>(object xmldatastring)
        {
            UTF8Encoding Encoding = new UTF8Encoding();
            Byte[] data = Encoding.GetBytes(xmldatastring.ToString());
            return ReadXML<T>(data);
        }
    }
}
