using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace SOLRIFEN.Shared
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    [Guid("46EF839E-DE18-4D04-ADED-9CFAB4E569B6")]
    public class Serializer
    {
        public static Byte[] Serialize<T>(T obj)
        {
            Byte[] data = null;
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(stream, obj);
                    data = stream.GetBuffer();
                    stream.Close();
                }
            }
            catch { }
            return data;
        }


        public static T Deserialize<T>(Byte[] data)
        {
            T Result = default(T);

            try
            {
                Result = (T)Activator.CreateInstance(typeof(T));
            }
            catch { }
            try
            {
                using (MemoryStream stream = new MemoryStream(data))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    Result = (T)formatter.Deserialize(stream);
                    stream.Close();
                }
            }
            catch { }
            return Result;
        }
    }
}
