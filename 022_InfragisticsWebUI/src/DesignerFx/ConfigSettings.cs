/*
 * Holds three style settings for the designer and moves them to and from the registry under a
 * fixed product path with a "Version8.3\Settings" subkey. Load looks under the current user first,
 * then under the classes root. Save writes to the classes root only if that key opens for writing,
 * and otherwise opens or creates it under the current user. Callers set the properties before Save
 * and read them after Load returns true.
 */
using Microsoft.Win32;

namespace Infragistics.Web.UI.DesignerFx
{
	public class ConfigSettings
	{
		private const string settingsRegPath
			= @"Infragistics\NetAdvantage\Net\Full\ASP.NET\CLR2x";

		private string defaultStyleLibraryPath = string.Empty;
		private string defaultStyleSet = string.Empty;
		/// <summary>
		/// Starts as true, so the import message stays on unless a stored value turns it off.
		/// </summary>
		private bool displayStyleSetImportMessage = true;

		public ConfigSettings() { }

		public bool Load()
		{
			RegistryKey key = Registry.CurrentUser.OpenSubKey( settingsRegPath );

			if( key == null )
				key = Registry.ClassesRoot.OpenSubKey( settingsRegPath );

			if( key == null )
				return false;

			RegistryKey versionKey = key.OpenSubKey( "Version8.3" );

			if( versionKey == null )
				return false;

			RegistryKey settingsKey = versionKey.OpenSubKey( "Settings" );

			if( settingsKey == null )
				return false;

			// read the DisplayStyleSetImportMessage setting
			object o = settingsKey.GetValue( "DisplayStyleSetImportMessage" );

			// A missing value keeps the current flag, and any text other than "true" in any case
			// turns it off.
			if( o != null )
			{
                string s = o.ToString();
				if( s.ToLower() == "true" )
					DisplayStyleSetImportMessage = true;
				else
					DisplayStyleSetImportMessage = false;
			}


			// read the "DefaultStyleLibraryPath" key
			o = settingsKey.GetValue( "DefaultStyleLibraryPath" );

			// If either string value is missing, Load returns false and assigns neither string,
			// though the flag may already have been set above.
			if( o == null )
				return false;

			// read the "Default style" key
			object o2 = settingsKey.GetValue( "DefaultStyleSet" );

			if( o2 == null )
				return false;

			// set styleLibraryGroup style set
			DefaultStyleLibraryPath = o.ToString();
			DefaultStyleSet = o2.ToString();
			return true;
		}

		public bool Save()
		{
			RegistryKey key = Registry.ClassesRoot.OpenSubKey( settingsRegPath, true );

			if( key == null )
			{
				// Save to the current user key
				key = Registry.CurrentUser.CreateSubKey( settingsRegPath );

				if( key == null )
					return false;
			}

			RegistryKey versionKey = key.OpenSubKey( "Version8.3", true );

			if( versionKey == null )
			{
				versionKey = key.CreateSubKey( "Version8.3" );

				if( versionKey == null )
					return false;
			}

			RegistryKey settingsKey = versionKey.OpenSubKey( "Settings", true );

			if( settingsKey == null )
			{
				settingsKey = versionKey.CreateSubKey( "Settings" );

				if (settingsKey == null )
					return false;
			}

			// set values
			settingsKey.SetValue( "DefaultStyleLibraryPath", this.DefaultStyleLibraryPath );
			settingsKey.SetValue( "DefaultStyleSet", this.DefaultStyleSet );

			// The bool is written as its text, such as "True", which Load matches after
			// lowercasing.
			settingsKey.SetValue( "DisplayStyleSetImportMessage", this.DisplayStyleSetImportMessage );

			return true;
		}

		public string DefaultStyleLibraryPath
		{
			get { return defaultStyleLibraryPath; }
			set { defaultStyleLibraryPath = value; }
		}

		public string DefaultStyleSet
		{
			get { return defaultStyleSet; }
			set { defaultStyleSet = value; }
		}

		public bool DisplayStyleSetImportMessage
		{
			get { return displayStyleSetImportMessage;}
			set { displayStyleSetImportMessage = value;}
		}
	}
}
