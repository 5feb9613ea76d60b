/*
 * Builds, once per type load, a table of licensed product entries whose key codes depend on this
 * assembly's own file version, and exposes that table through an overridden property. The static
 * constructor reads the module's file version and derives a two-digit code from its major and
 * minor parts, plus a second code three lower. It pairs each code with fixed prefixes, paths and
 * GUIDs. Every attribute instance shares the same array, which LicensedWithProducts returns. The
 * instance constructor only forwards the component name to the base class.
 */
namespace Infragistics.WebUI.Shared
{
	using System;
	using System.ComponentModel;
	
	/// <summary>
	/// Class used to Decorate the License Management assembly.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class UltraLicenseAttribute : UltraLicenseAttributeBase
	{
		/// <summary>
		/// Shared by every instance; it is filled once by the static constructor and then handed
		/// out as-is by LicensedWithProducts.
		/// </summary>
		private static readonly UltraProductInfoBase[] products;

		static UltraLicenseAttribute()
		{
			// The version comes from the file that holds this type's module; if FileVersion is
			// null or cannot be parsed, the Version constructor throws, so the type cannot
			// initialize.
			System.Version ver = new System.Version( System.Diagnostics.FileVersionInfo.GetVersionInfo( typeof( UltraLicenseAttribute ).Module.FullyQualifiedName ).FileVersion );

			byte major = (byte)ver.Major;
			byte minor = (byte)ver.Minor;

			// The value of the 3rd byte 00-99 (Format Major*3+Minor-19)
			int major_minor = ( major * 3 ) + minor - 19;
			// Example: major 8 and minor 3 give 8*3+3-19 = 8, formatted as "08"; the format pads
			// to at least two digits, so a value of 100 or above prints three.
			string MMString = major_minor.ToString( "00" );

			// The value of the 3rd byte 00-99 (Format Major*3+Minor-22)
			string MMStringOlderSubscriptions;
			// With the example above this is 5, formatted as "05"; entries built on it match the
			// code three steps below the current one.
			int MMOlder = ( major_minor - 3 );
			MMStringOlderSubscriptions = MMOlder.ToString( "00" );

			const ProductType productType = ProductType.Licensed;
			
			
			// Twelve entries in three product groups; each group lists its two paths with the
			// current code and then again with the older code under a different prefix, and each
			// path keeps the same GUID in both listings.
			products = new UltraProductInfoBase [12] 
				{
					// NetAdvantage for .NET
					new UltraProductInfo( "NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR2x", "92" + MMString, new Guid( "FCF31B8B-A325-4C88-9D25-889697B7902C" ), true, productType, major, minor ),
					new UltraProductInfo( "NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR3x", "92" + MMString, new Guid( "5DEBFEDC-01EA-40c5-8E82-1BC473248E95" ), true, productType, major, minor ),
                    new UltraProductInfo( "NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR2x", "53" + MMStringOlderSubscriptions, new Guid( "FCF31B8B-A325-4C88-9D25-889697B7902C" ), true, productType, major, minor ),
                    new UltraProductInfo( "NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR3x", "53" + MMStringOlderSubscriptions, new Guid( "5DEBFEDC-01EA-40c5-8E82-1BC473248E95"), true, productType, major, minor ),
					
					// NetAdvantage Select
					new UltraProductInfo( "NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR2x", "93" + MMString, new Guid( "65FF9BF3-D092-44AE-8DF9-7538186926DD" ), true, productType, major, minor ),
					new UltraProductInfo( "NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR3x", "93" + MMString, new Guid( "99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A" ), true, productType, major, minor ),
                    new UltraProductInfo( "NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR2x", "54" + MMStringOlderSubscriptions, new Guid( "65FF9BF3-D092-44AE-8DF9-7538186926DD" ), true, productType, major, minor ),
                    new UltraProductInfo( "NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR3x", "54" + MMStringOlderSubscriptions, new Guid( "99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A" ), true, productType, major, minor ),
					
					// NetAdvantage for ASP.NET
					new UltraProductInfo( "NetAdvantage Web Client", @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR2x", "94" + MMString, new Guid( "97A06D93-5B3B-47F6-9574-8E468CD26A79" ), true, productType, major, minor ),
					new UltraProductInfo( "NetAdvantage Web Client", @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR3x", "94" + MMString, new Guid( "B3910BE2-00A6-4bfa-ADC3-7691CA93A38B" ), true, productType, major, minor ),
                    new UltraProductInfo( "NetAdvantage Web Client", @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR2x", "55" + MMStringOlderSubscriptions, new Guid( "97A06D93-5B3B-47F6-9574-8E468CD26A79" ), true, productType, major, minor ),
                    new UltraProductInfo( "NetAdvantage Web Client", @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR3x", "55" + MMStringOlderSubscriptions, new Guid( "B3910BE2-00A6-4bfa-ADC3-7691CA93A38B" ), true, productType, major, minor ),
                };
		}
		
		/// <summary>
		/// Constructor to create the License Management attribute.
		/// </summary>
		/// <param name="componentName">Name of the Assembly this attribute is assigned to.</param>
		internal UltraLicenseAttribute( string componentName ) : base( componentName ) {}

        /// <summary>
        /// This property is used by the DMs, and is just overridden to return the list of licensed UltraProductInfo objects. 
        /// </summary>
        public override UltraProductInfoBase[] LicensedWithProducts
        {
            get
            {
                // Returns the shared static array itself, so every caller gets the same object.
                return products;
            }
        }
	}
}
