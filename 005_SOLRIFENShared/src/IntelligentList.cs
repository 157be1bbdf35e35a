using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    [Guid("7D155FA0-0E64-4766-9A04-B2148D6A91E3")]
    public class IntelligentList
    {
        private SOLRIFENDataType _datatype;
        private string _containslist;

        public IntelligentList(string containslist, SOLRIFENDataType datatype)
        {
            DataType = datatype;
            ContainsList = containslist;
        }

        #region Properties
        public SOLRIFENDataType DataType
        {
            get
            {
                return _datatype;
            }
            set
            {
                _datatype = value;
            }
        }
        public string ContainsList
        {
            get
            {
                return _containslist;
            }
            set
            {
                _containslist = value;
            }
        }
        #endregion

        public override string ToString()
        {
            return ContainsList;
        }


    }
}
