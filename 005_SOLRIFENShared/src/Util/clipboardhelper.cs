/*
 * Static helpers move text between the Windows clipboard and list views: one reads plain text, one
 * copies a single column, one copies every cell as comma-separated rows.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SOLRIFEN.Shared.Util
{
	[ClassInterface( ClassInterfaceType.None ), Guid( "A3910E38-E54D-49C1-A1CE-38D445457CEF" ), ComVisible( false )]

	public class ClipBoardHelper
	{
		static public string GetText()
		{
			IDataObject iData = Clipboard.GetDataObject();

			// Returns an empty string rather than null when the clipboard holds no text.
			if ( !iData.GetDataPresent( DataFormats.Text ) ) return "";
			else return ( iData.GetData( DataFormats.Text ).ToString() );

		}
		static public void CopyText( ListView listview, int column )
		{
			// Any failure is swallowed and leaves the clipboard unchanged, including a column
			// index past an item's subitems or an empty result that SetText rejects.
			try
			{
				StringBuilder sb = new StringBuilder();

				// SubItems[0] is the item's own label, so column 0 copies the first visible
				// column; each value ends with a newline.
				foreach ( ListViewItem i in listview.Items ) sb.Append( i.SubItems[column].Text + "\n");
				Clipboard.SetText( sb.ToString(), TextDataFormat.Text );
			}
			catch { }
		}
		static public void CopyCSV( ListView listview )
		{
			string seperator = "";
			StringBuilder sb = new StringBuilder();

			foreach ( ListViewItem i in listview.Items )
			{
				foreach ( ListViewItem.ListViewSubItem x in i.SubItems )
				{
					// The separator is empty for the first cell of each row and a comma after it,
					// so cells a, b and c become a,b,c followed by a newline.
					sb.Append( seperator );
					sb.Append( x.Text );
					seperator = ",";
				}
				seperator = "";
				sb.Append("\n");
			}
			if ( sb.Length > 0 ) Clipboard.SetText( sb.ToString(), TextDataFormat.CommaSeparatedValue );
		}
	}
}
