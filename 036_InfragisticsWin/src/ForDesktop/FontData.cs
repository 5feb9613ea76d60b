using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// The font settings of an appearance. Unset values (null name, zero size, Default styles) leave
	/// the control's own font as it is.
	/// </summary>
	[Serializable]
	public class FontData
	{
		private string name;
		private float sizeInPoints;
		private DefaultableBoolean bold = DefaultableBoolean.Default;
		private DefaultableBoolean italic = DefaultableBoolean.Default;
		private DefaultableBoolean underline = DefaultableBoolean.Default;
		private DefaultableBoolean strikeout = DefaultableBoolean.Default;

		/// <summary>
		/// The font name (null when not set).
		/// </summary>
		public string Name { get { return this.name; } set { this.name = value; } }

		/// <summary>
		/// The font size in points (zero when not set).
		/// </summary>
		public float SizeInPoints { get { return this.sizeInPoints; } set { this.sizeInPoints = value; } }

		/// <summary>
		/// Whether the text is bold.
		/// </summary>
		public DefaultableBoolean Bold { get { return this.bold; } set { this.bold = value; } }

		/// <summary>
		/// Whether the text is italic.
		/// </summary>
		public DefaultableBoolean Italic { get { return this.italic; } set { this.italic = value; } }

		/// <summary>
		/// Whether the text is underlined.
		/// </summary>
		public DefaultableBoolean Underline { get { return this.underline; } set { this.underline = value; } }

		/// <summary>
		/// Whether the text is struck out.
		/// </summary>
		public DefaultableBoolean Strikeout { get { return this.strikeout; } set { this.strikeout = value; } }

		/// <summary>
		/// Bold as the designer writes it ("True", "False" or "Default").
		/// </summary>
		public string BoldAsString
		{
			get { return this.bold.ToString(); }
			set { this.bold = (DefaultableBoolean)Enum.Parse( typeof( DefaultableBoolean ), value, true ); }
		}

		/// <summary>
		/// Underline as the designer writes it ("True", "False" or "Default").
		/// </summary>
		public string UnderlineAsString
		{
			get { return this.underline.ToString(); }
			set { this.underline = (DefaultableBoolean)Enum.Parse( typeof( DefaultableBoolean ), value, true ); }
		}

		/// <summary>
		/// Returns a new font built from the base font with the settings that are set, or null when
		/// nothing is set.
		/// </summary>
		public Font CreateFont( Font baseFont )
		{
			if ( baseFont == null )
				return null;
			if ( this.name == null && this.sizeInPoints <= 0 && this.bold == DefaultableBoolean.Default &&
				this.italic == DefaultableBoolean.Default && this.underline == DefaultableBoolean.Default &&
				this.strikeout == DefaultableBoolean.Default )
				return null;
			FontStyle style = baseFont.Style;
			style = FontData.Apply( style, FontStyle.Bold, this.bold );
			style = FontData.Apply( style, FontStyle.Italic, this.italic );
			style = FontData.Apply( style, FontStyle.Underline, this.underline );
			style = FontData.Apply( style, FontStyle.Strikeout, this.strikeout );
			return new Font( this.name != null && this.name.Length > 0 ? this.name : baseFont.Name,
				this.sizeInPoints > 0 ? this.sizeInPoints : baseFont.SizeInPoints, style, GraphicsUnit.Point );
		}

		private static FontStyle Apply( FontStyle style, FontStyle flag, DefaultableBoolean setting )
		{
			if ( setting == DefaultableBoolean.True )
				return style | flag;
			if ( setting == DefaultableBoolean.False )
				return style & ~flag;
			return style;
		}
	}
}
