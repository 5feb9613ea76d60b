// Stand-in for the licensing part of the Infragistics.WebUI.Shared assembly (classic web controls).
// Written from the callers in the parts 017-031 and from the runtime behaviour of part 022's own
// Infragistics.Web.UI.Framework.UltraLicenseProvider. No product data is installed on this machine,
// so no product holds a key: a saved licence key is never accepted, no key is made.
namespace Infragistics.WebUI.Shared
{
	using System;
	using System.ComponentModel;

	/// <summary>Licence issued to a component.</summary>
	public class UltraLicense : License
	{
		private UltraProductInfoBase productInfo;
		private string key;
		private string componentName;

		internal UltraLicense(string componentName, UltraProductInfoBase productInfo, string key)
		{
			this.productInfo = productInfo;
			this.key = key;
			this.componentName = componentName;
		}

		public UltraProductInfoBase ProductInfo { get { return this.productInfo; } }

		public string ComponentName { get { return this.componentName; } }

		public override string LicenseKey
		{
			get { return this.key != null ? this.key : this.productInfo.Key; }
		}

		public override void Dispose()
		{
		}
	}

	/// <summary>A component that holds the licence it was validated with.</summary>
	public interface IUltraLicensedComponent
	{
		UltraLicense License { get; }
	}

	public enum LicenseStatus
	{
		Unchecked = 0,
		UnableToLocateLicenseAssembly = 1,
		InsufficientSecurityPermissions = 2,
		RegKeyNotFound = 3,
		CDKeyInvalid = 4,
		BetaExpired = 5,
		BetaValid = 6,
		TrialExpired = 7,
		ActivationGracePeriodExpired = 8,
		CDKeyValid = 9,
		TrialValid = 10,
		ActivationGracePeriodValid = 11,
		Licensed = 12
	}

	/// <summary>Kind of product; the names are those the parts' UltraLicenseAttribute copies use.</summary>
	public enum ProductType
	{
		WinFormsComponent = 0,
		WebFormsComponent = 1,
		Wec = 1,
		Licensed = 1,
		Full = 1,
		Release = 1,
		Lite = 2
	}

	/// <summary>Base of the per-assembly UltraLicenseAttribute classes.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public abstract class UltraLicenseAttributeBase : Attribute
	{
		private string componentName;

		protected UltraLicenseAttributeBase(string componentName)
		{
			this.componentName = componentName;
		}

		public string ComponentName { get { return this.componentName; } }

		/// <summary>The products a licence of this component may come from.</summary>
		public abstract UltraProductInfoBase[] LicensedWithProducts { get; }

		public virtual UltraProductInfoBase[] AllProducts { get { return this.LicensedWithProducts; } }
	}

	public abstract class UltraProductInfoBase
	{
		private string productName;
		private ProductType productType;

		protected UltraProductInfoBase(string productName, ProductType productType)
		{
			this.productName = productName;
			this.productType = productType;
		}

		public string ProductName { get { return this.productName; } }
		public ProductType Type { get { return this.productType; } }

		public abstract string Expiration { get; }
		public abstract LicenseStatus Status { get; }
		public abstract string Key { get; }
		protected internal abstract bool IsKeyValid(string key);
	}

	/// <summary>
	/// An installed product. The installed-product data (its key) is not present on this machine,
	/// so Key is null, Status is RegKeyNotFound and no key is valid.
	/// </summary>
	public class UltraProductInfo : UltraProductInfoBase
	{
		private string registryKey;
		private string productCode;
		private Guid productGuid;
		private bool requiresActivation;
		private byte majorVersion;
		private byte minorVersion;

		public UltraProductInfo(string productName, string registryKey, string productCode, Guid productGuid,
			bool requiresActivation, ProductType productType, byte majorVersion, byte minorVersion)
			: base(productName, productType)
		{
			this.registryKey = registryKey;
			this.productCode = productCode;
			this.productGuid = productGuid;
			this.requiresActivation = requiresActivation;
			this.majorVersion = majorVersion;
			this.minorVersion = minorVersion;
		}

		public string RegistryKey { get { return this.registryKey; } }
		public string ProductCode { get { return this.productCode; } }

		public override string Expiration { get { return string.Empty; } }
		public override LicenseStatus Status { get { return LicenseStatus.RegKeyNotFound; } }
		public override string Key { get { return null; } }

		protected internal override bool IsKeyValid(string key)
		{
			string installed = this.Key;
			return installed != null && key == installed;
		}

		public void DisplayPrompt()
		{
		}
	}

	/// <summary>
	/// Licence provider of the classic web controls; at run time it behaves as part 022's
	/// UltraLicenseProvider: no saved key gives a licence of the first product, a saved key must be
	/// accepted by one of the products, else LicenseException.
	/// </summary>
	public sealed class UltraLicenseProvider : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (context == null)
				return null;
			UltraLicenseAttributeBase attribute = null;
			object[] attributes = type.GetCustomAttributes(false);
			for (int i = 0; i < attributes.Length && attribute == null; i++)
				attribute = attributes[i] as UltraLicenseAttributeBase;
			if (attribute == null)
			{
				if (allowExceptions)
					throw new LicenseException(type, instance, "License attribute not found");
				return null;
			}
			if (context.UsageMode == LicenseUsageMode.Runtime)
			{
				string key;
				try
				{
					key = context.GetSavedLicenseKey(type, null);
				}
				catch (Exception)
				{
					key = null;
				}
				return this.GetRunTimeLicense(key, type, instance, allowExceptions, attribute);
			}
			UltraLicense license = this.GetDesignTimeLicense(type, instance, allowExceptions, attribute);
			if (license != null)
				context.SetSavedLicenseKey(type, license.LicenseKey);
			return license;
		}

		private UltraLicense GetRunTimeLicense(string key, Type type, object instance, bool allowExceptions, UltraLicenseAttributeBase attribute)
		{
			UltraProductInfoBase[] products = attribute.LicensedWithProducts;
			if (products == null)
				return null;
			if (key == null)
				return new UltraLicense(attribute.ComponentName, products[0], string.Empty);
			for (int i = 0; i < products.Length; i++)
			{
				if (products[i].IsKeyValid(key))
					return new UltraLicense(attribute.ComponentName, products[i], key);
			}
			if (allowExceptions)
				throw new LicenseException(type, instance, "Invalid license key");
			return null;
		}

		private UltraLicense GetDesignTimeLicense(Type type, object instance, bool allowExceptions, UltraLicenseAttributeBase attribute)
		{
			UltraProductInfoBase[] products = attribute.AllProducts;
			if (products == null || products.Length < 1)
				return null;
			UltraProductInfoBase best = null;
			for (int i = 0; i < products.Length; i++)
			{
				if (best == null || best.Status < products[i].Status)
					best = products[i];
				if (best.Status == LicenseStatus.Licensed)
					break;
			}
			switch (best.Status)
			{
				case LicenseStatus.BetaValid:
				case LicenseStatus.TrialValid:
				case LicenseStatus.ActivationGracePeriodValid:
				case LicenseStatus.Licensed:
					UltraProductInfo upi = best as UltraProductInfo;
					if (upi != null && allowExceptions)
						upi.DisplayPrompt();
					return new UltraLicense(attribute.ComponentName, best, null);
			}
			if (allowExceptions)
				throw new LicenseException(type, instance, "No licensed product found: " + best.Status);
			return null;
		}
	}
}
