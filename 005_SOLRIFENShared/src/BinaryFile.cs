using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    [Guid("74C68DAD-AA39-41E0-A984-57F7EE2AC438")]
    public class BinaryFile
    {
        private string _filename;
        private long _size;
        private byte[] _data;
        private string _type;

        #region Properties
        public string Filename
        {
            get
            {
                return _filename;
            }
            set
            {
                _filename = value;
            }
        }
        public long Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
            }
        }
        public byte[] Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        #endregion
        #region Constructors
        public BinaryFile(string filename, long size, byte[] data, string type)
        {
            Filename = filename;
            Size = size;
            Data = data;
            Type = type;
        }
        #endregion
    }
}
