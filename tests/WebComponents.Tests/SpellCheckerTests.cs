using System;
using System.Reflection;
using Infragistics.WebUI.WebSpellChecker;
using Xunit;

namespace WebComponents.Tests
{
	// 031's option objects (the spell checker control itself is absent): the settings hand out their
	// dialog options, keep what is set and reset it to the defaults.
	public class SpellCheckerTests
	{
		[Fact]
		public void SettingsKeepAndResetDialogOptions()
		{
			// The constructors are internal (the absent control makes the settings).
			Settings settings = (Settings)Activator.CreateInstance(typeof(Settings), BindingFlags.Instance | BindingFlags.NonPublic, null,
				new object[] { new WebSpellChecker() }, null);

			Assert.Equal(360, settings.DialogOptions.WindowWidth);
			settings.DialogOptions.WindowWidth = 500;
			Assert.Equal(500, settings.DialogOptions.WindowWidth);
			Assert.Equal("(Has Data)", settings.DialogOptions.ToString());

			settings.ResetDialogOptions();

			Assert.Equal(360, settings.DialogOptions.WindowWidth);
			Assert.True(settings.DialogOptions.IsEmpty);
		}
	}
}
