/*
 * Adds a string extension that strips every curly brace anywhere in the text, so "a{b}c" becomes
 * "abc".
 */
using System;

namespace SOLRIFEN.Shared
{
	public static class Extensions
	{
		public static string RemoveBraces( this string value)
		{
			return value.Replace( "{", "" ).Replace( "}", "" );
		}

	}
}
