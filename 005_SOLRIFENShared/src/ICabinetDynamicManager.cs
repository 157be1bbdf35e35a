/*
 * Reads and writes rows of a named cabinet as ADO.NET data. Add and Edit accept a single DataRow,
 * a collection of rows or a whole DataTable, while Delete and Get pick rows with SearchParameter
 * criteria.
 */
using System;
using System.Data;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible( false )]
	[Guid( "F725B98B-09C8-418A-8534-80B3A6436293"),
	InterfaceType( System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual )]
	public interface ICabinetDynamicManager
	{
		void Add( string cabinetname, DataTable table, Collection<SearchParameter> criteria );
		void Add( string cabinetname, Collection<DataRow> rows, Collection<SearchParameter> criteria );
		void Add( string cabinetname, DataRow row, Collection<SearchParameter> criteria );
		/// <summary>
		/// The only Add that returns a value; it takes the cabinet by ref together with
		/// DataParameter items.
		/// </summary>
		ICabinet Add( ref ICabinet cabinet, Collection<DataParameter> items );
		ICabinetDynamicManager CreateNewInstance();
		IDataHost CustomDataHost { get; set; }
		bool Delete( string cabinetname, Collection<SearchParameter> criteria );
		ICabinet Edit( string cabinetname, Collection<DataParameter> items, Collection<SearchParameter> criteria );
		void Edit( string cabinetname, DataRow row, Collection<SearchParameter> criteria);
		void Edit( string cabinetname, Collection<DataRow> rows, Collection<SearchParameter> criteria);
		void Edit( string cabinetname, DataTable table, Collection<SearchParameter> criteria );
		DataTable Get( string cabinetname, Collection<SearchParameter> criteria, SearchUsing searchusing );
		DataTable Get( string cabinetname, Collection<SearchParameter> criteria );
		/// <summary>
		/// Returns an open IDataReader instead of a filled DataTable; the reader is IDisposable, so
		/// callers should close it when done.
		/// </summary>
		IDataReader GetInReader( string cabinetname, Collection<SearchParameter> criteria, SearchUsing searchusing );
	}
}
