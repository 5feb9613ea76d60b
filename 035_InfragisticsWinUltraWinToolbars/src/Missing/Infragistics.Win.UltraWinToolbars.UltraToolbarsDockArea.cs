// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea that they use and the part's own files do not
// hold, and the types declared with it.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class UltraToolbarsDockArea : System.Windows.Forms.Control, global::Infragistics.Win.IUltraControlElement
	{
		private global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
		/// <summary>
		/// The manager whose toolbars the dock area shows.
		/// </summary>
		public global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager
		{
			get { return this.toolbarsManager; }
			set
			{
				if ( this.toolbarsManager == value )
					return;
				if ( this.toolbarsManager != null )
					this.toolbarsManager.UnregisterDockArea( this );
				this.toolbarsManager = value;
				if ( value != null )
					value.RegisterDockArea( this );
				this.RebuildToolbars();
			}
		}
		private global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement mainUIElement;
		public global::Infragistics.Win.ControlUIElementBase MainUIElement
		{
			get
			{
				if ( this.mainUIElement == null )
					this.mainUIElement = new global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockAreaUIElement( this, false );
				return this.mainUIElement;
			}
		}
		public virtual bool IsRibbonVisibleInDockArea { get; set; }
		private global::Infragistics.Win.UltraWinToolbars.DockedPosition dockedPosition = global::Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		/// <summary>
		/// The side of the container the dock area is docked to; it shows the toolbars docked there.
		/// </summary>
		public global::Infragistics.Win.UltraWinToolbars.DockedPosition DockedPosition
		{
			get { return this.dockedPosition; }
			set
			{
				this.dockedPosition = value;
				switch ( value )
				{
					case global::Infragistics.Win.UltraWinToolbars.DockedPosition.Left: this.Dock = global::System.Windows.Forms.DockStyle.Left; break;
					case global::Infragistics.Win.UltraWinToolbars.DockedPosition.Right: this.Dock = global::System.Windows.Forms.DockStyle.Right; break;
					case global::Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom: this.Dock = global::System.Windows.Forms.DockStyle.Bottom; break;
					default: this.Dock = global::System.Windows.Forms.DockStyle.Top; break;
				}
				this.RebuildToolbars();
			}
		}

		/// <summary>The tools whose changes the items of the strips follow, with the handler each was given.</summary>
		private global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<global::Infragistics.Win.UltraWinToolbars.ToolBase, global::Infragistics.Shared.SubObjectPropChangeEventHandler>> watched =
			new global::System.Collections.Generic.List<global::System.Collections.Generic.KeyValuePair<global::Infragistics.Win.UltraWinToolbars.ToolBase, global::Infragistics.Shared.SubObjectPropChangeEventHandler>>();

		/// <summary>
		/// Shows the manager's visible toolbars docked at this side, in row order, each as a
		/// strip whose items stand for the toolbar's tools. Clicking an item clicks its tool; a
		/// change to a tool's state or a combo's selection shows on its item.
		/// </summary>
		internal void RebuildToolbars()
		{
			this.SuspendLayout();
			try
			{
				foreach ( global::System.Collections.Generic.KeyValuePair<global::Infragistics.Win.UltraWinToolbars.ToolBase, global::Infragistics.Shared.SubObjectPropChangeEventHandler> pair in this.watched )
					pair.Key.SubObjectPropChanged -= pair.Value;
				this.watched.Clear();
				for ( int i = this.Controls.Count - 1; i >= 0; i-- )
				{
					global::System.Windows.Forms.Control strip = this.Controls[ i ];
					this.Controls.RemoveAt( i );
					strip.Dispose();
				}

				global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager manager = this.toolbarsManager;
				int extent = 0;
				bool vertical = this.dockedPosition == global::Infragistics.Win.UltraWinToolbars.DockedPosition.Left || this.dockedPosition == global::Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
				if ( manager != null )
				{
					global::System.Collections.ArrayList docked = new global::System.Collections.ArrayList();
					foreach ( global::Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar in manager.Toolbars )
					{
						if ( toolbar.Visible && toolbar.DockedPosition == this.dockedPosition )
							docked.Add( toolbar );
					}
					docked.Sort( new ToolbarRowComparer() );

					// Docked controls stack from the edge inwards in reverse order of adding.
					for ( int i = docked.Count - 1; i >= 0; i-- )
					{
						global::System.Windows.Forms.ToolStrip strip = this.CreateStrip( (global::Infragistics.Win.UltraWinToolbars.UltraToolbar)docked[ i ], vertical );
						this.Controls.Add( strip );
						extent += vertical ? strip.PreferredSize.Width : strip.PreferredSize.Height;
					}
				}

				if ( vertical )
					this.Width = extent;
				else
					this.Height = extent;
			}
			finally
			{
				this.ResumeLayout( true );
			}
		}

		private class ToolbarRowComparer : global::System.Collections.IComparer
		{
			public int Compare(object x, object y)
			{
				global::Infragistics.Win.UltraWinToolbars.UltraToolbar a = (global::Infragistics.Win.UltraWinToolbars.UltraToolbar)x;
				global::Infragistics.Win.UltraWinToolbars.UltraToolbar b = (global::Infragistics.Win.UltraWinToolbars.UltraToolbar)y;
				return a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo( b.DockedRow ) : a.DockedColumn.CompareTo( b.DockedColumn );
			}
		}

		private global::System.Windows.Forms.ToolStrip CreateStrip(global::Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar, bool vertical)
		{
			global::System.Windows.Forms.ToolStrip strip = toolbar.IsMainMenuBar ? new global::System.Windows.Forms.MenuStrip() : new global::System.Windows.Forms.ToolStrip();
			strip.Name = toolbar.Key;
			strip.Text = toolbar.Text;
			strip.GripStyle = global::System.Windows.Forms.ToolStripGripStyle.Hidden;
			strip.Dock = vertical ? global::System.Windows.Forms.DockStyle.Left : global::System.Windows.Forms.DockStyle.Top;
			if ( vertical )
				strip.LayoutStyle = global::System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			foreach ( global::Infragistics.Win.UltraWinToolbars.ToolBase tool in toolbar.Tools )
				this.AddItem( strip.Items, tool, toolbar.IsMainMenuBar, 0 );
			return strip;
		}

		/// <summary>
		/// The root tool of an instance (the manager's tool with the same key), which holds the
		/// caption and the other shared settings.
		/// </summary>
		private global::Infragistics.Win.UltraWinToolbars.ToolBase RootOf(global::Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			global::Infragistics.Win.UltraWinToolbars.ToolBase root = this.toolbarsManager != null ? this.toolbarsManager.Tools[ tool.Key ] : null;
			return root ?? tool;
		}

		private void AddItem(global::System.Windows.Forms.ToolStripItemCollection items, global::Infragistics.Win.UltraWinToolbars.ToolBase tool, bool menu, int depth)
		{
			global::Infragistics.Win.UltraWinToolbars.ToolBase root = this.RootOf( tool );
			global::Infragistics.Win.UltraWinToolbars.SharedProps props = root.SharedProps;
			if ( tool.InstanceProps.IsFirstInGroup && items.Count > 0 )
				items.Add( new global::System.Windows.Forms.ToolStripSeparator() );

			string caption = props.Caption != null && props.Caption.Length > 0 ? props.Caption : tool.Key;
			global::System.Windows.Forms.ToolStripItem item;
			global::Infragistics.Win.UltraWinToolbars.PopupMenuTool popup = root as global::Infragistics.Win.UltraWinToolbars.PopupMenuTool;
			global::Infragistics.Win.UltraWinToolbars.ComboBoxTool combo = root as global::Infragistics.Win.UltraWinToolbars.ComboBoxTool;
			if ( popup != null && depth < 8 )
			{
				global::System.Windows.Forms.ToolStripDropDownItem dropDown = menu || depth > 0
					? (global::System.Windows.Forms.ToolStripDropDownItem)new global::System.Windows.Forms.ToolStripMenuItem( caption )
					: new global::System.Windows.Forms.ToolStripDropDownButton( caption );
				foreach ( global::Infragistics.Win.UltraWinToolbars.ToolBase child in popup.Tools )
					this.AddItem( dropDown.DropDownItems, child, true, depth + 1 );
				item = dropDown;
			}
			else if ( combo != null && depth == 0 )
			{
				global::System.Windows.Forms.ToolStripComboBox box = new global::System.Windows.Forms.ToolStripComboBox();
				box.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
				box.DropDown += delegate { ShowItems( box, combo ); };
				box.SelectedIndexChanged += delegate { combo.SelectedIndex = box.SelectedIndex; };
				if ( tool.InstanceProps.Width > 0 )
					box.Size = new global::System.Drawing.Size( tool.InstanceProps.Width, box.Size.Height );
				item = box;
			}
			else
			{
				item = menu || depth > 0
					? (global::System.Windows.Forms.ToolStripItem)new global::System.Windows.Forms.ToolStripMenuItem( caption )
					: new global::System.Windows.Forms.ToolStripButton( caption );
				global::Infragistics.Win.UltraWinToolbars.ToolBase clicked = tool;
				global::System.Windows.Forms.ToolStripItem shown = item;
				item.Click += delegate { clicked.OnToolClick(); ShowChecked( shown, clicked ); };
				ShowChecked( item, tool );
			}
			item.Name = tool.Key;
			ShowState( item, root );
			global::Infragistics.Shared.SubObjectPropChangeEventHandler changed = delegate { ShowState( item, root ); };
			root.SubObjectPropChanged += changed;
			this.watched.Add( new global::System.Collections.Generic.KeyValuePair<global::Infragistics.Win.UltraWinToolbars.ToolBase, global::Infragistics.Shared.SubObjectPropChangeEventHandler>( root, changed ) );
			items.Add( item );
		}

		/// <summary>Shows the tool's enabled state, visibility and caption, and a combo's selection, on its item.</summary>
		private static void ShowState(global::System.Windows.Forms.ToolStripItem item, global::Infragistics.Win.UltraWinToolbars.ToolBase root)
		{
			global::Infragistics.Win.UltraWinToolbars.SharedProps props = root.SharedProps;
			item.Enabled = props.Enabled;
			item.Available = props.Visible;
			global::Infragistics.Win.UltraWinToolbars.ComboBoxTool combo = root as global::Infragistics.Win.UltraWinToolbars.ComboBoxTool;
			global::System.Windows.Forms.ToolStripComboBox box = item as global::System.Windows.Forms.ToolStripComboBox;
			if ( box == null )
				item.Text = props.Caption != null && props.Caption.Length > 0 ? props.Caption : root.Key;
			else if ( combo != null )
			{
				ShowItems( box, combo );
				if ( box.SelectedIndex != combo.SelectedIndex )
					box.SelectedIndex = combo.SelectedIndex < box.Items.Count ? combo.SelectedIndex : -1;
			}
		}

		/// <summary>Shows the combo's items in its box when they changed.</summary>
		private static void ShowItems(global::System.Windows.Forms.ToolStripComboBox box, global::Infragistics.Win.UltraWinToolbars.ComboBoxTool combo)
		{
			string[] texts = combo.GetItemTexts();
			bool same = texts.Length == box.Items.Count;
			for ( int i = 0; same && i < texts.Length; i++ )
				same = texts[ i ] == (string)box.Items[ i ];
			if ( same )
				return;
			box.Items.Clear();
			box.Items.AddRange( texts );
		}

		/// <summary>Shows a state button's checked state on its item.</summary>
		private static void ShowChecked(global::System.Windows.Forms.ToolStripItem item, global::Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			global::Infragistics.Win.UltraWinToolbars.StateButtonTool state = tool as global::Infragistics.Win.UltraWinToolbars.StateButtonTool;
			if ( state == null )
				return;
			if ( item is global::System.Windows.Forms.ToolStripMenuItem )
				((global::System.Windows.Forms.ToolStripMenuItem)item).Checked = state.Checked;
			else if ( item is global::System.Windows.Forms.ToolStripButton )
				((global::System.Windows.Forms.ToolStripButton)item).Checked = state.Checked;
		}

		/// <summary>Builds the strips once the area has a window.</summary>
		protected override void OnHandleCreated(global::System.EventArgs e)
		{
			base.OnHandleCreated( e );
			this.RebuildToolbars();
		}
		private global::System.Collections.ArrayList dockRows;
		public virtual global::System.Collections.ArrayList DockRows
		{
			get
			{
				if ( this.dockRows == null )
					this.dockRows = new global::System.Collections.ArrayList();
				return this.dockRows;
			}
		}
		public virtual bool OnlyShowToolbarListForTools { get; set; }
		public virtual object OwningMenuAgent { get; set; }
		public virtual global::Infragistics.Win.AppStyling.UIRole UIRole { get; set; }
		public virtual bool ContainsResizingArea { get; set; }
		public virtual bool IsOutermostDockArea { get; set; }
		public virtual bool IsMdiParentMenuBarInDockArea { get; set; }
		public virtual bool DisplayDesignerButtons { get; set; }
		public virtual bool IgnoreNextMouseClick { get; set; }
		public virtual void AccessibilityNotifyClientsInternal(global::System.Windows.Forms.AccessibleEvents accEvent, int childID) {  }
		public virtual global::System.Windows.Forms.AccessibleObject NavigateToolbar(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbar quickAccessToolbar, global::System.Windows.Forms.AccessibleNavigation navdir) {  return default(global::System.Windows.Forms.AccessibleObject); }
		public virtual void RefreshDockAreaSize() {  }
		public virtual void MakeRoomJustClickedTool(global::Infragistics.Win.UltraWinToolbars.ToolBase ClonedFromTool) {  }
		public virtual void DirtyChildElements() {  }
	}
}
namespace Infragistics.Win.UltraWinToolbars
{
	partial class UltraToolbarsDockArea
	{
		/// <summary>The manager entered customize mode: the area repaints its toolbars.</summary>
		internal void OnBeginCustomizing() { this.Invalidate(); }
		/// <summary>The manager left customize mode: the area repaints its toolbars.</summary>
		internal void OnEndCustomizing() { this.Invalidate(); }
		/// <summary>The element that draws the area.</summary>
		internal global::Infragistics.Win.UIElement ControlElement { get { return this.MainUIElement; } }
	}
}
