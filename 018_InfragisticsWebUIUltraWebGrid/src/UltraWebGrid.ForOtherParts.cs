#region Using directives
using System;
using System.ComponentModel;
using Infragistics.WebUI.Shared;
#endregion

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// The members of UltraWebGrid that other parts call (the web combo, which drops a grid down, and
	/// the shared IProvideAppStyling) and that no file of the grid holds.
	/// </summary>
	public partial class UltraWebGrid
	{
		#region ImageDirectory
		/// <summary>
		/// The folder of the grid's images: the image folder of the layout's <see cref="ImageUrls"/>.
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue("")]
		public string ImageDirectory
		{
			get { return this.DisplayLayout.ImageUrls.ImageDirectory; }
			set { this.DisplayLayout.ImageUrls.ImageDirectory = value; }
		}
		#endregion

		#region App styling settings
		/// <summary>Whether the grid takes its styles from a style set (NotSet: the page's setting).</summary>
		[Category("Appearance"), DefaultValue(DefaultableBoolean.NotSet)]
		public DefaultableBoolean EnableAppStyling
		{
			get
			{
				object o = this.ViewState["EnableAppStyling"];
				return o == null ? DefaultableBoolean.NotSet : (DefaultableBoolean)o;
			}
			set
			{
				if (value == DefaultableBoolean.NotSet)
					this.ViewState.Remove("EnableAppStyling");
				else
					this.ViewState["EnableAppStyling"] = value;
			}
		}

		/// <summary>The folder of the style sets.</summary>
		[Category("Appearance"), DefaultValue("")]
		public string StyleSetPath
		{
			get
			{
				object o = this.ViewState["StyleSetPath"];
				return o == null ? string.Empty : (string)o;
			}
			set
			{
				if (value == null || value.Length == 0)
					this.ViewState.Remove("StyleSetPath");
				else
					this.ViewState["StyleSetPath"] = value;
			}
		}

		/// <summary>The name of the style set applied to the grid.</summary>
		[Category("Appearance"), DefaultValue("")]
		public string StyleSetName
		{
			get
			{
				object o = this.ViewState["StyleSetName"];
				return o == null ? string.Empty : (string)o;
			}
			set
			{
				if (value == null || value.Length == 0)
					this.ViewState.Remove("StyleSetName");
				else
					this.ViewState["StyleSetName"] = value;
			}
		}

		/// <summary>The folder of the style sheets: the style set path.</summary>
		string IProvideStyleSheet.StyleSheetDirectory
		{
			get { return this.StyleSetPath; }
			set { this.StyleSetPath = value; }
		}
		#endregion

		#region DataBound
		/// <summary>Raised when the grid has bound its data source.</summary>
		public event EventHandler DataBound;

		/// <summary>Raises DataBound.</summary>
		protected virtual void OnDataBound(EventArgs e)
		{
			if (this.DataBound != null)
				this.DataBound(this, e);
		}
		#endregion
	}
}
