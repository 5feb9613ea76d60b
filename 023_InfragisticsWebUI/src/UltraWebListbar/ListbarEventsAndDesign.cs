using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.UltraWebListbar
{
	/// <summary>
	/// The names are built from constants so that attribute arguments can refer to design-time
	/// types by string without loading that assembly. The version and key must match the built
	/// assemblies exactly.
	/// </summary>
	internal class AssemblyRef 
	{
		private const string AssemblyVersionString = "Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

	    /// <summary>
	    /// Contains a string constant for the UltraWebListbar designer assembly name, including
	    /// its version and strong name signature.
	    /// </summary>
		public const string DesignerAssembly = "Pelvalio.WebUI.UltraWebListbar.v8.3.Design, " + AssemblyVersionString;

	    /// <summary>
	    /// Contains a string constant for the shared web design assembly name, including
	    /// its version and strong name signature.
	    /// </summary>
		public const string Design = "Pelvalio.WebUI.Design.v8.3, " + AssemblyVersionString;

	    /// <summary>
	    /// Contains a string constant for the UltraWebListbar designer class name, including
	    /// its version and strong name signature.
	    /// </summary>
		public const string Designer = "Infragistics.WebUI.UltraWebListbar.Design.UltraWebListbarDesigner, " + DesignerAssembly;

	    /// <summary>
	    /// Contains a string constant for the Groups collection editor class name, including
	    /// its version and strong name signature.
	    /// </summary>
		public const string GroupsEditor = "Infragistics.WebUI.UltraWebListbar.Design.GroupsEditor, " + DesignerAssembly;

	    /// <summary>
	    /// Contains a string constant for the UltraWebListbar style editor class name, including
	    /// its version and strong name signature.
	    /// </summary>
		public const string StyleEditor = "Infragistics.WebUI.Design.StyleEditor, " + Design;

	    /// <summary>
	    /// Contains a string constant containing the base resource file name for generating 
	    /// resource managers in code.
	    /// </summary>
		public const string BaseResourceName = "Infragistics.WebUI.UltraWebListbar.Strings";
	}

	/// <summary>
	/// Class which encapsulates all of the AutoPostBack properties. Note that this object has to be
	/// predeclared prior to use, because it instantiates itself in an internal constructor.
	/// </summary>
    public class AutoPostBack
    {
        /// <summary>
        /// These short keys are the view-state slots. Changing one makes values saved under the old
        /// key go unread.
        /// </summary>
        internal const string GroupExpandedID = "APB_A";
        internal const string GroupCollapsedID = "APB_B";
        internal const string GroupClickedID = "APB_C";
        internal const string ItemClickedID = "APB_D";

        private StateBag viewState;

        /// <summary>
        /// The state bag comes from the caller, so these settings are saved and restored along with
        /// whatever owns that bag.
        /// </summary>
        internal AutoPostBack(StateBag viewState)
        {
            this.viewState = viewState;
        }

        private StateBag ViewState
        {
            get { return viewState; }
        }

		/// <summary>
		/// Postback when a group is expanded.
		/// </summary>
		[ LocalizedDescription("LD_AutoPostBack_GroupExpanded") ]
		[ DefaultValue(true) ]
		[ NotifyParentProperty(true) ]
        public bool GroupExpanded
        {
            get 
            {
                object o = ViewState[GroupExpandedID];
                // A missing value, or one that is not a bool, reads as true, which matches
                // DefaultValue(true).
                return ( o is bool ) ? (bool) o : true;
            }
            set
            {
                ViewState[GroupExpandedID] = value;
            }
        }

		/// <summary>
		/// Postback when a group is collapsed.
		/// </summary>
		[ LocalizedDescription("LD_AutoPostBack_GroupCollapsed") ]
		[ DefaultValue(true) ]
		[ NotifyParentProperty(true) ]
        public bool GroupCollapsed
        {
            get 
            {
                object o = ViewState[GroupCollapsedID];
                return ( o is bool ) ? (bool) o : true;
            }
            set
            {
                ViewState[GroupCollapsedID] = value;
            }
        }

		/// <summary>
		/// Postback when a group is clicked.
		/// </summary>
		[ LocalizedDescription("LD_AutoPostBack_GroupClicked") ]
		[ DefaultValue(true) ]
		[ NotifyParentProperty(true) ]
        public bool GroupClicked
        {
            get 
            {
                object o = ViewState[GroupClickedID];
                return ( o is bool ) ? (bool) o : true;
            }
            set
            {
                ViewState[GroupClickedID] = value;
            }
        }

		/// <summary>
		/// Postback when an item is clicked.
		/// </summary>
		[ LocalizedDescription("LD_AutoPostBack_ItemClicked") ]
		[ DefaultValue(true) ]
		[ NotifyParentProperty(true) ]
        public bool ItemClicked
        {
            get 
            {
                object o = ViewState[ItemClickedID];
                return ( o is bool ) ? (bool) o : true;
            }
            set
            {
                ViewState[ItemClickedID] = value;
            }
        }

        public override string ToString()
        {
            string toReturn = string.Empty;
            // The text is empty when all four switches are true, and the resource text is shown
            // only when at least one is false.
            if( !IsEmpty() )
            {
                try
                {
                    toReturn = SR.GetString( "ToString_HasData" );
                }
                catch ( System.Resources.MissingManifestResourceException )
                {
                    // no exception is thrown from this method for resources that aren't found
                }
            }
            return toReturn;
        }

        #region Reset method

        /// <summary>
        /// Removing the keys, rather than storing true, brings back the defaults without writing
        /// anything to view state.
        /// </summary>
        public void Reset()
        {
            if( ViewState[GroupExpandedID] != null )
                ViewState.Remove( GroupExpandedID );
            if( ViewState[GroupCollapsedID] != null )
                ViewState.Remove( GroupCollapsedID );
            if( ViewState[GroupClickedID] != null )
                ViewState.Remove( GroupClickedID );
            if( ViewState[ItemClickedID] != null )
                ViewState.Remove( ItemClickedID );					
        }

        #endregion Reset method

		// Under some circumstances postbacks can occur even when an event is not
		// specified. For example, postbacks are enabled when the images are enabled. So checking the
		// IsEmpty property will tell us if there's a postback event that needs to be handled or not.
		// 
		internal bool IsEmpty( )
		{
			// This is true only while every switch still reads true.
			return this.GroupExpanded && this.GroupCollapsed && this.GroupClicked && this.ItemClicked;
		}
    }

	/// <summary>
	/// Class which encapsulates all of the ClientSideEvents properties. Note that this object has to be
	/// predeclared prior to use, because it instantiates itself in an internal constructor.
	/// </summary>
	public class ClientSideEvents : IStateManager
	{
		/// <summary>
		/// The editor is named by a string so that the web assembly has no hard reference to the
		/// design assembly.
		/// </summary>
		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, " + AssemblyRef.Design;
		private bool isTrackingViewState;
		private StateBag _viewState;

		#region properties

		/// <summary>
		/// Occurs if an item will be selected
		/// </summary>
		[ DefaultValue("") ]
		[ NotifyParentProperty( true ) ]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[LocalizedDescription("LD_CSEBeforeItemSelected")]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oItem, oEvent" )]
		public string BeforeItemSelected
		{
			get
			{
				object oStored = this.ViewState[ "BeforeItemSelected" ];
				// A missing value or a non-string value reads as an empty string, which matches
				// DefaultValue("").
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				// Assigning null is stored as is and reads back as an empty string.
				this.ViewState[ "BeforeItemSelected" ] = value;
			}
		}

		/// <summary>
		/// Occurs if an item is selected
		/// </summary>
		[ DefaultValue("")  ]
		[ NotifyParentProperty( true ) ]
		[LocalizedDescription("LD_CSEAfterItemSelected")]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oItem, oEvent" )]
		public string AfterItemSelected
		{
			get
			{
				object oStored = this.ViewState[ "AfterItemSelected" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "AfterItemSelected" ] = value;
			}
		}

		/// <summary>
		/// Occurs if a group will be selected
		/// </summary>
		[ DefaultValue("")  ]
		[ NotifyParentProperty( true ) ]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[LocalizedDescription("LD_CSEBeforeGroupSelected")]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oGroup, oEvent" )]
		public string BeforeGroupSelected
		{
			get
			{
				object oStored = this.ViewState[ "BeforeGroupSelected" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "BeforeGroupSelected" ] = value;
			}
		}

		/// <summary>
		/// Occurs if a group is selected (e.g. a new group will be shown)
		/// </summary>
		[ DefaultValue("")  ]
		[ NotifyParentProperty( true ) ]
		[LocalizedDescription("LD_CSEAfterGroupSelected")]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oGroup, oEvent" )]
		public string AfterGroupSelected
		{
			get
			{
				object oStored = this.ViewState[ "AfterGroupSelected" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "AfterGroupSelected" ] = value;
			}
		}

		/// <summary>
		/// Occurs at Listbar initialization (onload)
		/// </summary>
		[ DefaultValue("")  ]
		[ NotifyParentProperty( true ) ]
		[LocalizedDescription("LD_CSEInitializeListbar")]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		   "oListbar, oEvent" )]
		public string InitializeListbar
		{
			get
			{
				object oStored = this.ViewState[ "InitializeListbar" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "InitializeListbar" ] = value;
			}
		}

		/// <summary>
		/// Occurs if a group will be expanded
		/// </summary>
		[ DefaultValue("")  ]
		[ NotifyParentProperty( true ) ]
		[LocalizedDescription("LD_CSEBeforeGroupExpanded")]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oGroup, oEvent" )]
		public string BeforeGroupExpanded
		{
			get
			{
				object oStored = this.ViewState[ "BeforeGroupExpanded" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "BeforeGroupExpanded" ] = value;
			}
		}

		/// <summary>
		/// Occurs if a group is expanded.
		/// </summary>
		[ DefaultValue("")  ]
		[ NotifyParentProperty( true ) ]
		[LocalizedDescription("LD_CSEAfterGroupExpanded")]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oGroup, oEvent" )]
		public string AfterGroupExpanded
		{
			get
			{
				object oStored = this.ViewState[ "AfterGroupExpanded" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "AfterGroupExpanded" ] = value;
			}
		}

		/// <summary>
		/// Occurs before a Listbar group collapses
		/// </summary>
		[ DefaultValue("")  ]
		[ NotifyParentProperty( true ) ]
		[LocalizedDescription("LD_CSEBeforeGroupCollapsed")]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oGroup, oEvent" )]
		public string BeforeGroupCollapsed
		{
			get
			{
				object oStored = this.ViewState[ "BeforeGroupCollapsed" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "BeforeGroupCollapsed" ] = value;
			}
		}

		/// <summary>
		/// Occurs after a Listbar group collapses
		/// </summary>
		[ DefaultValue("")  ]
		[ NotifyParentProperty( true ) ]
		[LocalizedDescription("LD_CSEAfterGroupCollapsed")]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oGroup, oEvent" )]
		public string AfterGroupCollapsed
		{
			get
			{
				object oStored = this.ViewState[ "AfterGroupCollapsed" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "AfterGroupCollapsed" ] = value;
			}
		}

		/// <summary>
		/// Occurs after the mouse moves over a Listbar image
		/// </summary>
		[ DefaultValue("")  ]
		[ NotifyParentProperty( true ) ]
		[LocalizedDescription("LD_CSEMouseOver")]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oSource, oEvent" )]
		public string MouseOver
		{
			get
			{
				object oStored = this.ViewState[ "MouseOver" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "MouseOver" ] = value;
			}
		}

		/// <summary>
		/// Occurs after the mouse moves out of a Listbar image
		/// </summary>
		[ DefaultValue("")  ]
		[ NotifyParentProperty( true ) ]
		[LocalizedDescription("LD_CSEMouseOut")]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oSource, oEvent" )]
		public string MouseOut
		{
			get
			{
				object oStored = this.ViewState[ "MouseOut" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "MouseOut" ] = value;
			}
		}

		/// <summary>
		/// Occurs if a group will be moved
		/// </summary>
		[ DefaultValue("")  ]
		[ NotifyParentProperty( true ) ]
		[LocalizedDescription("LD_CSEBeforeGroupMove")]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oGroup, oEvent" )]
		public string BeforeGroupMove
		{
			get
			{
				object oStored = this.ViewState[ "BeforeGroupMove" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "BeforeGroupMove" ] = value;
			}
		}
		/// <summary>
		/// Occurs if a group is moved
		/// </summary>
		[ DefaultValue("")  ]
		[ NotifyParentProperty( true ) ]
		[LocalizedDescription("LD_CSEAfterGroupMove")]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oGroup, oEvent" )]
		public string AfterGroupMove
		{
			get
			{
				object oStored = this.ViewState[ "AfterGroupMove" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "AfterGroupMove" ] = value;
			}
		}

		/// <summary>
		/// Occurs if a group is dragged (moved by the user, usually by drag n' drop)
		/// </summary>
		[ DefaultValue("") ]
		[ NotifyParentProperty( true ) ]
		[LocalizedDescription("LD_CSEGroupDrag")]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oGroup, oEvent" )]
		public string GroupDrag
		{
			get
			{
				object oStored = this.ViewState[ "GroupDrag" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "GroupDrag" ] = value;
			}
		}

		/// <summary>
		/// Occurs after the user clicks on a header
		/// </summary>
		[ DefaultValue("")  ]
		[ NotifyParentProperty( true ) ]
		[LocalizedDescription("LD_CSEHeaderClick")]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oGroup, oEvent" )]
		public string HeaderClick
		{
			get
			{
				object oStored = this.ViewState[ "HeaderClick" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "HeaderClick" ] = value;
			}
		}

		/// <summary>
		/// Occurs after the user double clicks on a header.
		/// </summary>
		[ DefaultValue("")  ]
		[ NotifyParentProperty( true ) ]
		[LocalizedDescription("LD_CSEHeaderDoubleClick")]
		[ Editor(ClientSideEventEditor, typeof(UITypeEditor)) ]
		[Infragistics.WebUI.Design.ClientSideEventArguments(
		  "oListbar, oGroup, oEvent" )]
		public string HeaderDoubleClick
		{
			get
			{
				object oStored = this.ViewState[ "HeaderDoubleClick" ];
				return ( oStored is string ) ? (string) oStored : string.Empty;
			}
			set
			{
				this.ViewState[ "HeaderDoubleClick" ] = value;
			}
		}

		#endregion properties

		#region IStateManager members/properties

		/// <summary>
		/// Gets/Sets the "boolean" value of whether this instance is trackin view state changes.
		/// </summary>
		protected bool IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
			set { this.isTrackingViewState = value; }
		}

		/// <summary>
		/// Gets the <see cref="StateBag"/> used to track view state changes.
		/// </summary>
		[ Browsable(false) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		protected StateBag ViewState
		{
			get
			{
				// The bag is created lazily. If tracking already started, the new bag has to start
				// tracking too, or later changes would not be saved.
				if (this._viewState == null)
				{
					this._viewState = new StateBag(false);
					if (this.IsTrackingViewState)
					{
						((IStateManager)this._viewState).TrackViewState();
					}
				}
				return this._viewState;
				
			}
		}

		#region SetDirty

		/// <summary>
		/// This marks every existing key as changed, so SaveViewState writes the full set, not only
		/// the changes made since tracking began. Nothing happens if no bag has been created yet.
		/// </summary>
		internal void SetDirty( )
		{
			if( this._viewState != null )
			{
				ICollection keys = this._viewState.Keys;

				// go through each item in the viewstate and set it to
				// dirty so it will serialize the object.
				foreach ( string key in keys )
				{
					this._viewState.SetItemDirty( key, true );
				}
			}
		}


		#endregion SetDirty

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this.IsTrackingViewState;
			}
		}

		/// <summary>
		/// A null saved state leaves the bag as it is, and does not create one.
		/// </summary>
		void IStateManager.LoadViewState(object savedState)
		{
			// if savedState isn't null, then tell the _viewState to load it
			if (savedState != null)
			{
				((IStateManager)this.ViewState).LoadViewState(savedState);
			}
		}

		/// <summary>
		/// The result is null when no property was ever read or written, because then no bag
		/// exists.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			object outputState = null;

			// return the _viewState that represents our current stated
			if (this._viewState != null)
			{
				outputState = ((IStateManager)this._viewState).SaveViewState();

				return outputState;
			}

			return null;
		}

		/// <summary>
		/// The flag is set first so that a bag created later still starts tracking in the ViewState
		/// getter.
		/// </summary>
		void IStateManager.TrackViewState()
		{
			// track the viewstate
			this.IsTrackingViewState = true;

			// tell the view state to track its activity
			if (this._viewState != null)
			{
				((IStateManager)this._viewState).TrackViewState();
			}
		}

		#endregion IStateManager members/properties

		public override string ToString()
		{
			string toReturn = string.Empty;
			if ( !IsEmpty() )
			{
				try
				{
					toReturn = SR.GetString( "ToString_HasData" );
				}
				catch ( System.Resources.MissingManifestResourceException )
				{
					// no exception is thrown from this method for resources that aren't found
				}
			}
			return toReturn;
		}

		#region Reset method

		/// <summary>
		/// Dropping the bag brings back every default. The next access creates a fresh bag and
		/// tracks it if tracking is on.
		/// </summary>
		internal void Reset( )
		{
			_viewState = null;
		}

		#endregion Reset method

		internal bool IsEmpty( )
		{
			// This is true only when all sixteen handler strings are empty.
			return      this.AfterGroupCollapsed.Length == 0
					 && this.AfterGroupExpanded.Length == 0
			         && this.AfterGroupMove.Length == 0	
					 && this.AfterGroupSelected.Length == 0	
				     && this.AfterItemSelected.Length == 0	
					 && this.BeforeGroupCollapsed.Length == 0	
					 && this.BeforeGroupExpanded.Length == 0	
					 && this.BeforeGroupMove.Length == 0	
					 && this.BeforeGroupSelected.Length == 0	
					 && this.BeforeItemSelected.Length == 0	
					 && this.GroupDrag.Length == 0	
					 && this.HeaderClick.Length == 0	
					 && this.HeaderDoubleClick.Length == 0	
					 && this.InitializeListbar.Length == 0	
					 && this.MouseOut.Length == 0	
					 && this.MouseOver.Length == 0;
		}

 	}
}

namespace Infragistics.WebUI.UltraWebListbar
{
	using System;
	using System.Collections;
	using System.Drawing.Design;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.ComponentModel;
	using System.ComponentModel.Design;

	/// <summary>
	/// Drop down editor for choosing a cursor name.
	/// </summary>
	public sealed class CursorUIEditor : UITypeEditor
	{
		/// <summary>
		/// the windows form service
		/// </summary>
		private IWindowsFormsEditorService edSvc;

	/// <summary>
	/// This list box serves as the drop-down control for the editor.
	/// </summary>
	private class CursorEditorListBox : ListBox 
	{
		private CursorUIEditor editor;

		internal CursorEditorListBox(CursorUIEditor editor) 
		{
			this.editor = editor;
			this.Visible = true;
			// With IntegralHeight off, the list keeps the height it is given and is not snapped to
			// whole rows.
			IntegralHeight = false;
			this.BorderStyle =BorderStyle.None;
		}
				
		/// <summary>
		/// Return is claimed here so that it reaches OnKeyDown and is not handled by the dialog.
		/// </summary>
		protected override bool IsInputKey(Keys keyData) 
		{
			if (keyData == Keys.Return)
				return true;
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e) 
		{
			if (e.KeyCode == Keys.Return) 
			{
				// Pressing Return acts like a click, which closes the drop-down through
				// OnListClick.
				this.OnClick(EventArgs.Empty);
			} 
			else 
			{
				base.OnKeyDown(e);
			}
		}
	}

	private ListBox CreateListBox(ITypeDescriptorContext context, object value) 
	{
		ListBox listBox = new CursorEditorListBox(this);			
		// A click closes the drop-down. The item that is selected at that point becomes the new
		// value.
		listBox.Click += new EventHandler(OnListClick);
		FillValues(listBox, context, (string)value);

		return listBox;
	}

	[ComVisible(false)]
	public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
	{
		// Without a context instance, a provider, or the editor service, the value comes back
		// unchanged.
		if (context != null && context.Instance != null && provider != null) 
		{
			// The service is kept in a field so that OnListClick can close the drop-down later.
			edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (edSvc != null) 
			{
				ListBox editor = CreateListBox(context, value);
				// This blocks until the drop-down is closed.
				edSvc.DropDownControl(editor);

				// The value is replaced by the selection only when an item was picked. Otherwise
				// SelectedItem is null and the existing value is kept.
				if (editor.SelectedItem != null)
					value = editor.SelectedItem;
			}
		}

		return value;
	}

	private void FillValues(ListBox listBox, ITypeDescriptorContext context, string value)
	{
			
		// The list is fixed and always holds these eight names in this order.
		listBox.Items.Add("auto");
		listBox.Items.Add("hand");
		listBox.Items.Add("default");
		listBox.Items.Add("move");
		listBox.Items.Add("crosshair");
		listBox.Items.Add("text");
		listBox.Items.Add("wait");
		listBox.Items.Add("help");
			
	}

	/// <summary>
	/// Gets the <see cref="UITypeEditorEditStyle"/> for this UITypeEditor. 
	/// </summary>
	/// <remarks>
	/// <para class="body">This method is overridden to provide the types of editor styles supported by this UITypeEditor.</para>
	/// <br></br>
	/// <b>Supported Editor Styles</b>
	/// <list type="bullet">
	///		<item>
	///			<description>Dropdown</description>
	///		</item>
	/// </list>
	/// </remarks>
	/// <param name="context">Supplies contextual information about the currently selected value.</param>
	/// <returns>An <see cref="UITypeEditorEditStyle"/> enumeration value indicating the type of editor style supported.</returns>
	[ComVisible(false)]
	public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
	{
			
		// A drop-down is offered only when an instance is being edited. Otherwise the base style
		// is used.
		if ( context != null && context.Instance != null)
			return UITypeEditorEditStyle.DropDown;
			
		return base.GetEditStyle(context);
	}

	[ComVisible(false)]
	public override bool GetPaintValueSupported(ITypeDescriptorContext context)
	{
			
		// No preview is painted for the value.
		return false;
	}

	private void OnListClick(object sender, EventArgs e) 
	{
		// The field is null when EditValue has not obtained the service.
		if (edSvc != null) 
		{
			edSvc.CloseDropDown();
		}
	}
		
	}
}
