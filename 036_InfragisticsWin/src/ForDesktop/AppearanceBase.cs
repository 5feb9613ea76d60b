using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// The settings an object's appearance offers (Appearance holds them).
	/// </summary>
	public abstract partial class AppearanceBase
	{
		/// <summary>
		/// The back color (Empty when not set).
		/// </summary>
		public Color BackColor { get { return this.BackColorValue; } set { this.BackColorValue = value; } }

		/// <summary>
		/// The fore color (Empty when not set).
		/// </summary>
		public Color ForeColor { get { return this.ForeColorValue; } set { this.ForeColorValue = value; } }

		/// <summary>
		/// The back color the appearance holds.
		/// </summary>
		protected abstract Color BackColorValue { get; set; }

		/// <summary>
		/// The fore color the appearance holds.
		/// </summary>
		protected abstract Color ForeColorValue { get; set; }

		/// <summary>
		/// The second color of a gradient back (Empty when not set).
		/// </summary>
		public abstract Color BackColor2 { get; set; }

		/// <summary>
		/// How the back blends from BackColor to BackColor2.
		/// </summary>
		public abstract GradientStyle BackGradientStyle { get; set; }

		/// <summary>
		/// The font settings.
		/// </summary>
		public abstract FontData FontData { get; }

		/// <summary>
		/// Whether themed parts are drawn see-through.
		/// </summary>
		public abstract Alpha ThemedElementAlpha { get; set; }
	}
}
