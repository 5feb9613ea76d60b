using System;
using System.ComponentModel;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.Framework;
using Xunit;

namespace WebUIFramework.Tests
{
	public class LicenseTests
	{
		/// <summary>
		/// A run-time license context holding the key a licenses.licx build would have saved.
		/// </summary>
		private class SavedKeyContext : LicenseContext
		{
			private readonly string _key;

			public SavedKeyContext(string key)
			{
				this._key = key;
			}

			public override LicenseUsageMode UsageMode
			{
				get { return LicenseUsageMode.Runtime; }
			}

			public override string GetSavedLicenseKey(Type type, System.Reflection.Assembly resourceAssembly)
			{
				return this._key;
			}
		}

		[Fact]
		public void ARunTimeControlGetsItsLicenseWithoutASavedKey()
		{
			WebSlider slider = new WebSlider();
			UltraLicense license = ((IUltraLicensedComponent)slider).License;
			Assert.NotNull(license);
			Assert.Equal("WebSlider", license.ComponentName);
			Assert.Equal(ProductType.WebFormsComponent, license.ProductInfo.Type);
		}

		[Fact]
		public void ASavedKeyNoInstalledProductHoldsIsRefused()
		{
			UltraLicenseProvider provider = new UltraLicenseProvider();
			Assert.Throws<LicenseException>(() =>
				provider.GetLicense(new SavedKeyContext("9408-not-a-key"), typeof(WebSlider), null, true));
		}
	}
}
