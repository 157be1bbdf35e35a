using System;
using System.Data;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    [Guid("FE29225F-C621-4220-9E96-A1693CD23D81")]
    public class SearchParameter : DataParameter
    {
        public ComparismType SearchType;
        public bool ParseDate;
        public SearchParameter()
        {
        }

        public SearchParameter(DataColumn column, object value, ComparismType searchtype) : this(column, value, searchtype, false)
        {
        }

        public SearchParameter(string column, object value, ComparismType searchtype) : this(column, value, searchtype, false)
        {
        }

        public SearchParameter(string column, object value, ComparismType searchtype, bool parsedate) : this(new DataColumn(column), value, searchtype, parsedate)
        {
        }

        public SearchParameter(DataColumn column, object value, ComparismType searchtype, bool parsedate) : base(column, value)
        {
            SearchType = searchtype;
            ParseDate = parsedate;
        }

        public override string ToString()
        {
            return base.ToString();
        }
    }

}
