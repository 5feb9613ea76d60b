using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// The colours, font, image and alignment settings of an appearance beyond its back and fore colors.
	/// </summary>
	public partial class Appearance : AppearanceBase
	{
		private Color backColor2 = Color.Empty;
		private GradientStyle backGradientStyle = GradientStyle.Default;
		private Color borderColor = Color.Empty;
		private FontData fontData = new FontData();
		private object image;
		private HAlign imageHAlign = HAlign.Default;
		private VAlign imageVAlign = VAlign.Default;
		private HAlign textHAlign = HAlign.Default;
		private VAlign textVAlign = VAlign.Default;
		private Alpha themedElementAlpha = Alpha.Default;

		protected override Color BackColorValue { get { return this.backColor; } set { this.backColor = value; } }

		protected override Color ForeColorValue { get { return this.foreColor; } set { this.foreColor = value; } }

		/// <summary>
		/// The second color of a gradient back (Empty when not set).
		/// </summary>
		public override Color BackColor2 { get { return this.backColor2; } set { this.backColor2 = value; } }

		/// <summary>
		/// How the back blends from BackColor to BackColor2.
		/// </summary>
		public override GradientStyle BackGradientStyle { get { return this.backGradientStyle; } set { this.backGradientStyle = value; } }

		/// <summary>
		/// The border color (Empty when not set).
		/// </summary>
		public Color BorderColor { get { return this.borderColor; } set { this.borderColor = value; } }

		/// <summary>
		/// The font settings.
		/// </summary>
		public override FontData FontData { get { return this.fontData; } }

		/// <summary>
		/// Fills the rectangle with the back blending BackColor into BackColor2 as BackGradientStyle says (vertical
		/// unless horizontal or diagonal); false, drawing nothing, when the appearance has no gradient.
		/// </summary>
		public bool FillGradientBack( Graphics graphics, Rectangle rect )
		{
			if ( this.BackColor.IsEmpty || this.BackColor2.IsEmpty || this.BackGradientStyle == GradientStyle.None || this.BackGradientStyle == GradientStyle.Default || rect.Width <= 0 || rect.Height <= 0 )
				return false;
			System.Drawing.Drawing2D.LinearGradientMode mode = this.BackGradientStyle == GradientStyle.Horizontal ? System.Drawing.Drawing2D.LinearGradientMode.Horizontal
				: this.BackGradientStyle == GradientStyle.ForwardDiagonal ? System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal
				: this.BackGradientStyle == GradientStyle.BackwardDiagonal ? System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal : System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			using ( System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush( rect, this.BackColor, this.BackColor2, mode ) )
				graphics.FillRectangle( brush, rect );
			return true;
		}

		/// <summary>
		/// The image: an Image, or the index of an image in the control's image list (null when not set).
		/// </summary>
		public object Image { get { return this.image; } set { this.image = value; } }

		/// <summary>
		/// The horizontal alignment of the image.
		/// </summary>
		public HAlign ImageHAlign { get { return this.imageHAlign; } set { this.imageHAlign = value; } }

		/// <summary>
		/// The vertical alignment of the image.
		/// </summary>
		public VAlign ImageVAlign { get { return this.imageVAlign; } set { this.imageVAlign = value; } }

		/// <summary>
		/// The horizontal alignment of the text.
		/// </summary>
		public HAlign TextHAlign { get { return this.textHAlign; } set { this.textHAlign = value; } }

		/// <summary>
		/// The horizontal alignment of the text as the designer writes it ("Left", "Center"...).
		/// </summary>
		public string TextHAlignAsString
		{
			get { return this.textHAlign.ToString(); }
			set { this.textHAlign = (HAlign)Enum.Parse( typeof( HAlign ), value, true ); }
		}

		/// <summary>
		/// The vertical alignment of the text.
		/// </summary>
		public VAlign TextVAlign { get { return this.textVAlign; } set { this.textVAlign = value; } }

		/// <summary>
		/// Whether themed parts are drawn see-through.
		/// </summary>
		public override Alpha ThemedElementAlpha { get { return this.themedElementAlpha; } set { this.themedElementAlpha = value; } }

		/// <summary>
		/// Clears the back color.
		/// </summary>
		public void ResetBackColor()
		{
			this.backColor = Color.Empty;
		}

		/// <summary>
		/// Clears every setting.
		/// </summary>
		public void Reset()
		{
			this.backColor = Color.Empty;
			this.foreColor = Color.Empty;
			this.fontBold = false;
			this.backColor2 = Color.Empty;
			this.backGradientStyle = GradientStyle.Default;
			this.borderColor = Color.Empty;
			this.fontData = new FontData();
			this.image = null;
			this.imageHAlign = HAlign.Default;
			this.imageVAlign = VAlign.Default;
			this.textHAlign = HAlign.Default;
			this.textVAlign = VAlign.Default;
			this.themedElementAlpha = Alpha.Default;
		}
	}
}
