// Stand-in for the Infragistics.Win tool tip window the toolbars manager shows over its tools, written
// from its caller (UltraToolbarsManager.DisplayToolTipHelper); it shows through a Windows Forms tool tip.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// A tool tip with a title and text, shown at a screen point over its owner form.
	/// </summary>
	public class ToolTip
	{
		private System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
		private Font font;

		/// <summary>Pixels added to the right of the text.</summary>
		public int RightMargin { get; set; }

		/// <summary>The look of the tip.</summary>
		public ToolTipDisplayStyle DisplayStyle { get; set; }

		/// <summary>The border of the tip.</summary>
		public ToolTipBorderStyle BorderStyle { get; set; }

		/// <summary>The bold title above the text.</summary>
		public string ToolTipTitle { get; set; }

		/// <summary>The text of the tip.</summary>
		public string ToolTipText { get; set; }

		/// <summary>Whether the text is formatted or raw.</summary>
		public ToolTipTextStyle ToolTipTextStyle { get; set; }

		/// <summary>Milliseconds before the tip shows.</summary>
		public int InitialDelay { get; set; }

		/// <summary>Milliseconds the tip stays; 0 keeps it until it is hidden.</summary>
		public int AutoPopDelay { get; set; }

		/// <summary>The form the tip shows over.</summary>
		public Form Owner { get; set; }

		/// <summary>
		/// The font of the text; the tip keeps its own copy, as callers dispose the one they set.
		/// </summary>
		public Font Font
		{
			get { return this.font; }
			set
			{
				if ( this.font != null )
					this.font.Dispose();

				this.font = value != null ? (Font)value.Clone() : null;
			}
		}

		/// <summary>
		/// Shows the tip at the screen point.
		/// </summary>
		public void Show( Point screenPoint, bool rightAligned )
		{
			if ( this.Owner == null || this.Owner.IsDisposed )
				return;

			this.tip.ToolTipTitle = this.ToolTipTitle != null ? this.ToolTipTitle : string.Empty;
			this.tip.InitialDelay = this.InitialDelay;

			Point clientPoint = this.Owner.PointToClient( screenPoint );

			if ( this.AutoPopDelay > 0 )
				this.tip.Show( this.ToolTipText, this.Owner, clientPoint, this.AutoPopDelay );
			else
				this.tip.Show( this.ToolTipText, this.Owner, clientPoint );
		}

		/// <summary>
		/// Shows the tip at the screen point, below the exclusion rectangle when the point lies in it.
		/// </summary>
		public void Show( Point screenPoint, int delay, bool p2, bool p3, bool p4, Rectangle exclusionRect, bool p6, bool p7 )
		{
			if ( exclusionRect.Contains( screenPoint ) )
				screenPoint.Y = exclusionRect.Bottom;

			this.Show( screenPoint, false );
		}
	}
}
