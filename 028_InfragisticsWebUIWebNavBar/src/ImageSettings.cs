namespace Infragistics.WebUI.WebNavBar
{
	#region namespaces
	using System;
	#endregion

	/// <summary>
	/// Defines the visual appearance of a stateful button in the AppearanceActivity.
	/// </summary>
	/// <remarks>
	/// The Default URL is an absolute or virtual path to an image to display for the Default state.
	/// <para>
	/// If the DownUrl, HoverUrl, or DisabledUrl properties are set, then the control will track button states and will substitute the appropriate Url when necessary
	/// (Similarly, if Style.Font.Names, StyleDown.Font.Names, StyleHover.Font.Names, or StyleDisabled.Font.Names are set, then the appropriate CSS style will be applied). 
	/// </para>
	/// </remarks>
	internal struct ImageSettings
	{
		/// <summary>
		/// An absolute or virtual path to the image for the default state.
		/// </summary>
		public string Default;

		/// <summary>
		/// An absolute or virtual path to the image for the pressed state.
		/// </summary>
		public string Down;

		/// <summary>
		/// An absolute or virtual path to the image for the hover state.
		/// </summary>
		public string Hover;

		/// <summary>
		/// An absolute or virtual path to the image for the disabled state.
		/// </summary>
		public string Disabled;

		/// <summary>
		/// Constructs a new ImageSettings instance with the specified image urls.
		/// </summary>
		/// <param name="defaultImageUrl">An absolute or virtual path to an image.</param>
		/// <param name="downImageUrl">An absolute or virtual path to an image that indicates state when a button is pressed down.</param>
		/// <param name="hoverImageUrl">An absolute or virtual path to an image that indicates state when the mouse cursor is hovering over a button.</param>
		/// <param name="grayedImageUrl">An absolute or virtual path to an image that indicates disabled state of a button.</param>
		public ImageSettings(string defaultImageUrl, string downImageUrl, string hoverImageUrl, string grayedImageUrl) {
			this.Default = defaultImageUrl;
			this.Down = downImageUrl;
			this.Hover = hoverImageUrl;
			this.Disabled = grayedImageUrl;
		}

		/// <summary>
		/// Specifies whether an image is explicitly anchored to this instance. Runtime rendering style will differ based on the value of this property.
		/// </summary>
		public bool HasDown {
			// A url counts as present only when it is neither null nor empty.
			get {return (this.Down != String.Empty && this.Down != null);}
		}

		/// <summary>
		/// Specifies whether an image is explicitly anchored to this instance. Runtime rendering style will differ based on the value of this property.
		/// </summary>
		public bool HasHover {
			get {return (this.Hover != String.Empty && this.Hover != null);}
		}

		/// <summary>
		/// Specifies whether an image is explicitly anchored to this instance. Runtime rendering style will differ based on the value of this property.
		/// </summary>
		public bool HasDisabled {
			get {return (this.Disabled != String.Empty && this.Disabled != null);}
		}
	}
}
