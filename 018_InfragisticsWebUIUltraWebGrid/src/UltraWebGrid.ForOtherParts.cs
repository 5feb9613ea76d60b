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
	}
}
