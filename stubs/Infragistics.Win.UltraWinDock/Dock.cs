// Stand-in for the Infragistics.Win.UltraWinDock library (outside code no registry serves), written from its
// callers: the dock manager shows its panes as fly-outs. Each unpinned pane gets a tab button in the unpinned
// tab area of its side; a fly-out shows the pane's window in the auto-hide control along that side of the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Keeps the dockable panes of a form and shows them.
	/// </summary>
	public class UltraDockManager : Component, ISupportInitialize
	{
		private DockAreasCollection dockAreas;
		private Control hostControl;
		private List<UnpinnedTabArea> tabAreas = new List<UnpinnedTabArea>();
		private AutoHideControl autoHideControl;
		private DockableControlPane flyoutPane;
		private Timer autoHideTimer;
		private bool flyoutEntered;

		public event ControlPaneEventHandler AfterHideFlyout;
		public event CancelableControlPaneEventHandler BeforeShowFlyout;

		public UltraDockManager() { this.dockAreas = new DockAreasCollection( this ); }

		public UltraDockManager( IContainer container ) : this() { container.Add( this ); }

		public DockAreasCollection DockAreas { get { return this.dockAreas; } }
		public Control HostControl { get { return this.hostControl; } set { this.hostControl = value; } }
		public AnimationSpeed AnimationSpeed { get; set; }
		public int AutoHideDelay { get; set; }
		public bool ShowCloseButton { get; set; }
		public int SplitterBarWidth { get; set; }

		/// <summary>The pane shown as a fly-out now, or null.</summary>
		internal DockableControlPane FlyoutPane { get { return this.flyoutPane; } }

		/// <summary>
		/// The pane that holds the control, or null.
		/// </summary>
		public DockableControlPane PaneFromControl( Control control )
		{
			foreach ( DockAreaPane area in this.dockAreas )
			{
				foreach ( DockablePaneBase pane in area.Panes )
				{
					DockableControlPane controlPane = pane as DockableControlPane;
					if ( controlPane != null && controlPane.Control == control )
						return controlPane;
				}
			}
			return null;
		}

		public void BeginUpdate() { }

		public void EndUpdate() { this.RefreshTabs(); }

		/// <summary>
		/// Hides the fly-out pane.
		/// </summary>
		public void FlyIn()
		{
			DockableControlPane pane = this.flyoutPane;
			if ( pane == null )
				return;
			this.flyoutPane = null;
			if ( this.autoHideTimer != null )
				this.autoHideTimer.Stop();
			Control window = pane.Window;
			if ( window != null )
				window.Visible = false;
			if ( this.autoHideControl != null )
				this.autoHideControl.Visible = false;
			if ( this.AfterHideFlyout != null )
				this.AfterHideFlyout( this, new ControlPaneEventArgs( pane ) );
		}

		/// <summary>
		/// Shows the pane along its side of the host, unless BeforeShowFlyout cancels.
		/// </summary>
		internal void ShowFlyout( DockableControlPane pane )
		{
			if ( this.BeforeShowFlyout != null )
			{
				CancelableControlPaneEventArgs e = new CancelableControlPaneEventArgs( pane );
				this.BeforeShowFlyout( this, e );
				if ( e.Cancel )
					return;
			}
			if ( this.flyoutPane != null && this.flyoutPane != pane )
				this.FlyIn();
			this.flyoutPane = pane;
			Control window = pane.Window;
			Control host = this.hostControl;
			if ( window == null || host == null )
				return;
			Control holder = this.autoHideControl;
			if ( holder == null )
			{
				holder = host;
				if ( window.Parent != host && window.Parent == null )
					host.Controls.Add( window );
			}
			foreach ( Control child in holder.Controls )
				child.Visible = child == window;
			// as wide as asked, never narrower than the pane's control, so its whole content shows
			int width = Math.Max( pane.FlyoutSize.Width > 0 ? pane.FlyoutSize.Width : window.Width, pane.Control.Width );
			bool left = pane.Area != null && pane.Area.DockedLocation == DockedLocation.DockedLeft;
			// beside the tab area of the pane's side, which spans the host between its toolbars and status bar
			Rectangle client = host.ClientRectangle;
			foreach ( UnpinnedTabArea area in this.tabAreas )
			{
				if ( area.Dock == ( left ? DockStyle.Left : DockStyle.Right ) && area.Visible && area.Height > 0 )
					client = left ? Rectangle.FromLTRB( area.Right, area.Top, client.Right, area.Bottom ) : Rectangle.FromLTRB( client.Left, area.Top, area.Left, area.Bottom );
			}
			Rectangle bounds = left
				? new Rectangle( client.Left, client.Top, width, client.Height )
				: new Rectangle( client.Right - width, client.Top, width, client.Height );
			if ( holder != host )
			{
				holder.Bounds = bounds;
				window.Bounds = new Rectangle( 0, 0, bounds.Width, bounds.Height );
				holder.Visible = true;
				holder.BringToFront();
			}
			else
				window.Bounds = bounds;
			window.Visible = true;
			window.BringToFront();
			pane.Control.Visible = true;
			// the control fills its window below the window's caption, shown from its start
			if ( pane.Control is ScrollableControl )
				( (ScrollableControl)pane.Control ).AutoScrollPosition = Point.Empty;
			if ( window != pane.Control )
				pane.Control.Size = new Size( window.Width - pane.Control.Left, window.Height - pane.Control.Top );
			this.flyoutEntered = false;
			if ( this.autoHideTimer == null )
			{
				this.autoHideTimer = new Timer();
				this.autoHideTimer.Tick += delegate { this.CheckAutoHide(); };
			}
			this.autoHideTimer.Interval = Math.Max( this.AutoHideDelay, 100 );
			this.autoHideTimer.Start();
		}

		/// <summary>
		/// A fly-out flies back in once the mouse has been over it (or the focus in it) and the mouse has left it
		/// and its tabs with the focus outside it.
		/// </summary>
		private void CheckAutoHide()
		{
			Control shown = this.flyoutPane == null ? null : this.autoHideControl ?? this.flyoutPane.Window;
			if ( shown == null || shown.IsDisposed )
				this.autoHideTimer.Stop();
			if ( shown == null || shown.IsDisposed || !shown.Visible )
				return;
			bool over = shown.RectangleToScreen( shown.ClientRectangle ).Contains( Control.MousePosition );
			foreach ( UnpinnedTabArea area in this.tabAreas )
				over |= area.Visible && area.RectangleToScreen( area.ClientRectangle ).Contains( Control.MousePosition );
			if ( over || shown.ContainsFocus )
				this.flyoutEntered = true;
			else if ( this.flyoutEntered )
				this.FlyIn();
		}

		internal void Register( UnpinnedTabArea area )
		{
			if ( !this.tabAreas.Contains( area ) )
				this.tabAreas.Add( area );
			this.RefreshTabs();
		}

		internal void Register( AutoHideControl control )
		{
			this.autoHideControl = control;
			control.Visible = false;
		}

		/// <summary>
		/// One tab button per unpinned, open pane in the tab area of its side.
		/// </summary>
		internal void RefreshTabs()
		{
			foreach ( UnpinnedTabArea area in this.tabAreas )
				area.Controls.Clear();
			foreach ( DockAreaPane dockArea in this.dockAreas )
			{
				DockStyle side = dockArea.DockedLocation == DockedLocation.DockedLeft ? DockStyle.Left
					: dockArea.DockedLocation == DockedLocation.DockedTop ? DockStyle.Top
					: dockArea.DockedLocation == DockedLocation.DockedBottom ? DockStyle.Bottom : DockStyle.Right;
				UnpinnedTabArea tabArea = this.tabAreas.Find( delegate( UnpinnedTabArea a ) { return a.Dock == side; } );
				if ( tabArea == null )
					continue;
				foreach ( DockablePaneBase pane in dockArea.Panes )
				{
					DockableControlPane controlPane = pane as DockableControlPane;
					if ( controlPane == null || controlPane.Pinned || controlPane.Closed )
						continue;
					tabArea.AddTab( controlPane );
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && this.autoHideTimer != null )
				this.autoHideTimer.Dispose();
			base.Dispose( disposing );
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit()
		{
			foreach ( DockAreaPane area in this.dockAreas )
			{
				foreach ( DockablePaneBase pane in area.Panes )
				{
					DockableControlPane controlPane = pane as DockableControlPane;
					if ( controlPane != null && controlPane.Window != null && !controlPane.Pinned )
						controlPane.Window.Visible = false;
				}
			}
			this.RefreshTabs();
		}
	}

	/// <summary>
	/// The dock areas of a manager.
	/// </summary>
	public class DockAreasCollection : IEnumerable
	{
		private UltraDockManager manager;
		private List<DockAreaPane> list = new List<DockAreaPane>();

		internal DockAreasCollection( UltraDockManager manager ) { this.manager = manager; }

		public int Count { get { return this.list.Count; } }

		public DockAreaPane this[ int index ] { get { return this.list[ index ]; } }

		public void AddRange( DockAreaPane[] areas )
		{
			foreach ( DockAreaPane area in areas )
			{
				area.Manager = this.manager;
				this.list.Add( area );
			}
		}

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// Base of the panes.
	/// </summary>
	public abstract class DockablePaneBase
	{
		private Guid id;

		protected DockablePaneBase( Guid id ) { this.id = id; }

		public Guid Id { get { return this.id; } }
		public string Key { get; set; }
		public Size Size { get; set; }
		public string Text { get; set; }
	}

	/// <summary>
	/// An area along one side of the host holding panes.
	/// </summary>
	public class DockAreaPane : DockablePaneBase
	{
		private DockedLocation dockedLocation;
		private PanesCollection panes;
		private UltraDockManager manager;

		public DockAreaPane( DockedLocation dockedLocation, Guid id ) : base( id )
		{
			this.dockedLocation = dockedLocation;
			this.panes = new PanesCollection( this );
		}

		internal UltraDockManager Manager { get { return this.manager; } set { this.manager = value; } }

		public DockedLocation DockedLocation { get { return this.dockedLocation; } }
		public PanesCollection Panes { get { return this.panes; } }
		public Guid DockedBefore { get; set; }
	}

	/// <summary>
	/// The panes of a dock area.
	/// </summary>
	public class PanesCollection : IEnumerable
	{
		private DockAreaPane area;
		private List<DockablePaneBase> list = new List<DockablePaneBase>();

		internal PanesCollection( DockAreaPane area ) { this.area = area; }

		public int Count { get { return this.list.Count; } }

		public DockablePaneBase this[ int index ] { get { return this.list[ index ]; } }

		public void AddRange( DockablePaneBase[] panes )
		{
			foreach ( DockablePaneBase pane in panes )
			{
				DockableControlPane controlPane = pane as DockableControlPane;
				if ( controlPane != null )
					controlPane.Area = this.area;
				this.list.Add( pane );
			}
		}

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// A pane showing one control.
	/// </summary>
	public class DockableControlPane : DockablePaneBase
	{
		private Control control;
		private bool pinned = true;
		private bool closed;
		private PaneSettings settings = new PaneSettings();

		public DockableControlPane( Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex ) : base( id ) { }

		internal DockAreaPane Area { get; set; }

		private UltraDockManager Manager { get { return this.Area == null ? null : this.Area.Manager; } }

		/// <summary>The window around the control (its parent when the designer put it in one).</summary>
		internal Control Window
		{
			get
			{
				if ( this.control == null )
					return null;
				return this.control.Parent is DockableWindow ? this.control.Parent : this.control;
			}
		}

		public Control Control { get { return this.control; } set { this.control = value; } }
		public Size FlyoutSize { get; set; }
		public Rectangle OriginalControlBounds { get; set; }
		public PaneSettings Settings { get { return this.settings; } }

		public bool Pinned
		{
			get { return this.pinned; }
			set { this.pinned = value; this.RefreshTabs(); }
		}

		public bool Closed
		{
			get { return this.closed; }
			set
			{
				this.closed = value;
				if ( value && this.Manager != null && this.Manager.FlyoutPane == this )
					this.Manager.FlyIn();
				this.RefreshTabs();
			}
		}

		/// <summary>Docks the pane back in its area.</summary>
		public void Dock( bool toLastDockedLocation ) { this.closed = false; this.RefreshTabs(); }

		/// <summary>Makes the pane a fly-out pane.</summary>
		public void Unpin() { this.Pinned = false; }

		/// <summary>Shows the pane and gives its control the focus.</summary>
		public void Activate()
		{
			if ( !this.pinned )
				this.Flyout();
			if ( this.control != null )
				this.control.Focus();
		}

		/// <summary>Shows the pane as a fly-out.</summary>
		public void Flyout()
		{
			if ( this.Manager != null )
				this.Manager.ShowFlyout( this );
		}

		private void RefreshTabs()
		{
			if ( this.Manager != null )
				this.Manager.RefreshTabs();
		}
	}

	/// <summary>
	/// The appearance of a pane.
	/// </summary>
	public class PaneSettings
	{
		private Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();

		public Infragistics.Win.Appearance Appearance { get { return this.appearance; } set { this.appearance = value; } }
	}

	/// <summary>
	/// The strip along a side of the host with a tab button per unpinned pane; a click flies the pane out.
	/// </summary>
	public class UnpinnedTabArea : Control
	{
		private UltraDockManager owner;

		public UltraDockManager Owner
		{
			get { return this.owner; }
			set { this.owner = value; if ( value != null ) value.Register( this ); }
		}

		internal void AddTab( DockableControlPane pane )
		{
			Button tab = new Button();
			tab.Text = pane.Text;
			tab.FlatStyle = FlatStyle.Flat;
			tab.Tag = pane;
			if ( !pane.Settings.Appearance.BackColor.IsEmpty )
				tab.BackColor = pane.Settings.Appearance.BackColor;
			bool vertical = this.Dock == DockStyle.Left || this.Dock == DockStyle.Right;
			int offset = 0;
			foreach ( Control control in this.Controls )
				offset += vertical ? control.Height : control.Width;
			int length = Math.Max( 100, TextRenderer.MeasureText( pane.Text, this.Font ).Width + 16 );
			tab.Bounds = vertical ? new Rectangle( 0, offset, Math.Max( this.Width, 21 ), length ) : new Rectangle( offset, 0, length, Math.Max( this.Height, 21 ) );
			if ( vertical )
			{
				// a tab along a side reads downwards
				tab.Text = string.Empty;
				tab.Paint += delegate( object sender, PaintEventArgs e )
				{
					e.Graphics.TranslateTransform( tab.Width, 0 );
					e.Graphics.RotateTransform( 90 );
					using ( StringFormat format = new StringFormat() )
					using ( Brush brush = new SolidBrush( tab.ForeColor ) )
					{
						format.Alignment = format.LineAlignment = StringAlignment.Center;
						e.Graphics.DrawString( pane.Text, this.Font, brush, new RectangleF( 0, 0, tab.Height, tab.Width ), format );
					}
				};
			}
			tab.Click += delegate( object sender, EventArgs e ) { ( (DockableControlPane)( (Control)sender ).Tag ).Flyout(); };
			this.Controls.Add( tab );
		}
	}

	/// <summary>
	/// Holds the windows of the unpinned panes; shown along a side of the host during a fly-out.
	/// </summary>
	public class AutoHideControl : Control
	{
		private UltraDockManager owner;

		public UltraDockManager Owner
		{
			get { return this.owner; }
			set { this.owner = value; if ( value != null ) value.Register( this ); }
		}
	}

	/// <summary>
	/// The window around a pane's control.
	/// </summary>
	public class DockableWindow : Control
	{
		private UltraDockManager owner;

		public UltraDockManager Owner { get { return this.owner; } set { this.owner = value; } }

		/// <summary>The pane whose control this window holds.</summary>
		public DockableControlPane Pane
		{
			get
			{
				if ( this.owner == null )
					return null;
				foreach ( Control control in this.Controls )
				{
					DockableControlPane pane = this.owner.PaneFromControl( control );
					if ( pane != null )
						return pane;
				}
				return null;
			}
		}
	}

	/// <summary>
	/// The area along a side of the host where pinned panes are docked.
	/// </summary>
	public class WindowDockingArea : Panel
	{
		public UltraDockManager Owner { get; set; }

		/// <summary>An area holding no pinned pane's window takes no room along its side.</summary>
		protected override void SetBoundsCore( int x, int y, int width, int height, BoundsSpecified specified )
		{
			if ( this.Controls.Count == 0 && ( this.Dock == DockStyle.Left || this.Dock == DockStyle.Right ) )
				width = 0;
			else if ( this.Controls.Count == 0 && ( this.Dock == DockStyle.Top || this.Dock == DockStyle.Bottom ) )
				height = 0;
			base.SetBoundsCore( x, y, width, height, specified );
		}
	}

	public class ControlPaneEventArgs : EventArgs
	{
		private DockableControlPane pane;
		public ControlPaneEventArgs( DockableControlPane pane ) { this.pane = pane; }
		public DockableControlPane Pane { get { return this.pane; } }
	}

	public class CancelableControlPaneEventArgs : CancelEventArgs
	{
		private DockableControlPane pane;
		public CancelableControlPaneEventArgs( DockableControlPane pane ) { this.pane = pane; }
		public DockableControlPane Pane { get { return this.pane; } }
	}

	public delegate void ControlPaneEventHandler( object sender, ControlPaneEventArgs e );
	public delegate void CancelableControlPaneEventHandler( object sender, CancelableControlPaneEventArgs e );

	public enum AnimationSpeed { Default, Fastest, Fast, Medium, Slow }
	public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
}
