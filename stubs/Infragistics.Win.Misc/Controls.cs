// Stand-in for the Infragistics.Win.Misc library (outside code no registry serves): the label, button and
// group box the desktop screens use, written from their callers on the standard Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Copies the colours, font and image of an appearance onto a standard control.
	/// </summary>
	internal static class AppearanceApplier
	{
		internal static void Apply( Control control, Infragistics.Win.Appearance appearance )
		{
			if ( appearance == null )
				return;
			if ( !appearance.BackColor.IsEmpty )
				control.BackColor = appearance.BackColor;
			if ( !appearance.ForeColor.IsEmpty )
				control.ForeColor = appearance.ForeColor;
			Font font = appearance.FontData.CreateFont( control.Font );
			if ( font != null )
				control.Font = font;
			Image image = appearance.Image as Image;
			if ( image != null && control is ButtonBase )
				( (ButtonBase)control ).Image = image;
			else if ( image != null && control is Label )
				( (Label)control ).Image = image;
		}
	}

	/// <summary>
	/// A label; with HotTracking on it shows the hot-track colours while the mouse is over it.
	/// </summary>
	public class UltraLabel : Label, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		private Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance hotTrackAppearance = new Infragistics.Win.Appearance();
		private bool hotTracking;
		private UIElementBorderStyle borderStyleOuter;
		private Color normalForeColor = Color.Empty;

		public UltraLabel()
		{
			this.BackColor = Color.Transparent;
		}

		public new Infragistics.Win.Appearance Appearance
		{
			get { return this.appearance; }
			set { this.appearance = value; AppearanceApplier.Apply( this, value ); }
		}

		public Infragistics.Win.Appearance HotTrackAppearance
		{
			get { return this.hotTrackAppearance; }
			set { this.hotTrackAppearance = value; }
		}

		public bool HotTracking { get { return this.hotTracking; } set { this.hotTracking = value; } }

		public UIElementBorderStyle BorderStyleOuter
		{
			get { return this.borderStyleOuter; }
			set
			{
				this.borderStyleOuter = value;
				this.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		protected override void OnMouseEnter( EventArgs e )
		{
			if ( this.hotTracking && this.hotTrackAppearance != null && !this.hotTrackAppearance.ForeColor.IsEmpty )
			{
				this.normalForeColor = this.ForeColor;
				this.ForeColor = this.hotTrackAppearance.ForeColor;
			}
			base.OnMouseEnter( e );
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			if ( !this.normalForeColor.IsEmpty )
			{
				this.ForeColor = this.normalForeColor;
				this.normalForeColor = Color.Empty;
			}
			base.OnMouseLeave( e );
		}
	}

	/// <summary>
	/// A push button whose image is drawn at ImageSize.
	/// </summary>
	public class UltraButton : Button, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		private Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
		private Size imageSize = new Size( 16, 16 );

		public new Infragistics.Win.Appearance Appearance
		{
			get { return this.appearance; }
			set { this.appearance = value; AppearanceApplier.Apply( this, value ); }
		}

		public Size ImageSize { get { return this.imageSize; } set { this.imageSize = value; } }
	}

	/// <summary>
	/// A group box.
	/// </summary>
	public class UltraGroupBox : GroupBox, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		private Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance contentAreaAppearance = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance headerAppearance = new Infragistics.Win.Appearance();
		private GroupBoxBorderStyle borderStyle;
		private UIElementBorderStyle headerBorderStyle;
		private GroupBoxHeaderPosition headerPosition;
		private bool supportThemes = true;

		public GroupBoxBorderStyle BorderStyle { get { return this.borderStyle; } set { this.borderStyle = value; } }

		public Infragistics.Win.Appearance Appearance
		{
			get { return this.appearance; }
			set { this.appearance = value; AppearanceApplier.Apply( this, value ); }
		}

		public Infragistics.Win.Appearance ContentAreaAppearance
		{
			get { return this.contentAreaAppearance; }
			set { this.contentAreaAppearance = value; AppearanceApplier.Apply( this, value ); }
		}

		public Infragistics.Win.Appearance HeaderAppearance { get { return this.headerAppearance; } set { this.headerAppearance = value; } }

		public UIElementBorderStyle HeaderBorderStyle { get { return this.headerBorderStyle; } set { this.headerBorderStyle = value; } }

		public GroupBoxHeaderPosition HeaderPosition { get { return this.headerPosition; } set { this.headerPosition = value; } }

		public bool SupportThemes { get { return this.supportThemes; } set { this.supportThemes = value; } }
	}

	public enum GroupBoxBorderStyle { Default, RectangularEdge, Rounded4 }

	public enum GroupBoxHeaderPosition { Default, TopInsideBorder, BottomInsideBorder }
}
