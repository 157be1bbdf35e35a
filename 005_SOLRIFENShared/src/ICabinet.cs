/*
 * Describes a cabinet: its ID, name and display name, visibility state, user ID, time stamp,
 * fields and two free tag objects.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible( true ), InterfaceType( System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual )]
	[Guid( "88078E35-0ACD-4F31-9496-4E25106DC185" )]
	public interface ICabinet
	{
        CabinetState CabinetState { get; set; }
        string Description { get; set; }
        string DisplayName { get; set; }
        Collection<IField> Fields { get; set; }
        int ID { get; set; }
        bool IsUsed { get; set; }
        string Name { get; set; }
        DateTime Stamp { get; set; }
		string ToString();
		/// <summary>
		/// Matches the IFormattable signature, so implementations can format a cabinet with format
		/// strings.
		/// </summary>
		string ToString( string format, IFormatProvider formatprovider );
        int UserID { get; set; }
        object Tag { get; set; }
		object LegacyTag { get; set; }
		/// <summary>
		/// Takes and returns nothing, so any ordering must act on Fields itself.
		/// </summary>
		void SortFields();
	}
}
