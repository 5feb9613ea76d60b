// Stand-in for the Infragistics.Win.UltraWinStatusBar library (outside code no registry serves), written from
// its callers on the standard StatusStrip: each panel is a status label.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>
	/// A status bar of panels.
	/// </summary>
	public class UltraStatusBar : StatusStrip
	{
		private StatusPanelsCollection panels;

		public UltraStatusBar() { this.panels = new StatusPanelsCollection( this ); }

		public StatusPanelsCollection Panels { get { return this.panels; } }
	}

	/// <summary>
	/// The panels of a status bar.
	/// </summary>
	public class StatusPanelsCollection
	{
		private UltraStatusBar bar;
		private System.Collections.Generic.List<UltraStatusPanel> list = new System.Collections.Generic.List<UltraStatusPanel>();

		internal StatusPanelsCollection( UltraStatusBar bar ) { this.bar = bar; }

		public int Count { get { return this.list.Count; } }

		public UltraStatusPanel this[ int index ] { get { return this.list[ index ]; } }

		public void AddRange( UltraStatusPanel[] panels )
		{
			foreach ( UltraStatusPanel panel in panels )
			{
				this.list.Add( panel );
				this.bar.Items.Add( panel.Label );
			}
		}
	}

	/// <summary>
	/// A panel showing a text.
	/// </summary>
	public class UltraStatusPanel
	{
		private ToolStripStatusLabel label = new ToolStripStatusLabel();
		private PanelSizingMode sizingMode;

		internal ToolStripStatusLabel Label { get { return this.label; } }

		public string Text { get { return this.label.Text; } set { this.label.Text = value; } }

		public PanelSizingMode SizingMode
		{
			get { return this.sizingMode; }
			set { this.sizingMode = value; this.label.Spring = value == PanelSizingMode.Spring; }
		}

		public PanelStyle Style { get; set; }
	}

	public enum PanelSizingMode { Default, Fixed, Automatic, Spring }
	public enum PanelStyle { Default, Text, AutoStatusText }
}
