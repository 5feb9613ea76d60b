using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The events the UltraToolbarsManager raises through FireEvent.
	/// </summary>
	public enum ToolbarEventIds
	{
		/// <summary>A tool was clicked.</summary>
		ToolClick = 0,
		/// <summary>A tool was double-clicked.</summary>
		ToolDoubleClick = 1,
		/// <summary>The quick access toolbar changed.</summary>
		QuickAccessToolbarModified = 2,
		/// <summary>A gallery's filter changed.</summary>
		GalleryToolFilterChange = 3,
		/// <summary>A gallery's active item changed.</summary>
		GalleryToolActiveItemChange = 4,
		/// <summary>A gallery item was clicked.</summary>
		GalleryToolItemClick = 5,
		/// <summary>A ribbon tab is about to be selected.</summary>
		BeforeRibbonTabSelected = 6,
		/// <summary>A ribbon tab was selected.</summary>
		AfterRibbonTabSelected = 7,
		/// <summary>The value of a tool was changed by the user.</summary>
		ToolValueChanged = 8,
	}

	/// <summary>
	/// Arguments of the events about one tool.
	/// </summary>
	public class ToolEventArgs : EventArgs
	{
		private ToolBase tool;

		/// <summary>Creates the arguments for the tool.</summary>
		public ToolEventArgs( ToolBase tool ) { this.tool = tool; }

		/// <summary>Creates arguments without a tool.</summary>
		protected ToolEventArgs() { }

		/// <summary>The tool.</summary>
		public ToolBase Tool { get { return this.tool; } }
	}

	/// <summary>
	/// Arguments of ToolClick: the tool and, for a list tool, the clicked item.
	/// </summary>
	public class ToolClickEventArgs : ToolEventArgs
	{
		private object listToolItem;

		/// <summary>Creates the arguments.</summary>
		public ToolClickEventArgs( ToolBase tool, object listToolItem ) : base( tool ) { this.listToolItem = listToolItem; }

		/// <summary>The clicked item of a list tool, or null.</summary>
		public object ListToolItem { get { return this.listToolItem; } }
	}

	/// <summary>Handles the quick access toolbar's changes.</summary>
	public delegate void QuickAccessToolbarModifiedEventHandler( object sender, QuickAccessToolbarModifiedEventArgs e );

	/// <summary>Handles the ribbon tab events.</summary>
	public delegate void RibbonTabEventHandler( object sender, RibbonTabEventArgs e );

	/// <summary>Handles BeforeRibbonTabSelected.</summary>
	public delegate void BeforeRibbonTabSelectedEventHandler( object sender, BeforeRibbonTabSelectedEventArgs e );

	/// <summary>
	/// Enables and disables the manager's events and tells whether one is being raised.
	/// </summary>
	public class ToolbarsEventManager : EventManagerBase
	{
		private UltraToolbarsManager manager;

		/// <summary>Creates the event manager of the toolbars manager.</summary>
		public ToolbarsEventManager( UltraToolbarsManager manager ) : base( Enum.GetValues( typeof( ToolbarEventIds ) ).Length )
		{
			this.manager = manager;
		}

		/// <summary>True while the event is being raised.</summary>
		public bool InProgress( ToolbarEventIds eventId ) { return base.InProgress( (int)eventId ); }

		/// <summary>True when the event may be raised.</summary>
		public bool IsEnabled( ToolbarEventIds eventId ) { return base.IsEnabled( (int)eventId ); }

		/// <summary>Enables or disables the event.</summary>
		public void SetEnabled( ToolbarEventIds eventId, bool enabled ) { base.SetEnabled( (int)eventId, enabled ); }

		internal void IncrementInProgress( ToolbarEventIds eventId ) { base.IncrementInProgress( (int)eventId ); }

		internal void DecrementInProgress( ToolbarEventIds eventId ) { base.DecrementInProgress( (int)eventId ); }
	}

	public partial class UltraToolbarsManager
	{
		private ToolbarsEventManager eventManager;

		/// <summary>Occurs when a tool is clicked.</summary>
		public event ToolClickEventHandler ToolClick;

		/// <summary>Occurs when a tool is double-clicked.</summary>
		public event ToolClickEventHandler ToolDoubleClick;

		/// <summary>Occurs when the quick access toolbar changes.</summary>
		public event QuickAccessToolbarModifiedEventHandler QuickAccessToolbarModified;

		/// <summary>Occurs when a gallery's filter changes.</summary>
		public event GalleryToolFilterChangeEventHandler GalleryToolFilterChange;

		/// <summary>Occurs when a gallery's active item changes.</summary>
		public event GalleryToolItemEventHandler GalleryToolActiveItemChange;

		/// <summary>Occurs when a gallery item is clicked.</summary>
		public event GalleryToolItemEventHandler GalleryToolItemClick;

		/// <summary>Occurs before a ribbon tab is selected.</summary>
		public event BeforeRibbonTabSelectedEventHandler BeforeRibbonTabSelected;

		/// <summary>Occurs after a ribbon tab is selected.</summary>
		public event RibbonTabEventHandler AfterRibbonTabSelected;

		/// <summary>Occurs after the value of a tool (a combo's selection) changes.</summary>
		public event ToolEventHandler ToolValueChanged;

		/// <summary>
		/// Raises the event unless the event manager has it disabled.
		/// </summary>
		internal void FireEvent( ToolbarEventIds id, EventArgs e )
		{
			if ( !this.EventManager.IsEnabled( id ) )
				return;

			this.EventManager.IncrementInProgress( id );
			try
			{
				switch ( id )
				{
					case ToolbarEventIds.ToolClick:
						if ( this.ToolClick != null ) this.ToolClick( this, (ToolClickEventArgs)e );
						break;
					case ToolbarEventIds.ToolDoubleClick:
						if ( this.ToolDoubleClick != null ) this.ToolDoubleClick( this, (ToolClickEventArgs)e );
						break;
					case ToolbarEventIds.QuickAccessToolbarModified:
						if ( this.QuickAccessToolbarModified != null ) this.QuickAccessToolbarModified( this, (QuickAccessToolbarModifiedEventArgs)e );
						break;
					case ToolbarEventIds.GalleryToolFilterChange:
						if ( this.GalleryToolFilterChange != null ) this.GalleryToolFilterChange( this, (GalleryToolFilterChangeEventArgs)e );
						break;
					case ToolbarEventIds.GalleryToolActiveItemChange:
						if ( this.GalleryToolActiveItemChange != null ) this.GalleryToolActiveItemChange( this, (GalleryToolItemEventArgs)e );
						break;
					case ToolbarEventIds.GalleryToolItemClick:
						if ( this.GalleryToolItemClick != null ) this.GalleryToolItemClick( this, (GalleryToolItemEventArgs)e );
						break;
					case ToolbarEventIds.BeforeRibbonTabSelected:
						if ( this.BeforeRibbonTabSelected != null ) this.BeforeRibbonTabSelected( this, (BeforeRibbonTabSelectedEventArgs)e );
						break;
					case ToolbarEventIds.AfterRibbonTabSelected:
						if ( this.AfterRibbonTabSelected != null ) this.AfterRibbonTabSelected( this, (RibbonTabEventArgs)e );
						break;
					case ToolbarEventIds.ToolValueChanged:
						if ( this.ToolValueChanged != null ) this.ToolValueChanged( this, (ToolEventArgs)e );
						break;
				}
			}
			finally
			{
				this.EventManager.DecrementInProgress( id );
			}
		}
	}
}
