/*
 * Implements component licensing through the .NET LicenseProvider model. UltraLicenseProvider
 * reads the first UltraLicenseAttributeBase on the licensed type and then branches on the
 * context's usage mode. Outside Runtime mode it picks the best-status product from the attribute's
 * AllProducts, may show that product's prompt, and saves the product's key into the context. In
 * Runtime mode it checks the saved key against the attribute's LicensedWithProducts. UltraLicense
 * carries the chosen product and key, and UltraProductInfoBase supplies status, key and key
 * validation; BetaProductInfo's status depends on the current date.
 */
#region Using directives
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Text;
using System.Web.UI.WebControls;
using System.Web.UI;

#endregion

namespace Infragistics.Web.UI.Framework
{
	#region License
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
	public class UltraLicense : License
	{
		private UltraProductInfoBase productInfo;
		private string key;
        private string componentName;

        internal UltraLicense( string componentName, UltraProductInfoBase productInfo )
		{
			this.productInfo   = productInfo;
            this.componentName = componentName;
		}
        internal UltraLicense(string componentName, UltraProductInfoBase productInfo, string key)
		{
			this.productInfo   = productInfo;
			this.key           = key;
            this.componentName = componentName;
		}

		public UltraProductInfoBase ProductInfo 
		{
			get { return this.productInfo; }
		}
        public string ComponentName
        {
            get { return this.componentName; }
        }
		/// <summary>
		/// An explicit key from the constructor wins, even an empty one, and only a null key falls
		/// back to the product's Key. The run-time path passes an empty string when no key was
		/// saved, so that license reports an empty key.
		/// </summary>
		public override string LicenseKey
		{
			get 
			{
				if (key != null)
				{
					return key;
				}
				return this.productInfo.Key;
			}
		}
		public override void Dispose()
		{

		}
	}
	#endregion License

    #region LicenseProvider
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class UltraLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// Returns null when there is no context or no attribute; a missing attribute throws only
        /// when allowExceptions is set.
        /// </summary>
        public override License GetLicense(LicenseContext context, Type type,
            object instance, bool allowExceptions)
        {
            UltraLicense license = null;
            if (context != null)
            {
                UltraLicenseAttributeBase licenseAttribute =
                    this.GetLicenseAttribute(type, instance, allowExceptions);

                if (licenseAttribute != null)
                {
                    if (context.UsageMode == LicenseUsageMode.Runtime)
                    {
                        string key;
                        try
                        {
                            // A failure while reading the saved key is handled like having no
                            // saved key, and GetRunTimeLicense answers that with a license for the
                            // first product.
                            key = context.GetSavedLicenseKey(type, null);
                        }
                        catch (Exception)
                        {
                            key = null;
                        }
                        license = this.GetRunTimeLicense(
                            key, type, instance, allowExceptions, licenseAttribute);
                    }
                    else
                    {
                        license = this.GetDesignTimeLicense(
                            type, instance, allowExceptions, licenseAttribute);

                        // The key is saved into the context so that a later Runtime lookup through
                        // GetSavedLicenseKey can find it.
                        if (license != null)
                            context.SetSavedLicenseKey(type, license.LicenseKey);
                    }
                }
            }
            return license;
        }
        /// <summary>
        /// Searches only attributes declared on the type itself, since inherit is false, and takes
        /// the first match; a subclass without its own attribute finds none.
        /// </summary>
        private UltraLicenseAttributeBase GetLicenseAttribute(Type type,
            object instance, bool allowExceptions)
        {
            UltraLicenseAttributeBase attribute = null;

            object[] attributes = type.GetCustomAttributes(false);
            if (attributes != null)
            {
                for (int i = 0; i < attributes.Length; i++)
                {
                    attribute = attributes[i] as UltraLicenseAttributeBase;

                    if (attribute != null)
                        break;
                }
            }
            if (attribute == null)
            {
                if (allowExceptions)
                    throw new LicenseException(type, instance,
                        "License attribute not found");
            }
            return attribute;
        }
        /// <summary>
        /// Keeps the product whose Status compares greatest, replacing it only on a strictly
        /// greater value, so when two products are both TrialValid the first is kept. The loop
        /// stops as soon as the kept product is Licensed. Only the four valid statuses yield a
        /// license.
        /// </summary>
        private UltraLicense GetDesignTimeLicense(Type type, object instance,
            bool allowExceptions, UltraLicenseAttributeBase licenseAttribute)
        {
            UltraProductInfoBase[] allowedProducts = licenseAttribute.AllProducts;
            if (allowedProducts == null || allowedProducts.Length < 1)
                return null;

            UltraProductInfoBase productInfo = null;
            for (int i = 0; i < allowedProducts.Length; i++)
            {
                if (productInfo == null || productInfo.Status < allowedProducts[i].Status)
                    productInfo = allowedProducts[i];
                if (productInfo.Status == LicenseStatus.Licensed)
                    break;
            }

            if (productInfo == null)
            {
                if (allowExceptions)
                    throw new LicenseException(type, instance, SR.GetString("LicenseExceptionUnlicensed"));
            }
            else
            {
                switch (productInfo.Status)
                {
                    case LicenseStatus.BetaValid:
                    case LicenseStatus.TrialValid:
                    case LicenseStatus.ActivationGracePeriodValid:
                    case LicenseStatus.Licensed:
                        // The prompt is shown only for the concrete UltraProductInfo type and only
                        // when exceptions are allowed; other product infos still receive a
                        // license.
                        UltraProductInfo upi = productInfo as UltraProductInfo;
                        if (upi != null)
                        {
                            if (allowExceptions)
                                upi.DisplayPrompt();
                        }
						// No key is passed here, so LicenseKey comes from the product, and that is
						// the value GetLicense saves into the context.
						return new UltraLicense(licenseAttribute.ComponentName, productInfo);
                    case LicenseStatus.ActivationGracePeriodExpired:
                        if (allowExceptions)
                            throw new LicenseException(type, instance, SR.GetString("LicenseExceptionGracePeriodExpired", productInfo.ProductName, productInfo.Expiration));
                        break;
                    case LicenseStatus.BetaExpired:
                        if (allowExceptions)
                            throw new LicenseException(type, instance, SR.GetString("LicenseExceptionBetaExpired",productInfo.ProductName, productInfo.Expiration));	// We don't want to show an assert here because our
																																					// build process would bail. We want the build errors in all cases
																																					// so utilize an exception instead.
						break;
                    case LicenseStatus.TrialExpired:
                        if (allowExceptions)
                            throw new LicenseException(type, instance, SR.GetString("LicenseExceptionTrialExpired", productInfo.ProductName, productInfo.Expiration));
						break;
                    case LicenseStatus.CDKeyValid:
                        if (allowExceptions)
                            throw new LicenseException(type, instance, SR.GetString("LicenseExceptionIncomplete"));
						break;
					case LicenseStatus.CDKeyInvalid:
						if (allowExceptions)
							throw new LicenseException(type, instance, SR.GetString("LicenseExceptionInvalidCDKey"));
						break;
					case LicenseStatus.RegKeyNotFound:
						if (allowExceptions)
							throw new LicenseException(type, instance, SR.GetString("LicenseExceptionInformationNotFound"));
						break;
					case LicenseStatus.InsufficientSecurityPermissions:
						if (allowExceptions)
							throw new LicenseException(type, instance, SR.GetString("LicenseExceptionSecurityPermission"));
						break;
					case LicenseStatus.UnableToLocateLicenseAssembly:
						if (allowExceptions)
							throw new LicenseException(type, instance, "Unable to locate license assembly.");
						break;
					case LicenseStatus.Unchecked :
						break;				
                }
            }

            // Reached for every status without a returning case, including Unchecked and any
            // status not listed, and for every failure when allowExceptions is false.
            return null;
        }

        /// <summary>
        /// A null saved key is not rejected and yields a license for the first allowed product with
        /// an empty key. Otherwise each product's IsKeyValid is tried in list order and the first
        /// product that accepts the key wins.
        /// </summary>
        private UltraLicense GetRunTimeLicense(string key, Type type, object instance, bool allowExceptions, UltraLicenseAttributeBase licenseAttribute)
        {
            UltraProductInfoBase[] allowedProducts = licenseAttribute.LicensedWithProducts;
            if (allowedProducts == null)
                return null;

            if (key == null)
                return new UltraLicense(licenseAttribute.ComponentName, allowedProducts[0], string.Empty);

            // A single web-forms product anywhere in the list suppresses the trial message
            // entirely.
            bool anyWebFormsComponents = false;
            for (int i = 0; i < allowedProducts.Length; i++)
            {
                if (allowedProducts[i].Type == ProductType.WebFormsComponent)
                {
                    anyWebFormsComponents = true;
                    break;
                }
            }

            for (int i = 0; i < allowedProducts.Length; i++)
            {
                if (allowedProducts[i].IsKeyValid(key))
                {
                    // The message appears at most once per application domain because the flag is
                    // static and is set before the box is shown. Any exception from showing it is
                    // swallowed, so the license is still returned.
                    if (!hasDisplayedRuntimeDemoMsg && !anyWebFormsComponents)
                    {
                        // Only the literal {Trial} key, and only with exceptions allowed, triggers
                        // the message.
                        if (allowExceptions && key == "{Trial}")
                        {
                            try
                            {
                                hasDisplayedRuntimeDemoMsg = true;
                                string productName = SR.GetString("LicenseExceptionUnlicensedProgram", allowedProducts[i].ProductName);
                                string caption = SR.GetString("LicensedProductPromptDialogTitle", allowedProducts[i].ProductName);
                                System.Windows.Forms.MessageBox.Show(productName, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            catch
                            {
                            }
                        }

                    }

                    return new UltraLicense(licenseAttribute.ComponentName, allowedProducts[i], key);
                }
            }

            // No product accepted the key.
            if (allowExceptions)
                throw new LicenseException(type, instance, "Invalid license key");

            return null;
        }

        static private bool hasDisplayedRuntimeDemoMsg = false;
    }
    #endregion LicenseProvider

	#region ProductInfo
    /// <summary>
    /// Subclasses decide status, expiration and key validation. IsKeyValid is protected internal so
    /// that the provider in this assembly can call it.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class UltraProductInfoBase
    {
        private string productName;
        private ProductType productType;

        public abstract string Expiration { get; }
        public abstract bool RequiresActivation { get; }
        public abstract bool Expired { get; }
        public abstract LicenseStatus Status { get; }
        public abstract string Key { get; }
        public abstract string CompanyName { get; }
        public abstract string UserName { get; }

        protected internal abstract bool IsKeyValid(string key);

        /// <summary>
        /// Leaves productType at the enum's default value.
        /// </summary>
        internal UltraProductInfoBase(string productName)
        {
            this.productName = productName;
        }
        internal UltraProductInfoBase(string productName, ProductType productType)
        {
            this.productName = productName;
            this.productType = productType;
        }

        public string ProductName
        {
            get { return this.productName; }
        }
        public ProductType Type
        {
            get { return this.productType; }
        }
    }
    #endregion

	#region BetaProductInfo
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class BetaProductInfo : UltraProductInfoBase
	{
		internal static readonly char[] BETAKEY = new char[] {'K', 'E', 'Y', '_', 'P', 'L', 'A', 'C', 'E', 'H', 'O', 'L', 'D', 'E', 'R'};

		private DateTime expirationDate;

		public static DateTime BetaTimeOutDate()
		{
			return new DateTime(2008, 2, 29);
		}

		/// <summary>
		/// Every instance carries the same key, built from BETAKEY.
		/// </summary>
		string key = new string(BETAKEY);

		public BetaProductInfo(string productName, DateTime expirationDate) : base(productName)
		{
			this.expirationDate = expirationDate;
		}
		public BetaProductInfo(string productName, DateTime expirationDate, ProductType productType) : base(productName, productType)
		{
			this.expirationDate = expirationDate;
		}

		public override string Expiration
		{
			// Formatted with the current culture's long date pattern.
			get { return this.expirationDate.ToLongDateString(); }
		}
		public override bool RequiresActivation
		{
			get { return false; }
		}
		public override LicenseStatus Status
		{
			get 
			{
				if (Expired)
					return LicenseStatus.BetaExpired;
				else
					return LicenseStatus.BetaValid;
			}
		}
		public override string Key
		{
			get { return this.key; }
		}
		public override string CompanyName
		{
			get { return string.Empty; }
		}
		public override string UserName
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Accepts a null key as well as this product's own key.
		/// </summary>
		protected internal override bool IsKeyValid(string key)
		{
			return (key == null || key == this.key);
		}
		/// <summary>
		/// The comparison is strictly greater than, against DateTime.Today, so the expiration day
		/// itself still counts as valid and the status turns to BetaExpired the next day.
		/// </summary>
		public override bool Expired
		{
			get { return DateTime.Today > this.expirationDate; }
		}
	}
	#endregion
}
