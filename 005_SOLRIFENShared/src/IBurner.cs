/*
 * Contract for a disc burner: AddItem takes a path with its ItemType, Display shows it over a
 * parent Form, and MediaLabel is read-only.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SOLRIFEN.Shared
{
	[ComVisible( false), Guid( "708D3DAA-C8C7-404A-B6FA-DDD1B71E823B" ), 
	InterfaceType( System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual )]
	public interface IBurner
	{
		string MediaLabel { get; }
		void AddItem( string path, ItemType type );
		void Initialize();
		void Display( Form parent );
		string ToString();
	}
}
