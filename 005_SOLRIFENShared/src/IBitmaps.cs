/*
 * Looks up bitmaps by name through indexers, optionally at a requested size given either as a Size
 * or as separate width and height.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible( false ), InterfaceType( System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual ), Guid( "81EFF538-7D0A-4512-8FB9-52EA1BD3AAD1" )]
	public interface IBitmaps
	{
		Bitmap this[string name] { get; }
		Bitmap this[string name, Size size] { get; }
		Bitmap this[string name, int width, int height] { get; }
	}
}
