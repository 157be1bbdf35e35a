using System;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    [Guid("890EB01F-E994-45C2-BDCC-6886A2F38582")]
    public class DataParameter
    {
        public object Value;
        public DataColumn Column;

        public DataParameter()
        {
        }

        public DataParameter(DataColumn column, object value)
        {
            Value = value;
            Column = column;
        }

        public DataParameter(string columnname, object value)
        {
            Value = value;
            Column = new DataColumn(columnname);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} - ({1})", Column.ColumnName, Value);
        }
    }
}
