/*
 * Declares a class attribute that tells the licensing base class which product entries cover a
 * component. The static constructor builds the entry table once, from the assembly version. Every
 * instance then returns that same table through LicensedWithProducts, whatever component name it
 * was created with.
 */
#region Using directives

using System;
using Infragistics.Shared;




#endregion // Using directives

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Licensing attribute that will be applied to the public class implementations.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class)]
	internal sealed class UltraLicenseAttribute : UltraLicenseAttributeBase
	{
		/// <summary>
		/// Shared by all instances; filled once by the static constructor and never rebuilt.
		/// </summary>
		private static readonly UltraProductInfoBase[] products;

		static UltraLicenseAttribute()
		{
            // Build the list of products and CLRs for which this component is licensed.
            Version version = new Version(ThisAssembly.Version);
            // The version's major and minor parts are narrowed to bytes because each product entry
            // is built from these byte values.
            byte major = (byte)version.Major;
            byte minor = (byte)version.Minor;
            
            // For example, major 8 and minor 2 give 8*3 + 2 - 19 = 7, so the first code is "07".
            int productNumber = (major * 3) + minor - 19;
            string withReportingProductCode = productNumber.ToString("00");
            // The second code is always three lower than the first. With the example above it is 7
            // - 3 = 4, formatted as "04". Format "00" pads single digits to two, so each prefixed
            // code such as "92" + "07" has four characters.
            string withoutReportingProductCode = (productNumber - 3).ToString("00");

            // Twelve entries: for each of three product names, two path variants are each paired
            // once with the first code (prefixes 92/93/94) and once with the second (53/54/55).
            // All entries share the same major and minor.
            products = new UltraProductInfoBase[] {
                new UltraProductInfo("NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR2x", "92" + withReportingProductCode, new Guid("{FCF31B8B-A325-4C88-9D25-889697B7902C}"), true, ProductType.Wec, major, minor), 
                new UltraProductInfo("NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR3x", "92" + withReportingProductCode, new Guid("{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}"), true, ProductType.Wec, major, minor), 
                new UltraProductInfo("NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR2x", "53" + withoutReportingProductCode, new Guid("{FCF31B8B-A325-4C88-9D25-889697B7902C}"), true, ProductType.Wec, major, minor), 
                new UltraProductInfo("NetAdvantage for .NET", @"Infragistics\NetAdvantage\Net\CLR3x", "53" + withoutReportingProductCode, new Guid("{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}"), true, ProductType.Wec, major, minor), 
                
                new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR2x", "93" + withReportingProductCode, new Guid("{65FF9BF3-D092-44AE-8DF9-7538186926DD}"), true, ProductType.Wec, major, minor), 
                new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR3x", "93" + withReportingProductCode, new Guid("{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}"), true, ProductType.Wec, major, minor), 
                new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR2x", "54" + withoutReportingProductCode, new Guid("{65FF9BF3-D092-44AE-8DF9-7538186926DD}"), true, ProductType.Wec, major, minor), 
                new UltraProductInfo("NetAdvantage Select", @"Infragistics\NetAdvantage\Net\Full\CLR3x", "54" + withoutReportingProductCode, new Guid("{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}"), true, ProductType.Wec, major, minor), 
                
                new UltraProductInfo("NetAdvantage Web Client", @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR2x", "94" + withReportingProductCode, new Guid("{97A06D93-5B3B-47F6-9574-8E468CD26A79}"), true, ProductType.Wec, major, minor), 
                new UltraProductInfo("NetAdvantage Web Client", @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR3x", "94" + withReportingProductCode, new Guid("{B3910BE2-00A6-4bfa-ADC3-7691CA93A38B}"), true, ProductType.Wec, major, minor), 
                new UltraProductInfo("NetAdvantage Web Client", @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR2x", "55" + withoutReportingProductCode, new Guid("{97A06D93-5B3B-47F6-9574-8E468CD26A79}"), true, ProductType.Wec, major, minor), 
                new UltraProductInfo("NetAdvantage Web Client", @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR3x", "55" + withoutReportingProductCode, new Guid("{B3910BE2-00A6-4bfa-ADC3-7691CA93A38B}"), true, ProductType.Wec, major, minor) };
		}

		/// <summary>
		/// Only the component name goes to the base; the product table does not depend on it.
		/// </summary>
		internal UltraLicenseAttribute(string componentName) : base(componentName) {}

		/// <summary>
		/// Implementation of <see cref="Infragistics.WebUI.Shared.UltraLicenseAttributeBase.LicensedWithProducts"/> that returns the licensed products.
		/// </summary>
		public override UltraProductInfoBase[] LicensedWithProducts
		{
			get
			{
				// Hands out the shared static array itself, not a copy, so every instance returns
				// the same object.
				return products;
			}
		}

	  }
}
