/*
 * Builds, once when the type is first used, a fixed table of product descriptors that every
 * instance reports through LicensedWithProducts. The static constructor turns a hard-coded version
 * into two-digit code suffixes, pairs each of three product names with two registry key and GUID
 * pairs, and wraps each combination through CreateProduct.
 */
#region Using directives
using System;
#endregion
namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Lists the products this assembly is licensed with.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class UltraLicenseAttribute : UltraLicenseAttributeBase
	{
		/// <summary>
		/// Filled only by the static constructor; the getter returns this same array reference, so
		/// every attribute instance shares it and sees any change made to its elements.
		/// </summary>
		private static readonly UltraProductInfoBase[] products;

		static UltraLicenseAttribute()
		{
			System.Version version = new System.Version("8.3.20083.1009");
			byte major = (byte)version.Major;
			byte minor = (byte)version.Minor;

			// With major 8 and minor 3 this is 8 * 3 + 3 - 19 = 8, so currentSuffix is "08" and
			// previousSuffix is (8 - 3) formatted as "05"; the "00" format pads single digits to
			// two characters.
			int currentCode = major * 3 + minor - 19;
			string currentSuffix = currentCode.ToString("00");
			string previousSuffix = (currentCode - 3).ToString("00");
			ProductType productType = (ProductType)1;

			Guid netClr2 = new Guid("{FCF31B8B-A325-4C88-9D25-889697B7902C}");
			Guid netClr3 = new Guid("{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}");
			Guid selectClr2 = new Guid("{65FF9BF3-D092-44AE-8DF9-7538186926DD}");
			Guid selectClr3 = new Guid("{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}");
			Guid webClr2 = new Guid("{97A06D93-5B3B-47F6-9574-8E468CD26A79}");
			Guid webClr3 = new Guid("{B3910BE2-00A6-4bfa-ADC3-7691CA93A38B}");

			const string netName = "NetAdvantage for .NET";
			const string selectName = "NetAdvantage Select";
			const string webName = "NetAdvantage Web Client";

			const string netKey2 = "Infragistics\\NetAdvantage\\Net\\CLR2x";
			const string netKey3 = "Infragistics\\NetAdvantage\\Net\\CLR3x";
			const string selectKey2 = "Infragistics\\NetAdvantage\\Net\\Full\\CLR2x";
			const string selectKey3 = "Infragistics\\NetAdvantage\\Net\\Full\\CLR3x";
			const string webKey2 = "Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR2x";
			const string webKey3 = "Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR3x";

			// Twelve entries: each name gets one code built from currentSuffix and one from
			// previousSuffix, and each code appears once under each registry key and GUID pair;
			// each name uses its own two prefixes, such as "92" and "53".
			products = new UltraProductInfoBase[]
			{
				CreateProduct(netName, netKey2, "92" + currentSuffix, netClr2, productType, major, minor),
				CreateProduct(netName, netKey3, "92" + currentSuffix, netClr3, productType, major, minor),
				CreateProduct(netName, netKey2, "53" + previousSuffix, netClr2, productType, major, minor),
				CreateProduct(netName, netKey3, "53" + previousSuffix, netClr3, productType, major, minor),
				CreateProduct(selectName, selectKey2, "93" + currentSuffix, selectClr2, productType, major, minor),
				CreateProduct(selectName, selectKey3, "93" + currentSuffix, selectClr3, productType, major, minor),
				CreateProduct(selectName, selectKey2, "54" + previousSuffix, selectClr2, productType, major, minor),
				CreateProduct(selectName, selectKey3, "54" + previousSuffix, selectClr3, productType, major, minor),
				CreateProduct(webName, webKey2, "94" + currentSuffix, webClr2, productType, major, minor),
				CreateProduct(webName, webKey3, "94" + currentSuffix, webClr3, productType, major, minor),
				CreateProduct(webName, webKey2, "55" + previousSuffix, webClr2, productType, major, minor),
				CreateProduct(webName, webKey3, "55" + previousSuffix, webClr3, productType, major, minor)
			};
		}

		private static UltraProductInfoBase CreateProduct(string name, string registryKey, string code, Guid id, ProductType productType, byte major, byte minor)
		{
			return new UltraProductInfo(name, registryKey, code, id, true, productType, major, minor);
		}

		/// <summary>
		/// componentName goes to the base class unchanged; the product list does not depend on it.
		/// </summary>
		internal UltraLicenseAttribute(string componentName) : base(componentName)
		{
		}

		/// <summary>
		/// Returns the products this assembly is licensed with.
		/// </summary>
		public override UltraProductInfoBase[] LicensedWithProducts
		{
			get { return products; }
		}
	}
}
