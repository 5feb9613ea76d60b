using System;
using System.ComponentModel;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;
using Xunit;

namespace WebControls.Tests
{
	/// <summary>Runtime behaviour of the web controls' licence provider.</summary>
	public class LicenceTests
	{
		private class SavedKeyContext : LicenseContext
		{
			private string key;
			public SavedKeyContext(string key) { this.key = key; }
			public override LicenseUsageMode UsageMode { get { return LicenseUsageMode.Runtime; } }
			public override string GetSavedLicenseKey(Type type, System.Reflection.Assembly resourceAssembly) { return key; }
		}

		// The provider named by the control's LicenseProvider attribute, asked as LicenseManager asks it
		// (Mono's LicenseManager.Validate hands back no licence object, so it is asked directly).
		private static License Validate(string savedKey)
		{
			LicenseProviderAttribute a = (LicenseProviderAttribute)Attribute.GetCustomAttribute(typeof(WebDateChooser), typeof(LicenseProviderAttribute));
			LicenseProvider p = (LicenseProvider)Activator.CreateInstance(a.LicenseProvider);
			return p.GetLicense(new SavedKeyContext(savedKey), typeof(WebDateChooser), null, true);
		}

		[Fact]
		public void NoSavedKey_GivesTheFirstProductsLicence()
		{
			UltraLicense l = Validate(null) as UltraLicense;
			Assert.NotNull(l);
			Assert.Equal("WebDateChooser", l.ComponentName);
			Assert.Equal("NetAdvantage for .NET", l.ProductInfo.ProductName);
		}

		[Fact]
		public void ASavedKeyNoProductAccepts_IsRefused()
		{
			Assert.Throws<LicenseException>(() => Validate("{Trial}"));
		}
	}
}
