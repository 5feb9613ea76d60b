// This assembly's copy of the UltraLicenseAttribute every licensed web part holds (copied from 026's).
using System;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Lists the products this assembly is licensed with.
	/// </summary>
	[ AttributeUsage(AttributeTargets.Class) ]
	internal sealed partial class UltraLicenseAttribute : UltraLicenseAttributeBase
	{
		/// <summary>
		/// Shared by every instance and built once, in the static constructor, so the getter always
		/// returns this same array.
		/// </summary>
		private static readonly UltraProductInfoBase[] products;

		/// <summary>
		/// Each product appears twice per runtime key. One entry carries the code for the current
		/// release and one carries the code for the release three numbers back.
		/// </summary>
		static UltraLicenseAttribute()
		{
			System.Version version = new System.Version("8.3.20083.1009");
			// The casts to byte keep only the low eight bits, so a major or minor above 255 would
			// wrap.
			byte major = (byte)version.Major;
			byte minor = (byte)version.Minor;

			// Example: for 8.3 this is 8 * 3 + 3 - 19 = 8, which gives the current code "08" and
			// the previous code "05".
			int currentNumber = major * 3 + minor - 19;
			string currentCode = currentNumber.ToString("00");
			// The "00" format pads to two digits. A result below zero keeps its minus sign, for
			// example "-01".
			string previousCode = (currentNumber - 3).ToString("00");
			ProductType productType = ProductType.Full;

			const string netName = "NetAdvantage for .NET";
			const string selectName = "NetAdvantage Select";
			const string webClientName = "NetAdvantage Web Client";

			const string netClr2Key = "Infragistics\\NetAdvantage\\Net\\CLR2x";
			const string netClr3Key = "Infragistics\\NetAdvantage\\Net\\CLR3x";
			const string selectClr2Key = "Infragistics\\NetAdvantage\\Net\\Full\\CLR2x";
			const string selectClr3Key = "Infragistics\\NetAdvantage\\Net\\Full\\CLR3x";
			const string webClientClr2Key = "Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR2x";
			const string webClientClr3Key = "Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR3x";

			Guid netClr2Id = new Guid("{FCF31B8B-A325-4C88-9D25-889697B7902C}");
			Guid netClr3Id = new Guid("{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}");
			Guid selectClr2Id = new Guid("{65FF9BF3-D092-44AE-8DF9-7538186926DD}");
			Guid selectClr3Id = new Guid("{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}");
			Guid webClientClr2Id = new Guid("{97A06D93-5B3B-47F6-9574-8E468CD26A79}");
			Guid webClientClr3Id = new Guid("{B3910BE2-00A6-4bfa-ADC3-7691CA93A38B}");

			// The order is product, then code generation, then runtime key. Every entry shares the
			// same product type, major and minor.
			products = new UltraProductInfoBase[]
			{
				new UltraProductInfo(netName, netClr2Key, "92" + currentCode, netClr2Id, true, productType, major, minor),
				new UltraProductInfo(netName, netClr3Key, "92" + currentCode, netClr3Id, true, productType, major, minor),
				new UltraProductInfo(netName, netClr2Key, "53" + previousCode, netClr2Id, true, productType, major, minor),
				new UltraProductInfo(netName, netClr3Key, "53" + previousCode, netClr3Id, true, productType, major, minor),
				new UltraProductInfo(selectName, selectClr2Key, "93" + currentCode, selectClr2Id, true, productType, major, minor),
				new UltraProductInfo(selectName, selectClr3Key, "93" + currentCode, selectClr3Id, true, productType, major, minor),
				new UltraProductInfo(selectName, selectClr2Key, "54" + previousCode, selectClr2Id, true, productType, major, minor),
				new UltraProductInfo(selectName, selectClr3Key, "54" + previousCode, selectClr3Id, true, productType, major, minor),
				new UltraProductInfo(webClientName, webClientClr2Key, "94" + currentCode, webClientClr2Id, true, productType, major, minor),
				new UltraProductInfo(webClientName, webClientClr3Key, "94" + currentCode, webClientClr3Id, true, productType, major, minor),
				new UltraProductInfo(webClientName, webClientClr2Key, "55" + previousCode, webClientClr2Id, true, productType, major, minor),
				new UltraProductInfo(webClientName, webClientClr3Key, "55" + previousCode, webClientClr3Id, true, productType, major, minor)
			};
		}

		/// <summary>
		/// Only the component name is passed on. The product list is the same for every instance.
		/// </summary>
		internal UltraLicenseAttribute(string componentName) : base(componentName)
		{
		}

		/// <summary>
		/// Gets the products this assembly is licensed with.
		/// </summary>
		public override UltraProductInfoBase[] LicensedWithProducts
		{
			get { return products; }
		}
	}
}
