using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SOLRIFEN.Shared.Util
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    [Guid("E4BF04C7-6C94-4720-B4BC-4C40F7ACB91E")]
    public class TXT
    {
        public static void WriteTXT(DataTable table, int column, string location)
        {
            using (StreamWriter sw = new StreamWriter(location, false))
            {
                foreach (DataRow dr in table.Rows)
                    sw.WriteLine(dr[column].ToString());

                sw.Close();
            }
        }
        public static void WriteTXT(ListView listview, int column, string location)
        {
            using (StreamWriter sw = new StreamWriter(location, false))
            {
                foreach (ListViewItem item in listview.Items)
                    sw.WriteLine(item.SubItems[column].Text);

                sw.Close();
            }
        }
        public static void WriteTXT(Collection<string> strings, string location)
        {
            using (StreamWriter sw = new StreamWriter(location, false))
            {
                foreach (string s in strings)
                    sw.WriteLine(s);

                sw.Close();
            }
        }
    }
}
