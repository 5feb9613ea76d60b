using System;
using System.ComponentModel;
using Microsoft.Win32;

namespace Infragistics.Web.UI.Framework
{
	#region UltraLicenseAttributeBase

	/// <summary>
	/// Names the licensed component and the products it is licensed with; UltraLicenseProvider
	/// looks for it on the control type.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public abstract class UltraLicenseAttributeBase : Attribute
	{
		private string componentName;

		protected UltraLicenseAttributeBase(string componentName)
		{
			this.componentName = componentName;
		}

		public string ComponentName
		{
			get { return this.componentName; }
		}

		/// <summary>
		/// Products whose key is accepted at run time.
		/// </summary>
		public abstract UltraProductInfoBase[] LicensedWithProducts { get; }

		/// <summary>
		/// Products considered at design time.
		/// </summary>
		public virtual UltraProductInfoBase[] AllProducts
		{
			get { return this.LicensedWithProducts; }
		}
	}

	#endregion // UltraLicenseAttributeBase

	#region UltraLicenseAttribute

	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class UltraLicenseAttribute : UltraLicenseAttributeBase
	{
		private static readonly UltraProductInfoBase[] products;

		static UltraLicenseAttribute()
		{
			Version version = new Version("8.3.20083.1009");
			byte major = (byte)version.Major;
			byte minor = (byte)version.Minor;

			// With version 8.3 this is 8*3+3-19 = 8, formatted as "08".
			string output = (major * 3 + minor - 19).ToString("00");

			ProductType web = ProductType.WebFormsComponent;

			// Select first, then the web client edition.
			products = new UltraProductInfoBase[]
			{
				new UltraProductInfo("NetAdvantage Select", 
					"Infragistics\\NetAdvantage\\Net\\Full\\CLR2x", 
					"93" + output, new Guid("{65FF9BF3-D092-44AE-8DF9-7538186926DD}"), true, web, major, minor),
				new UltraProductInfo("NetAdvantage Web Client", 
					FrameworkAssemblyRef.naKeyString, 
					"94" + output, new Guid("{97A06D93-5B3B-47F6-9574-8E468CD26A79}"), true, web, major, minor)
			};
		}

		public UltraLicenseAttribute(string componentName) : base(componentName)
		{
		}

		public override UltraProductInfoBase[] LicensedWithProducts
		{
			get { return products; }
		}
	}

	#endregion // UltraLicenseAttribute

	#region UltraProductInfo

	/// <summary>
	/// An installed product, described by the registry entry the installer writes under
	/// HKEY_LOCAL_MACHINE\SOFTWARE\{registryKey}. Where there is no such entry the product is
	/// reported as not found and accepts no key.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class UltraProductInfo : UltraProductInfoBase
	{
		private string registryKey;
		private string productCode;
		private Guid productGuid;
		private bool requiresActivation;
		private byte majorVersion;
		private byte minorVersion;
		private bool loaded;
		private LicenseStatus status = LicenseStatus.Unchecked;
		private string key = string.Empty;
		private string companyName = string.Empty;
		private string userName = string.Empty;
		private string expiration = string.Empty;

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

		private void EnsureLoaded()
		{
			if (this.loaded)
				return;

			this.loaded = true;

			try
			{
				string path = "SOFTWARE\\" + this.registryKey + "\\" + this.majorVersion + "." + this.minorVersion;
				using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(path))
				{
					if (regKey == null)
					{
						this.status = LicenseStatus.RegKeyNotFound;
						return;
					}

					this.key = regKey.GetValue("Key") as string ?? string.Empty;
					this.companyName = regKey.GetValue("Company") as string ?? string.Empty;
					this.userName = regKey.GetValue("User") as string ?? string.Empty;
					this.expiration = regKey.GetValue("Expiration") as string ?? string.Empty;

					// The stored key must belong to this product: it starts with the product code.
					if (this.key.Length == 0 || !this.key.StartsWith(this.productCode, StringComparison.Ordinal))
						this.status = LicenseStatus.CDKeyInvalid;
					else
						this.status = LicenseStatus.Licensed;
				}
			}
			catch (System.Security.SecurityException)
			{
				this.status = LicenseStatus.InsufficientSecurityPermissions;
			}
			catch (Exception)
			{
				this.status = LicenseStatus.RegKeyNotFound;
			}
		}

		public override string Expiration
		{
			get { this.EnsureLoaded(); return this.expiration; }
		}

		public override bool RequiresActivation
		{
			get { return this.requiresActivation; }
		}

		public override bool Expired
		{
			get { return this.Status == LicenseStatus.TrialExpired || this.Status == LicenseStatus.ActivationGracePeriodExpired; }
		}

		public override LicenseStatus Status
		{
			get { this.EnsureLoaded(); return this.status; }
		}

		public override string Key
		{
			get { this.EnsureLoaded(); return this.key; }
		}

		public override string CompanyName
		{
			get { this.EnsureLoaded(); return this.companyName; }
		}

		public override string UserName
		{
			get { this.EnsureLoaded(); return this.userName; }
		}

		public Guid ProductGuid
		{
			get { return this.productGuid; }
		}

		/// <summary>
		/// A key is valid only when it is the key of this installed, licensed product.
		/// </summary>
		protected internal override bool IsKeyValid(string key)
		{
			return key != null && this.Status == LicenseStatus.Licensed && key == this.Key;
		}

		/// <summary>
		/// Tells the developer at design time which product the component is licensed with.
		/// </summary>
		public void DisplayPrompt()
		{
			if (this.Status == LicenseStatus.Licensed)
				return;

			try
			{
				System.Windows.Forms.MessageBox.Show(
					SR.GetString("LicenseExceptionUnlicensedProgram", this.ProductName),
					SR.GetString("LicensedProductPromptDialogTitle", this.ProductName));
			}
			catch
			{
			}
		}
	}

	#endregion // UltraProductInfo
}
