using System;

namespace Infragistics.WebUI.Shared
{
	#region UltraLicenseAttribute

	/// <summary>
	/// A class attribute which provides licensing information about the given control.
	/// </summary>
	[AttributeUsage( AttributeTargets.Class )]
	internal sealed class UltraLicenseAttribute : UltraLicenseAttributeBase
	{
		#region Private Vars

		private static readonly UltraProductInfoBase[] products;

		#endregion // Private Vars

		#region Static Constructor

		/// <summary>
		/// Runs once per AppDomain and fills the shared product table before any instance reads
		/// LicensedWithProducts.
		/// </summary>
		static UltraLicenseAttribute( )
		{
			// Product Version
			Version version = new Version( "8.3.20083.1009" );

			// The casts to byte keep only the low eight bits, so a major or minor part above 255
			// would wrap.
			byte major = (byte) version.Major;
			byte minor = (byte) version.Minor;

			// With version 8.3 this is 8*3+3-19 = 8, formatted as "08". The "00" format pads to
			// two digits but does not truncate, and a negative result would keep its minus sign.
			var output = ( major * 3 + minor - 19 ).ToString( "00" );
			
			// With version 8.3 this is 8*3+3-22 = 5, formatted as "05". Only the Lite entries
			// below use it.
			string washoutASPOutput = ( major * 3 + minor - 22 ).ToString( "00" );

			ProductType lite = ProductType.Lite;
			ProductType full = ProductType.Full;
			
			// The following is a list of our products including information that is 
			// required for licensing. NOTE: The order of the products in this list is 
			// important. To keep it simple we give higher preference to the netadvantage 
			// products then the asp.net ones. After that it is fifo. The precedence is:
			// NetAdvantage for .NET CLR 2.0 (with NET in the file path)
			// NetAdvantage for .NET CLR 3.0 (with NET in the file path)
			// NetAdvantage Select CLR 2.0 (with the file path not containing WEB)
			// NetAdvantage Select CLR 3.0 (with the file path not containing WEB)
			// NetAdvantage Web Client CLR 2.0 (with WEB in the file path)
			// NetAdvantage Web Client CLR 3.0 (with WEB in the file path)
			#region Product Information

			// NetAdvantage for .NET Editions
			UltraProductInfo[] productsClr1 = new UltraProductInfo[ ] 
			{
				new UltraProductInfo( "NetAdvantage for .NET", 
					"Infragistics\\NetAdvantage\\Net\\CLR2x", 
					"92" + output, new Guid( "{FCF31B8B-A325-4C88-9D25-889697B7902C}" ), true, full, 
					major, 
					minor ),

				new UltraProductInfo( "NetAdvantage for .NET", 
					"Infragistics\\NetAdvantage\\Net\\CLR3x", 
					"92" + output, new Guid( "{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}" ), true, full,  
					major,
					minor ),

				new UltraProductInfo( "NetAdvantage for .NET", 
					"Infragistics\\NetAdvantage\\Net\\CLR2x", 
					"53" + washoutASPOutput, new Guid( "{FCF31B8B-A325-4C88-9D25-889697B7902C}" ), true, lite, 
					major,
					minor ),

				new UltraProductInfo( "NetAdvantage for .NET", 
					"Infragistics\\NetAdvantage\\Net\\CLR3x", 
					"53" + washoutASPOutput, new Guid( "{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}" ), true, lite,  
					major,
					minor ),

				// NetAdvantage Combined Editions
				new UltraProductInfo( "NetAdvantage Select", 
					"Infragistics\\NetAdvantage\\Net\\Full\\CLR2x", 
					"93" + output, new Guid( "{65FF9BF3-D092-44AE-8DF9-7538186926DD}" ), true, full,  
					major,
					minor ),

				new UltraProductInfo( "NetAdvantage Select", 
					"Infragistics\\NetAdvantage\\Net\\Full\\CLR3x", 
					"93" + output, new Guid( "{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}" ), true, full,  
					major,
					minor ),

				new UltraProductInfo( "NetAdvantage Select", 
					"Infragistics\\NetAdvantage\\Net\\Full\\CLR2x", 
					"54" + washoutASPOutput, new Guid( "{65FF9BF3-D092-44AE-8DF9-7538186926DD}" ), true, lite,   
					major,
					minor ),

				new UltraProductInfo( "NetAdvantage Select", 
					"Infragistics\\NetAdvantage\\Net\\Full\\CLR3x", 
					"54" + washoutASPOutput, new Guid( "{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}" ), true, lite,   
					major,
					minor ),

				// NetAdvantage ASP Editions
				new UltraProductInfo( "NetAdvantage Web Client", 
					"Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR2x", 
					"94" + output, new Guid("{97A06D93-5B3B-47F6-9574-8E468CD26A79}"), true, full,  
					major,
					minor ),

				new UltraProductInfo( "NetAdvantage Web Client", 
					"Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR3x", 
					"94" + output, new Guid("{B3910BE2-00A6-4bfa-ADC3-7691CA93A38B}"), true, full,  
					major,
					minor ),

				new UltraProductInfo( "NetAdvantage Web Client", 
					"Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR2x", 
					"55" + washoutASPOutput, new Guid("{97A06D93-5B3B-47F6-9574-8E468CD26A79}"), true, lite,   
					major,
					minor ),

				new UltraProductInfo( "NetAdvantage Web Client", 
					"Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR3x", 
					"55" + washoutASPOutput, new Guid("{B3910BE2-00A6-4bfa-ADC3-7691CA93A38B}"), true, lite,   
					major,
					minor )
			};

			#endregion // Product Information

			// Per the note above, entries are in precedence order. Each suite has a Full entry and
			// a Lite entry that share a path and Guid and differ in key prefix and ProductType.
			products = productsClr1;
		}

		#endregion // Static Constructor

		#region Constructor

		/// <summary>
		/// The component name goes straight to the base attribute. The product table is static and
		/// the same for every instance.
		/// </summary>
		internal UltraLicenseAttribute( string componentName )
            : base( componentName )
		{
		}

		#endregion // Constructor
		#region LicensedWithProducts

		/// <summary>
		/// Retrieves a list of all products the current control can be licensed with.
		/// </summary>
		public override UltraProductInfoBase[] LicensedWithProducts
		{ 
			// Returns the shared array itself, so any change a caller makes to it is seen by every
			// later caller.
			get { return products; }
		}

		#endregion // LicensedWithProducts
	}

	#endregion // UltraLicenseAttribute
}
