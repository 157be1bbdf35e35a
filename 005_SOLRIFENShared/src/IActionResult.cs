/*
 * The read-only contract that ActionResult implements: a result type, an optional returned object
 * and an exception, with ToString redeclared.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible( false ), Guid( "F22C75F9-4BF1-4810-B4BA-85E3B6BE814A" ),
	InterfaceType( System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual )]
	public interface IActionResult
	{
		Exception Exception { get; }
		ResultType Result { get; }
		object ReturnObject { get; }
		string ToString();
	}
}
