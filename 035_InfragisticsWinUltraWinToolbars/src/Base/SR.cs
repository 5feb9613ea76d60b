using System;
using System.Globalization;
using System.Resources;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The localized strings and objects of the assembly, read from the embedded "Infragistics.Win.UltraWinToolbars.strings"
	/// resources. A string missing from the resources yields its key; a missing object yields null.
	/// </summary>
	internal static class SR
	{
		private static ResourceManager resources = new ResourceManager( "Infragistics.Win.UltraWinToolbars.strings", typeof( SR ).Assembly );

		private static object Lookup( string name )
		{
			try
			{
				return resources.GetObject( name, CultureInfo.CurrentUICulture );
			}
			catch ( MissingManifestResourceException )
			{
				return null;
			}
		}

		public static string GetString( string name )
		{
			string value = Lookup( name ) as string;
			return value ?? name;
		}

		public static string GetString( string name, params object[] args )
		{
			string format = GetString( name );
			if ( args == null || args.Length == 0 )
				return format;
			try
			{
				return string.Format( CultureInfo.CurrentCulture, format, args );
			}
			catch ( FormatException )
			{
				return format;
			}
		}

		public static object GetObject( string name )
		{
			return Lookup( name );
		}
	}
}
