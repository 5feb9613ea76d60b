/*
 * Declares, through a class-level attribute, which product bundles license this assembly's
 * components. A static constructor builds one fixed table of product entries from a hard-coded
 * version string. Every attribute instance then reports that same table through the overridden
 * property.
 */
namespace Infragistics.WebUI.Shared
{
    using System;

    /// <summary>
    /// Lists the products that license the components of this assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class UltraLicenseAttribute : UltraLicenseAttributeBase
    {
        #region Private Members

        /// <summary>
        /// Shared by every instance of the attribute, filled once by the static constructor and
        /// never reassigned afterwards.
        /// </summary>
        private static readonly UltraProductInfoBase[] products;

        #endregion //Private Members

        #region Constructors

        static UltraLicenseAttribute()
        {
            // The major and minor numbers of this version feed both the product codes and each
            // entry; here major is 8 and minor is 3.
            Version version = new Version("8.3.20083.1009");
            byte major = (byte)version.Major;
            byte minor = (byte)version.Minor;

            // With 8 and 3: 8 * 3 + 3 - 19 = 8, and the "00" format pads it to "08", so the
            // current codes read "9208", "9308" and "9408".
            int productCode = major * 3 + minor - 19;
            string productCodeText = productCode.ToString("00");

            // Three below the current code: 8 - 3 = 5, giving "05" and the codes "5305", "5405"
            // and "5505".
            int legacyCode = productCode - 3;
            string legacyCodeText = legacyCode.ToString("00");

            ProductType productType = ProductType.Release;

            // Twelve entries: three product names, each with two paths ending in CLR2x and CLR3x,
            // and each path paired once with the current code and once with the older code; both
            // entries for a path share its Guid.
            UltraProductInfoBase[] list = new UltraProductInfoBase[12];
            list[0] = new UltraProductInfo("NetAdvantage for .NET", "Infragistics\\NetAdvantage\\Net\\CLR2x", "92" + productCodeText, new Guid("{FCF31B8B-A325-4C88-9D25-889697B7902C}"), true, productType, major, minor);
            list[1] = new UltraProductInfo("NetAdvantage for .NET", "Infragistics\\NetAdvantage\\Net\\CLR3x", "92" + productCodeText, new Guid("{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}"), true, productType, major, minor);
            list[2] = new UltraProductInfo("NetAdvantage for .NET", "Infragistics\\NetAdvantage\\Net\\CLR2x", "53" + legacyCodeText, new Guid("{FCF31B8B-A325-4C88-9D25-889697B7902C}"), true, productType, major, minor);
            list[3] = new UltraProductInfo("NetAdvantage for .NET", "Infragistics\\NetAdvantage\\Net\\CLR3x", "53" + legacyCodeText, new Guid("{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}"), true, productType, major, minor);
            list[4] = new UltraProductInfo("NetAdvantage Select", "Infragistics\\NetAdvantage\\Net\\Full\\CLR2x", "93" + productCodeText, new Guid("{65FF9BF3-D092-44AE-8DF9-7538186926DD}"), true, productType, major, minor);
            list[5] = new UltraProductInfo("NetAdvantage Select", "Infragistics\\NetAdvantage\\Net\\Full\\CLR3x", "93" + productCodeText, new Guid("{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}"), true, productType, major, minor);
            list[6] = new UltraProductInfo("NetAdvantage Select", "Infragistics\\NetAdvantage\\Net\\Full\\CLR2x", "54" + legacyCodeText, new Guid("{65FF9BF3-D092-44AE-8DF9-7538186926DD}"), true, productType, major, minor);
            list[7] = new UltraProductInfo("NetAdvantage Select", "Infragistics\\NetAdvantage\\Net\\Full\\CLR3x", "54" + legacyCodeText, new Guid("{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}"), true, productType, major, minor);
            list[8] = new UltraProductInfo("NetAdvantage Web Client", "Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR2x", "94" + productCodeText, new Guid("{97A06D93-5B3B-47F6-9574-8E468CD26A79}"), true, productType, major, minor);
            list[9] = new UltraProductInfo("NetAdvantage Web Client", "Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR3x", "94" + productCodeText, new Guid("{B3910BE2-00A6-4bfa-ADC3-7691CA93A38B}"), true, productType, major, minor);
            list[10] = new UltraProductInfo("NetAdvantage Web Client", "Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR2x", "55" + legacyCodeText, new Guid("{97A06D93-5B3B-47F6-9574-8E468CD26A79}"), true, productType, major, minor);
            list[11] = new UltraProductInfo("NetAdvantage Web Client", "Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR3x", "55" + legacyCodeText, new Guid("{B3910BE2-00A6-4bfa-ADC3-7691CA93A38B}"), true, productType, major, minor);

            // The field is assigned only after the array is fully filled.
            products = list;
        }

        /// <summary>
        /// The component name goes only to the base class; the product table is the same whatever
        /// name is passed.
        /// </summary>
        internal UltraLicenseAttribute(string componentName)
            : base(componentName)
        {
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// Gets the products the component is licensed with.
        /// </summary>
        public override UltraProductInfoBase[] LicensedWithProducts
        {
            // Returns the shared array itself, so every attribute instance and every caller sees
            // the same twelve entries.
            get { return products; }
        }

        #endregion //Properties
    }
}
