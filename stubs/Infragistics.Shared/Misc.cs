// Stand-in for the Infragistics.Shared library (outside code no registry serves): licensing
// interface, localized attributes and strings, written from their callers.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.Shared
{
	/// <summary>
	/// The licence a component was validated with.
	/// </summary>
	public class UltraLicense : License
	{
		private string key;

		/// <summary>
		/// Creates the licence with its key.
		/// </summary>
		public UltraLicense( string key ) { this.key = key; }

		/// <summary>The licence key.</summary>
		public override string LicenseKey { get { return this.key; } }

		/// <summary>Releases the licence.</summary>
		public override void Dispose() { }
	}

	/// <summary>
	/// Implemented by the licensed components.
	/// </summary>
	public interface IUltraLicensedComponent
	{
		/// <summary>The component's licence.</summary>
		UltraLicense License { get; }
	}

	/// <summary>
	/// A category attribute whose text is the given resource key.
	/// </summary>
	[AttributeUsage( AttributeTargets.All )]
	public class LocalizedCategory : CategoryAttribute
	{
		/// <summary>Creates the attribute.</summary>
		public LocalizedCategory( string category ) : base( category ) { }
	}

	/// <summary>
	/// A description attribute whose text is the given resource key.
	/// </summary>
	[AttributeUsage( AttributeTargets.All )]
	public class LocalizedDescription : DescriptionAttribute
	{
		/// <summary>Creates the attribute.</summary>
		public LocalizedDescription( string description ) : base( description ) { }
	}

	/// <summary>
	/// The shared strings. No resources are embedded, so a string is its key (formatted with the
	/// arguments when they are given).
	/// </summary>
	public static class SR
	{
		/// <summary>Returns the string for the key.</summary>
		public static string GetString( string name ) { return name; }

		/// <summary>Returns the string for the key formatted with the arguments.</summary>
		public static string GetString( string name, params object[] args )
		{
			if ( args == null || args.Length == 0 )
				return name;
			return name + ": " + string.Join( ", ", Array.ConvertAll( args, a => Convert.ToString( a, CultureInfo.CurrentCulture ) ) );
		}
	}
}

namespace Infragistics.Shared.Serialization { internal class NamespaceDoc { } }
namespace Infragistics.Shared.Collections { internal class NamespaceDoc { } }
