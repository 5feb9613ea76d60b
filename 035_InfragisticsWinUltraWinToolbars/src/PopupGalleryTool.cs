/*
 * Implements a popup menu tool whose drop down shows grouped items with an optional filter bar,
 * and which can also draw a preview of its items inside a large ribbon group. Every setting lives
 * in one GalleryToolExtraSharedProps object shared by all instances of the tool, and the public
 * properties forward to it; only the root tool serializes those settings. Deserialization fills a
 * separate serializedProps object, which Initialize copies into the shared object and then
 * discards, after which HookupAllSubObjects resolves the stored selection keys. Item activation
 * goes through SetActiveItem, whose change event may be delayed by a timer, and a click raises
 * GalleryToolItemClick only after all popups close.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;

namespace Infragistics.Win.UltraWinToolbars
{
	[Serializable]
    [TypeConverter( typeof(Infragistics.Win.UltraWinToolbars.PopupGalleryTool.PopupGalleryToolConverter))]
	public partial class PopupGalleryTool : PopupMenuTool, ISerializable
	{
		#region Constants

		/// <summary>
		/// Size.Empty means no explicit drop down item size; ItemSizeInDropDownResolved then
		/// measures the cells of the items in every group and caches the largest one.
		/// </summary>
		private static readonly Size DEFAULT_ITEMSIZEINDROPDOWN = Size.Empty;
		/// <summary>
		/// Size.Empty means no explicit preview item size; ItemSizeInPreviewResolved then measures
		/// the items itself, but only while showPreviewInRibbon is true.
		/// </summary>
		private static readonly Size DEFAULT_ITEMSIZEINPREVIEW = Size.Empty;
		/// <summary>
		/// A zero delay makes FireActiveItemChangeEvent raise the event at once instead of starting
		/// the activation timer.
		/// </summary>
		private const int DEFAULT_ACTIVATIONACTIONDELAY = 0;
		/// <summary>
		/// -1 marks the initial delay as unset, so ActivationInitialActionDelayResolved falls back
		/// to ActivationActionDelay; the shared setter rejects any value below -1.
		/// </summary>
		private const int DEFAULT_ACTIVATIONINITIALACTIONDELAY = -1;
		private const bool DEFAULT_ALLOWRESIZEDROPDOWN = true;
		private const ItemStyle DEFAULT_ITEMSTYLE = ItemStyle.Button;
		/// <summary>
		/// Zero means unbounded: MaxDropDownColumnsResolved turns it into int.MaxValue, and the min
		/// and preferred setters skip their upper-bound checks while it is zero.
		/// </summary>
		private const int DEFAULT_MAXDROPDOWNCOLUMNS = 0;
		/// <summary>
		/// This default is also the ceiling, because the MaxPreviewColumns setter rejects any value
		/// above 255.
		/// </summary>
		private const int DEFAULT_MAXPREVIEWCOLUMNS = 255;
		/// <summary>
		/// The MinDropDownColumns setter rejects values below 1, so this default is also the lowest
		/// value allowed.
		/// </summary>
		private const int DEFAULT_MINDROPDOWNCOLUMNS = 1;
		private const int DEFAULT_MINPREVIEWCOLUMNS = 1;
		private const bool DEFAULT_SHOWFILTERBAR = true;
		private const ShowGalleryItemText DEFAULT_SHOWITEMTEXT = ShowGalleryItemText.Default;
		private const bool DEFAULT_SHOWPREVIEWINRIBBON = true;
		private const bool DEFAULT_USELARGEIMAGESINITEMS = true;
		/// <summary>
		/// Zero means no preferred count; PreferredDropDownColumnsResolved then derives a count
		/// from the preview width or uses the resolved minimum, and the setter accepts zero with no
		/// range check.
		/// </summary>
		private const int DEFAULT_PREFERREDDROPDOWNCOLUMNS = 0;
		internal static readonly int DROPDOWNRESIZEHANDLE_HEIGHT = 11;
		internal static readonly String DEFAULTGROUP_KEY = "<DefaultGroup>";

		// The appearance properties needed to measure the filter bar text
		private const AppearancePropFlags FILTERBAR_MEASURE_PROPS = (AppearancePropFlags)65011720L;

		#endregion Constants

		#region Private Members

		/// <summary>
		/// Holds the values the deserialization constructor reads until Initialize copies them into
		/// the shared props and sets this back to null; it is created lazily through
		/// SerializedProps.
		/// </summary>
		private GalleryToolExtraSharedProps serializedProps;
		/// <summary>
		/// A single menu item that hosts the whole item area in the drop down; it is created on
		/// first use, and PopulateMenuItems adds it ahead of the base menu items.
		/// </summary>
		private GalleryToolMenuItem itemAreaMenuItem;
		/// <summary>
		/// Built on first read of FilterBarAccessibleObject through the virtual
		/// CreateFilterBarAccessibleObject, then reused.
		/// </summary>
		private AccessibleObject filterBarAccessibleObject;

		/// <summary>
		/// Assigned from outside through FilterBarUIElementInternal; it stays null until a filter
		/// bar element has been created.
		/// </summary>
		private PopupGalleryFilterBarUIElement filterBarUIElement;
		/// <summary>
		/// Created on first use with the current toolbars manager; ShowFilterListPopup rebuilds its
		/// menu items each time the list opens.
		/// </summary>
		private GalleryToolFilterListMenuAgent filterListMenuAgent;
		/// <summary>
		/// True while the filter list popup is open; CanActivateItem refuses to activate gallery
		/// items while it is set.
		/// </summary>
		private bool filterListDropedDown;
		
		/// <summary>
		/// Assigned through DropDownItemAreaUIElement, whose getter returns null while the tool is
		/// closed, so a closed drop down's element is never dirtied.
		/// </summary>
		private PopupGalleryMenuItemUIElement dropDownItemAreaUIElement;

		/// <summary>
		/// The last element returned by GetPreviewUIElement; CalculateDropDownInfo and
		/// GetKeyTipLocationInfo use it to position against the preview on screen.
		/// </summary>
		private GalleryPreviewUIElement previewUIElement;
		/// <summary>
		/// Created lazily by PreviewInfo; it is disposed in OnDispose and for every instance when
		/// ShowPreviewInRibbon is turned off.
		/// </summary>
		private GalleryPreviewInfo previewInfo;

		/// <summary>
		/// Set by ClickItem only while it closes all popups; a ClearActiveItem call for leaving the
		/// item area during that window is deferred rather than raising its event.
		/// </summary>
		private bool delayItemDeactivation;
		/// <summary>
		/// Records that a deactivation was deferred while delayItemDeactivation was set; ClickItem
		/// raises it after the click event and then clears it.
		/// </summary>
		private bool itemDeactivationPending;

        #endregion Private Members

		#region Constructor

		/// <summary>
		/// Clone and the designer's InstanceDescriptor from PopupGalleryToolConverter both build
		/// new tools through this constructor, passing only the key.
		/// </summary>
		public PopupGalleryTool( string key )
            : base( key )
		{
		}

		#endregion Constructor

		#region Deserialization Constructor

        /// <summary>
        /// Constructor used for deserializing a PopupGalleryTool
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
		protected PopupGalleryTool( SerializationInfo info, StreamingContext context )
            : base( info, context )
		{
			// Entries are parked in SerializedProps because the shared props are set up later;
			// Initialize copies them across once the tool is added to a collection. Entry names
			// not listed here fall through the switch and change nothing.
			foreach ( SerializationEntry entry in info )
			{
                switch ( entry.Name )
                {
                    #region Deserialize the shared properties

                    // Each case name must match the name GetObjectData writes; a mismatch leaves
                    // the field at the initial value of the serialized props object.
                    case "ActivationActionDelay":
                        this.SerializedProps.activationActionDelay = (int)Utils.DeserializeProperty( entry, typeof( int ), DEFAULT_ACTIVATIONACTIONDELAY );
                        break;
					case "ActivationInitialActionDelay":
						this.SerializedProps.activationInitialActionDelay = (int)Utils.DeserializeProperty( entry, typeof( int ), DEFAULT_ACTIVATIONINITIALACTIONDELAY );
						break;
                    case "AllowResizeDropDown":
                        this.SerializedProps.allowResizeDropDown = (bool)Utils.DeserializeProperty( entry, typeof( bool ), DEFAULT_ALLOWRESIZEDROPDOWN );
                        break;
                    case "FilterBarAppearance":
                        // Reference-type entries fall back to null, and Initialize only replaces a
                        // shared object when the deserialized one is non-null.
                        this.SerializedProps.filterBarAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), null );
                        break;
                    case "GroupFilters":
                        // Collections arrive without being attached to this tool; Initialize calls
                        // their Initialize with the tool before hooking their change events.
                        this.SerializedProps.groupFilters = (GalleryToolItemGroupFilterCollection)Utils.DeserializeProperty( entry, typeof( GalleryToolItemGroupFilterCollection ), null );
                        break;
					case "GroupItemAreaPadding":
						this.SerializedProps.groupItemAreaPadding = (Margins)Utils.DeserializeProperty( entry, typeof( Margins ), null );
						break;
					case "Groups":
						this.SerializedProps.groups = (GalleryToolItemGroupCollection)Utils.DeserializeProperty( entry, typeof( GalleryToolItemGroupCollection ), null );
						break;
                    case "GroupSettings":
						this.SerializedProps.groupSettings = (GalleryToolItemGroupSettings)Utils.DeserializeProperty( entry, typeof( GalleryToolItemGroupSettings ), null );
                        break;
                    case "HotTrackFilterBarAppearance":
                        this.SerializedProps.hotTrackFilterBarAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), null );
                        break;
                    case "HotTrackPreviewItemAreaAppearance":
                        this.SerializedProps.hotTrackPreviewItemAreaAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), null );
                        break;
                    case "ItemPadding":
						this.SerializedProps.itemPadding = (Margins)Utils.DeserializeProperty( entry, typeof( Margins ), null );
                        break;
                    case "Items":
						this.SerializedProps.items = (GalleryToolItemCollection)Utils.DeserializeProperty( entry, typeof( GalleryToolItemCollection ), null );
                        break;
                    case "ItemSettings":
						this.SerializedProps.itemSettings = (GalleryToolItemSettings)Utils.DeserializeProperty( entry, typeof( GalleryToolItemSettings ), null );
                        break;
                    case "ItemSizeInDropDown":
                        this.SerializedProps.itemSizeInDropDown = (Size)Utils.DeserializeProperty( entry, typeof( Size ), DEFAULT_ITEMSIZEINDROPDOWN );
                        break;
                    case "ItemSizeInPreview":
                        this.SerializedProps.itemSizeInPreview = (Size)Utils.DeserializeProperty( entry, typeof( Size ), DEFAULT_ITEMSIZEINPREVIEW );
                        break;
                    case "ItemStyle":
                        this.SerializedProps.itemStyle = (ItemStyle)Utils.DeserializeProperty( entry, typeof( ItemStyle ), DEFAULT_ITEMSTYLE );
                        break;
                    case "MaxDropDownColumns":
                        this.SerializedProps.maxDropDownColumns = (int)Utils.DeserializeProperty( entry, typeof( int ), DEFAULT_MAXDROPDOWNCOLUMNS );
                        break;
                    case "MaxPreviewColumns":
                        this.SerializedProps.maxPreviewColumns = (int)Utils.DeserializeProperty( entry, typeof( int ), DEFAULT_MAXPREVIEWCOLUMNS );
                        break;
                    case "MinDropDownColumns":
                        this.SerializedProps.minDropDownColumns = (int)Utils.DeserializeProperty( entry, typeof( int ), DEFAULT_MINDROPDOWNCOLUMNS );
                        break;
                    case "MinPreviewColumns":
                        this.SerializedProps.minPreviewColumns = (int)Utils.DeserializeProperty( entry, typeof( int ), DEFAULT_MINPREVIEWCOLUMNS );
                        break;
                    case "PreferredDropDownColumns":
                        this.SerializedProps.preferredDropDownColumns = (int)Utils.DeserializeProperty( entry, typeof( int ), DEFAULT_PREFERREDDROPDOWNCOLUMNS );
                        break;
                    case "PreviewItemAreaAppearance":
                        this.SerializedProps.previewItemAreaAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), null );
                        break;
                    case "SelectedGroupFilterKey":
                        // Only keys are stored for the selected filter and item;
                        // HookupAllSubObjects turns them back into objects once the filters and
                        // items exist.
                        this.SerializedProps.selectedGroupFilterKey = (String)Utils.DeserializeProperty( entry, typeof( String ), null );
                        break;
                    case "SelectedItemKey":
                        this.SerializedProps.selectedItemKey = (String)Utils.DeserializeProperty( entry, typeof( String ), null );
                        break;
                    case "ShowFilterBar":
                        this.SerializedProps.showFilterBar = (bool)Utils.DeserializeProperty( entry, typeof( bool ), DEFAULT_SHOWFILTERBAR );
                        break;
                    case "ShowItemText":
                        this.SerializedProps.showItemText = (ShowGalleryItemText)Utils.DeserializeProperty( entry, typeof( ShowGalleryItemText ), DEFAULT_SHOWITEMTEXT );
                        break;
                    case "ShowPreviewInRibbon":
                        this.SerializedProps.showPreviewInRibbon = (bool)Utils.DeserializeProperty( entry, typeof( bool ), DEFAULT_SHOWPREVIEWINRIBBON );
                        break;
                    case "UseLargeImagesInItems":
                        this.SerializedProps.useLargeImagesInItems = (bool)Utils.DeserializeProperty( entry, typeof( bool ), DEFAULT_USELARGEIMAGESINITEMS );
                        break;

                    #endregion Deserialize the shared properties
                }
			}
		}

		#endregion Deserialization Constructor

		#region System Overrides

		#region GetObjectData

        /// <summary>
        /// see ISerializable for more information.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
		[System.Security.Permissions.SecurityPermissionAttribute( System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter )]
        void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
        {
            // The explicit interface method forwards to the protected virtual override, so derived
            // tools can extend serialization by overriding GetObjectData.
            this.GetObjectData( info, context );
        }

		[System.Security.Permissions.SecurityPermissionAttribute( System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter )]
		protected override void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Base data is written first; each gallery value then goes out under the same name the
			// deserialization constructor switches on.
			base.GetObjectData( info, context );

			// Each ShouldSerialize check also requires IsRootTool, so non-root instances add
			// nothing beyond the base data and values at their default are left out.
			if ( this.ShouldSerializeActivationActionDelay() )
				Utils.SerializeProperty( info, "ActivationActionDelay", this.ExtraSharedProps.activationActionDelay );
			if ( this.ShouldSerializeActivationInitialActionDelay() )
				Utils.SerializeProperty( info, "ActivationInitialActionDelay", this.ExtraSharedProps.activationInitialActionDelay );
			if ( this.ShouldSerializeAllowResizeDropDown() )
				Utils.SerializeProperty( info, "AllowResizeDropDown", this.ExtraSharedProps.allowResizeDropDown );
			if ( this.ShouldSerializeFilterBarAppearance() )
				Utils.SerializeProperty( info, "FilterBarAppearance", this.ExtraSharedProps.filterBarAppearanceHolder );
			// For the collections the Internal checks are used, which combine IsRootTool with the
			// collection's own ShouldSerialize.
			if ( this.ShouldSerializeGroupFiltersInternal() )
				Utils.SerializeProperty( info, "GroupFilters", this.ExtraSharedProps.groupFilters );
			if ( this.ShouldSerializeGroupItemAreaPadding() )
				Utils.SerializeProperty( info, "GroupItemAreaPadding", this.ExtraSharedProps.groupItemAreaPadding );
			if ( this.ShouldSerializeGroupsInternal() )
				Utils.SerializeProperty( info, "Groups", this.ExtraSharedProps.groups );
            if ( this.ShouldSerializeGroupSettings() )
				Utils.SerializeProperty( info, "GroupSettings", this.ExtraSharedProps.groupSettings );
            if ( this.ShouldSerializeHotTrackFilterBarAppearance() )
                Utils.SerializeProperty( info, "HotTrackFilterBarAppearance", this.ExtraSharedProps.hotTrackFilterBarAppearanceHolder );
            if ( this.ShouldSerializeHotTrackPreviewItemAreaAppearance() )
                Utils.SerializeProperty( info, "HotTrackPreviewItemAreaAppearance", this.ExtraSharedProps.hotTrackPreviewItemAreaAppearanceHolder );
            if ( this.ShouldSerializeItemPadding() )
				Utils.SerializeProperty( info, "ItemPadding", this.ExtraSharedProps.itemPadding );
            if ( this.ShouldSerializeItemsInternal() )
				Utils.SerializeProperty( info, "Items", this.ExtraSharedProps.items );
            if ( this.ShouldSerializeItemSettings() )
				Utils.SerializeProperty( info, "ItemSettings", this.ExtraSharedProps.itemSettings );
			if ( this.ShouldSerializeItemSizeInDropDown() )
				Utils.SerializeProperty( info, "ItemSizeInDropDown", this.ExtraSharedProps.itemSizeInDropDown );
			if ( this.ShouldSerializeItemSizeInPreview() )
				Utils.SerializeProperty( info, "ItemSizeInPreview", this.ExtraSharedProps.itemSizeInPreview );
			if ( this.ShouldSerializeItemStyle() )
				Utils.SerializeProperty( info, "ItemStyle", this.ExtraSharedProps.itemStyle );
			if ( this.ShouldSerializeMaxDropDownColumns() )
				Utils.SerializeProperty( info, "MaxDropDownColumns", this.ExtraSharedProps.maxDropDownColumns );
			if ( this.ShouldSerializeMaxPreviewColumns() )
				Utils.SerializeProperty( info, "MaxPreviewColumns", this.ExtraSharedProps.maxPreviewColumns );
			if ( this.ShouldSerializeMinDropDownColumns() )
				Utils.SerializeProperty( info, "MinDropDownColumns", this.ExtraSharedProps.minDropDownColumns );
			if ( this.ShouldSerializeMinPreviewColumns() )
				Utils.SerializeProperty( info, "MinPreviewColumns", this.ExtraSharedProps.minPreviewColumns );
			if ( this.ShouldSerializePreferredDropDownColumns() )
				Utils.SerializeProperty( info, "PreferredDropDownColumns", this.ExtraSharedProps.preferredDropDownColumns );
			if ( this.ShouldSerializePreviewItemAreaAppearance() )
				Utils.SerializeProperty( info, "PreviewItemAreaAppearance", this.ExtraSharedProps.previewItemAreaAppearanceHolder );
			if ( this.ShouldSerializeSelectedGroupFilterKey() )
				Utils.SerializeProperty( info, "SelectedGroupFilterKey", this.ExtraSharedProps.selectedGroupFilterKey );
			if ( this.ShouldSerializeSelectedItemKey() )
				Utils.SerializeProperty( info, "SelectedItemKey", this.ExtraSharedProps.selectedItemKey );
			if ( this.ShouldSerializeShowFilterBar() )
				Utils.SerializeProperty( info, "ShowFilterBar", this.ExtraSharedProps.showFilterBar );
			if ( this.ShouldSerializeShowItemText() )
				Utils.SerializeProperty( info, "ShowItemText", this.ExtraSharedProps.showItemText );
			if ( this.ShouldSerializeShowPreviewInRibbon() )
				Utils.SerializeProperty( info, "ShowPreviewInRibbon", this.ExtraSharedProps.showPreviewInRibbon );
			if ( this.ShouldSerializeUseLargeImagesInItems() )
				Utils.SerializeProperty( info, "UseLargeImagesInItems", this.ExtraSharedProps.useLargeImagesInItems );
		}

		#endregion GetObjectData

		#endregion System Overrides

		#region MenuTool & MenuItemBase Overrides

		#region AccessibleChildCount

		/// <summary>
		/// Adds one child for the item area menu item, under the same condition PopulateMenuItems
		/// uses to insert it, so the count agrees with the index shift in GetAccessibleChild.
		/// </summary>
		internal protected override int AccessibleChildCount
		{
			get
			{
				int count = base.AccessibleChildCount;
				if ( this.ShowFilterBarResolved || this.HasVisibleItems() )
					count++;

				return count;
			}
		}

		#endregion AccessibleChildCount

        #region AccessibleValue

        internal protected override string AccessibleValue
        {
            get
            {
                string value = base.AccessibleValue;
                // A StateButton gallery reports its selected item's accessible name as its value;
                // a Button gallery keeps the base value because it cannot hold a selection.
                if ( this.ItemStyle == ItemStyle.StateButton &&
                     this.SelectedItem != null )
                    value = this.SelectedItem.AccessibleNameResolved;

                return value;
            }
        }

        #endregion AccessibleValue

		#region AllowPopupStyle

		internal protected override bool AllowPopupStyle( PopupStyle popupStyle )
		{
			// Toolbar style is refused here, and ResolvePopupStyle maps it to Menu, so a gallery
			// always drops down as a menu.
			return popupStyle != PopupStyle.Toolbar;
		}

		#endregion AllowPopupStyle

		#region AllowTearaway

		/// <summary>
		/// Hidden from the property grid by redeclaring it with Browsable(false); reads and writes
		/// still go straight to the base property.
		/// </summary>
		[Browsable( false )]
		public new bool AllowTearaway
		{
			get
			{
				return base.AllowTearaway;
			}
			set
			{
				base.AllowTearaway = value;
			}
		}

		#endregion AllowTearaway

        #region CalculateDropDownInfo

        internal override bool CalculateDropDownInfo( out Control dropDownOwner, out Point dropDownPoint, out Rectangle rectInScreenCoordinates, out DropDownPosition dropDownPosition, out bool rightAligned )
        {
            // While the preview is showing in a ribbon, the drop down is anchored to the preview
            // element instead of the tool's normal area.
            if ( this.IsPreviewVisible && this.previewUIElement != null )
            {
                Rectangle rectInScreen = this.previewUIElement.Control.RectangleToScreen( this.previewUIElement.Rect );
                Rectangle rectInScreenCoordinatesTemp = rectInScreen;
                // With zero height the exclusion rectangle is only the preview's top edge, and the
                // drop down point is the preview's top-left corner.
                rectInScreenCoordinatesTemp.Height = 0;

                dropDownOwner = this.previewUIElement.Control;
                dropDownPoint = rectInScreen.Location;
                rectInScreenCoordinates = rectInScreenCoordinatesTemp;
                dropDownPosition = DropDownPosition.BelowExclusionRect;

				// Right alignment follows the manager's resolved setting when a manager exists and
				// the system menu setting otherwise.
				if ( this.ToolbarsManager != null )
					rightAligned = this.ToolbarsManager.RightAlignedMenusResolved;
				else
					rightAligned = SystemInformation.RightAlignedMenus;
                return true;
            }

            // Without a visible preview the base positioning is used unchanged.
            return base.CalculateDropDownInfo( out dropDownOwner, out dropDownPoint, out rectInScreenCoordinates, out dropDownPosition, out rightAligned );
        }

        #endregion CalculateDropDownInfo

		#region CalculateLogicalSizeOfToolInstance

		internal protected override Size CalculateLogicalSizeOfToolInstance()
		{
			// The base size is always computed first; its height is kept and only the width can
			// change.
			Size logicalSize = base.CalculateLogicalSizeOfToolInstance();

			// The width is rebuilt only when the tool sits in a ribbon group at a preview size;
			// otherwise the base size is returned.
			if ( this.ShowPreviewInRibbon && this.OwnerIsRibbonGroup )
			{
				GalleryPreviewToolSizeInfo previewSizeInfo = this.CurrentToolSizeInfo as GalleryPreviewToolSizeInfo;
				if ( previewSizeInfo != null )
				{
					// Side effect: PreviewInfo is told the height available to it, which is two
					// pixels less than the tool height.
					this.PreviewInfo.AvailableHeight = logicalSize.Height - 2;
					// With no manager the Office2007 border width is assumed.
					int widthOfBorders = GalleryPreviewUIElement.GetTotalBorderWidth( this.ToolbarsManager == null ? ToolbarStyle.Office2007 : this.ToolbarsManager.StyleResolved );
					// Width is the borders plus 15 plus one cell per preview column, where a cell
					// is the item width plus the horizontal item padding. Example: borders 4, item
					// 40, padding 4 and 3 columns give 4 + 15 + 44 × 3 = 151.
					return new Size( widthOfBorders + 15 + (this.ItemSizeInPreviewResolved.Width + this.ItemPadding.Width) * previewSizeInfo.PreviewColumns, logicalSize.Height );
				}
			}

			return logicalSize;
		}

		#endregion CalculateLogicalSizeOfToolInstance

        #region Clone

        protected internal override ToolBase Clone( bool cloneNewInstance )
        {
            // The copy gets the same key; InitializeFrom copies the shared gallery settings only
            // when cloneNewInstance is false.
            PopupGalleryTool newPopupGalleryTool = new PopupGalleryTool( this.Key );
            newPopupGalleryTool.InitializeFrom( this, cloneNewInstance );
            return newPopupGalleryTool;
        }

        #endregion Clone

		#region ContainsAllDisabledItems

		internal override bool ContainsAllDisabledItems
		{
			get
			{
				// Since we don't know whether the drop down is open at this point don't
				// bother checking the items collection since we always include the 
				// preview item. We are overriding this here for performance.
				if (this.Items.Count > 0)
					return false;

				return base.ContainsAllDisabledItems;
			}
		}

		#endregion ContainsAllDisabledItems

		#region CreateMenuAgent

		/// <summary>
		/// The InheritanceDemand limits overriding this method to code signed with the given
		/// strong-name public key.
		/// </summary>
		[System.Security.Permissions.StrongNameIdentityPermissionAttribute( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010001AFA6285B0AF5CDD03AA2B6FDAF33FC4759CF9CD9BCF8B778AE60B9FCF71FC8126B78DBF930519614013B7999297907DD9C00BCC487A14F4C6733FE9ADB96C053F005D7148F1666FCB882A0F9BA4307C85694B3322889DAB357AD5CEFD72CCC45E1B6973BDD2F15B2A300077B8D9DE30739200887C5407C8A68C90345CBC4F1" )]
		internal override MenuAgentBase CreateMenuAgent()
		{
			// The gallery needs its own agent type; InitializeMenuAgent applies the common menu
			// agent setup before it is returned.
			PopupGalleryAgent menuAgent = new PopupGalleryAgent( this );
			this.InitializeMenuAgent( menuAgent );
			return menuAgent;
		}

		#endregion CreateMenuAgent

		#region DefaultPreferredSizeOnRibbon

		protected override RibbonToolSize DefaultPreferredSizeOnRibbon
		{
			get
			{
				// A tool in a ribbon button group is image-only; otherwise a gallery that shows a
				// preview prefers Large, which PreferredRibbonToolSizeInfo turns into a preview
				// size.
				if ( this.HasInstanceProps && this.InstanceProps.ShouldSerializeButtonGroup() )
					return RibbonToolSize.ImageOnly;
				else if ( this.ShowPreviewInRibbon )
					return RibbonToolSize.Large;
				else
					return base.DefaultPreferredSizeOnRibbon;
			}
		}

		#endregion DefaultPreferredSizeOnRibbon

		#region DefaultSplitMonitorAction
		
		internal override SplitMonitorAction DefaultSplitMonitorAction
		{
			get
			{
				// A visible preview switches the split monitor to resize both parent and child;
				// every other case defers to the base action.
				if ( this.IsPreviewVisible )
					return SplitMonitorAction.BothDefaultResizeParentChild;
				
				return base.DefaultSplitMonitorAction;
			}
		}

		#endregion DefaultSplitMonitorAction
	
		#region GetAccessibleChild

		internal protected override AccessibleObject GetAccessibleChild( int index )
		{
			// When the item area exists it is child 0, and all other indexes shift down by one
			// before reaching the base. Example: index 2 becomes base index 1.
			if ( this.ShowFilterBarResolved || this.HasVisibleItems() )
			{
				if ( index == 0 )
					return this.ItemAreaMenuItem.AccessibilityObject;

				index--;
			}

			return base.GetAccessibleChild( index );
		}

		#endregion GetAccessibleChild

		#region GetKeyTipLocationInfo
		internal override void GetKeyTipLocationInfo(out Point location, out ContentAlignment alignment)
		{
			location = Point.Empty;
			alignment = ContentAlignment.TopLeft;

			// The base location stays in effect unless a preview is showing and the tool belongs
			// to a ribbon group.
			base.GetKeyTipLocationInfo( out location, out alignment );

			if ( this.IsPreviewVisible == false )
				return;

			UIElement uiElement = this.PreviewUIElement;

			if ( uiElement == null )
				return;

			// The preview's drop-down button is preferred as the anchor when it exists; otherwise
			// the whole preview element is used.
			UIElement buttonUIElement = uiElement.GetDescendant( typeof( GalleryPreviewDropDownButtonUIElement ) );
			if ( buttonUIElement != null )
				uiElement = buttonUIElement;

			Rectangle screenRect = uiElement.Control.RectangleToScreen( uiElement.Rect );

			RibbonGroup ribbonGroup = this.OwningRibbonGroup;

			if ( ribbonGroup == null )
				return;

			// Vertically the key tip starts at the anchor's top edge, but the group's key tip
			// center line for this tool's row replaces it when the group has a current layout.
			int yValue = screenRect.Y;

			RibbonGroupLayoutItem scopedLayoutItem = ribbonGroup.GetCurrentToolLayout( false );

			if ( scopedLayoutItem != null )
				yValue = ribbonGroup.GetKeyTipCenterLine( scopedLayoutItem.GetKeyTipToolRowNumber( this ) );

			// Horizontally the key tip sits at the anchor's center. Example: left 100 and right
			// 140 give 120.
			int xValue = ( screenRect.Left + screenRect.Right) / 2;

			location = new Point( xValue, yValue );
		}
		#endregion //GetKeyTipLocationInfo

		#region GetLargerToolSizeInfo

		internal protected override ToolSizeInfo GetLargerToolSizeInfo( ToolSizeInfo toolSizeInfo )
		{
			// Ribbon sizes form a ladder from Large through preview sizes with one more column at
			// each step; this walks up it.
			if ( this.ShowPreviewInRibbon )
			{
				GalleryPreviewToolSizeInfo previewSizeInfo = toolSizeInfo as GalleryPreviewToolSizeInfo;
				if ( previewSizeInfo == null )
				{
					// From a size that is not a preview, Large steps to the narrowest preview and
					// any other size jumps straight to MaxPreviewColumns.
					if ( RibbonToolSizeInfo.Large.Equals( toolSizeInfo ) )
						return new GalleryPreviewToolSizeInfo( this.MinPreviewColumns );
					else
						return new GalleryPreviewToolSizeInfo( this.MaxPreviewColumns );
				}

				// With no measured preview item width nothing can grow, so null reports that no
				// larger size exists.
				if ( this.ItemSizeInPreviewResolved.Width <= 0 )
					return null;

				// Growth stops at MaxPreviewColumns or at the column count PreviewInfo says fits,
				// whichever comes first.
				if ( previewSizeInfo.PreviewColumns >= this.MaxPreviewColumns ||
					previewSizeInfo.PreviewColumns >= this.PreviewInfo.GetMaxColumnsInPreview() )
					return null;

				// A count below the minimum jumps to the minimum, otherwise one column is added.
				// Example: Min 2 and Max 5 give 1 → 2, 3 → 4 and 5 → null.
				if ( previewSizeInfo.PreviewColumns < this.MinPreviewColumns )
					return new GalleryPreviewToolSizeInfo( this.MinPreviewColumns );
				else
					return new GalleryPreviewToolSizeInfo( previewSizeInfo.PreviewColumns + 1 );
			}

			return base.GetLargerToolSizeInfo( toolSizeInfo );
		}

		#endregion GetLargerToolSizeInfo

		#region GetRibbonToolUIElementType

		protected internal override System.Type GetRibbonToolUIElementType()
		{
			// The preview element type is used only while the current size is a preview size;
			// other sizes use the ordinary ribbon element.
			if ( this.ShowPreviewInRibbon )
			{
				GalleryPreviewToolSizeInfo previewSizeInfo = this.CurrentToolSizeInfo as GalleryPreviewToolSizeInfo;
				if ( previewSizeInfo != null )
					return typeof( GalleryPreviewUIElement );
			}

			return base.GetRibbonToolUIElementType();
		}

		#endregion GetRibbonToolUIElementType

		#region GetRibbonToolUIElement

		protected override UIElement GetRibbonToolUIElement( ToolBase tool, UIElement parentElement, UIElement previousElement, bool drawAsActive, bool drawAsPressed )
		{
			// Same test as GetRibbonToolUIElementType, so the element built always matches the
			// type reported for the current size.
			if ( this.ShowPreviewInRibbon )
			{
				GalleryPreviewToolSizeInfo previewSizeInfo = this.CurrentToolSizeInfo as GalleryPreviewToolSizeInfo;
				if ( previewSizeInfo != null )
					return this.GetPreviewUIElement( tool, parentElement, previousElement, drawAsActive, drawAsPressed );
			}

			return base.GetRibbonToolUIElement( tool, parentElement, previousElement, drawAsActive, drawAsPressed );
		}

		#endregion GetRibbonToolUIElement

		#region GetSmallerToolSizeInfo

		internal protected override ToolSizeInfo GetSmallerToolSizeInfo( ToolSizeInfo toolSizeInfo )
		{
			// Mirrors GetLargerToolSizeInfo: a preview size loses one column until
			// MinPreviewColumns and then drops to plain Large. Example: Min 2 gives 3 → 2 and 2 →
			// Large.
			if ( this.ShowPreviewInRibbon && toolSizeInfo is GalleryPreviewToolSizeInfo )
			{
				GalleryPreviewToolSizeInfo previewSizeInfo = toolSizeInfo as GalleryPreviewToolSizeInfo;
				if ( previewSizeInfo == null )
					return RibbonToolSizeInfo.Large;

				if ( previewSizeInfo.PreviewColumns <= this.MinPreviewColumns )
					return RibbonToolSizeInfo.Large;
				else
					return new GalleryPreviewToolSizeInfo( previewSizeInfo.PreviewColumns - 1 );
			}

			return base.GetSmallerToolSizeInfo( toolSizeInfo );
		}

		#endregion GetSmallerToolSizeInfo

        #region Initialize

        internal protected override void Initialize( ToolsCollectionBase parentCollection )
        {
            // The base setup runs first, so the shared props can be reached before the
            // deserialized values are applied.
            base.Initialize( parentCollection );

            // If this is the first instance of this PopupGalleryTool on the control then
            // apply the serialized properties to the shared instance
            if ( this.serializedProps != null )
            {
				this.ExtraSharedProps.activationActionDelay = this.serializedProps.activationActionDelay;
				this.ExtraSharedProps.activationInitialActionDelay = this.serializedProps.activationInitialActionDelay;
				this.ExtraSharedProps.allowResizeDropDown = this.serializedProps.allowResizeDropDown;
                // For each reference-type setting, the handler is removed from the object being
                // replaced, the deserialized object is taken over, and the shared handler is
                // hooked so its changes reach OnSubObjectPropChanged.
                if ( this.serializedProps.filterBarAppearanceHolder != null )
                {
                    if ( this.ExtraSharedProps.filterBarAppearanceHolder != null )
                        this.ExtraSharedProps.filterBarAppearanceHolder.SubObjectPropChanged -= this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                    this.ExtraSharedProps.filterBarAppearanceHolder = this.serializedProps.filterBarAppearanceHolder;
                    this.ExtraSharedProps.filterBarAppearanceHolder.SubObjectPropChanged += this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                    // Appearance holders are also given the manager's Appearances collection when
                    // a manager exists.
                    if ( this.ToolbarsManager != null )
                        this.ExtraSharedProps.filterBarAppearanceHolder.Collection = this.ToolbarsManager.Appearances;
                }
                if ( this.serializedProps.groupFilters != null )
                {
                    if ( this.ExtraSharedProps.groupFilters != null )
                        this.ExtraSharedProps.groupFilters.SubObjectPropChanged -= this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                    this.ExtraSharedProps.groupFilters = this.serializedProps.groupFilters;
                    // Collections are attached to this tool before their change events are hooked.
                    this.ExtraSharedProps.groupFilters.Initialize( this );
                    this.ExtraSharedProps.groupFilters.SubObjectPropChanged += this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                }
                if ( this.serializedProps.groupItemAreaPadding != null )
                {
                    if ( this.ExtraSharedProps.groupItemAreaPadding != null )
                        this.ExtraSharedProps.groupItemAreaPadding.SubObjectPropChanged -= this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                    this.ExtraSharedProps.groupItemAreaPadding = this.serializedProps.groupItemAreaPadding;
                    this.ExtraSharedProps.groupItemAreaPadding.SubObjectPropChanged += this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                }
                if ( this.serializedProps.groups != null )
                {
                    if ( this.ExtraSharedProps.groups != null )
                        this.ExtraSharedProps.groups.SubObjectPropChanged -= this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                    this.ExtraSharedProps.groups = this.serializedProps.groups;
                    this.ExtraSharedProps.groups.Initialize( this );
                    this.ExtraSharedProps.groups.SubObjectPropChanged += this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                }
                if ( this.serializedProps.hotTrackFilterBarAppearanceHolder != null )
				{
					if ( this.ExtraSharedProps.hotTrackFilterBarAppearanceHolder != null )
						this.ExtraSharedProps.hotTrackFilterBarAppearanceHolder.SubObjectPropChanged -= this.ExtraSharedProps.GetSubObjectPropChangeHandler();
					this.ExtraSharedProps.hotTrackFilterBarAppearanceHolder = this.serializedProps.hotTrackFilterBarAppearanceHolder;
					this.ExtraSharedProps.hotTrackFilterBarAppearanceHolder.SubObjectPropChanged += this.ExtraSharedProps.GetSubObjectPropChangeHandler();
					if ( this.ToolbarsManager != null )
						this.ExtraSharedProps.hotTrackFilterBarAppearanceHolder.Collection = this.ToolbarsManager.Appearances;
				}
				if ( this.serializedProps.hotTrackPreviewItemAreaAppearanceHolder != null )
				{
					if ( this.ExtraSharedProps.hotTrackPreviewItemAreaAppearanceHolder != null )
						this.ExtraSharedProps.hotTrackPreviewItemAreaAppearanceHolder.SubObjectPropChanged -= this.ExtraSharedProps.GetSubObjectPropChangeHandler();
					this.ExtraSharedProps.hotTrackPreviewItemAreaAppearanceHolder = this.serializedProps.hotTrackPreviewItemAreaAppearanceHolder;
					this.ExtraSharedProps.hotTrackPreviewItemAreaAppearanceHolder.SubObjectPropChanged += this.ExtraSharedProps.GetSubObjectPropChangeHandler();
					if ( this.ToolbarsManager != null )
						this.ExtraSharedProps.hotTrackPreviewItemAreaAppearanceHolder.Collection = this.ToolbarsManager.Appearances;
				}
				if ( this.serializedProps.itemPadding != null )
                {
                    if ( this.ExtraSharedProps.itemPadding != null )
                        this.ExtraSharedProps.itemPadding.SubObjectPropChanged -= this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                    this.ExtraSharedProps.itemPadding = this.serializedProps.itemPadding;
                    this.ExtraSharedProps.itemPadding.SubObjectPropChanged += this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                }
                if ( this.serializedProps.items != null )
                {
                    if ( this.ExtraSharedProps.items != null )
                        this.ExtraSharedProps.items.SubObjectPropChanged -= this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                    this.ExtraSharedProps.items = this.serializedProps.items;
                    this.ExtraSharedProps.items.Initialize( this );
                    this.ExtraSharedProps.items.SubObjectPropChanged += this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                }
                if ( this.serializedProps.itemSettings != null )
                {
                    if ( this.ExtraSharedProps.itemSettings != null )
                        this.ExtraSharedProps.itemSettings.SubObjectPropChanged -= this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                    this.ExtraSharedProps.itemSettings = this.serializedProps.itemSettings;
                    this.ExtraSharedProps.itemSettings.SubObjectPropChanged += this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                }
                if ( this.serializedProps.groupSettings != null )
                {
                    if ( this.ExtraSharedProps.groupSettings != null )
                        this.ExtraSharedProps.groupSettings.SubObjectPropChanged -= this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                    this.ExtraSharedProps.groupSettings = this.serializedProps.groupSettings;
                    this.ExtraSharedProps.groupSettings.SubObjectPropChanged += this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                }
                // Value-type settings are copied unconditionally; a missing entry already left the
                // serialized object's field initializer value in place.
                this.ExtraSharedProps.itemSizeInDropDown = this.serializedProps.itemSizeInDropDown;
                this.ExtraSharedProps.itemSizeInPreview = this.serializedProps.itemSizeInPreview;
                this.ExtraSharedProps.itemStyle = this.serializedProps.itemStyle;
                this.ExtraSharedProps.maxDropDownColumns = this.serializedProps.maxDropDownColumns;
                this.ExtraSharedProps.maxPreviewColumns = this.serializedProps.maxPreviewColumns;
                this.ExtraSharedProps.minDropDownColumns = this.serializedProps.minDropDownColumns;
                this.ExtraSharedProps.minPreviewColumns = this.serializedProps.minPreviewColumns;
                this.ExtraSharedProps.preferredDropDownColumns = this.serializedProps.preferredDropDownColumns;
                if ( this.serializedProps.previewItemAreaAppearanceHolder != null )
                {
                    if ( this.ExtraSharedProps.previewItemAreaAppearanceHolder != null )
                        this.ExtraSharedProps.previewItemAreaAppearanceHolder.SubObjectPropChanged -= this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                    this.ExtraSharedProps.previewItemAreaAppearanceHolder = this.serializedProps.previewItemAreaAppearanceHolder;
                    this.ExtraSharedProps.previewItemAreaAppearanceHolder.SubObjectPropChanged += this.ExtraSharedProps.GetSubObjectPropChangeHandler();
                }
                this.ExtraSharedProps.selectedGroupFilterKey = this.serializedProps.selectedGroupFilterKey;
                this.ExtraSharedProps.selectedItemKey = this.serializedProps.selectedItemKey;
                this.ExtraSharedProps.showFilterBar = this.serializedProps.showFilterBar;
                this.ExtraSharedProps.showItemText = this.serializedProps.showItemText;
                this.ExtraSharedProps.showPreviewInRibbon = this.serializedProps.showPreviewInRibbon;
                this.ExtraSharedProps.useLargeImagesInItems = this.serializedProps.useLargeImagesInItems;

                // Clearing the reference makes the copy happen once; later Initialize calls leave
                // the shared props alone.
                this.serializedProps = null;
            }
        }

        #endregion Initialize

		#region InitializeFrom
		
		internal protected override void InitializeFrom( ToolBase sourceTool, bool cloneNewInstance )
		{
			// The base copy always runs; gallery settings are copied only from another
			// PopupGalleryTool.
			base.InitializeFrom( sourceTool, cloneNewInstance );

			PopupGalleryTool sourcePopupGalleryTool = sourceTool as PopupGalleryTool;
			if ( sourcePopupGalleryTool == null )
				return;

			// Shared settings are deep-copied only when cloneNewInstance is false; with true no
			// gallery-specific state is copied here.
			if ( !cloneNewInstance )
				this.ExtraSharedProps.InitializeFrom( sourcePopupGalleryTool.ExtraSharedProps );
		}

		#endregion InitializeFrom

		#region MenuUIRole

		internal override UIRole MenuUIRole
		{
			get
			{
				// With no manager in the control there is no role, so null is returned.
				UltraToolbarsManager toolbarsManager = this.ToolbarsManagerInControl;

				if ( toolbarsManager == null )
					return null;

				return StyleUtils.GetRole( toolbarsManager, StyleUtils.Role.PopupGallery );
			}
		}

		#endregion MenuUIRole

		#region OnAddedToCollection

		protected override void OnAddedToCollection( KeyedSubObjectsCollectionBase collection )
        {
            base.OnAddedToCollection( collection );

			// Subobjects are hooked up at once only for the root tool in its primary collection
			// once the manager is initialized; before that, OnToolbarsManagerInitialized does the
			// same work.
			if ( this.IsRootTool && this.PrimaryCollection == collection && this.ToolbarsManager.Initialized )
				this.HookupAllSubObjects();
        }

		#endregion OnAddedToCollection

        #region OnDispose

        protected override void OnDispose()
        {
			// The preview info is disposed before the base dispose runs and is dropped, so a later
			// PreviewInfo read would create a new one.
			if ( this.previewInfo != null )
            {
                this.previewInfo.Dispose();
                this.previewInfo = null;
            }

            base.OnDispose();
        }

        #endregion OnDispose

		#region OnObjectPropChanged

		protected override void OnObjectPropChanged( PropChangeInfo propChange )
		{
			// Any property change invalidates cached metrics before the base handles the change.
			this.DirtyMetrics();

			if ( propChange.PropId.Equals( PropertyIds.SelectedGroupFilter ) )
			{
				// If the gallery's SelectedGroupFilter changes, we need to dirty the cached ItemAreaMenuItem's size for all instances
				foreach ( PopupGalleryTool instance in this.SharedProps.ToolInstances )
				{
					// Every instance sharing these props is reset, not only this one, because the
					// selected filter is shared.
					if ( instance.itemAreaMenuItem != null )
						instance.itemAreaMenuItem.SetSizeInternal( Size.Empty );
				}
			}

			base.OnObjectPropChanged( propChange );
		}

		#endregion OnObjectPropChanged

		#region OnRemovedFromCollection

        protected override void OnRemovedFromCollection( KeyedSubObjectsCollectionBase collection )
        {
			if ( this.IsRootTool && this.PrimaryCollection == collection )
			{
				// the root tool is removed from its collection so clear the 
				// Items, Groups and GroupFilters collections so any subobjects with a non-shared primary collection
				// e.g.UltraToolbarManager.Appearances  don't hang around.
				if ( this.ShouldSerializeItems() )
					this.Items.InternalClear(true);

				// Each clear is guarded by ShouldSerialize, which is false when the collection was
				// never created, so the lazy getter does not build one only to clear it.
				if ( this.ShouldSerializeGroups() )
					this.Groups.InternalClear(true);

				if ( this.ShouldSerializeGroupFilters() )
					this.GroupFilters.InternalClear(true);
			}

            // The base removal runs after the clears, while the collections can still be reached.
            base.OnRemovedFromCollection( collection );
        }

		#endregion OnRemovedFromCollection

		#region OnToolbarsManagerInitialized
		internal override void OnToolbarsManagerInitialized()
		{
			// Subobjects are hooked up before the base handles initialization.
			this.HookupAllSubObjects();

			base.OnToolbarsManagerInitialized();
		}
		#endregion //OnToolbarsManagerInitialized

		#region PopulateMenuItems

		internal override void PopulateMenuItems( MenuAgentBase menuAgent, MenuItemBase[] oldMenuItems )
		{
			// The item area is added only when there is a filter bar to show or some visible group
			// has an item; otherwise the drop down holds only the base menu items.
			if ( this.ShowFilterBarResolved || this.HasVisibleItems() )
				menuAgent.MenuItems.Add( this.ItemAreaMenuItem );

			base.PopulateMenuItems( menuAgent, oldMenuItems );
		}

		#endregion PopulateMenuItems

		#region PreferredRibbonToolSizeInfo

		protected internal override ToolSizeInfo PreferredRibbonToolSizeInfo
		{
			get
			{
				ToolSizeInfo toolSizeInfo = base.PreferredRibbonToolSizeInfo;
				// A plain Large preference becomes a preview with MinPreviewColumns when previews
				// are on, so the ribbon starts from the narrowest preview.
				if ( RibbonToolSizeInfo.Large.Equals( toolSizeInfo ) && this.ShowPreviewInRibbon )
					toolSizeInfo = new GalleryPreviewToolSizeInfo( this.MinPreviewColumns );

				return toolSizeInfo;
			}
		}

		#endregion PreferredRibbonToolSizeInfo

		#region RequiresOffice2007Support

		internal override bool RequiresOffice2007Support
		{
			get
			{
				// Galleries report that they need Office 2007 support whatever the current toolbar
				// style.
				return true;
			}
		}

		#endregion RequiresOffice2007Support

		#region ResolvePopupStyle

		internal protected override PopupStyle ResolvePopupStyle( PopupStyle popupStyle )
		{
			// Toolbar style is mapped to Menu, in line with AllowPopupStyle refusing it.
			if ( popupStyle == PopupStyle.Toolbar )
				return PopupStyle.Menu;

			return popupStyle;
		}

		#endregion ResolvePopupStyle

		#region ShouldDisplayToolTip

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public override bool ShouldDisplayToolTip
		{
			get
			{
				// No tooltip is shown while the drop down is open or while the preview is drawn in
				// the ribbon.
				if ( this.IsOpen || this.IsPreviewVisible )
					return false;

				return base.ShouldDisplayToolTip;
			}
		}

		#endregion ShouldDisplayToolTip

		#region UIRoleOnMenus

		public override UIRole UIRoleOnMenus
		{
			get
			{
				// Unlike MenuUIRole, this passes the in-control manager to GetRole even when it is
				// null.
				return StyleUtils.GetRole( this.ToolbarsManagerInControl, StyleUtils.Role.MenuItemPopupGallery );
			}
		}

		#endregion UIRoleOnMenus

		#region UIRoleOnRibbonGroups

		public override UIRole UIRoleOnRibbonGroups
		{
			get
			{
				UltraToolbarsManager toolbarsManager = this.ToolbarsManagerInControl;

				if ( toolbarsManager == null )
					return null;

				// The preview role applies only while a preview size is current; otherwise the
				// ordinary ribbon gallery role is used.
				if ( this.ShowPreviewInRibbon )
				{
					GalleryPreviewToolSizeInfo previewSizeInfo = this.CurrentToolSizeInfo as GalleryPreviewToolSizeInfo;
					if ( previewSizeInfo != null )
						return StyleUtils.GetRole( toolbarsManager, StyleUtils.Role.RibbonGroupItemGalleryPreview );
				}

				return StyleUtils.GetRole( toolbarsManager, StyleUtils.Role.RibbonGroupItemPopupGallery );
			}
		}

		#endregion UIRoleOnRibbonGroups

		#region UIRoleOnToolbars

		public override UIRole UIRoleOnToolbars
		{
			get
			{
				// Vertical toolbars get their own role.
				return StyleUtils.GetRole( this.ToolbarsManagerInControl, this.IsVertical ? StyleUtils.Role.ToolbarItemPopupGalleryVertical : StyleUtils.Role.ToolbarItemPopupGallery );
			}
		}

		#endregion UIRoleOnToolbars

		#endregion MenuTool & MenuItemBase Overrides

		#region PopupGalleryTool Properties

		#region ActivationActionDelay

        /// <summary>
        /// Gets or sets the number of milliseconds to delay after an item is activated before firing the 
        /// ActiveItemChange event.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The GalleryToolActiveItemChange event is fired after the amount of time specified by the 
        /// ActivationActionDelay and the ActivationInitialActionDelay has elapsed since the item was activated.
        /// </para>
        /// </remarks>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// The value specified for ActivationActionDelay is less than zero.
        /// </exception>
        /// <seealso cref="ActivationInitialActionDelay"/>
        /// <seealso cref="PopupGalleryTool.ActivationInitialActionDelay"/>
        /// <seealso cref="UltraToolbarsManager.UseHoverWhileDraggingResolved"/>
        /// <seealso cref="UltraToolbarsManager.UseHover"/>
        /// <seealso cref="UltraToolbarsManager.HoverActionDelay"/>
        /// <seealso cref="UltraToolbarsManager.HoverActionStopOnClick"/>
        /// <seealso cref="UltraToolbarsManager.HoverActionStopOnMouseMove"/>
        /// <seealso cref="UltraToolbarsManager.UseHoverWhileDragging"/>
        /// <seealso cref="ButtonTool.ButtonStyle"/>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_ActivationActionDelay" )]
		public int ActivationActionDelay
		{
			get
			{
				// Public settings forward to the shared props, so a change made through any
				// instance shows up in all of them.
				return this.ExtraSharedProps.ActivationActionDelay;
			}
			set
			{
				this.ExtraSharedProps.ActivationActionDelay = value;
			}
		}

        protected bool ShouldSerializeActivationActionDelay()
        {
            // Only the root tool reports values for serialization, since every instance reads the
            // same shared values.
            return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeActivationActionDelay();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetActivationActionDelay()
        {
			// VerifyCanBeModified runs before the reset, in the same way as the other Reset
			// methods here.
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetActivationActionDelay();
        }

		#endregion ActivationActionDelay

        #region ActivationInitialActionDelay

        /// <summary>
        /// Gets or sets the number of milliseconds to delay after an item is activated before firing the 
        /// ActiveItemChange event when the DropDown is first opened.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The GalleryToolActiveItemChange event is fired after the amount of time specified by the 
        /// ActivationActionDelay and the ActivationInitialActionDelay has elapsed since the item was activated.
        /// </para>
        /// </remarks>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// The value specified for ActivationInitialActionDelay is less than zero.
        /// </exception>
        /// <seealso cref="ActivationActionDelay"/>
        /// <seealso cref="PopupGalleryTool.ActivationActionDelay"/>
        /// <seealso cref="UltraToolbarsManager.UseHoverWhileDraggingResolved"/>
        /// <seealso cref="UltraToolbarsManager.UseHover"/>
        /// <seealso cref="UltraToolbarsManager.HoverActionDelay"/>
        /// <seealso cref="UltraToolbarsManager.HoverActionStopOnClick"/>
        /// <seealso cref="UltraToolbarsManager.HoverActionStopOnMouseMove"/>
        /// <seealso cref="UltraToolbarsManager.UseHoverWhileDragging"/>
        /// <seealso cref="ButtonTool.ButtonStyle"/>
		[LocalizedDescription( "LD_PopupGalleryTool_P_ActivationInitialActionDelay" )]
		[LocalizedCategory( "LC_Behavior" )]
		public int ActivationInitialActionDelay
		{
			get
			{
				return this.ExtraSharedProps.ActivationInitialActionDelay;
			}
			set
			{
				this.ExtraSharedProps.ActivationInitialActionDelay = value;
			}
		}

		protected bool ShouldSerializeActivationInitialActionDelay()
		{
			return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeActivationInitialActionDelay();
		}

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetActivationInitialActionDelay()
		{
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetActivationInitialActionDelay();
		}

		/// <summary>
		/// Gets the value of ActivationInitialActionDelay after it has been resolved.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The value of ActivationInitialActionDelay is used only if it has been set  
		/// (if its value is >= 0). If ActivationInitialActionDelay has not been set but 
		/// ActivationActionDelay has been set then ActivationActionDelay is used.
		/// </para>
		/// </remarks>
		/// <seealso cref="ActivationInitialActionDelay"/>
		/// <seealso cref="ActivationActionDelay"/>
		[Browsable( false )]
		public int ActivationInitialActionDelayResolved
		{
			get
			{
				// Example: an initial delay of -1 with an action delay of 300 gives 300; an
				// initial delay of 0 gives 0 whatever the action delay is.
				return this.ExtraSharedProps.ActivationInitialActionDelayResolved;
			}
		}

		#endregion ActivationInitialActionDelay

        #region AllowResizeDropDown

        /// <summary>
        /// Returns or sets a value that determines if the drop down region can be resized.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// When AllowResizeDropDown is true, a sizing grip is shown in the bottom right corner of the drop down region. 
        /// </para>
        /// </remarks>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_AllowResizeDropDown" )]
		public bool AllowResizeDropDown
		{
			get
			{
				return this.ExtraSharedProps.AllowResizeDropDown;
			}
			set
			{
				this.ExtraSharedProps.AllowResizeDropDown = value;
			}
		}

        protected bool ShouldSerializeAllowResizeDropDown()
        {
            return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeAllowResizeDropDown();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetAllowResizeDropDown()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetAllowResizeDropDown();
        }

		#endregion AllowResizeDropDown

        #region FilterBarAppearance

        /// <summary>
        /// Returns or sets the appearance of the FilterBar when it is not hot-tracked.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The FilterBarAppearance is ignored if ShowFilterBar is false, or if there are no GroupFilters.
        /// </para>
        /// <para class="body">
        /// <b>Note:</b> If the <i>Office Aqua</i> or <i>Windows Vista</i> UIElementRole 
        /// is applied to the UltraToolbarsManager's PopupGalleryFilterBar SkinInfo Role then that UIRole 
        /// will override any setting made to the BackColor, BackColor2, BorderColor, FontData and ForeColor Appearance properties.
        /// </para>
        /// </remarks>
        /// <seealso cref="ShowFilterBar"/>
        /// <seealso cref="HotTrackFilterBarAppearance"/>
		[LocalizedDescription( "LD_PopupGalleryTool_P_FilterBarAppearance" )]
		[LocalizedCategory( "LC_Appearance" )]
        public AppearanceBase FilterBarAppearance
        {
            get
            {
                // Reading this creates the appearance holder on first use; use
                // HasFilterBarAppearance to test for an appearance without creating one.
                return this.ExtraSharedProps.FilterBarAppearance;
            }

            set
            {
                this.ExtraSharedProps.FilterBarAppearance = value;
            }
        }

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public bool HasFilterBarAppearance
        {
            get
            {
                return this.ExtraSharedProps.HasFilterBarAppearance;
            }
        }

        protected bool ShouldSerializeFilterBarAppearance()
        {
            return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeFilterBarAppearance();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetFilterBarAppearance()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetFilterBarAppearance();
        }

		#endregion FilterBarAppearance

		#region FilterBarUIElement

		/// <summary>
		/// Returns the UIElement associated with the drop down's GroupFilterBar region.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public UIElement FilterBarUIElement
		{
			get
			{
				// Null until the drop down has assigned a filter bar element.
				return this.FilterBarUIElementInternal;
			}
		}
		#endregion FilterBarUIElement

        #region GroupFilters

        /// <summary>
        /// Returns a collection of GalleryToolItemGroupFilters.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// When you add a GalleryToolItemGroupFilter to the collection the key must be unique
        /// within the collection. If you do not specify a key for the GalleryToolItemGroupFilter
        /// one will be provided automatically.
        /// </para>
        /// </remarks>
		[LocalizedCategory( "LC_Behavior" )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_GroupFilters" )]
		public GalleryToolItemGroupFilterCollection GroupFilters
        {
            get
            {
                // The collection is created on first read, so this never returns null.
                return this.ExtraSharedProps.GroupFilters;
            }
        }

		[EditorBrowsable( EditorBrowsableState.Never )]
        protected bool ShouldSerializeGroupFilters()
        {
            // Unlike most ShouldSerialize methods this ignores IsRootTool; OnRemovedFromCollection
            // uses it only to ask whether the collection has content.
            return this.ExtraSharedProps.ShouldSerializeGroupFilters();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetGroupFilters()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetGroupFilters();
        }

		[EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        public GalleryToolItemGroupFilterCollection GroupFiltersInternal
        {
            get
            {
				// While serializing, non-root instances return null, so the collection's contents
				// are written only from the root; outside serialization every instance gets the
				// shared collection.
				if ( this.IsSerializing && this.ShouldSerializeGroupFiltersInternal() == false )
					return null;

				return this.GroupFilters;
            }
        }

		[EditorBrowsable( EditorBrowsableState.Never )]
        protected bool ShouldSerializeGroupFiltersInternal()
        {
            return this.IsRootTool && this.ShouldSerializeGroupFilters();
        }

		#endregion GroupFilters

		#region GroupItemAreaPadding
		/// <summary>
		/// Returns or sets the padding between the group header and the item(s) or between item(s).
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// To specify different values for each edge, use the overloaded constructor or the individual Margins properties (top, bottom, left, and right).
		/// </para>
		/// </remarks>
		/// <seealso cref="PopupGalleryTool.ItemPadding"/>
		/// <seealso cref="GalleryToolItemGroup.WidthInPreview"/>
		/// <seealso cref="ToolBase.Height"/>
        /// <seealso cref="ToolBase.Width"/>
		[LocalizedDescription( "LD_PopupGalleryTool_P_GroupItemAreaPadding" )]
		[LocalizedCategory( "LC_Appearance" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public Margins GroupItemAreaPadding
		{
			get
			{
                // The same serialization guard as GroupFiltersInternal, applied to the padding
                // object.
                if ( this.IsSerializing && this.ShouldSerializeGroupItemAreaPadding() == false )
                    return null;

				return this.ExtraSharedProps.GroupItemAreaPadding;
			}
		}

        protected bool ShouldSerializeGroupItemAreaPadding()
        {
            return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeGroupItemAreaPadding();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetGroupItemAreaPadding()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetGroupItemAreaPadding();
        }

		#endregion GroupItemAreaPadding

		#region Groups

		/// <summary>
		/// Returns a collection of GalleryToolItemGroups
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// When you add a GalleryToolItemGroup to the collection the key must be unique
		/// within the collection. If you do not specify a key for the GalleryToolItemGroup
		/// one will be provided automatically.
		/// </para>
		/// </remarks>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_Groups" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public GalleryToolItemGroupCollection Groups
		{
			get
			{
				return this.ExtraSharedProps.Groups;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeGroups()
		{
			return this.ExtraSharedProps.ShouldSerializeGroups();
		}

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetGroups()
		{
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetGroups();
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[Browsable( false )]
		public GalleryToolItemGroupCollection GroupsInternal
		{
			get
			{
				if ( this.IsSerializing && this.ShouldSerializeGroupsInternal() == false )
					return null;

				return this.Groups;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeGroupsInternal()
		{
			return this.IsRootTool && this.ShouldSerializeGroups();
		}

		#endregion Groups

		#region GroupSettings
		/// <summary>
		/// Returns an object that defines the appearance of a groups's header.
		/// </summary>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_GroupSettings" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public GalleryToolItemGroupSettings GroupSettings
		{
			get
			{
				if ( this.IsSerializing && this.ShouldSerializeGroupSettings() == false )
					return null;

				return this.ExtraSharedProps.GroupSettings;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeGroupSettings()
        {
			return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeGroupSettings();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetGroupSettings()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetGroupSettings();
        }

		#endregion GroupSettings

        #region HotTrackFilterBarAppearance

        /// <summary>
        /// Returns or sets the appearance of the FilterBar when it is hot-tracked.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The HotTrackFilterBarAppearance is ignored if ShowFilterBar is false, or if there are no GroupFilters.
        /// </para>
        /// <para class="body">
        /// <b>Note:</b> If the <i>Office Aqua</i> or <i>Windows Vista</i> UIElementRole 
        /// is applied to the UltraToolbarsManager's PopupGalleryFilterBar SkinInfo Role then that UIRole 
        /// will override any setting made to the BackColor, BackColor2, BorderColor, FontData and ForeColor Appearance properties.
        /// </para>
        /// </remarks>
        /// <seealso cref="ShowFilterBar"/>
        /// <seealso cref="FilterBarAppearance"/>
		[LocalizedDescription( "LD_PopupGalleryTool_P_HotTrackFilterBarAppearance" )]
		[LocalizedCategory( "LC_Appearance" )]
        public AppearanceBase HotTrackFilterBarAppearance
		{
			get
			{
                return this.ExtraSharedProps.HotTrackFilterBarAppearance;
			}

			set
			{
                this.ExtraSharedProps.HotTrackFilterBarAppearance = value;
			}
		}

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public bool HasHotTrackFilterBarAppearance
		{
			get
			{
                return this.ExtraSharedProps.HasHotTrackFilterBarAppearance;
			}
		}

        protected bool ShouldSerializeHotTrackFilterBarAppearance()
        {
			return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeHotTrackFilterBarAppearance();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetHotTrackFilterBarAppearance()
        {
            this.ExtraSharedProps.ResetHotTrackFilterBarAppearance();
        }

        #endregion HotTrackFilterBarAppearance

		#region HotTrackPreviewItemAreaAppearance
		/// <summary>
		/// Returns or sets the appearance of the drop down's PreviewItemArea region when the cursor is over it.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The HotTrackPreviewItemAreaAppearance is ignored if ShowPreviewInRibbon is false, or if there are no
		/// GroupFilters.
		/// </para>
		/// <para class="body">
		/// <b>Note:</b> If the <i>Office Aqua</i> or <i>Windows Vista</i> UIElementRole 
		/// is applied to the UltraToolbarsManager's PopupGalleryPreviewItemArea SkinInfo Role then that UIRole 
		/// will override any setting made to the BackColor, BackColor2, BorderColor, FontData and ForeColor Appearance properties.
		/// </para>
		/// </remarks>
		/// <seealso cref="ShowFilterBar"/>
		/// <seealso cref="FilterBarAppearance"/>
		/// <seealso cref="PreviewItemAreaAppearance"/>
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_HotTrackPreviewItemAreaAppearance" )]
        public AppearanceBase HotTrackPreviewItemAreaAppearance
		{
			get
			{
                return this.ExtraSharedProps.HotTrackPreviewItemAreaAppearance;
			}

			set
			{
                this.ExtraSharedProps.HotTrackPreviewItemAreaAppearance = value;
			}
		}

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable( false )]
        public bool HasHotTrackPreviewItemAreaAppearance
        {
            get
            {
                return this.ExtraSharedProps.HasHotTrackPreviewItemAreaAppearance;
            }
        }

        protected bool ShouldSerializeHotTrackPreviewItemAreaAppearance()
        {
			return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeHotTrackPreviewItemAreaAppearance();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetHotTrackPreviewItemAreaAppearance()
        {
			this.VerifyCanBeModified();
            this.ExtraSharedProps.ResetHotTrackPreviewItemAreaAppearance();
        }

		#endregion HotTrackPreviewItemAreaAppearance
		
		#region ItemPadding
		/// <summary>
		/// Returns or sets the padding between each item.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// To specify different values for each edge, use the overloaded constructor or the individual Margins properties (top, bottom, left, and right).
		/// </para>
		/// </remarks>
		/// <seealso cref="PopupGalleryTool.GroupItemAreaPadding"/>
		/// <seealso cref="GalleryToolItemGroup.WidthInPreview"/>
		/// <seealso cref="GalleryToolItem.Width"/>
        /// <seealso cref="GalleryToolItem.Height"/>
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_ItemPadding" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public Margins ItemPadding
		{
			get
			{
                if ( this.IsSerializing && this.ShouldSerializeItemPadding() == false )
                    return null;

				return this.ExtraSharedProps.ItemPadding;
			}
		}

        protected bool ShouldSerializeItemPadding()
        {
            return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeItemPadding();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetItemPadding()
        {
			this.VerifyCanBeModified();
            this.ExtraSharedProps.ResetItemPadding();
        }

		#endregion ItemPadding

		#region Items
		/// <summary>
		/// Returns a collection of GalleryToolItems
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// When you add a GalleryToolItem to the collection the key must be unique
		/// within the collection. If you do not specify a key for the GalleryToolItem
		/// one will be provided automatically.
		/// </para>
		/// </remarks>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_Items" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public GalleryToolItemCollection Items
		{
			get
			{
				return this.ExtraSharedProps.Items;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeItems()
		{
			return this.ExtraSharedProps.ShouldSerializeItems();
		}

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetItems()
		{
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetItems();
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[Browsable( false )]
		public GalleryToolItemCollection ItemsInternal
		{
			get
			{
				if ( this.IsSerializing && this.ShouldSerializeItemsInternal() == false )
					return null;

				return this.Items;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeItemsInternal()
		{
			return this.IsRootTool && this.ShouldSerializeItems();
		}

		#endregion Items

		#region ItemSettings

		/// <summary>
		/// Returns or sets an object that defines the appearance of each item within the drop down.
		/// </summary>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_ItemSettings" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public GalleryToolItemSettings ItemSettings
		{
			get
			{
				if ( this.IsSerializing && this.ShouldSerializeItemSettings() == false )
					return null;

				return this.ExtraSharedProps.ItemSettings;
			}
		}

		protected bool ShouldSerializeItemSettings()
        {
			return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeItemSettings();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetItemSettings()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetItemSettings();
        }

		#endregion ItemSettings

		#region ItemSizeInDropDown

        /// <summary>
        /// Gets or sets the size of the item in the drop down.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The default value for ItemSizeInDropDown is Size.Empty. If ItemSizeInDropDown is 
        /// Size.Empty then the ItemSizeInDropDown is automatically resized to be the maximum size of 
        /// any visible item within the gallery when it is first shown in the drop down, or after the 
        /// ShowItemText property changes, or after an item's UseLargeImage property changes or is reset.   
        /// </para>
        /// </remarks>
        /// <seealso cref="ItemSizeInPreview"/>
        /// <seealso cref="ItemSizeInDropDownResolved"/>
        /// <seealso cref="UseLargeImagesInItems"/>
        /// <seealso cref="ItemStyle"/>
        /// <seealso cref="ShowItemTextInDropDown"/>
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_ItemSizeInDropDown" )]
		public Size ItemSizeInDropDown
		{
			get
			{
				return this.ExtraSharedProps.ItemSizeInDropDown;
			}
			set
			{
				this.ExtraSharedProps.ItemSizeInDropDown = value;
			}
		}

        protected bool ShouldSerializeItemSizeInDropDown()
        {
            return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeItemSizeInDropDown();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetItemSizeInDropDown()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetItemSizeInDropDown();
        }

		/// <summary>
		/// Returns the size of the item in the drop down
		/// </summary>
		[Browsable( false )]
		public Size ItemSizeInDropDownResolved
		{
			get
			{
				// Either the explicit size or the largest measured cell over all groups; the
				// shared getter caches the measured value.
				return this.ExtraSharedProps.ItemSizeInDropDownResolved;
			}
		}

		#endregion ItemSizeInDropDown

        #region ItemSizeInPreview

        /// <summary>
        /// Gets or sets the size of an item in the preview.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The default value for ItemSizeInPreview is Size.Empty. If ItemSizeInPreview is 
        /// Size.Empty then the ItemSizeInPreview is automatically resized to be the maximum size 
        /// of any visible item within the gallery when it is first shown, or after the 
        /// ShowItemText property changes, or after an item's UseLargeImage property changes or is reset 
        /// and ShowPreviewInRibbon is true.   
        /// </para>
        /// </remarks>
        /// <seealso cref="ItemSizeInDropDown"/>
        /// <seealso cref="ItemSizeInPreviewResolved"/>
        /// <seealso cref="UseLargeImagesInItems"/>
        /// <seealso cref="ItemStyle"/>
        /// <seealso cref="ShowItemTextInPreview"/>
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_ItemSizeInPreview" )]
        public Size ItemSizeInPreview
		{
			get
			{
                return this.ExtraSharedProps.ItemSizeInPreview;
            }
			set
			{
                this.ExtraSharedProps.ItemSizeInPreview = value;
            }
        }

        protected bool ShouldSerializeItemSizeInPreview()
        {
			return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeItemSizeInPreview();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetItemSizeInPreview()
        {
			this.VerifyCanBeModified();
            this.ExtraSharedProps.ResetItemSizeInPreview();
        }

		/// <summary>
		/// Returns the size of an item in the preview.
		/// </summary>
		[Browsable( false )]
		public Size ItemSizeInPreviewResolved
		{
			get
			{
                // Either the explicit size or the largest measured preview cell, which stays
                // Size.Empty while ShowPreviewInRibbon is false.
                return this.ExtraSharedProps.ItemSizeInPreviewResolved;
			}
		}

		#endregion ItemSizeInPreview

		#region ItemStyle

        /// <summary>
        /// Gets or sets a value determining how items in the gallery behave.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// <p class="paraheading"><b>Button:</b></p>
        /// Items are treated as simple push buttons.
        /// <p class="paraheading"><b>StateButton:</b></p>
        /// Items are treated as push buttons, and are expected to stay depressed until depressed 
        /// by another item or by the application.
        /// </para>
        /// </remarks>
        /// <seealso cref="ShowItemText"/>
        /// <seealso cref="PopupGalleryTool.SelectedItem"/>
        /// <seealso cref="PopupGalleryTool.SelectedItemKey"/>
        /// <seealso cref="ButtonTool.ButtonStyle"/>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_ItemStyle" )]
        public ItemStyle ItemStyle
		{
			get
			{
                return this.ExtraSharedProps.ItemStyle;
            }
			set
			{
                this.ExtraSharedProps.ItemStyle = value;
            }
        }

        protected bool ShouldSerializeItemStyle()
        {
			return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeItemStyle();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetItemStyle()
        {
			this.VerifyCanBeModified();
            this.ExtraSharedProps.ResetItemStyle();
        }

		#endregion ItemStyle

		#region MaxDropDownColumns

        /// <summary>
        /// Gets or sets the maximum number of columns of items in the drop down.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The default value of MaxDropDownColumns is zero. When the gallery is displayed within a toolbar there
        /// is no maximum number of columns.
        /// </para>
        /// <para class="body">
        /// If the amount of space for the drop down is wider than it needs to be to accomadate
        /// the specified maximum then the width of each item will be enlarged so that they fill the entire width.
        /// </para>
        /// <para class="body">
        /// <b>Note:</b> Once the user has resized the drop down then it's width will remain at the resized width even if MinDropDownColumns,
        /// MaxDropDownColumns or PreferredDropDownColumns are changed. Those properties will have no effect on the drop down width until the drop down is reopened.  
        /// </para>
        /// </remarks>
        /// <seealso cref="AllowResizeDropDown"/>
        /// <seealso cref="MinDropDownColumns"/>
        /// <seealso cref="PreferredDropDownColumns"/>
        /// <seealso cref="PopupGalleryTool.MaxDropDownColumnsResolved"/>
        /// <seealso cref="PopupGalleryTool.MinDropDownColumnsResolved"/>
        /// <seealso cref="PopupGalleryTool.PreferredDropDownColumnsResolved"/>
        /// <seealso cref="MaxPreviewColumns"/>
        /// <seealso cref="MinPreviewColumns"/>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_MaxDropDownColumns" )]
		public int MaxDropDownColumns
		{
			get
			{
				return this.ExtraSharedProps.MaxDropDownColumns;
			}
			set
			{
				this.ExtraSharedProps.MaxDropDownColumns = value;
			}
		}

        protected bool ShouldSerializeMaxDropDownColumns()
        {
            return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeMaxDropDownColumns();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetMaxDropDownColumns()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetMaxDropDownColumns();
        }

		[Browsable( false )]
		public int MaxDropDownColumnsResolved
		{
			get
			{
				// Zero means unbounded. Otherwise the value never falls below the resolved minimum
				// or preferred counts. Example: Max 3 with a resolved minimum of 4 and a preferred
				// count of 2 gives 4.
				if ( this.MaxDropDownColumns == 0 )
					return int.MaxValue;
				else
					return Math.Max( this.MinDropDownColumnsResolved, Math.Max( this.PreferredDropDownColumnsResolved, this.MaxDropDownColumns ) );
			}
		}

		#endregion MaxDropDownColumns

        #region MaxPreviewColumns

        /// <summary>
        /// Gets or sets the maximum number of columns of items in the Preview area.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The number of columns actually shown is also limited by the preview item's width and the
        /// space available in the carrying <see cref="RibbonGroup"/>. The maximum value supported is 255.
        /// </para>
        /// </remarks>
        /// <seealso cref="ShowPreviewInRibbon"/>
        /// <seealso cref="PreviewInfo"/>
        /// <seealso cref="MinPreviewColumns"/>
        /// <seealso cref="MinDropDownColumns"/>
        /// <seealso cref="MaxDropDownColumns"/>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_MaxPreviewColumns" )]
		public int MaxPreviewColumns
		{
			get
			{
				return this.ExtraSharedProps.MaxPreviewColumns;
			}
			set
			{
				this.ExtraSharedProps.MaxPreviewColumns = value;
			}
		}

        protected bool ShouldSerializeMaxPreviewColumns()
        {
            return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeMaxPreviewColumns();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetMaxPreviewColumns()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetMaxPreviewColumns();
        }

		#endregion MaxPreviewColumns

        #region MinDropDownColumns

        /// <summary>
        /// Gets or sets the minimum number of columns of items in the drop down.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The default value for MinDropDownColumns is one.
        /// </para>
        /// <para class="body">
        /// If the drop down doesn't fit above or below or on either side of the gallery on the screen
        /// then existing columns will be resized so they are shorter so that there is room for an extra column.
        /// Once there is room for the another column the column will be added.
        /// </para>
        /// <para class="body">
        /// <b>Note:</b> Once the user has resized the drop down then it's width will remain at the resized width even if MinDropDownColumns,
        /// MaxDropDownColumns or PreferredDropDownColumns are changed. Those properties will have no effect on the drop down width until the drop down is reopened.  
        /// </para>
        /// </remarks>
        /// <seealso cref="AllowResizeDropDown"/>
        /// <seealso cref="MaxDropDownColumns"/>
        /// <seealso cref="PreferredDropDownColumns"/>
        /// <seealso cref="PopupGalleryTool.MaxDropDownColumnsResolved"/>
        /// <seealso cref="PopupGalleryTool.MinDropDownColumnsResolved"/>
        /// <seealso cref="PopupGalleryTool.PreferredDropDownColumnsResolved"/>
        /// <seealso cref="MaxPreviewColumns"/>
        /// <seealso cref="MinPreviewColumns"/>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_MinDropDownColumns" )]
		public int MinDropDownColumns
		{
			get
			{
				return this.ExtraSharedProps.MinDropDownColumns;
			}
			set
			{
				this.ExtraSharedProps.MinDropDownColumns = value;
			}
		}

        protected bool ShouldSerializeMinDropDownColumns()
        {
            return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeMinDropDownColumns();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetMinDropDownColumns()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetMinDropDownColumns();
        }

		[Browsable( false )]
		public int MinDropDownColumnsResolved
		{
			get
			{
                // The minimum is raised to the largest value GetMaximumItemColumnsForItem reports
                // over the visible groups. Example: MinDropDownColumns 1 and a group reporting 3
                // give 3.
                return Math.Max( this.GetMaximumItemColumnsForItem(), this.MinDropDownColumns );
			}
		}

		#endregion MinDropDownColumns

        #region MinPreviewColumns

        /// <summary>
        /// Gets or sets the minimum number of columns of items in the Preview area.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The default value of MinPreviewColumns is one.
        /// </para>
        /// </remarks>
        /// <seealso cref="PopupGalleryTool.ShowItemText"/>
        /// <seealso cref="ShowPreviewInRibbon"/>
        /// <seealso cref="PreviewInfo"/>
        /// <seealso cref="MaxPreviewColumns"/>
        /// <seealso cref="PopupGalleryTool.ShowItemTextInPreview"/>
        /// <seealso cref="PopupGalleryTool.ShowItemTextResolved"/>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_MinPreviewColumns" )]
		public int MinPreviewColumns
		{
			get
			{
				return this.ExtraSharedProps.MinPreviewColumns;
			}
			set
			{
				this.ExtraSharedProps.MinPreviewColumns = value;
			}
		}

        protected bool ShouldSerializeMinPreviewColumns()
        {
            return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeMinPreviewColumns();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetMinPreviewColumns()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetMinPreviewColumns();
        }

		#endregion MinPreviewColumns

        #region PreferredDropDownColumns

        /// <summary>
        /// Gets or sets the preferred number of columns of items in the drop down.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The default value for PreferredDropDownColumns is zero.
        /// </para>
        /// <para class="body">
        /// If the preferred number of columns does not fill the entire width of the screen then the number of columns will be increased up
        /// to MaxDropDownColumns or the maximum number of columns that will fit horizontally on the screen.
        /// </para>
        /// <para class="body">
        /// <b>Note:</b> Once the user has resized the drop down then it's width will remain at the resized width even if MinDropDownColumns,
        /// MaxDropDownColumns or PreferredDropDownColumns are changed. Those properties will have no effect on the drop down width until the drop down is reopened.  
        /// </para>
        /// </remarks>
        /// <seealso cref="AllowResizeDropDown"/>
        /// <seealso cref="MinDropDownColumns"/>
        /// <seealso cref="MaxDropDownColumns"/>
        /// <seealso cref="PopupGalleryTool.MaxDropDownColumnsResolved"/>
        /// <seealso cref="PopupGalleryTool.MinDropDownColumnsResolved"/>
        /// <seealso cref="PopupGalleryTool.PreferredDropDownColumnsResolved"/>
        /// <seealso cref="MaxPreviewColumns"/>
        /// <seealso cref="MinPreviewColumns"/>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_PreferredDropDownColumns" )]
		public int PreferredDropDownColumns
		{
			get
			{
				return this.ExtraSharedProps.PreferredDropDownColumns;
			}
			set
			{
				this.ExtraSharedProps.PreferredDropDownColumns = value;
			}
		}

        protected bool ShouldSerializePreferredDropDownColumns()
        {
            return this.IsRootTool && this.ExtraSharedProps.ShouldSerializePreferredDropDownColumns();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetPreferredDropDownColumns()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetPreferredDropDownColumns();
        }

		[Browsable( false )]
		public int PreferredDropDownColumnsResolved
		{
			get
			{
				// Three cases: an explicit preferred count wins but is raised to the resolved
				// minimum, a visible preview decides the count from its width, and otherwise the
				// resolved minimum is used.
				int minimumDropDownColumnsResolved = this.MinDropDownColumnsResolved;

				if ( this.ExtraSharedProps.ShouldSerializePreferredDropDownColumns() )
					return Math.Max( minimumDropDownColumnsResolved, this.PreferredDropDownColumns );

				GalleryPreviewToolSizeInfo previewSizeInfo = this.CurrentToolSizeInfo as GalleryPreviewToolSizeInfo;
				if ( previewSizeInfo != null )
				{
					UIElement element = this.UIElement;
					if ( element != null )
					{
						// The control element's children are verified first, so the element tree
						// is up to date before the tool width is measured.
						element.ControlElement.VerifyChildElements();
					}

					// The count is the number of columns needed to span the preview width, capped
					// by MaxDropDownColumns. Example: width 151, no resizing or padding and
					// 44-pixel cells give (151 − 1) / 44 + 1 = 4.
					int columns = Math.Min(  this.MaxDropDownColumns == 0 ? int.MaxValue : this.MaxDropDownColumns, 
											 this.GetDropDownColumnsNeededToSpanWidth( this.CalculateLogicalSizeOfToolInstance().Width ) );

					return Math.Max( minimumDropDownColumnsResolved, columns );
				}

				return minimumDropDownColumnsResolved;
			}
		}

		#endregion PreferredDropDownColumns

		#region PreviewItemAreaAppearance
		/// <summary>
		/// Returns or sets the appearance of the drop down's PreviewItemArea region.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The PreviewItemAreaAppearance is ignored if ShowPreviewInRibbon is false, or if there are no GroupFilters.
		/// </para>
		/// <para class="body">
		/// <b>Note:</b> If the <i>Office Aqua</i> or <i>Windows Vista</i> UIElementRole 
		/// is applied to the UltraToolbarsManager's PopupGalleryPreviewItemArea SkinInfo Role then that UIRole 
		/// will override any setting made to the BackColor, BackColor2, BorderColor, FontData and ForeColor Appearance properties.
		/// </para>
		/// </remarks>
		/// <seealso cref="ShowFilterBar"/>
		/// <seealso cref="FilterBarAppearance"/>

		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_PreviewItemAreaAppearance" )]
		public AppearanceBase PreviewItemAreaAppearance
		{
			get
			{
                return this.ExtraSharedProps.PreviewItemAreaAppearance;
			}

			set
			{
                this.ExtraSharedProps.PreviewItemAreaAppearance = value;
			}
		}

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable( false )]
        public bool HasPreviewItemAreaAppearance
        {
			get
			{
                return this.ExtraSharedProps.HasPreviewItemAreaAppearance;
			}
		}

        protected bool ShouldSerializePreviewItemAreaAppearance()
        {
			return this.IsRootTool && this.ExtraSharedProps.ShouldSerializePreviewItemAreaAppearance();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetPreviewItemAreaAppearance()
        {
			this.VerifyCanBeModified();
            this.ExtraSharedProps.ResetPreviewItemAreaAppearance();
        }

		#endregion PreviewItemAreaAppearance

		#region SelectedGroupFilter
		/// <summary>
		/// Returns or sets the GalleryToolItemGroupFilter that has been selected by the end-user
		/// at runtime, or when it was changed through code.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>Note:</b> You cannot set the SelectedGroupFilter to null if there is at least one
		/// GalleryToolItemGroupFilter in the GroupFilters collection.
		/// </para>
		/// </remarks>
		[LocalizedDescription( "LD_PopupGalleryTool_P_SelectedGroupFilter" )]
		[LocalizedCategory( "LC_Behavior" )]
		[TypeConverter( typeof( PopupGalleryTool.GroupFilterReferenceConverter ) )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public GalleryToolItemGroupFilter SelectedGroupFilter
		{
			get
			{
				return this.ExtraSharedProps.SelectedGroupFilter;
			}
			set
			{
				// The getter is read before the shared setter runs, so the comparison sees the old
				// filter; the event fires only for a real change to a non-null filter and only
				// when there is a manager.
				bool fireEvent = value != null && value != this.SelectedGroupFilter;
				this.ExtraSharedProps.SelectedGroupFilter = value;

				UltraToolbarsManager toolbarsManager = this.ToolbarsManager;
				if ( fireEvent && toolbarsManager != null )
					toolbarsManager.FireEvent( ToolbarEventIds.GalleryToolFilterChange, new GalleryToolFilterChangeEventArgs( this, value ) );
			}
		}

		[Browsable( false )]
		public string SelectedGroupFilterKey
		{
			get
			{
				return this.ExtraSharedProps.SelectedGroupFilterKey;
			}
			set
			{
				// The event flag is set when no filter was selected or the key differs, but the
				// event is raised only if the key then resolves to the selected filter. Before the
				// manager is initialized the key is only stored, so no event is raised then.
				bool fireEvent = this.SelectedGroupFilter == null || 
                                    ( value != null && value != this.SelectedGroupFilter.Key );
				this.ExtraSharedProps.SelectedGroupFilterKey = value;

				UltraToolbarsManager toolbarsManager = this.ToolbarsManager;
				if ( fireEvent &&
					 toolbarsManager != null &&
					 this.SelectedGroupFilter != null &&
					 this.SelectedGroupFilter.Key == value )
					toolbarsManager.FireEvent( ToolbarEventIds.GalleryToolFilterChange, new GalleryToolFilterChangeEventArgs( this, this.SelectedGroupFilter ) );
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeSelectedGroupFilterKey()
		{
			// The key is serialized exactly when the filter itself would be.
			return this.ShouldSerializeSelectedGroupFilter();
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeSelectedGroupFilter()
		{
			return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeSelectedGroupFilter();
		}

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetSelectedGroupFilterKey()
		{
			this.ResetSelectedGroupFilter();
		}

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetSelectedGroupFilter()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetSelectedGroupFilter();
        }

		#endregion SelectedGroupFilter

        #region SelectedItem

        /// <summary>
        /// Returns or sets the GalleryToolItem that has been selected.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The value of SelectedItem can be set only if ItemStyle is StateButton and SelectedItem must be 
        /// an item within the Items collection.
        /// </para>
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// An attempt was made to set the value of SelectedItem when ItemStyle is not StateButton.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// SelectedItem is being set to an item that isn't one of the gallery tool's GalleryToolItems.
        /// </exception>
        /// <seealso cref="ItemStyle"/>
        /// <seealso cref="ButtonTool.ButtonStyle"/>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_SelectedItem" )]
		[TypeConverter( typeof( PopupGalleryTool.ItemReferenceConverter ) )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public GalleryToolItem SelectedItem
		{
			get
			{
				// Validation of SelectedItem (membership and ItemStyle) is done by the shared
				// setter.
				return this.ExtraSharedProps.SelectedItem;
			}
			set
			{
				this.ExtraSharedProps.SelectedItem = value;
			}
		}

		[Browsable( false )]
		public string SelectedItemKey
		{
			get
			{
				return this.ExtraSharedProps.SelectedItemKey;
			}
			set
			{
				this.ExtraSharedProps.SelectedItemKey = value;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeSelectedItemKey()
		{
			// The key is serialized exactly when the selected item itself would be.
			return this.ShouldSerializeSelectedItem();
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeSelectedItem()
		{
			return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeSelectedItem();
		}

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetSelectedItemKey()
		{
			this.ResetSelectedItem();
		}

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetSelectedItem()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetSelectedItem();
        }

		#endregion SelectedItem

        #region ShowFilterBar

        /// <summary>
        /// Determines if the GroupFilterBar is displayed.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// ShowFilterBar is ignored if there are no objects in the GroupFilters collection.
        /// </para>
        /// </remarks>
        /// <seealso cref="FilterBarAppearance"/>
        /// <seealso cref="HotTrackFilterBarAppearance"/>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_ShowFilterBar" )]
		public bool ShowFilterBar
		{
			get
			{
				return this.ExtraSharedProps.ShowFilterBar;
			}
			set
			{
				this.ExtraSharedProps.ShowFilterBar = value;
			}
		}

        protected bool ShouldSerializeShowFilterBar()
        {
            return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeShowFilterBar();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetShowFilterBar()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetShowFilterBar();
        }

        [Browsable( false )]
        public bool ShowFilterBarResolved
        {
            get
            {
                // The bar shows only when it is requested and at least one filter exists; layout,
                // navigation and accessibility all use this resolved value.
                return this.ShowFilterBar && this.GroupFilters.Count > 0;
            }
        }
        #endregion ShowFilterBar
        #region ShowItemText

		/// <summary>
        /// Returns or sets a value that determines if item text should be displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
        /// The <see cref="GalleryToolItem.Caption"/> is used to display item text and the GalleryToolItem's 
        /// ToolTipText property is used to display tooltip on item.
		/// </para>
		/// <para class="body">
		/// ShowItemText can be overridden when a ribbon group is docked to the top of the ToolbarsManagerInControl
		/// and the ToolbarManager's <see cref="UltraToolbarsManager.EnforceOffice2007Resolution"/> property is true. 
		/// In such cases the <see cref="ShowItemTextResolved"/> of the control is ShowGalleryItemText.OnlyInDropDown.
		/// </para>
		/// </remarks>
		/// <seealso cref="ItemStyle"/>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_ShowItemText" )]
        public ShowGalleryItemText ShowItemText
		{
			get
			{
                return this.ExtraSharedProps.ShowItemText;
			}
			set
			{
                this.ExtraSharedProps.ShowItemText = value;
			}
		}

        protected bool ShouldSerializeShowItemText()
        {
			return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeShowItemText();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetShowItemText()
        {
			this.VerifyCanBeModified();
			this.ExtraSharedProps.ResetShowItemText();
        }

		[Browsable( false )]
		public ShowGalleryItemText ShowItemTextResolved
		{
			get
			{
				// Net result: Default becomes OnlyInDropDown, Always becomes OnlyInDropDown when
				// EnforceOffice2007Resolution is set and stays Always otherwise, and any other
				// value is returned unchanged.
				ShowGalleryItemText showText = this.ShowItemText;

				// If EnforceOffice2007Resolution is true then we need to enforce 
				// showing the item text in the drop down only
				if (showText == ShowGalleryItemText.Always && this.ToolbarsManager.EnforceOffice2007Resolution )
					showText = ShowGalleryItemText.OnlyInDropDown;

				// The Default option is to have the item text shown in the drop down only so
				// we should treat it as OnlyInDropDown.
				//
				if (showText == ShowGalleryItemText.Default)
					showText = ShowGalleryItemText.OnlyInDropDown;
				return showText;
			}
		}

		#endregion ShowItemText

        #region ShowPreviewInRibbon

        /// <summary>
        /// Returns or sets a value indicating whether the Preview area should be shown when the carrying ribbon group is large.
        /// </summary>
		[LocalizedDescription( "LD_PopupGalleryTool_P_ShowPreviewInRibbon" )]
		[LocalizedCategory( "LC_Behavior" )]
        public bool ShowPreviewInRibbon
        {
			get
            {
                return this.ExtraSharedProps.ShowPreviewInRibbon;
            }
            set
            {
                this.ExtraSharedProps.ShowPreviewInRibbon = value;
            }
        }

        protected bool ShouldSerializeShowPreviewInRibbon()
        {
			return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeShowPreviewInRibbon();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetShowPreviewInRibbon()
        {
			this.VerifyCanBeModified();
            this.ExtraSharedProps.ResetShowPreviewInRibbon();
        }

		#endregion ShowPreviewInRibbon

		#region UseLargeImagesInItems

        /// <summary>
        /// Gets or sets a value controlling whether the Appearance.Image or Appearance.LargeImage is used to draw items in the gallery.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// Image in <see cref="GalleryToolItem.Appearance" /> and <see cref="GalleryToolItem.LargeImage" /> aren't scaled in 
        /// <see cref="GalleryToolItem" />, as Image is drawn inside of the size of <see cref="UltraToolbarsManager.ImageSize" />  or 
        /// <see cref="UltraToolbarsManager.LargeImageSize" />, depending on the value of UseLargeImagesInItems.
        /// </para>
        /// </remarks>
		[LocalizedCategory( "LC_Behavior" )]
		[LocalizedDescription( "LD_PopupGalleryTool_P_UseLargeImagesInItems" )]
		public bool UseLargeImagesInItems
		{
			get
			{
				return this.ExtraSharedProps.UseLargeImagesInItems;
			}
			set
			{
				this.ExtraSharedProps.UseLargeImagesInItems = value;
			}
		}

        protected bool ShouldSerializeUseLargeImagesInItems()
        {
			return this.IsRootTool && this.ExtraSharedProps.ShouldSerializeUseLargeImagesInItems();
        }

		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetUseLargeImagesInItems()
        {
			this.VerifyCanBeModified();
            this.ExtraSharedProps.ResetUseLargeImagesInItems();
        }

		#endregion UseLargeImagesInItems

		#endregion PopupGalleryTool Properties

		#region Internal Properties

		internal GalleryToolItem ActiveItem
		{
			get
			{
				return this.ExtraSharedProps.ActiveItem;
			}
		}

		internal bool AreItemTransitionsEnabled
		{
			get
			{
				// Transitions run only when the in-control manager exists and its resolved
				// transition areas include the GalleryItems flag.
				return this.ToolbarsManagerInControl != null &&
					( this.ToolbarsManagerInControl.TransitionAreasResolved & ToolbarTransitionAreas.GalleryItems ) != 0;
			}
		}

		internal GalleryToolItemGroup DefaultGroup
		{
			get
			{
				// The default group exists only while the Groups collection is empty; see the
				// shared DefaultGroup getter.
				return this.ExtraSharedProps.DefaultGroup;
			}
		}

		internal AccessibleObject FilterBarAccessibleObject
		{
			get
			{
				// The object is created through the virtual CreateFilterBarAccessibleObject on
				// first use and then reused.
				if ( this.filterBarAccessibleObject == null )
					this.filterBarAccessibleObject = this.CreateFilterBarAccessibleObject();

				return this.filterBarAccessibleObject;
			}
		}

		internal int FilterBarHeight
		{
			get
			{
				// The sample text is measured with both the normal and the hot-tracked appearance,
				// and the taller result plus one pixel is used, so the bar keeps one height
				// whether or not it is hot-tracked. Example: 15 and 16 give 17.
				AppearanceData appearance = new AppearanceData();
				AppearancePropFlags requestedProps = FILTERBAR_MEASURE_PROPS;
				this.ResolveFilterBarAppearance( ref appearance, ref requestedProps, this.FilterBarUIRole, false );
				int normalHeight = this.ToolbarsManager.MeasureString( ref appearance, null, "Ay", false, HotkeyPrefix.None, null ).Height;

				appearance = new AppearanceData();
				// requestedProps is reset before the second pass because resolution clears the
				// flags it fills.
				requestedProps = FILTERBAR_MEASURE_PROPS;
				this.ResolveFilterBarAppearance( ref appearance, ref requestedProps, this.FilterBarUIRole, true );
				int hotTrackHeight = this.ToolbarsManager.MeasureString( ref appearance, null, "Ay", false, HotkeyPrefix.None, null ).Height;

				return Math.Max( normalHeight, hotTrackHeight ) + 1;
			}
		}

		internal PopupGalleryFilterBarUIElement FilterBarUIElementInternal
		{
			get
			{
				return this.filterBarUIElement;
			}
			set
			{
				this.filterBarUIElement = value;
			}
		}

		internal UIRole FilterBarUIRole
		{
			get
			{
				UltraToolbarsManager toolbarsManager = this.ToolbarsManager;

				// With no manager there is no filter bar role, so null is returned.
				if ( toolbarsManager != null )
					return StyleUtils.GetRole( toolbarsManager, StyleUtils.Role.PopupGalleryFilterBar );

				return null;
			}
		}

		internal bool FilterListDropedDown
		{
			get
			{
				return this.filterListDropedDown;
			}
			set
			{
				this.filterListDropedDown = value;
			}
		}

		internal GalleryToolFilterListMenuAgent FilterListMenuAgent
		{
			get
			{
				// The agent is created on first use with the manager current at that moment.
				if ( this.filterListMenuAgent == null )
					this.filterListMenuAgent = new GalleryToolFilterListMenuAgent( this, this.ToolbarsManager );

				return this.filterListMenuAgent;
			}
		}

		internal PopupGalleryMenuItemUIElement DropDownItemAreaUIElement
		{
			get
			{
				if ( this.IsOpen == false )
					return null;

				return this.dropDownItemAreaUIElement;
			}
			set
			{
				this.dropDownItemAreaUIElement = value;
			}
		}

		internal GalleryToolItemGroup GroupWithActiveItem
		{
			get
			{
				return this.ExtraSharedProps.GroupWithActiveItem;
			}
		}

		internal bool IsFilterBarActive
		{
			get
			{
				return this.ExtraSharedProps.IsFilterBarActive;
			}
			set
			{
				// The assignment and its side effects run only when the value changes.
				if ( this.IsFilterBarActive != value )
				{
					this.ExtraSharedProps.IsFilterBarActive = value;

					// Activating the bar clears the drop down's active item and group, so no item
					// stays active alongside it; passing null to SetGroupWithActiveItem does not
					// switch the bar off again.
					if ( value )
					{
						this.SetActiveItemInternal( null, GalleryArea.DropDown );
						this.SetGroupWithActiveItem( null, GalleryArea.DropDown );
					}

					// Either way the drop down's child elements are dirtied so they are redrawn.
					this.DirtyDropDownContents();
				}
			}
		}

		internal bool IsPreviewVisible
		{
			get
			{
				// The preview counts as visible exactly when the current ribbon size is a preview
				// size.
				return this.CurrentToolSizeInfo is GalleryPreviewToolSizeInfo;
			}
		}

		internal GalleryToolMenuItem ItemAreaMenuItem
		{
			get
			{
				// Created on first read, so this getter never returns null.
				if ( this.itemAreaMenuItem == null )
					this.itemAreaMenuItem = new GalleryToolMenuItem( this );

				return this.itemAreaMenuItem;
			}
			set
			{
				this.itemAreaMenuItem = value;
			}
		}

		internal int MaxGroupHeaderHeight
		{
			get
			{
				// The tallest header among groups that are filtered in and show a header; 0 when
				// none qualifies.
				int maxHeight = 0;

				foreach ( GalleryToolItemGroup group in this.Groups )
				{
					if ( group.IsFilteredIn && group.ShowHeaderResolved )
						maxHeight = Math.Max( group.HeaderHeight, maxHeight );
				}

				return maxHeight;
			}
		}

		internal new PopupGalleryAgent MenuAgent
		{
			get
			{
				// The base agent is cast down; the result is null if the base agent is some other
				// type.
				return base.MenuAgent as PopupGalleryAgent;
			}
		}

		internal Size MaximumItemAreaSize
		{
			get
			{
				// The width is one cell per column at the resolved maximum plus the group padding.
				int itemWidth = this.ItemSizeInDropDownResolved.Width + this.ItemPadding.Width;
				// Long arithmetic is needed because the resolved maximum is int.MaxValue when
				// unbounded. Example: a 44-pixel cell times int.MaxValue overflows int.
				long width = (long)itemWidth * this.MaxDropDownColumnsResolved;
				width += this.GroupItemAreaPadding.Width;

				// An overflowing width is clamped to int.MaxValue less the scroll bar width, so
				// adding the scroll bar below cannot overflow.
				if ( width + SystemInformation.VerticalScrollBarWidth > int.MaxValue )
					width = int.MaxValue - SystemInformation.VerticalScrollBarWidth;

				// The height is the full virtual screen height, so only the width limits the
				// maximum.
				Size size = new Size( (int)width, SystemInformation.VirtualScreen.Height );

				if ( this.ShowScrollBarInDropDown( size ) )
					size.Width += SystemInformation.VerticalScrollBarWidth;

				// The maximum is never smaller than the preferred minimum in either dimension.
				Size preferredMinimumSize = this.PreferredMinimumItemAreaSize;

				if ( size.Width < preferredMinimumSize.Width )
					size.Width = preferredMinimumSize.Width;

				if ( size.Height < preferredMinimumSize.Height )
					size.Height = preferredMinimumSize.Height;

				return size;
			}
		}

		internal Size MinimumItemAreaSize
		{
			get
			{
				// The width is one cell per resolved minimum column plus the group padding, and
				// the height comes from MinimumDropDownHeight. Example: cell 44, minimum 2 and
				// padding 4 give 92.
				int itemWidth = this.ItemSizeInDropDownResolved.Width + this.ItemPadding.Width;
				int width = itemWidth * this.MinDropDownColumnsResolved;
				width += this.GroupItemAreaPadding.Width;

				int height = this.MinimumDropDownHeight;

				Size size = new Size( width, height );

				// Scroll bar width is added whenever ShowScrollBarInDropDown says a bar is needed
				// at this size, which is every time when resizing is allowed.
				if ( this.ShowScrollBarInDropDown( size ) )
					size.Width += SystemInformation.VerticalScrollBarWidth;

				return size;
			}
		}

		internal MicrosoftColorTable MSColors
		{
			get
			{
				// Only Office2003 and VisualStudio2005 have a table here; other styles get null,
				// and ResolveFilterBarAppearance reads this only for those two styles.
				switch ( this.ToolbarsManager.StyleResolved )
				{
					case ToolbarStyle.Office2003:
						return Office2003ColorTable.Colors;
					case ToolbarStyle.VisualStudio2005:
						return VisualStudio2005ColorTable.Colors;
					default:
						return null;
				}
			}
		}

		internal Size PreferredMinimumItemAreaSize
		{
			get
			{
				Size size = this.MinimumItemAreaSize;

				// With EnforceOffice2007Resolution and a visible preview, the width is raised to
				// the preview's logical width, so the drop down is not narrower than the preview.
				if ( this.ToolbarsManager != null && this.ToolbarsManager.EnforceOffice2007Resolution )
				{
					GalleryPreviewToolSizeInfo previewSizeInfo = this.CurrentToolSizeInfo as GalleryPreviewToolSizeInfo;
					if ( previewSizeInfo != null )
						size.Width = Math.Max( size.Width, this.CalculateLogicalSizeOfToolInstance().Width );
				}

				return size;
			}
		}

		internal Size PreferredItemAreaSize
		{
			get
			{
				// The width comes from the resolved preferred columns, and the height is the total
				// the visible groups need at that width.
				int itemWidth = this.ItemSizeInDropDownResolved.Width + this.ItemPadding.Width;
				int width = itemWidth * this.PreferredDropDownColumnsResolved;
				width += this.GroupItemAreaPadding.Width;

				Size size = new Size( width, this.GetMinimumHeight( width ) );

				// A scroll bar is added when needed, and the result is then raised to the
				// preferred minimum in each dimension.
				if ( this.ShowScrollBarInDropDown( size ) )
					size.Width += SystemInformation.VerticalScrollBarWidth;

				Size preferredMinimumSize = this.PreferredMinimumItemAreaSize;

				if ( size.Width < preferredMinimumSize.Width )
					size.Width = preferredMinimumSize.Width;

				if ( size.Height < preferredMinimumSize.Height )
					size.Height = preferredMinimumSize.Height;

				return size;
			}
		}

		internal GalleryPreviewInfo PreviewInfo
		{
			get
			{
				// Created on first read; ShowPreviewInRibbon set to false disposes it again for
				// every instance.
				if ( this.previewInfo == null )
					this.previewInfo = new GalleryPreviewInfo( this );

				return this.previewInfo;
			}
		}

		internal UIElement PreviewUIElement
		{
			get
			{
				return this.previewUIElement;
			}
		}

		internal bool ShowItemTextInDropDown
		{
			get
			{
				// Text shows in the drop down for OnlyInDropDown or Always, and in the preview
				// only for Always.
				ShowGalleryItemText showText = this.ShowItemTextResolved;
				return showText == ShowGalleryItemText.OnlyInDropDown || showText == ShowGalleryItemText.Always;
			}
		}

		internal bool ShowItemTextInPreview
		{
			get
			{
				return this.ShowItemTextResolved == ShowGalleryItemText.Always;
			}
		}

		#endregion Internal Properties

		#region Private Properties

		private int MinimumDropDownHeight
		{
			get
			{
				// The height is the filter bar alone when there are no items. With items it adds
				// the tallest header, the top group padding, one item row with its vertical
				// padding, and 2. Example: bar 17, header 20, padding 0, item 40 and padding 4
				// give 83.
				int filterBarHeight = this.ShowFilterBarResolved ? this.FilterBarHeight : 0;

				if ( this.HasVisibleItems() )
					return filterBarHeight + this.MaxGroupHeaderHeight + this.GroupItemAreaPadding.Top + this.ItemSizeInDropDownResolved.Height + this.ItemPadding.Height + 2;

				return filterBarHeight;
			}
		}

		private GalleryToolExtraSharedProps SerializedProps
		{
			get
			{
				// Created on first use, which in practice is the deserialization constructor.
				if ( this.serializedProps == null )
					this.serializedProps = new GalleryToolExtraSharedProps( this );

				return this.serializedProps;
			}
		}

		#endregion Private Properties

		#region Methods

		/// <summary>
		/// Virtual so a derived tool can supply its own filter bar accessibility object; the
		/// wrapper's AccessibleObject is what is exposed.
		/// </summary>
		protected virtual AccessibleObject CreateFilterBarAccessibleObject()
		{
			return new DropDownFilterBarAccessibleObject( this ).AccessibleObject;
		}

		internal bool CanActivateItem( GalleryToolItem item, GalleryToolItemGroup group, GalleryArea itemLocation )
		{
			// All four must hold: this is the active tool, the item is not already active at this
			// group and area, the filter list is closed, and the manager is not customizing.
			return this.IsActiveTool &&
				item.IsActive( this, group, itemLocation ) == false &&
				this.FilterListDropedDown == false &&
				this.ToolbarsManager.Customizing == false;
		}

		internal void ClearActiveItem( bool leftItemArea, GalleryArea itemLocation )
		{
			// The filter bar, active item and active group are always cleared.
			this.IsFilterBarActive = false;
			this.SetActiveItemInternal( null, itemLocation );
			this.SetGroupWithActiveItem( null, itemLocation );

			// The leave event is raised only when the pointer left the item area; during ClickItem
			// it is deferred through itemDeactivationPending instead.
			if ( leftItemArea )
			{
				if ( this.delayItemDeactivation )
				{
					this.itemDeactivationPending = true;
					return;
				}

				this.ExtraSharedProps.DeactivateItemOnLeave( this, itemLocation );
			}
		}

		internal void ClickItem( GalleryToolItem item, GalleryToolItemGroup group, GalleryArea itemLocation )
		{
			// Clicks are ignored for items not in this gallery, while customizing, and when the
			// given group does not contain the item.
			if ( this.Items.Contains( item ) == false )
				return;

			if ( this.ToolbarsManager.Customizing )
				return;

			if ( group != null )
			{
				if ( group.Items.Contains( item ) == false )
					return;

				// The internal default group is reported to handlers as null.
				if ( group == this.ExtraSharedProps.defaultGroup )
					group = null;
			}

			// Closing all popups can call ClearActiveItem; the flag makes that deactivation wait
			// until after the click event.
			this.itemDeactivationPending = false;
			this.delayItemDeactivation = true;
			this.ToolbarsManager.PopupManager.CloseAllPopups();
			this.delayItemDeactivation = false;

			// Preview and drop down contents are dirtied so selection and active state are
			// redrawn.
			this.DirtyPreviewContents();
			this.DirtyDropDownContents();

			// Only StateButton galleries keep a selection; Button galleries just raise the click
			// event.
			if ( this.ItemStyle == ItemStyle.StateButton )
				this.SelectedItem = item;

			this.ToolbarsManager.FireEvent( ToolbarEventIds.GalleryToolItemClick, new GalleryToolItemEventArgs( this, group, item, itemLocation ) );

			// The deferred deactivation fires after the click event, so handlers see the click
			// first.
			if ( this.itemDeactivationPending )
			{
				this.itemDeactivationPending = false;
				this.ExtraSharedProps.DeactivateItemOnLeave( this, itemLocation );
			}
		}

		internal AccessibleObject GetAccessibleObject( GalleryArea area )
		{
			switch ( area )
			{
				case GalleryArea.DropDown:
					// The drop down's accessibility object is available only while the tool is
					// open.
					if ( this.ItemAreaMenuItem == null || this.IsOpen == false )
						return null;

					return this.ItemAreaMenuItem.AccessibilityObject;

				case GalleryArea.Preview:
					// The preview is represented by the tool's own accessibility object.
					return this.AccessibilityObject;

				default:
					return null;
			}
		}

		internal ArrayList GetAllGroups()
		{
			return this.ExtraSharedProps.GetAllGroups();
		}

		internal ArrayList GetAllVisibleGroups()
		{
			return this.ExtraSharedProps.GetAllVisibleGroups();
		}

		internal GalleryToolItemGroup GetFirstVisibleGroup( bool mustHaveItems )
		{
			// Without a selected filter the whole Groups collection is searched; with one, only
			// that filter's groups are.
			if ( this.SelectedGroupFilter == null )
				return this.Groups.FindFirstGroup( true, mustHaveItems );

			return this.SelectedGroupFilter.Groups.FindFirstGroup( mustHaveItems );
		}

		internal GalleryToolItemGroup GetLastVisibleGroup( bool mustHaveItems )
		{
			if ( this.SelectedGroupFilter == null )
				return this.Groups.FindLastGroup( true, mustHaveItems );

			return this.SelectedGroupFilter.Groups.FindLastGroup( mustHaveItems );
		}

		internal GalleryToolItemGroup GetVisibleGroup( int startIndex, int increment, bool mustHaveItems )
		{
			if ( this.SelectedGroupFilter == null )
				return this.Groups.FindGroup( startIndex, increment, true, mustHaveItems );

			return this.SelectedGroupFilter.Groups.FindGroup( startIndex, increment, mustHaveItems );
		}

		internal bool HasVisibleItems()
		{
			// True as soon as any visible group has an item; the default group counts when there
			// are no groups.
			foreach ( GalleryToolItemGroup group in this.GetAllVisibleGroups() )
			{
				if ( group.Items.Count > 0 )
					return true;
			}

			return false;
		}

		internal void HookupAllSubObjects()
		{
			this.ExtraSharedProps.HookupAllSubObjects();
		}

		protected internal virtual void ResolveFilterBarAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole filterBarUIRole, bool drawAsActive )
		{
			// The resolution order comes from the manager and is shared by both passes.
			ResolutionOrderInfo resolutionOrder = StyleUtils.GetResolutionOrder( this.ToolbarsManager );

			// Hot-tracked values are resolved first so they take priority, and the normal pass
			// then fills whatever is still requested.
			if ( drawAsActive )
				this.ResolveHotTrackFilterBarAppearance( ref appearance, ref requestedProps, filterBarUIRole, ref resolutionOrder );

			this.ResolveFilterBarAppearance( ref appearance, ref requestedProps, filterBarUIRole, ref resolutionOrder );
		}

		protected internal virtual void ResolveGroupAreaAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole groupAreaUIRole )
		{
			ResolutionOrderInfo resolutionOrder = StyleUtils.GetResolutionOrder( this.ToolbarsManager );

			// The role is consulted once if the order uses the style either before or after
			// control settings.
			if ( groupAreaUIRole != null &&
				 ( resolutionOrder.UseStyleBefore || resolutionOrder.UseStyleAfter ) )
				groupAreaUIRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

			// Border colors still requested come from the Office 2007 table whatever the current
			// style is, and their flags are cleared.
			if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 )
			{
				appearance.BorderColor = Office2007ColorTable.Colors.PopupGalleryGroupHeaderBorderColor;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}

			if ( ( requestedProps & AppearancePropFlags.BorderColor2 ) != 0 )
			{
				appearance.BorderColor2 = Office2007ColorTable.Colors.PopupGalleryGroupHeaderBorderColor2;
				requestedProps &= ~AppearancePropFlags.BorderColor2;
			}
		}

		internal void ResolveHotTrackPreviewItemAreaAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole previewItemAreaUIRole )
		{
			ResolutionOrderInfo resolutionOrder = StyleUtils.GetResolutionOrder( this.ToolbarsManager );

			// Order: role before, the tool's own appearance, then role after, each gated by the
			// resolution order.
			if ( resolutionOrder.UseStyleBefore && previewItemAreaUIRole != null )
				previewItemAreaUIRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.HotTracked );

			if ( resolutionOrder.UseControlInfo && this.HasHotTrackPreviewItemAreaAppearance )
				this.HotTrackPreviewItemAreaAppearance.MergeData( ref appearance, ref requestedProps );

			if ( resolutionOrder.UseStyleAfter && previewItemAreaUIRole != null )
				previewItemAreaUIRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.HotTracked );

			// Outside Office2007 unresolved properties are left for the caller; in Office2007 a
			// still-requested back color comes from the hot-tracked table entry.
			if ( this.ToolbarsManager.StyleResolved != ToolbarStyle.Office2007 )
				return;

			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
			{
				appearance.BackColor = Office2007ColorTable.Colors.PopupGalleryPreviewItemAreaHotTrackedBackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
		}

		internal void ResolvePreviewItemAreaAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole previewItemAreaUIRole )
		{
			ResolutionOrderInfo resolutionOrder = StyleUtils.GetResolutionOrder( this.ToolbarsManager );

			// Same order as the hot-tracked version, using the normal role state and the
			// non-hot-tracked back color.
			if ( resolutionOrder.UseStyleBefore && previewItemAreaUIRole != null )
				previewItemAreaUIRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

			if ( resolutionOrder.UseControlInfo && this.HasPreviewItemAreaAppearance )
				this.PreviewItemAreaAppearance.MergeData( ref appearance, ref requestedProps );

			if ( resolutionOrder.UseStyleAfter && previewItemAreaUIRole != null )
				previewItemAreaUIRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

			if ( this.ToolbarsManager.StyleResolved != ToolbarStyle.Office2007 )
				return;

			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
			{
				appearance.BackColor = Office2007ColorTable.Colors.PopupGalleryPreviewItemAreaBackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
		}

		internal void SetActiveItemInternal( GalleryToolItem item, GalleryArea itemLocation )
		{
			// This instance is passed along so the shared props remember which instance holds the
			// active item.
			this.ExtraSharedProps.SetActiveItem( this, item, itemLocation );
		}

		internal void SetGroupWithActiveItem( GalleryToolItemGroup group, GalleryArea itemLocation )
		{
			this.ExtraSharedProps.SetGroupWithActiveItem( this, group, itemLocation );
		}

		internal bool ShowScrollBarInDropDown()
		{
			// Uses the item area's current size once it has been laid out; before that it falls
			// back to AllowResizeDropDown, which the sized overload treats as always showing a
			// bar.
			if ( this.ItemAreaMenuItem != null && this.ItemAreaMenuItem.UIElement != null )
				return this.ShowScrollBarInDropDown( this.ItemAreaMenuItem.UIElement.Rect.Size );

			return this.AllowResizeDropDown;
		}

		internal bool ShowScrollBarInDropDown( Size itemAreaSize )
		{
			// A resizable drop down always shows a scroll bar.
			if ( this.AllowResizeDropDown )
				return true;

			Size availableSize = itemAreaSize;

			// The border widths of the item area are taken off the available size before groups
			// are measured.
			UIElementBorderWidths borderWidths = this.ToolbarsManager.CalculateBorderWidths( UIElementBorderStyle.None, Border3DSide.All );
			availableSize.Height -= borderWidths.Top + borderWidths.Bottom;
			availableSize.Width -= borderWidths.Left + borderWidths.Right;

			UIElementBorderWidths bottomBorderWidths = this.ToolbarsManager.CalculateBorderWidths( UIElementBorderStyle.TwoColor, Border3DSide.Bottom );
			availableSize.Height -= bottomBorderWidths.Top + bottomBorderWidths.Bottom;
			availableSize.Width -= bottomBorderWidths.Left + bottomBorderWidths.Right;

			// The filter bar's height, when shown, is taken off the available height as well.
			if ( this.ShowFilterBarResolved )
				availableSize.Height -= this.FilterBarHeight;

			// Groups use up the remaining height one by one, and the first overrun means a bar is
			// needed. Example: height 200, bar 17 and groups of 100 and 90 leave −7, so true.
			foreach ( GalleryToolItemGroup group in this.GetAllVisibleGroups() )
			{
				availableSize.Height -= group.GetRequiredHeight( availableSize.Width, false );

				if ( availableSize.Height < 0 )
					return true;
			}

			return false;
		}

		internal void ShowFilterListPopup( Control owningControl, Rectangle filterBarRect, bool activateFirstItem )
		{
			// The menu is rebuilt on every open, so changes to the filters are picked up.
			this.FilterListMenuAgent.MenuItems.Clear();

			MenuItemBase menuItemToActivate = null;

			foreach ( GalleryToolItemGroupFilter filter in this.GroupFilters )
			{
				GalleryToolFilterMenuItem filterMenuItem = new GalleryToolFilterMenuItem( filter );

				if ( filter == this.SelectedGroupFilter )
					menuItemToActivate = filterMenuItem;

				this.FilterListMenuAgent.MenuItems.Add( filterMenuItem );
			}

			// Without a selected filter the first menu item is activated instead.
			if ( menuItemToActivate == null )
				menuItemToActivate = this.FilterListMenuAgent.MenuItems.GetFirstMenuItem( true, true );

			// The list drops from the bar's bottom-left corner, moved 7 pixels right, in screen
			// coordinates.
			Point dropDownPoint = owningControl.PointToScreen( new Point( filterBarRect.X, filterBarRect.Bottom ) );
			dropDownPoint.Offset( 7, 0 );

			Rectangle exclusionRect = filterBarRect;
			// The exclusion rectangle is the bar moved into screen coordinates.
			exclusionRect.Offset( owningControl.PointToScreen( Point.Empty ) );

			// The flag is set before the list drops down, so item activation is already blocked
			// while it opens.
			this.FilterListDropedDown = true;
			this.FilterListMenuAgent.DropDown( owningControl, dropDownPoint, exclusionRect, DropDownPosition.BelowExclusionRect, false, true, this.ToolbarsManager.RightAlignedMenusResolved, true );

			if ( activateFirstItem )
				this.FilterListMenuAgent.ActivateMenuItem( menuItemToActivate );
		}

		internal object TryNavigate( GalleryToolItem.ItemLocationInfo startLocation, NavigationAction navigationAction, bool wrapAround )
		{
			// The result type varies: an ItemLocationInfo for an item, the selected filter when
			// moving onto the filter bar, or null when there is nowhere to go.
			switch ( startLocation.ItemLocation )
			{
				case GalleryArea.DropDown:
					return this.TryNavigateInDropDown( startLocation, navigationAction, wrapAround );
				case GalleryArea.Preview:
					return this.TryNavigateInPreview( startLocation, navigationAction, wrapAround );
				default:
					return null;
			}
		}

		internal object TryNavigateInDropDown( GalleryToolItem.ItemLocationInfo startLocation, NavigationAction navigationAction, bool wrapAround )
		{
			// Without an item area menu item there is nothing to navigate.
			if ( this.ItemAreaMenuItem == null )
				return null;

			int startIndex;
			int increment;

			switch ( navigationAction )
			{
				case NavigationAction.Up:
				case NavigationAction.Left:
				case NavigationAction.End:
					// Backward actions start from the last group and step by −1; an empty Groups
					// collection starts at 0.
					if ( this.SelectedGroupFilter == null )
						startIndex = this.Groups.Count == 0 ? 0 : this.Groups.Count - 1;
					else
						startIndex = this.SelectedGroupFilter.Groups.Count - 1;

					increment = -1;
					break;

				case NavigationAction.PageUp:
					{
						// Page moves are delegated to the item area with the starting item's row,
						// or −1 and no group when nothing is active yet.
						GalleryToolItemGroup pageUpGroup = startLocation.Group;

						if ( pageUpGroup == null )
							return this.ItemAreaMenuItem.GetPageUpItem( null, -1 );

						return this.ItemAreaMenuItem.GetPageUpItem( pageUpGroup, pageUpGroup.GetVirtualLocation( startLocation.Item ).Y );
					}

				case NavigationAction.PageDown:
					{
						GalleryToolItemGroup pageDownGroup = startLocation.Group;

						if ( pageDownGroup == null )
							return this.ItemAreaMenuItem.GetPageDownItem( null, -1 );

						return this.ItemAreaMenuItem.GetPageDownItem( pageDownGroup, pageDownGroup.GetVirtualLocation( startLocation.Item ).Y );
					}

				default:
					// Every other action starts at the first group and steps forward.
					startIndex = 0;
					increment = 1;
					break;
			}

			// Up from the filter bar has nowhere to go.
			if ( navigationAction == NavigationAction.Up && this.IsFilterBarActive )
				return null;

			// Home and End jump to the first or last visible group that has items, with no
			// starting item and column −1.
			if ( navigationAction == NavigationAction.Home || navigationAction == NavigationAction.End )
			{
				GalleryToolItemGroup edgeGroup = this.GetVisibleGroup( startIndex, increment, true );

				if ( edgeGroup == null )
					return null;

				return edgeGroup.NavigateFromItem( new GalleryToolItem.ItemLocationInfo( null, this, null, GalleryArea.DropDown ), navigationAction, -1, wrapAround );
			}

			// The starting column is carried into the next group, so vertical moves keep their
			// column; it is −1 when there is no starting group.
			int column = -1;
			GalleryToolItemGroup startGroup = startLocation.Group;

			if ( startGroup != null )
			{
				column = startGroup.GetVirtualLocation( startLocation.Item ).X;

				// The move is first tried inside the starting group; only if it falls off the
				// group's edge does the search go on.
				GalleryToolItem.ItemLocationInfo locationInStartGroup = startGroup.NavigateFromItem( startLocation, navigationAction, wrapAround );

				if ( locationInStartGroup != null )
					return locationInStartGroup;

				// The search resumes at the group after or before the starting one.
				startIndex = startGroup.VisibleIndex + increment;
			}

			GalleryToolItemGroup nextGroup;

			// Each pass asks the next visible group with items; a group that cannot take the move
			// is stepped past by its VisibleIndex, and the loop ends when no group remains.
			do
			{
				nextGroup = this.GetVisibleGroup( startIndex, increment, true );

				if ( nextGroup != null )
				{
					GalleryToolItem.ItemLocationInfo locationInNextGroup = nextGroup.NavigateFromItem( new GalleryToolItem.ItemLocationInfo( null, this, null, GalleryArea.DropDown ), navigationAction, column, wrapAround );

					if ( locationInNextGroup != null )
						return locationInNextGroup;

					startIndex = nextGroup.VisibleIndex + increment;
				}
			}
			while ( nextGroup != null );

			// Moving Up off the first group lands on the filter bar, reported by returning the
			// selected filter instead of an item location.
			if ( navigationAction == NavigationAction.Up && this.ShowFilterBarResolved )
				return this.SelectedGroupFilter;

			return null;
		}

		internal GalleryToolItem.ItemLocationInfo TryNavigateInPreview( GalleryToolItem.ItemLocationInfo startLocation, NavigationAction navigationAction, bool wrapAround )
		{
			// Preview navigation works only while the preview is showing.
			if ( this.IsPreviewVisible == false )
				return null;

			GalleryToolItem item = this.PreviewInfo.NavigateFromItem( startLocation.Item, navigationAction, wrapAround );

			if ( item == null )
				return null;

			// Preview locations carry no group.
			return new GalleryToolItem.ItemLocationInfo( item, this, null, GalleryArea.Preview );
		}

		internal void VerifyGroupsInSelectedFilter()
		{
			this.ExtraSharedProps.VerifyGroupsInSelectedFilter();
		}

		internal int GetMinimumHeight( int width )
		{
			// The total is the visible groups' heights at the given width, plus the filter bar and
			// 2. Example: groups of 100 and 90 with a bar of 17 give 209.
			int height = 0;

			foreach ( GalleryToolItemGroup group in this.GetAllVisibleGroups() )
				height += group.GetRequiredHeight( width, false );

			int filterBarHeight = this.ShowFilterBarResolved ? this.FilterBarHeight : 0;
			return height + filterBarHeight + 2;
		}

		private void DirtyDropDownContents()
		{
			// Only an open drop down has an item area element to dirty.
			if ( this.DropDownItemAreaUIElement != null )
				this.DropDownItemAreaUIElement.DirtyChildElements();
		}

		private void DirtyPreviewContents()
		{
			// Nothing is dirtied before the preview has been built.
			if ( this.PreviewUIElement != null )
				this.PreviewUIElement.DirtyChildElements();
		}

		private int GetDropDownColumnsNeededToSpanWidth( int width )
		{
			// A resizable drop down always reserves the scroll bar's width, and the group padding
			// is taken off too.
			if ( this.AllowResizeDropDown )
				width -= SystemInformation.VerticalScrollBarWidth;

			width -= this.GroupItemAreaPadding.Width;

			// The cell width is at least 1, so the division below cannot divide by zero before
			// items are measured.
			int columnWidth = Math.Max( 1, this.ItemSizeInDropDownResolved.Width + this.ItemPadding.Width );
			// Ceiling division: 151 pixels of 44-pixel cells give (151 − 1) / 44 + 1 = 4. A width
			// of 0 or less gives 1.
			return ( width - 1 ) / columnWidth + 1;
		}

		private int GetMaximumItemColumnsForItem()
		{
			// The largest value over the visible groups, 0 when there are no visible groups.
			int maxColumns = 0;

			foreach ( GalleryToolItemGroup group in this.GetAllVisibleGroups() )
			{
				int columns = group.GetMaximumItemColumnsForItem();

				if ( columns > maxColumns )
					maxColumns = columns;
			}

			return maxColumns;
		}

		private UIElement GetPreviewUIElement( ToolBase tool, UIElement parentElement, UIElement previousElement, bool drawAsActive, bool drawAsPressed )
		{
			this.previewUIElement = null;

			// The previous element is reused only when its type is exactly
			// GalleryPreviewUIElement; otherwise a new one is built.
			if ( previousElement != null && previousElement.GetType() == typeof( GalleryPreviewUIElement ) )
				this.previewUIElement = previousElement as GalleryPreviewUIElement;

			// The element is stored in previewUIElement, so drop down placement and key tips can
			// find it later.
			if ( this.previewUIElement == null )
				this.previewUIElement = new GalleryPreviewUIElement( parentElement, (PopupGalleryTool)tool );
			else
				this.previewUIElement.InitializeElement( (PopupGalleryTool)tool );

			return this.previewUIElement;
		}

		private void RefreshOpenDropDowns()
		{
			// Every open instance sharing these props refreshes, since a selected filter change
			// affects all of them.
			foreach ( PopupGalleryTool instance in this.SharedProps.ToolInstances )
			{
				if ( instance.IsOpen )
					instance.RefreshDropDownContents();
			}
		}

		private void ResolveFilterBarAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole filterBarUIRole, ref ResolutionOrderInfo resolutionOrder )
		{
			// Order: role before, the tool's own appearance, then role after; each step fills only
			// properties still requested.
			if ( resolutionOrder.UseStyleBefore && filterBarUIRole != null )
				filterBarUIRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

			if ( resolutionOrder.UseControlInfo && this.HasFilterBarAppearance )
				this.FilterBarAppearance.MergeData( ref appearance, ref requestedProps );

			if ( resolutionOrder.UseStyleAfter && filterBarUIRole != null )
				filterBarUIRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

			// Style defaults fill what remains; styles not listed here leave the colors
			// unresolved.
			switch ( this.ToolbarsManager.StyleResolved )
			{
				case ToolbarStyle.Office2007:
					if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
					{
						appearance.BackColor = Office2007ColorTable.Colors.PopupGalleryFilterBarBackColor;
						requestedProps &= ~AppearancePropFlags.BackColor;
					}

					if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 )
					{
						appearance.BorderColor = Office2007ColorTable.Colors.PopupGalleryFilterBarBorderColor;
						requestedProps &= ~AppearancePropFlags.BorderColor;
					}

					if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
					{
						appearance.ForeColor = Office2007ColorTable.Colors.PopupGalleryFilterBarForeColor;
						requestedProps &= ~AppearancePropFlags.ForeColor;
					}
					break;

				case ToolbarStyle.Office2003:
				case ToolbarStyle.VisualStudio2005:
					if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
					{
						// MSColors is non-null for exactly these two styles.
						appearance.BackColor = this.MSColors.ToolbarGradientDark;
						requestedProps &= ~AppearancePropFlags.BackColor;
					}

					if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
					{
						appearance.ForeColor = this.MSColors.ToolForecolor;
						requestedProps &= ~AppearancePropFlags.ForeColor;
					}
					break;

				case ToolbarStyle.Office2000:
				case ToolbarStyle.OfficeXP:
					if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
					{
						appearance.BackColor = SystemColors.ControlDark;
						requestedProps &= ~AppearancePropFlags.BackColor;
					}

					if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 )
					{
						appearance.BorderColor = SystemColors.ControlDarkDark;
						requestedProps &= ~AppearancePropFlags.BorderColor;
					}

					if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
					{
						appearance.ForeColor = SystemColors.ControlText;
						requestedProps &= ~AppearancePropFlags.ForeColor;
					}
					break;
			}

			// A fixed TextTrimming value is supplied for every style when it is still requested.
			if ( ( requestedProps & AppearancePropFlags.TextTrimming ) != 0 )
			{
				appearance.TextTrimming = (TextTrimming)3;
				requestedProps &= ~AppearancePropFlags.TextTrimming;
			}
		}

		private void ResolveHotTrackFilterBarAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole filterBarUIRole, ref ResolutionOrderInfo resolutionOrder )
		{
			if ( resolutionOrder.UseStyleBefore && filterBarUIRole != null )
				filterBarUIRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.HotTracked );

			if ( resolutionOrder.UseControlInfo && this.HasHotTrackFilterBarAppearance )
				this.HotTrackFilterBarAppearance.MergeData( ref appearance, ref requestedProps );

			if ( resolutionOrder.UseStyleAfter && filterBarUIRole != null )
				filterBarUIRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.HotTracked );

			// The hot-tracked pass supplies only a fore color default; the normal pass provides
			// the rest.
			switch ( this.ToolbarsManager.StyleResolved )
			{
				case ToolbarStyle.Office2007:
					if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
					{
						appearance.ForeColor = Office2007ColorTable.Colors.PopupGalleryFilterBarHotTrackedForeColor;
						requestedProps &= ~AppearancePropFlags.ForeColor;
					}
					break;

				case ToolbarStyle.Office2003:
				case ToolbarStyle.VisualStudio2005:
					if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
					{
						appearance.ForeColor = this.MSColors.ToolHighlightForecolor;
						requestedProps &= ~AppearancePropFlags.ForeColor;
					}
					break;
			}
		}

		#endregion Methods

		#region Event Raisers

		protected internal virtual void OnGalleryToolActiveItemChange( GalleryToolItemEventArgs e )
		{
			// A null argument throws.
			if ( e == null )
				throw new ArgumentException( SR.GetString( "LE_V2_Exception_95" ) );

			// Handlers live on SharedProps, so a handler added through any instance runs for
			// events raised by every instance, with this instance as sender.
			if ( this.SharedProps != null && this.SharedProps.HasEvents )
			{
				GalleryToolItemEventHandler handler = (GalleryToolItemEventHandler)this.SharedProps.Events[ PopupGalleryTool.GALLERYTOOLEVENT_GALLERYTOOLACTIVEITEMCHANGE ];

				if ( handler != null )
					handler( this, e );
			}
		}

		protected internal virtual void OnGalleryToolFilterChange( GalleryToolFilterChangeEventArgs e )
		{
			if ( e == null )
				throw new ArgumentException( SR.GetString( "LE_V2_Exception_95" ) );

			if ( this.SharedProps != null && this.SharedProps.HasEvents )
			{
				GalleryToolFilterChangeEventHandler handler = (GalleryToolFilterChangeEventHandler)this.SharedProps.Events[ PopupGalleryTool.GALLERYTOOLEVENT_GALLERYTOOLFILTERCHANGE ];

				if ( handler != null )
					handler( this, e );
			}
		}

		protected internal virtual void OnGalleryToolItemClick( GalleryToolItemEventArgs e )
		{
			if ( e == null )
				throw new ArgumentException( SR.GetString( "LE_V2_Exception_95" ) );

			if ( this.SharedProps != null && this.SharedProps.HasEvents )
			{
				GalleryToolItemEventHandler handler = (GalleryToolItemEventHandler)this.SharedProps.Events[ PopupGalleryTool.GALLERYTOOLEVENT_GALLERYTOOLITEMCLICK ];

				if ( handler != null )
					handler( this, e );
			}
		}

		#endregion Event Raisers

		#region Events
		// GalleryToolActiveItemChange

		[LocalizedDescription( "LD_PopupGalleryTool_E_GalleryToolActiveItemChange" )]
		public event GalleryToolItemEventHandler GalleryToolActiveItemChange
        {
            // Handlers go into the SharedProps event list under a static key; when SharedProps is
            // null the call has no effect.
            add
            {
                if ( this.SharedProps != null )
                    this.SharedProps.Events.AddHandler(PopupGalleryTool.GALLERYTOOLEVENT_GALLERYTOOLACTIVEITEMCHANGE, value);
            }
            remove
            {
                if ( this.SharedProps != null )
                    this.SharedProps.Events.RemoveHandler(PopupGalleryTool.GALLERYTOOLEVENT_GALLERYTOOLACTIVEITEMCHANGE, value);
            }
		}

		// GalleryToolFilterChange
		[LocalizedDescription( "LD_PopupGalleryTool_E_GalleryToolFilterChange" )]
		public event GalleryToolFilterChangeEventHandler GalleryToolFilterChange
		{
			add
			{
				if ( this.SharedProps != null )
					this.SharedProps.Events.AddHandler( PopupGalleryTool.GALLERYTOOLEVENT_GALLERYTOOLFILTERCHANGE, value );
			}
			remove
			{
				if ( this.SharedProps != null )
					this.SharedProps.Events.RemoveHandler( PopupGalleryTool.GALLERYTOOLEVENT_GALLERYTOOLFILTERCHANGE, value );
			}
		}


		// GalleryToolItemClick
		[LocalizedDescription( "LD_PopupGalleryTool_E_GalleryToolItemClick" )]
		public event GalleryToolItemEventHandler GalleryToolItemClick
		{
			add
			{
				if ( this.SharedProps != null )
					this.SharedProps.Events.AddHandler( PopupGalleryTool.GALLERYTOOLEVENT_GALLERYTOOLITEMCLICK, value );
			}
			remove
			{
				if ( this.SharedProps != null )
					this.SharedProps.Events.RemoveHandler( PopupGalleryTool.GALLERYTOOLEVENT_GALLERYTOOLITEMCLICK, value );
			}
		}

		#endregion //Events

		#region Constants

		/// <summary>
		/// These objects serve only as lookup keys in the SharedProps event list; their identity is
		/// what matters.
		/// </summary>
		internal static readonly object GALLERYTOOLEVENT_GALLERYTOOLACTIVEITEMCHANGE = new object();
		internal static readonly object GALLERYTOOLEVENT_GALLERYTOOLFILTERCHANGE = new object();
		internal static readonly object GALLERYTOOLEVENT_GALLERYTOOLITEMCLICK = new object();

		#endregion Constants

		#region Extra Shared Property Accessors

        /// <summary>
        /// Reserves one extra shared-props slot after the base ones; ExtraSharedProps uses index
        /// base.ExtraSharedPropsCount, so a derived tool adding a slot has to start after this one.
        /// </summary>
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		protected override int ExtraSharedPropsCount { get { return base.ExtraSharedPropsCount + 1; } }

		#endregion Extra Shared Property Accessors

		#region PopupGalleryToolConverter

		public class PopupGalleryToolConverter : ExpandableObjectConverter
		{
			public PopupGalleryToolConverter()
			{
			}

			public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
			{
				// Advertising InstanceDescriptor lets designer code create the tool through its
				// key constructor.
				if ( destinationType == typeof( InstanceDescriptor ) )
					return true;

				return base.CanConvertTo( context, destinationType );
			}

			public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
			{
				if ( destinationType == typeof( InstanceDescriptor ) )
				{
					ConstructorInfo constructor = typeof( PopupGalleryTool ).GetConstructor( new Type[] { typeof( string ) } );
					PopupGalleryTool tool = (PopupGalleryTool)value;

					// The false isComplete flag tells the designer that the constructor call alone
					// does not restore the tool, so its properties are serialized as well.
					return new InstanceDescriptor( constructor, new object[] { tool.Key }, false );
				}

				return base.ConvertTo( context, culture, value, destinationType );
			}
		}

		#endregion PopupGalleryToolConverter

        #region GalleryToolExtraSharedProps

        private GalleryToolExtraSharedProps ExtraSharedProps
        {
            get
            {
                // The shared props are created on first read and stored in the reserved slot.
                if ( this.GetExtraSharedProps( base.ExtraSharedPropsCount ) == null )
                {
                    GalleryToolExtraSharedProps extraSharedProps;

                    // The owner is the root tool when there is one, so change notifications and
                    // lazily built collections belong to the root rather than to whichever
                    // instance first read the props.
                    if ( this.SharedProps.RootTool != null )
                        extraSharedProps = new GalleryToolExtraSharedProps( this.SharedProps.RootTool );
                    else
                        extraSharedProps = new GalleryToolExtraSharedProps( this );

                    this.SetExtraSharedProps( extraSharedProps, base.ExtraSharedPropsCount );
                }

                return this.GetExtraSharedProps( base.ExtraSharedPropsCount );
            }
        }

        private partial class GalleryToolExtraSharedProps : SubObjectBase
        {
            /// <summary>
            /// The tool that receives prop-change notifications and owns the lazily built
            /// collections; OnDispose clears it.
            /// </summary>
            private PopupGalleryTool owningTool;

            /// <summary>
            /// Set only inside InitializeFrom, so the appearance setters skip NotifyPropChange
            /// while values are copied.
            /// </summary>
            private bool isInitializing;

            internal int activationActionDelay;
			/// <summary>
			/// Field initializers supply the defaults, and the deserialization path relies on them
			/// for entries that were never written.
			/// </summary>
			internal int activationInitialActionDelay = DEFAULT_ACTIVATIONINITIALACTIONDELAY;
            internal bool allowResizeDropDown = DEFAULT_ALLOWRESIZEDROPDOWN;
            internal AppearanceHolder filterBarAppearanceHolder;
            internal GalleryToolItemGroupFilterCollection groupFilters;
            internal Margins groupItemAreaPadding;
            internal GalleryToolItemGroupCollection groups;
            internal GalleryToolItemGroupSettings groupSettings;
            internal AppearanceHolder hotTrackFilterBarAppearanceHolder;
            internal AppearanceHolder hotTrackPreviewItemAreaAppearanceHolder;
            internal Margins itemPadding;
            internal GalleryToolItemCollection items;
            internal GalleryToolItemSettings itemSettings;
            internal ItemStyle itemStyle;
			internal Size itemSizeInDropDown = PopupGalleryTool.DEFAULT_ITEMSIZEINDROPDOWN;
			internal Size itemSizeInPreview = PopupGalleryTool.DEFAULT_ITEMSIZEINPREVIEW;
			internal int maxDropDownColumns;
			internal int maxPreviewColumns = DEFAULT_MAXPREVIEWCOLUMNS;
			internal int minDropDownColumns = DEFAULT_MINDROPDOWNCOLUMNS;
			internal int minPreviewColumns = DEFAULT_MINPREVIEWCOLUMNS;
			internal int preferredDropDownColumns;
			internal AppearanceHolder previewItemAreaAppearanceHolder;
            /// <summary>
            /// The live selected filter; selectedGroupFilterKey mirrors its key, or holds a key
            /// still waiting to be resolved before the manager is initialized.
            /// </summary>
            private GalleryToolItemGroupFilter selectedGroupFilter;
            internal String selectedGroupFilterKey;
            /// <summary>
            /// The live selected item; selectedItemKey mirrors its key, or holds a key still
            /// waiting to be resolved.
            /// </summary>
            private GalleryToolItem selectedItem;
            internal String selectedItemKey;
            internal bool showFilterBar = DEFAULT_SHOWFILTERBAR;
            internal ShowGalleryItemText showItemText = DEFAULT_SHOWITEMTEXT;
            internal bool showPreviewInRibbon = DEFAULT_SHOWPREVIEWINRIBBON;
            internal bool useLargeImagesInItems = DEFAULT_USELARGEIMAGESINITEMS;

            /// <summary>
            /// Activation state is shared, so one item at a time is active across the drop down and
            /// the preview of every instance.
            /// </summary>
            private bool isFilterBarActive;
		    private GalleryToolItem activeItem;
			/// <summary>
			/// The instance holding the active item, needed to find the right UI element when that
			/// item is deactivated.
			/// </summary>
			private PopupGalleryTool galleryInstanceWithActiveItem;
			private GalleryToolItemGroup groupWithActiveItem;
			private GalleryArea activeItemLocation;

            /// <summary>
            /// Built by DefaultGroup only while there are no groups; it mirrors the Items
            /// collection by key.
            /// </summary>
            internal GalleryToolItemGroup defaultGroup;

            /// <summary>
            /// Measured-size caches where Size.Empty means recompute; ResetCache clears both on any
            /// sub-object change and on text or image-size changes.
            /// </summary>
            private Size cachedItemSizeInDropDown;
            private Size cachedItemSizeInPreview;

            /// <summary>
            /// True once an activation event has fired; it picks between the initial and normal
            /// delay and decides whether leaving raises a null-item event.
            /// </summary>
            private bool initialItemActivationFired;
            /// <summary>
            /// The item that was active when the delay started; a timer tick for an item that is no
            /// longer active raises nothing.
            /// </summary>
            private GalleryToolItem lastActivatedItem;

            /// <summary>
            /// A one-shot timer: the tick handler disposes it, and the next delayed activation
            /// creates a new one.
            /// </summary>
            private Timer activationTimer;

			// This is used to invalidate groups from the selected filter when collections change
			private int groupsVersionForSelectedFilter = -1;

            #region Constructors

            internal GalleryToolExtraSharedProps( PopupGalleryTool owningTool )
            {
                this.owningTool = owningTool;
            }

            #endregion Constructors

            #region System Overrides

            #region Dispose

            protected override void OnDispose()
            {
                // The timer is unhooked before it is disposed, so a pending tick cannot run
                // against disposed props.
                if ( this.activationTimer != null )
				{
					this.activationTimer.Tick -= new EventHandler( activationTimer_Tick );
					this.activationTimer.Dispose();
					this.activationTimer = null;
				}

                // Sub-objects are detached from the change handler before they are disposed, so no
                // notification arrives mid-teardown; the filter bar appearance holders are only
                // detached.
                if ( this.defaultGroup != null )
                {
                    this.defaultGroup.Dispose();
                    this.defaultGroup = null;
                }

                if ( this.filterBarAppearanceHolder != null )
                {
                    this.filterBarAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.filterBarAppearanceHolder = null;
                }

                if ( this.groupFilters != null )
                {
                    this.groupFilters.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.groupFilters.Dispose();
                    this.groupFilters = null;
                }

                if ( this.groupItemAreaPadding != null )
                {
                    this.groupItemAreaPadding.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.groupItemAreaPadding.Dispose();
                    this.groupItemAreaPadding = null;
                }

                if ( this.groups != null )
                {
                    this.groups.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.groups.Dispose();
                    this.groups = null;
                }

                if ( this.groupSettings != null )
                {
                    this.groupSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.groupSettings.Dispose();
                    this.groupSettings = null;
                }

                if ( this.hotTrackFilterBarAppearanceHolder != null )
                {
                    this.hotTrackFilterBarAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.hotTrackFilterBarAppearanceHolder = null;
                }

                if ( this.itemPadding != null )
                {
                    this.itemPadding.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.itemPadding.Dispose();
                    this.itemPadding = null;
                }

                if ( this.items != null )
                {
                    this.items.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.items.Dispose();
                    this.items = null;
                }

                if ( this.itemSettings != null )
                {
                    this.itemSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.itemSettings.Dispose();
                    this.itemSettings = null;
                }

				// Plain references to items, groups and filters are dropped last, then the owner,
				// before the base dispose.
				this.activeItem = null;
                this.groupWithActiveItem = null;
                this.lastActivatedItem = null;
                this.selectedGroupFilter = null;
                this.selectedItem = null;

                this.owningTool = null;

                base.OnDispose();
            }

            #endregion Dispose

            #region OnSubObjectPropChanged

            protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
            {
                // The cached item sizes are cleared first, since a change in any sub-object can
                // alter the measured cells.
                this.ResetCache();

                if ( this.items == propChange.Source )
                {
                    // When the items themselves change, the default group's key list is rebuilt to
                    // match them.
                    if ( propChange.PropId.Equals( PropertyIds.Items ) && this.defaultGroup != null )
                    {
                        this.defaultGroup.Items.Clear();
                        foreach ( GalleryToolItem item in this.Items )
                            this.defaultGroup.Items.Add( item.Key );
                    }

                    this.owningTool.Tools.BumpVersion();
                    this.owningTool.CallNotifyPropChange( PropertyIds.Items, propChange );
                }
                else if ( this.groups == propChange.Source )
                {
                    // A change to the groups drops the default group; it is rebuilt on demand if
                    // the groups become empty again.
                    if ( propChange.PropId.Equals( PropertyIds.Groups ) && this.defaultGroup != null )
                    {
                        this.defaultGroup.Dispose();
                        this.defaultGroup = null;
                    }

                    this.owningTool.CallNotifyPropChange( PropertyIds.Groups, propChange );
                }
                else if ( this.groupFilters == propChange.Source )
                {
                    // A valid selection is kept: the first filter when none is selected or the
                    // selected one was removed, and null when no filters remain.
                    if ( this.SelectedGroupFilter == null && this.GroupFilters.Count > 0 )
                        this.SelectedGroupFilter = this.GroupFilters[0];

                    if ( !this.GroupFilters.Contains( this.SelectedGroupFilter ) )
                    {
                        if ( this.GroupFilters.Count > 0 )
                            this.SelectedGroupFilter = this.GroupFilters[0];
                        else
                            this.SelectedGroupFilter = null;
                    }

                    this.owningTool.CallNotifyPropChange( PropertyIds.GroupFilters, propChange );
                }
                else if ( this.itemSettings == propChange.Source )
                    this.owningTool.CallNotifyPropChange( PropertyIds.ItemSettings, propChange );
                else if ( this.groupSettings == propChange.Source )
                    this.owningTool.CallNotifyPropChange( PropertyIds.GroupSettings, propChange );
                else if ( this.itemPadding == propChange.Source )
                    this.owningTool.CallNotifyPropChange( PropertyIds.ItemPadding, propChange );
                else if ( this.groupItemAreaPadding == propChange.Source )
                    this.owningTool.CallNotifyPropChange( PropertyIds.GroupItemAreaPadding, propChange );
                else if ( this.HasFilterBarAppearance && this.filterBarAppearanceHolder.RootAppearance == propChange.Source )
                    this.owningTool.CallNotifyPropChange( PropertyIds.FilterBarAppearance, propChange );
                else if ( this.HasHotTrackFilterBarAppearance && this.hotTrackFilterBarAppearanceHolder.RootAppearance == propChange.Source )
                    this.owningTool.CallNotifyPropChange( PropertyIds.HotTrackFilterBarAppearance, propChange );
                else if ( this.HasPreviewItemAreaAppearance && this.previewItemAreaAppearanceHolder.RootAppearance == propChange.Source )
                    this.owningTool.CallNotifyPropChange( PropertyIds.PreviewItemAreaAppearance, propChange );
                else if ( this.HasHotTrackPreviewItemAreaAppearance && this.hotTrackPreviewItemAreaAppearanceHolder.RootAppearance == propChange.Source )
                    this.owningTool.CallNotifyPropChange( PropertyIds.HotTrackPreviewItemAreaAppearance, propChange );
            }

            #endregion OnSubObjectPropChanged

            #endregion System Overrides

			#region Methods

			#region DeactivateItemOnLeave

            internal void DeactivateItemOnLeave( PopupGalleryTool galleryInstance, GalleryArea itemLocation )
            {
				// Only when an activation event has fired does leaving raise a null-item event;
				// the flag is reset so the next entry uses the initial delay again.
				if ( this.initialItemActivationFired )
                {
                    this.initialItemActivationFired = false;

                    this.owningTool.ToolbarsManager.FireEvent( ToolbarEventIds.GalleryToolActiveItemChange, new GalleryToolItemEventArgs( galleryInstance, null, null, itemLocation ) );
                }
			}

			#endregion DeactivateItemOnLeave

            #region GetAllGroups

            internal ArrayList GetAllGroups()
            {
                // A copy is returned, and when there are no groups it holds only the default
                // group, so callers always get at least one group.
                ArrayList allGroups = new ArrayList( this.Groups );

                if ( allGroups.Count == 0 )
                    allGroups.Add( this.DefaultGroup );

                return allGroups;
            }

            #endregion GetAllGroups

            #region GetAllVisibleGroups

            internal ArrayList GetAllVisibleGroups()
            {
                // A copy of the selected filter's groups, or all groups when no filter is
                // selected.
                if ( this.SelectedGroupFilter != null )
                    return new ArrayList( this.SelectedGroupFilter.Groups );

                return this.GetAllGroups();
            }

            #endregion GetAllVisibleGroups

			#region GetSubObjectPropChangeHandler

			internal SubObjectPropChangeEventHandler GetSubObjectPropChangeHandler()
            {
                // Exposed so PopupGalleryTool.Initialize can unhook and rehook this handler on the
                // objects it replaces.
                return this.SubObjectPropChangeHandler;
            }

			#endregion GetSubObjectPropChangeHandler

			#region HookupAllSubObjects

            /// <summary>
            /// Parent the sub-objects within the PopupGalleryTool
            /// </summary>
            /// <remarks>
            /// When a PopupGalleryTool is deserialized, its sub objects are not parented
            /// until after the PopupGalleryTool is added to a collection. These subobjects include the Items, Groups and
            /// GroupFilters collections. This method parents these collections that are created or deserialized before it's
            /// added to a collection, so we assume the toolbars mgr is not null.
            /// </remarks>
            internal void HookupAllSubObjects()
            {
                // The stored item key is resolved without throwing; an unknown key leaves the
                // selection as it is.
                if ( this.items != null && items.Count > 0 )
                    this.SetSelectedItemByKey( this.selectedItemKey, false );

                // With filters present, a missing key selects the first filter, because the setter
                // refuses null while filters exist.
                if ( this.groupFilters != null )
                {
                    this.groupFilters.HookupAllSubObjects();

                    if ( this.groupFilters.Count > 0 )
                    {
                        //contents of "key" will be serialized as part of SelectedFilter property
                        if ( this.selectedGroupFilterKey == null )
                            this.SelectedGroupFilter = this.groupFilters[0];
                        else
                            this.SetSelectedFilterByKey( this.selectedGroupFilterKey, false );
                    }
                }

                if ( this.groups != null )
                {
                    // We won't be going through the standard serialization process for the 
                    // PopupGalleryTool itself, so those Initialize calls won't occur, and we
                    // won't have the collection initialized.  We have to manually hook things
                    // up.
                    this.groups.HookupAllSubObjects();
                }
            }

			#endregion HookupAllSubObjects

            #region InitializeFrom

            internal void InitializeFrom( GalleryToolExtraSharedProps source )
            {
                this.isInitializing = true;

                // The try/finally clears isInitializing even if a clone throws.
                try
                {
                    this.activationActionDelay = source.activationActionDelay;
					this.activationInitialActionDelay = source.activationInitialActionDelay;
					this.allowResizeDropDown = source.allowResizeDropDown;
                    // Collections are cloned with this props' owner, so the copy never shares
                    // objects with the source.
                    this.groupFilters = source.groupFilters == null ? null : source.groupFilters.Clone(this.owningTool);
                    this.groupItemAreaPadding = source.groupItemAreaPadding == null ? null : source.groupItemAreaPadding.Clone();
                    this.groups = source.groups == null ? null : source.groups.Clone(this.owningTool);
					this.groupSettings = source.groupSettings == null ? null : source.groupSettings.Clone(this.owningTool);
                    this.itemPadding = source.itemPadding == null ? null : source.itemPadding.Clone();
                    this.items = source.items == null ? null : source.items.Clone(this.owningTool);
					this.itemSettings = source.itemSettings == null ? null : source.itemSettings.Clone(this.owningTool);
					this.itemSizeInDropDown = source.itemSizeInDropDown;
					this.itemSizeInPreview = source.itemSizeInPreview;
					this.itemStyle = source.itemStyle;
					this.maxDropDownColumns = source.maxDropDownColumns;
					this.maxPreviewColumns = source.maxPreviewColumns;
					this.minDropDownColumns = source.minDropDownColumns;
					this.minPreviewColumns = source.minPreviewColumns;
					this.preferredDropDownColumns = source.preferredDropDownColumns;
					// Selections are copied as keys only; they are turned back into objects
					// through the key setters or HookupAllSubObjects.
					this.selectedGroupFilterKey = source.selectedGroupFilterKey;
					this.selectedItemKey = source.selectedItemKey;
					this.showFilterBar = source.showFilterBar;
					this.showItemText = source.showItemText;
					this.showPreviewInRibbon = source.showPreviewInRibbon;
					this.useLargeImagesInItems = source.useLargeImagesInItems;

                    // Appearances are cloned through the property setters, which create and hook
                    // the holders; isInitializing suppresses their notifications.
                    if ( source.HasFilterBarAppearance )
                        this.FilterBarAppearance = source.FilterBarAppearance.Clone();
                    if ( source.HasHotTrackFilterBarAppearance )
                        this.HotTrackFilterBarAppearance = source.HotTrackFilterBarAppearance.Clone();
                    if ( source.HasHotTrackPreviewItemAreaAppearance )
                        this.HotTrackPreviewItemAreaAppearance = source.HotTrackPreviewItemAreaAppearance.Clone();
                    if ( source.HasPreviewItemAreaAppearance )
                        this.PreviewItemAreaAppearance = source.PreviewItemAreaAppearance.Clone();
                }
                finally
                {
                    this.isInitializing = false;
                }
            }

            #endregion InitializeFrom

            #region SetActiveItem
            internal void SetActiveItem( PopupGalleryTool galleryInstance, GalleryToolItem item, GalleryArea itemLocation )
            {
				// Nothing happens unless the item or its area changes.
				if ( this.activeItem != item ||
					 this.activeItemLocation != itemLocation )
				{
					// A non-null item must belong to Items.
					if ( item != null &&
						 !this.Items.Contains( item ) )
						throw new ArgumentException( "The new item is not in the Items collection.", "value" );

					this.owningTool.VerifyCanBeModified();

					if ( this.activeItem != null )
					{
						// The previous item is deactivated, with a transition animation on its
						// element when transitions are enabled.
						UIElement uiElement = this.activeItem.GetUIElement( this.galleryInstanceWithActiveItem, this.groupWithActiveItem, this.activeItemLocation );

						if ( uiElement != null &&
							this.owningTool.AreItemTransitionsEnabled )
							uiElement.InitiateTransition( UltraToolbarsManager.DefaultTransitionSettings, UIElementTransitionType.Destination );

						this.activeItem.SetIsActiveInternal( false );
					}

					// Make the new item active
					this.activeItem = item;
					this.activeItemLocation = itemLocation;
					this.galleryInstanceWithActiveItem = galleryInstance;

					if ( this.activeItem != null )
					{
						// The first activation uses ActivationInitialActionDelayResolved and later
						// ones ActivationActionDelay; in the preview with
						// EnforceOffice2007Resolution it is 250 ms, then 0. Example: initial −1
						// and action 300 give 300 both times.
						this.activeItem.SetIsActiveInternal( true );

						int delay;

						if ( itemLocation == GalleryArea.Preview && this.owningTool.ToolbarsManager != null && this.owningTool.ToolbarsManager.EnforceOffice2007Resolution )
							delay = this.initialItemActivationFired ? 0 : 250;
						else
							delay = this.initialItemActivationFired ? this.ActivationActionDelay : this.ActivationInitialActionDelayResolved;

						// Setting null raises no event here; the null-item event comes from
						// DeactivateItemOnLeave.
						this.FireActiveItemChangeEvent( galleryInstance, delay, itemLocation );

						// When the focus changes, let the accessible object know.
						//
						this.owningTool.ToolbarsManagerInControl.NotifyAccessibilityFocusChange();
					}
				}
			}
            #endregion SetActiveItem

            #region SetGroupWithActiveItem

            internal void SetGroupWithActiveItem( PopupGalleryTool galleryInstance, GalleryToolItemGroup group, GalleryArea itemLocation  )
            {
                if ( this.groupWithActiveItem != group )
                {
					// The previous group is told to clear its own active item first.
					if ( this.groupWithActiveItem != null )
						this.groupWithActiveItem.SetActiveItem( null, galleryInstance, itemLocation );

					this.groupWithActiveItem = group;

					// Making a group active always switches the filter bar off.
					if ( this.groupWithActiveItem != null )
						this.IsFilterBarActive = false;
                }
            }
			#endregion SetGroupWithActiveItem

			#region VerifyGroupsInSelectedFilter
			internal void VerifyGroupsInSelectedFilter()
			{
				// The work runs only when the groups' Version has changed since the last call.
				if (this.groups == null ||
					this.groupsVersionForSelectedFilter == this.groups.Version)
					return;

				// The version is recorded before reapplying, so the nested call through the
				// SelectedGroupFilter getter returns at once instead of recursing.
				this.groupsVersionForSelectedFilter = this.groups.Version;

				// With a filter, every group is cleared and the filter reapplies its selection;
				// without one, every group is filtered in.
				if (this.selectedGroupFilter != null)
				{
					// first clear all groups filtered in state
					foreach (GalleryToolItemGroup group in this.groups)
						group.SetIsFilteredInInternal(false);

					this.SelectedGroupFilter.SetIsSelectedInternal(true);
				}
				else
				{
					foreach (GalleryToolItemGroup group in this.groups)
						group.SetIsFilteredInInternal(true);
				}
			}
			#endregion VerifyGroupsInSelectedFilter
			
			#endregion Methods

			#region Supporting Methods

            #region FireActiveItemChangeEvent

            private void FireActiveItemChangeEvent( PopupGalleryTool galleryInstance, int activationDelay, GalleryArea itemLocation )
            {
                // The item is recorded so a later tick can check it is still the active one.
                this.lastActivatedItem = this.activeItem;

                if ( activationDelay == 0 )
                {
                    this.FireActiveItemChangeEvent();
                    return;
                }

                // The running timer is stopped, so only the latest activation's delay counts.
                if ( this.activationTimer != null )
                    this.activationTimer.Stop();

                this.ActivationTimer.Interval = activationDelay;
                
                this.ActivationTimer.Start();
            }

            #endregion FireActiveItemChangeEvent

            #region FireActiveItemChangeEvent

            private void FireActiveItemChangeEvent()
            {
                // A tick for an item that is no longer active is dropped.
                if ( this.lastActivatedItem != this.activeItem )
                    return;

				this.initialItemActivationFired = true;

				GalleryToolItemGroup group = this.groupWithActiveItem;

				// The internal default group is reported to handlers as null.
				if ( group == this.defaultGroup )
					group = null;
                
                this.owningTool.ToolbarsManager.FireEvent( ToolbarEventIds.GalleryToolActiveItemChange, new GalleryToolItemEventArgs( this.galleryInstanceWithActiveItem, group, this.activeItem, this.activeItemLocation ) );
			}

			#endregion FireActiveItemChangeEvent

            #region GetMaxCellSize

            private static void GetMaxCellSize( GalleryToolItem item, GalleryToolItemGroup group, bool showText, ref Size maxSize )
            {
                // Width and height are maximized separately. Example: cells of (40, 30) and (30,
                // 50) give (40, 50).
                Size cellSize = item.CalculateCellSizeRequired( group, showText );

                maxSize.Height = Math.Max( maxSize.Height, cellSize.Height );
                maxSize.Width = Math.Max( maxSize.Width, cellSize.Width );
            }

            #endregion GetMaxCellSize

            #region ResetCache

            private void ResetCache()
            {
                this.cachedItemSizeInDropDown = Size.Empty;
                this.cachedItemSizeInPreview = Size.Empty;
            }

            #endregion ResetCache

            #region SetSelectedFilterByKey

            private void SetSelectedFilterByKey( String key, bool throwError )
            {
                // A null key clears the selection; the setter throws if filters exist.
                if ( key == null )
                {
                    this.SelectedGroupFilter = null;
                    return;
                }

                // Keys are compared with ==, so the match is exact and case-sensitive.
                foreach ( GalleryToolItemGroupFilter filter in this.GroupFilters )
                {
                    if ( filter.Key == key )
                    {
                        this.SelectedGroupFilter = filter;
                        return;
                    }
                }

                // An unknown key throws only when asked to; HookupAllSubObjects passes false.
                if ( throwError )
                    throw new ArgumentException( String.Format( SR.GetString( "PopupGalleryTool_FilterKeyNotFound" ), key ), "value" );
            }

            #endregion SetSelectedFilterByKey

            #region SetSelectedItemByKey

            private void SetSelectedItemByKey( String key, bool throwError )
            {
                // A null key clears the selected item.
                if ( key == null )
                {
                    this.SelectedItem = null;
                    return;
                }

                foreach ( GalleryToolItem item in this.Items )
                {
                    if ( item.Key == key )
                    {
                        this.SelectedItem = item;
                        return;
                    }
                }

                // An unknown key throws only when asked to; otherwise the selection is left
                // unchanged.
                if ( throwError )
                    throw new ArgumentException( String.Format( SR.GetString( "PopupGalleryTool_ItemKeyNotFound" ), key ), "value" );
            }

            #endregion SetSelectedItemByKey

            #endregion Supporting Methods

            #region Properties

            #region Public Properties

            #region ActiveItem

            internal GalleryToolItem ActiveItem
            {
                get
                {
                    return this.activeItem;
                }
            }

            #endregion ActiveItem

			#region ActiveItemLocation

			internal GalleryArea ActiveItemLocation
			{
				get
				{
					return this.activeItemLocation;
				}
			}

			#endregion ActiveItemLocation

			#region ActivationActionDelay

			internal int ActivationActionDelay
			{
				get
				{
					return this.activationActionDelay;
				}
				set
				{
					// Negative delays are rejected; zero means the event fires at once.
					if ( value < 0 )
						throw new System.ArgumentOutOfRangeException( "value", value, SR.GetString( "InvalidActivationActionDelay" ) );

					if ( this.activationActionDelay != value )
					{
						this.owningTool.VerifyCanBeModified();
						this.activationActionDelay = value;
						this.owningTool.CallNotifyPropChange( PropertyIds.ActivationActionDelay );
					}
				}
			}

			internal bool ShouldSerializeActivationActionDelay()
			{
				return ActivationActionDelay != DEFAULT_ACTIVATIONACTIONDELAY;
			}

			internal void ResetActivationActionDelay()
			{
				this.ActivationActionDelay = DEFAULT_ACTIVATIONACTIONDELAY;
			}

			#endregion ActivationActionDelay

			#region ActivationInitialActionDelay

			internal int ActivationInitialActionDelay
			{
				get
				{
					return this.activationInitialActionDelay;
				}
				set
				{
					// −1 is the lowest value allowed, meaning unset.
					if ( value < DEFAULT_ACTIVATIONINITIALACTIONDELAY )
						throw new System.ArgumentOutOfRangeException( "value", value, SR.GetString( "InvalidActivationInitialActionDelay" ) );

					if ( this.activationInitialActionDelay != value )
					{
						this.owningTool.VerifyCanBeModified();
						this.activationInitialActionDelay = value;
						this.owningTool.CallNotifyPropChange( PropertyIds.ActivationInitialActionDelay );
					}
				}
			}

			internal bool ShouldSerializeActivationInitialActionDelay()
			{
				return ActivationInitialActionDelay != DEFAULT_ACTIVATIONINITIALACTIONDELAY;
			}

			internal void ResetActivationInitialActionDelay()
			{
				this.ActivationInitialActionDelay = DEFAULT_ACTIVATIONINITIALACTIONDELAY;
			}

			internal int ActivationInitialActionDelayResolved
			{
				get
				{
					// Any negative initial delay falls back to the action delay.
					if ( this.ActivationInitialActionDelay < 0 )
						return this.ActivationActionDelay;
					else
						return this.ActivationInitialActionDelay;
				}
			}

			#endregion ActivationInitialActionDelay

            #region AllowResizeDropDown

            internal bool AllowResizeDropDown
            {
                get
                {
                    return this.allowResizeDropDown;
                }
                set
                {
                    if ( this.allowResizeDropDown != value )
                    {
                        this.owningTool.VerifyCanBeModified();
                        this.allowResizeDropDown = value;
                        this.owningTool.CallNotifyPropChange( PropertyIds.AllowResizeDropDown );
                    }
                }
            }

            internal bool ShouldSerializeAllowResizeDropDown()
            {
                // Serialized only when false, because the default is true.
                return !this.AllowResizeDropDown;
            }

            internal void ResetAllowResizeDropDown()
            {
                this.AllowResizeDropDown = true;
            }

            #endregion AllowResizeDropDown

            #region DefaultGroup

            internal GalleryToolItemGroup DefaultGroup
            {
                get
                {
                    // Built only while there are no groups, and filled with the key of every item.
                    if ( this.defaultGroup == null && this.Groups.Count == 0 )
                    {
                        this.defaultGroup = new GalleryToolItemGroup( this.owningTool );

                        foreach ( GalleryToolItem item in this.Items )
                            this.defaultGroup.Items.Add( item.Key );
                    }

                    return this.defaultGroup;
                }
            }

            #endregion DefaultGroup

            #region FilterBarAppearance

            internal AppearanceBase FilterBarAppearance
            {
                get
                {
                    // The holder is created and hooked on first read.
                    if ( this.filterBarAppearanceHolder == null )
                    {
                        this.filterBarAppearanceHolder = new AppearanceHolder();
                        this.filterBarAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

                    // The manager's Appearances collection is assigned on every read, so a holder
                    // created before the manager existed gets it later.
                    if ( this.owningTool.ToolbarsManager != null )
                        this.filterBarAppearanceHolder.Collection = this.owningTool.ToolbarsManager.Appearances;

                    return this.filterBarAppearanceHolder.Appearance;
                }

                set
                {
                    // The setter acts when there is no holder, no appearance, or a different
                    // appearance, and notifies unless InitializeFrom is copying.
                    if ( this.filterBarAppearanceHolder == null ||
                         !this.filterBarAppearanceHolder.HasAppearance ||
                         value != this.filterBarAppearanceHolder.Appearance )
                    {
                        if ( this.filterBarAppearanceHolder == null )
                        {
                            this.filterBarAppearanceHolder = new AppearanceHolder();
                            this.filterBarAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                        }

                        if ( this.owningTool.ToolbarsManager != null )
					        this.filterBarAppearanceHolder.Collection = this.owningTool.ToolbarsManager.Appearances;
                        
                        this.filterBarAppearanceHolder.Appearance = value;

                        if ( !this.isInitializing )
					        this.NotifyPropChange( PropertyIds.FilterBarAppearance );
                    }
                }
            }

            internal bool HasFilterBarAppearance
            {
                get
                {
                    // Tests for an appearance without creating a holder.
                    return this.filterBarAppearanceHolder != null && this.filterBarAppearanceHolder.HasAppearance;
                }
            }

            internal bool ShouldSerializeFilterBarAppearance()
            {
                return this.HasFilterBarAppearance && this.filterBarAppearanceHolder.ShouldSerialize();
            }

            internal void ResetFilterBarAppearance()
            {
                // Reset notifies only when there was an appearance to remove.
                if ( this.HasFilterBarAppearance )
                {
                    this.filterBarAppearanceHolder.Reset();
                    this.NotifyPropChange( PropertyIds.FilterBarAppearance );
                }
            }

            #endregion FilterBarAppearance

            #region GroupFilters

            internal GalleryToolItemGroupFilterCollection GroupFilters
            {
                get
                {
                    // Created on first read with the change handler hooked.
                    if ( this.groupFilters == null )
                    {
                        this.groupFilters = new GalleryToolItemGroupFilterCollection( this.owningTool );
                        this.groupFilters.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

                    return this.groupFilters;
                }
            }

            internal bool ShouldSerializeGroupFilters()
            {
                // The null check stops ShouldSerialize from creating the collection.
                return this.groupFilters != null && this.GroupFilters.ShouldSerialize();
            }

            internal void ResetGroupFilters()
            {
                this.GroupFilters.Reset();
            }

            #endregion GroupFilters

            #region GroupItemAreaPadding

            internal Margins GroupItemAreaPadding
            {
                get
                {
                    if ( this.groupItemAreaPadding == null )
                    {
						// Created on first read with zero margins and the change handler hooked.
						this.groupItemAreaPadding = new Margins( 0, 0, 0, 0, false );

						this.groupItemAreaPadding.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

                    return this.groupItemAreaPadding;
                }
            }

            internal bool ShouldSerializeGroupItemAreaPadding()
            {
				return this.groupItemAreaPadding != null && this.groupItemAreaPadding.ShouldSerialize();
            }

            internal void ResetGroupItemAreaPadding()
            {
                if ( this.groupItemAreaPadding != null )
                    this.groupItemAreaPadding.Reset();
            }

            #endregion GroupItemAreaPadding

            #region Groups

            internal GalleryToolItemGroupCollection Groups
            {
                get
                {
                    if ( this.groups == null )
                    {
                        this.groups = new GalleryToolItemGroupCollection( this.owningTool );
                        this.groups.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

                    return this.groups;
                }
            }

            internal bool ShouldSerializeGroups()
            {
                return this.groups != null && this.Groups.ShouldSerialize();
            }

            internal void ResetGroups()
            {
                this.Groups.Reset();
            }

            #endregion Groups

			#region GroupSettings

			internal GalleryToolItemGroupSettings GroupSettings
			{
				get
				{
					if ( this.groupSettings == null )
					{
						this.groupSettings = new GalleryToolItemGroupSettings( this.owningTool );
                        this.groupSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					return this.groupSettings;
				}
			}

			internal bool ShouldSerializeGroupSettings()
			{
                return this.groupSettings != null && this.GroupSettings.ShouldSerialize();
			}

			internal void ResetGroupSettings()
            {
				this.GroupSettings.Reset();
            }

			#endregion GroupSettings

			#region GroupWithActiveItem

			internal GalleryToolItemGroup GroupWithActiveItem
			{
				get
				{
					return this.groupWithActiveItem;
				}
			}

			#endregion GroupWithActiveItem

            #region HotTrackFilterBarAppearance

            internal AppearanceBase HotTrackFilterBarAppearance
            {
                get
                {
                    if ( this.hotTrackFilterBarAppearanceHolder == null )
                    {
                        this.hotTrackFilterBarAppearanceHolder = new AppearanceHolder();
                        this.hotTrackFilterBarAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

                    if ( this.owningTool.ToolbarsManager != null )
                        this.hotTrackFilterBarAppearanceHolder.Collection = this.owningTool.ToolbarsManager.Appearances;

                    return this.hotTrackFilterBarAppearanceHolder.Appearance;
                }

                set
                {
                    if ( this.hotTrackFilterBarAppearanceHolder == null ||
                         !this.hotTrackFilterBarAppearanceHolder.HasAppearance ||
                         value != this.hotTrackFilterBarAppearanceHolder.Appearance )
                    {
						if ( this.hotTrackFilterBarAppearanceHolder == null )
						{
							this.hotTrackFilterBarAppearanceHolder = new AppearanceHolder();
							this.hotTrackFilterBarAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						}

						if ( this.owningTool.ToolbarsManager != null )
							this.hotTrackFilterBarAppearanceHolder.Collection = this.owningTool.ToolbarsManager.Appearances;

						this.hotTrackFilterBarAppearanceHolder.Appearance = value;

                        if ( !this.isInitializing )
							this.NotifyPropChange( PropertyIds.HotTrackFilterBarAppearance );
                    }
                }
            }

            internal bool HasHotTrackFilterBarAppearance
            {
                get
                {
                    return this.hotTrackFilterBarAppearanceHolder != null && this.hotTrackFilterBarAppearanceHolder.HasAppearance;
                }
            }

            internal bool ShouldSerializeHotTrackFilterBarAppearance()
            {
                return this.HasHotTrackFilterBarAppearance && this.hotTrackFilterBarAppearanceHolder.ShouldSerialize();
            }

            internal void ResetHotTrackFilterBarAppearance()
            {
                if ( this.HasHotTrackFilterBarAppearance )
                {
                    this.hotTrackFilterBarAppearanceHolder.Reset();
                    this.NotifyPropChange( PropertyIds.HotTrackFilterBarAppearance );
                }
            }

            #endregion HotTrackFilterBarAppearance

			#region HotTrackPreviewItemAreaAppearance
			
			internal AppearanceBase HotTrackPreviewItemAreaAppearance
			{
				get
				{
					if ( this.hotTrackPreviewItemAreaAppearanceHolder == null )
					{
						this.hotTrackPreviewItemAreaAppearanceHolder = new AppearanceHolder();
						this.hotTrackPreviewItemAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if ( this.owningTool.ToolbarsManager != null )
						this.hotTrackPreviewItemAreaAppearanceHolder.Collection = this.owningTool.ToolbarsManager.Appearances;

					return this.hotTrackPreviewItemAreaAppearanceHolder.Appearance;
				}

				set
				{
					if ( this.hotTrackPreviewItemAreaAppearanceHolder == null ||
						 !this.hotTrackPreviewItemAreaAppearanceHolder.HasAppearance ||
						 value != this.hotTrackPreviewItemAreaAppearanceHolder.Appearance )
					{
						if ( this.hotTrackPreviewItemAreaAppearanceHolder == null )
						{
							this.hotTrackPreviewItemAreaAppearanceHolder = new AppearanceHolder();
							this.hotTrackPreviewItemAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						}

						if ( this.owningTool.ToolbarsManager != null )
							this.hotTrackPreviewItemAreaAppearanceHolder.Collection = this.owningTool.ToolbarsManager.Appearances;

						this.hotTrackPreviewItemAreaAppearanceHolder.Appearance = value;

						if ( !this.isInitializing )
							this.NotifyPropChange( PropertyIds.HotTrackPreviewItemAreaAppearance );
					}
				}
			}

			internal bool HasHotTrackPreviewItemAreaAppearance
			{
				get
				{
					return this.hotTrackPreviewItemAreaAppearanceHolder != null && this.hotTrackPreviewItemAreaAppearanceHolder.HasAppearance;
				}
			}

			internal bool ShouldSerializeHotTrackPreviewItemAreaAppearance()
			{
				return this.HasHotTrackPreviewItemAreaAppearance && this.hotTrackPreviewItemAreaAppearanceHolder.ShouldSerialize();
			}

			internal void ResetHotTrackPreviewItemAreaAppearance()
			{
				if ( this.HasHotTrackPreviewItemAreaAppearance )
				{
					this.hotTrackPreviewItemAreaAppearanceHolder.Reset();
					this.NotifyPropChange( PropertyIds.HotTrackPreviewItemAreaAppearance );
				}
			}

			#endregion HotTrackPreviewItemAreaAppearance

            #region ItemPadding

            internal Margins ItemPadding
            {
                get
                {
                    if ( this.itemPadding == null )
                    {
						this.itemPadding = new Margins( 0, 0, 0, 0, false );

						this.itemPadding.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

                    return this.itemPadding;
                }
            }

            internal bool ShouldSerializeItemPadding()
            {
				return this.itemPadding != null && this.itemPadding.ShouldSerialize();
            }

            internal void ResetItemPadding()
            {
                if ( this.itemPadding != null )
                    this.itemPadding.Reset();
            }

            #endregion ItemPadding

			#region IsFilterBarActive
			internal bool IsFilterBarActive
			{
				get
				{
					return isFilterBarActive;
				}
				set
				{
					// A plain flag; clearing items and dirtying the drop down happen in
					// PopupGalleryTool.IsFilterBarActive.
					isFilterBarActive = value;
				}
			}
			#endregion //IsFilterBarActive
			#region Items

			internal GalleryToolItemCollection Items
			{
				get
				{
					if ( this.items == null )
					{
						this.items = new GalleryToolItemCollection( this.owningTool );
						this.items.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					return this.items;
				}
			}

            internal bool ShouldSerializeItems()
            {
                return this.items != null && this.Items.ShouldSerialize();
            }

			internal void ResetItems()
			{
				this.items.Reset();
			}

			#endregion Items

            #region ItemSettings

            internal GalleryToolItemSettings ItemSettings
            {
                get
                {
                    if ( this.itemSettings == null )
                    {
						this.itemSettings = new GalleryToolItemSettings( this.owningTool );
                        this.itemSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

                    return this.itemSettings;
                }
            }

            internal bool ShouldSerializeItemSettings()
            {
                return this.itemSettings != null && this.ItemSettings.ShouldSerialize();
            }

            internal void ResetItemSettings()
            {
                if ( this.itemSettings != null )
                    this.itemSettings.Reset();
            }

			#endregion ItemSettings

			#region ItemSizeInDropDown

			internal Size ItemSizeInDropDown
			{
				get
				{
					return this.itemSizeInDropDown;
				}
				set
				{
					if ( this.itemSizeInDropDown != value )
					{
						// Changing the explicit size also clears the measured cache.
						this.owningTool.VerifyCanBeModified();
						this.itemSizeInDropDown = value;
						// reset the size used for the DropDown when the tool's actual ItemSize of 
						// the drop down portion changes
						this.cachedItemSizeInDropDown = Size.Empty;
						this.owningTool.CallNotifyPropChange( PropertyIds.ItemSizeInDropDown );
					}
				}
			}

			internal bool ShouldSerializeItemSizeInDropDown()
			{
				return this.ItemSizeInDropDown != PopupGalleryTool.DEFAULT_ITEMSIZEINDROPDOWN;
			}

			internal void ResetItemSizeInDropDown()
			{
				this.ItemSizeInDropDown = PopupGalleryTool.DEFAULT_ITEMSIZEINDROPDOWN;
			}

			internal Size ItemSizeInDropDownResolved
			{
				get
				{
					// The explicit size wins; otherwise the largest cell of every item in every
					// group is measured, with text per ShowItemTextInDropDown.
					if ( this.ShouldSerializeItemSizeInDropDown() )
						return this.itemSizeInDropDown;

					// With no items the cache stays Size.Empty and is measured again on every
					// read.
					if ( this.cachedItemSizeInDropDown.IsEmpty )
					{
						foreach ( GalleryToolItemGroup group in this.GetAllGroups() )
						{
							foreach ( GalleryToolItem item in group.Items )
								GetMaxCellSize( item, group, this.owningTool.ShowItemTextInDropDown, ref this.cachedItemSizeInDropDown );
						}
					}

					return this.cachedItemSizeInDropDown;
				}
			}

			#endregion ItemSizeInDropDown

			#region ItemSizeInPreview

            internal Size ItemSizeInPreview
			{
				get
				{
					return this.itemSizeInPreview;
				}
				set
				{
					if ( this.itemSizeInPreview != value )
					{
						this.owningTool.VerifyCanBeModified();
						this.itemSizeInPreview = value;
						// reset the size used for the Preview when the tool's actual ItemSize of 
						// the Preview portion changes
						this.cachedItemSizeInPreview = Size.Empty;
						this.owningTool.CallNotifyPropChange( PropertyIds.ItemSizeInPreview );
					}
				}
			}

            internal bool ShouldSerializeItemSizeInPreview()
			{
				return this.ItemSizeInPreview != PopupGalleryTool.DEFAULT_ITEMSIZEINDROPDOWN;
			}

			internal void ResetItemSizeInPreview()
			{
				this.ItemSizeInPreview = PopupGalleryTool.DEFAULT_ITEMSIZEINDROPDOWN;
			}

			internal Size ItemSizeInPreviewResolved
			{
				get
				{
					// The explicit size wins; otherwise all items are measured without a group,
					// but only while showPreviewInRibbon is true.
					if ( this.ShouldSerializeItemSizeInPreview() )
						return this.itemSizeInPreview;

					if ( this.cachedItemSizeInPreview.IsEmpty && this.showPreviewInRibbon )
					{
						foreach ( GalleryToolItem item in this.Items )
							GetMaxCellSize( item, null, this.owningTool.ShowItemTextInPreview, ref this.cachedItemSizeInPreview );
					}

					return this.cachedItemSizeInPreview;
				}
			}

			#endregion ItemSizeInPreview

			#region ItemStyle

			internal ItemStyle ItemStyle
			{
				get
				{
					return this.itemStyle;
				}
				set
				{
					if ( this.itemStyle != value )
					{
						this.owningTool.VerifyCanBeModified();
						// Switching to Button clears the selection, which the SelectedItem setter
						// forbids in that style.
						this.itemStyle = value;

						if ( this.itemStyle == ItemStyle.Button )
							this.SelectedItem = null;

						this.owningTool.CallNotifyPropChange( PropertyIds.ItemStyle );
					}
				}
			}

			internal bool ShouldSerializeItemStyle()
			{
				return this.ItemStyle != PopupGalleryTool.DEFAULT_ITEMSTYLE;
			}

			internal void ResetItemStyle()
			{
				this.ItemStyle = PopupGalleryTool.DEFAULT_ITEMSTYLE;
			}

			#endregion ItemStyle

            #region MaxDropDownColumns

            internal int MaxDropDownColumns
            {
                get
                {
                    return this.maxDropDownColumns;
                }
                set
                {
                    // Negative values are rejected; zero means unbounded.
                    if ( value < 0 )
                        throw new ArgumentOutOfRangeException( "value", value, SR.GetString( "InvalidMaxDropDownColumns" ) );

                    if ( this.maxDropDownColumns != value )
                    {
                        this.owningTool.VerifyCanBeModified();
                        
                        // You can get a stack overflow between setting one of these
                        // properties and then the other.
                        //
                        if ( value != 0 )
                        {
                            if ( this.minDropDownColumns > value )
                                this.MinDropDownColumns = value;

                            if ( this.preferredDropDownColumns > value )
                                this.PreferredDropDownColumns = value;
                        }

                        this.maxDropDownColumns = value;

                        this.owningTool.CallNotifyPropChange( PropertyIds.MaxDropDownColumns );
                    }
                }
            }

			internal bool ShouldSerializeMaxDropDownColumns()
			{
				return this.MaxDropDownColumns != PopupGalleryTool.DEFAULT_MAXDROPDOWNCOLUMNS;
			}

            internal void ResetMaxDropDownColumns()
            {
                this.MaxDropDownColumns = DEFAULT_MAXDROPDOWNCOLUMNS;
            }

            #endregion MaxDropDownColumns

            #region MaxPreviewColumns

            internal int MaxPreviewColumns
            {
                get
                {
                    return this.maxPreviewColumns;
                }
                set
                {
                    // Allowed range is 1 to 255.
                    if ( value < 1 )
                        throw new ArgumentOutOfRangeException( "value", value, SR.GetString( "InvalidMaxPreviewColumnsMustBePositive" ) );

                    if ( value > 255 )
                        throw new ArgumentOutOfRangeException( "value", value, SR.GetString( "InvalidMaxPreviewColumnsMustBeUnder256" ) );

                    if ( this.maxPreviewColumns != value )
                    {
                        this.owningTool.VerifyCanBeModified();

                        // You can get a stack overflow between setting one of these
                        // properties and then the other.
                        //
                        if ( this.minPreviewColumns > value )
                            this.MinPreviewColumns = value;

                        this.maxPreviewColumns = value;

                        this.owningTool.CallNotifyPropChange( PropertyIds.MaxPreviewColumns );
                    }
                }
            }

            internal bool ShouldSerializeMaxPreviewColumns()
            {
                return this.MaxPreviewColumns != PopupGalleryTool.DEFAULT_MAXPREVIEWCOLUMNS;
            }

            internal void ResetMaxPreviewColumns()
            {
                this.MaxPreviewColumns = PopupGalleryTool.DEFAULT_MAXPREVIEWCOLUMNS;
            }

            #endregion MaxPreviewColumns

            #region MinDropDownColumns

            internal int MinDropDownColumns
            {
                get
                {
                    return this.minDropDownColumns;
                }
                set
                {
                    // Values below 1 are rejected.
                    if ( value < 1 )
                        throw new ArgumentOutOfRangeException( "value", value, SR.GetString( "InvalidMinDropDownColumns" ) );

                    if ( this.minDropDownColumns != value )
                    {
                        this.owningTool.VerifyCanBeModified();

                        // You can get a stack overflow between setting one of these
                        // properties and then the other.
                        //
                        if ( this.maxDropDownColumns != 0 &&
                            this.maxDropDownColumns < value )
                            this.MaxDropDownColumns = value;

                        // Because the preferred default is 0, raising the minimum always turns the
                        // preferred count into an explicit value. Example: min 2 with preferred 0
                        // gives preferred 2.
                        if ( this.preferredDropDownColumns < value )
                            this.PreferredDropDownColumns = value;

                        this.minDropDownColumns = value;

                        this.owningTool.CallNotifyPropChange( PropertyIds.MinDropDownColumns );
                    }
                }
            }

            internal bool ShouldSerializeMinDropDownColumns()
            {
                return this.MinDropDownColumns != PopupGalleryTool.DEFAULT_MINDROPDOWNCOLUMNS;
            }

            internal void ResetMinDropDownColumns()
            {
                this.MinDropDownColumns = DEFAULT_MINDROPDOWNCOLUMNS;
            }

            #endregion MinDropDownColumns

            #region MinPreviewColumns

            internal int MinPreviewColumns
            {
                get
                {
                    return this.minPreviewColumns;
                }
                set
                {
                    if ( value < 1 )
                        throw new ArgumentOutOfRangeException( "value", value, SR.GetString( "InvalidMinPreviewColumns" ) );

                    if ( this.minPreviewColumns != value )
                    {
                        this.owningTool.VerifyCanBeModified();

                        // You can get a stack overflow between setting one of these
                        // properties and then the other.
                        //
                        if ( this.maxPreviewColumns < value )
                            this.MaxPreviewColumns = value;

                        this.minPreviewColumns = value;

                        this.owningTool.CallNotifyPropChange( PropertyIds.MinPreviewColumns );
                    }
                }
            }

            internal bool ShouldSerializeMinPreviewColumns()
            {
                return this.MinPreviewColumns != PopupGalleryTool.DEFAULT_MINPREVIEWCOLUMNS;
            }

            internal void ResetMinPreviewColumns()
            {
                this.MinPreviewColumns = DEFAULT_MINPREVIEWCOLUMNS;
            }

            #endregion MinPreviewColumns

            #region PreferredDropDownColumns

            internal int PreferredDropDownColumns
            {
                get
                {
                    return this.preferredDropDownColumns;
                }
                set
                {
                    if ( this.preferredDropDownColumns != value )
                    {
                        this.owningTool.VerifyCanBeModified();

                        // Out-of-range values throw once the manager is initialized; before that
                        // they are dropped without being stored or notified. Example: min 2 and
                        // value 1.
                        if ( value != DEFAULT_PREFERREDDROPDOWNCOLUMNS &&
                             ( value < this.minDropDownColumns ||
                               ( this.maxDropDownColumns != 0 && value > this.maxDropDownColumns ) ) )
                        {
                            UltraToolbarsManager manager = this.owningTool.ToolbarsManager;
                            if ( manager != null && manager.Initialized )
                                throw new ArgumentOutOfRangeException( "value", value, SR.GetString( "InvalidPreferredDropDownColumns" ) );

                            return;
                        }

                        this.preferredDropDownColumns = value;

                        this.owningTool.CallNotifyPropChange( PropertyIds.PreferredDropDownColumns );
                    }
                }
            }

			internal bool ShouldSerializePreferredDropDownColumns()
			{
				return this.PreferredDropDownColumns != PopupGalleryTool.DEFAULT_PREFERREDDROPDOWNCOLUMNS;
			}

            internal void ResetPreferredDropDownColumns()
            {
                this.PreferredDropDownColumns = DEFAULT_PREFERREDDROPDOWNCOLUMNS;
            }

            #endregion PreferredDropDownColumns

            #region PreviewItemAreaAppearance

            internal AppearanceBase PreviewItemAreaAppearance
            {
                get
                {
                    if ( this.previewItemAreaAppearanceHolder == null )
                    {
                        this.previewItemAreaAppearanceHolder = new AppearanceHolder();
                        this.previewItemAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

					// The collection is assigned on every read, as for the other appearances.
					if ( this.owningTool.ToolbarsManager != null )
						this.previewItemAreaAppearanceHolder.Collection = this.owningTool.ToolbarsManager.Appearances;

					return this.previewItemAreaAppearanceHolder.Appearance;
				}

				set
				{
					if ( this.previewItemAreaAppearanceHolder == null ||
						 !this.previewItemAreaAppearanceHolder.HasAppearance ||
						 value != this.previewItemAreaAppearanceHolder.Appearance )
					{
						if ( this.previewItemAreaAppearanceHolder == null )
						{
							this.previewItemAreaAppearanceHolder = new AppearanceHolder();
							this.previewItemAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						}

						if ( this.owningTool.ToolbarsManager != null )
							this.previewItemAreaAppearanceHolder.Collection = this.owningTool.ToolbarsManager.Appearances;

						this.previewItemAreaAppearanceHolder.Appearance = value;

						if ( !this.isInitializing )
							this.NotifyPropChange( PropertyIds.PreviewItemAreaAppearance );
					}
				}
			}

            internal bool HasPreviewItemAreaAppearance
            {
                get
                {
                    return this.previewItemAreaAppearanceHolder != null && this.previewItemAreaAppearanceHolder.HasAppearance;
                }
            }

            internal bool ShouldSerializePreviewItemAreaAppearance()
            {
                return this.HasPreviewItemAreaAppearance && this.previewItemAreaAppearanceHolder.ShouldSerialize();
            }

            internal void ResetPreviewItemAreaAppearance()
            {
                if ( this.HasPreviewItemAreaAppearance )
                {
                    this.previewItemAreaAppearanceHolder.Reset();
                    this.NotifyPropChange( PropertyIds.PreviewItemAreaAppearance );
                }
            }
            #endregion PreviewItemAreaAppearance
            
            #region SelectedGroupFilter

            internal GalleryToolItemGroupFilter SelectedGroupFilter
			{
				get
				{
                    // Changing or removing a group or a group filter dirties the groups. Rather than
                    // re-checking the contents of the filter against all the groups on every visibility
                    // check, we only verify the filtered in state when the groups version has changed
                    // since the last check.
                    this.VerifyGroupsInSelectedFilter();

					return this.selectedGroupFilter;
				}
				set
				{
					// Only a real change goes further; the value must belong to GroupFilters, and
					// null is refused while filters exist.
					if ( this.selectedGroupFilter != value )
					{
						if ( value != null && !this.GroupFilters.Contains( value ) )
							throw new ArgumentException( SR.GetString( "NewSelectedGroupFilterNotInCollection" ), "value" );

						if ( value == null && this.GroupFilters.Count > 0 )
							throw new ArgumentException( SR.GetString( "SelectedGroupFilterMustBeNonNull" ), "value" );

						this.owningTool.VerifyCanBeModified();

						// Coming from no filter, every group's filtered-in state is cleared first.
						if ( this.selectedGroupFilter != null )
						{
							this.selectedGroupFilter.SetIsSelectedInternal( false );
						}
						else
						{
							// first clear all groups filtered in state
							foreach ( GalleryToolItemGroup group in this.Groups )
								group.SetIsFilteredInInternal( false );
						}

						this.selectedGroupFilter = value;
						// The key is mirrored so serialization and later key lookups agree with
						// the object.
						this.selectedGroupFilterKey = this.selectedGroupFilter == null ? null : value.Key;

						if ( this.selectedGroupFilter != null )
						{
							this.selectedGroupFilter.SetIsSelectedInternal( true );
						
						}
						else
						{
							foreach ( GalleryToolItemGroup group in this.Groups )
								group.SetIsFilteredInInternal( true );
						}

						// Open drop downs of every instance are refreshed before the change
						// notification.
						this.owningTool.RefreshOpenDropDowns();

						this.owningTool.CallNotifyPropChange( PropertyIds.SelectedGroupFilter );
					}
				}
			}

			public string SelectedGroupFilterKey
			{
				get
				{
					return this.selectedGroupFilterKey;
				}
				set
				{
					if ( this.selectedGroupFilterKey != value )
					{
						this.owningTool.VerifyCanBeModified();

						// After initialization the key is resolved and an unknown key throws;
						// before it, only the key is stored for HookupAllSubObjects.
						if ( this.owningTool.ToolbarsManager != null && this.owningTool.ToolbarsManager.Initialized )
							this.SetSelectedFilterByKey( value, true );
						else
							this.selectedGroupFilterKey = value;
					}
				}
			}

            /// <summary>
            /// Serialized only when the selection differs from the first filter, which is what
            /// HookupAllSubObjects and Reset pick by default.
            /// </summary>
            internal bool ShouldSerializeSelectedGroupFilter()
            {
                return this.GroupFilters.Count > 0 &&
						this.SelectedGroupFilter != this.GroupFilters[0];
            }

            internal void ResetSelectedGroupFilter()
            {
                if ( this.GroupFilters.Count > 0 )
                    this.SelectedGroupFilter = this.GroupFilters[ 0 ];
                else
                    this.SelectedGroupFilter = null;
            }

            #endregion SelectedGroupFilter

			#region SelectedItem

			internal GalleryToolItem SelectedItem
			{
				get
				{
					return this.selectedItem;
				}
				set
				{
					if ( this.selectedItem != value )
					{
						// Checks in order: the value must belong to Items, and Button style
						// refuses any non-null value; null is always allowed.
						if ( value != null &&
							 !this.Items.Contains( value ) )
							throw new ArgumentException( SR.GetString( "NewSelectedItemNotInCollection" ), "value" );

						if ( value != null && this.ItemStyle == ItemStyle.Button )
							throw new InvalidOperationException( SR.GetString( "NoSelectedItemWhenItemStyleIsButton" ) );

						this.owningTool.VerifyCanBeModified();

						if ( this.selectedItem != null )
							this.selectedItem.SetIsSelectedInternal( false );

						this.selectedItem = value;
						this.selectedItemKey = this.selectedItem == null ? null : value.Key;

						if ( this.selectedItem != null )
							this.selectedItem.SetIsSelectedInternal( true );

						this.owningTool.CallNotifyPropChange( PropertyIds.SelectedItem );
					}
				}
			}

			public string SelectedItemKey
			{
				get
				{
					return this.selectedItemKey;
				}
				set
				{
					if ( this.selectedItemKey != value )
					{
						this.owningTool.VerifyCanBeModified();

						// After initialization the key is resolved and an unknown key throws;
						// before it, only the key is stored.
						if ( this.owningTool.ToolbarsManager != null && this.owningTool.ToolbarsManager.Initialized )
							this.SetSelectedItemByKey( value, true );
						else
							this.selectedItemKey = value;
					}
				}
			}

            internal bool ShouldSerializeSelectedItem()
            {
                // Any selected item is serialized, since the default is none.
                return this.SelectedItem != null;
            }

            internal void ResetSelectedItem()
            {
                this.SelectedItem = null;
            }

			#endregion SelectedItem

			#region ShowFilterBar

			internal bool ShowFilterBar
			{
				get
				{
					return this.showFilterBar;
				}
				set
				{
					if ( this.showFilterBar != value )
					{
						this.owningTool.VerifyCanBeModified();
						this.showFilterBar = value;
						this.owningTool.CallNotifyPropChange( PropertyIds.ShowFilterBar );
					}
				}
			}

			internal bool ShouldSerializeShowFilterBar()
			{
				return this.ShowFilterBar != PopupGalleryTool.DEFAULT_SHOWFILTERBAR;
			}

			internal void ResetShowFilterBar()
			{
				this.ShowFilterBar = PopupGalleryTool.DEFAULT_SHOWFILTERBAR;
			}

			#endregion ShowFilterBar

			#region ShowItemText

			internal ShowGalleryItemText ShowItemText
			{
				get
				{
					return this.showItemText;
				}
				set
				{
					if ( this.showItemText != value )
					{
						// Text affects the measured cell size, so the caches are cleared.
						this.owningTool.VerifyCanBeModified();
						this.showItemText = value;
						this.ResetCache();
						this.owningTool.CallNotifyPropChange( PropertyIds.ShowItemText );
					}
				}
			}

			internal bool ShouldSerializeShowItemText()
			{
				return this.ShowItemText != PopupGalleryTool.DEFAULT_SHOWITEMTEXT;
			}

			internal void ResetShowItemText()
			{
				this.ShowItemText = PopupGalleryTool.DEFAULT_SHOWITEMTEXT;
			}

            #endregion ShowItemText

            #region ShowPreviewInRibbon

            internal bool ShowPreviewInRibbon
            {
                get
                {
                    return this.showPreviewInRibbon;
				}
				set
				{
                    if ( this.showPreviewInRibbon != value )
					{
						this.owningTool.VerifyCanBeModified();
						this.showPreviewInRibbon = value;
						// The preview cache is cleared, since measuring depends on this flag.
						this.cachedItemSizeInPreview = Size.Empty;
						this.owningTool.CallNotifyPropChange( PropertyIds.ShowPreviewInRibbon );

						// prepare for garbage collection
						if ( this.showPreviewInRibbon == false )
						{
							foreach ( PopupGalleryTool instance in this.owningTool.SharedProps.ToolInstances )
							{
								if ( instance.previewInfo != null )
								{
									instance.previewInfo.Dispose();
									instance.previewInfo = null;
								}
							}
						}
					}
                }
            }

            internal bool ShouldSerializeShowPreviewInRibbon()
            {
                return this.ShowPreviewInRibbon != PopupGalleryTool.DEFAULT_SHOWPREVIEWINRIBBON;
            }

            internal void ResetShowPreviewInRibbon()
            {
                this.ShowPreviewInRibbon = DEFAULT_SHOWPREVIEWINRIBBON;
            }

            #endregion ShowPreviewInRibbon

            #region UseLargeImagesInItems

            internal bool UseLargeImagesInItems
            {
                get
                {
                    return this.useLargeImagesInItems;
                }
                set
                {
                    if ( this.useLargeImagesInItems != value )
                    {
                        this.owningTool.VerifyCanBeModified();
                        this.useLargeImagesInItems = value;
                        // The image size affects the measured cells, so the caches are cleared.
                        this.ResetCache();
                        this.owningTool.CallNotifyPropChange( PropertyIds.UseLargeImagesInItems );
                    }
                }
            }

            internal bool ShouldSerializeUseLargeImagesInItems()
            {
                // Serialized only when false, because the default is true.
                return !this.UseLargeImagesInItems;
            }

            internal void ResetUseLargeImagesInItems()
            {
                this.UseLargeImagesInItems = true;
            }

            #endregion UseLargeImagesInItems

            #endregion Public Properties

            #region Private Properties

            #region ActivationTimer

            private Timer ActivationTimer
            {
                get
                {
					// Created on first use with the tick handler hooked.
					if ( this.activationTimer == null )
					{
						this.activationTimer = Infragistics.Win.Utilities.CreateTimer();
						this.activationTimer.Tick += new EventHandler( activationTimer_Tick );
					}

                    return this.activationTimer;
                }
            }

			private void activationTimer_Tick( object sender, EventArgs e )
            {
				// The field is cleared before the event fires, so an activation made inside a
				// handler starts a new timer instead of reusing this one.
				Timer t = this.activationTimer;
				this.activationTimer = null;
				if (t != null)
				{
					t.Stop();
					t.Dispose();

					this.FireActiveItemChangeEvent();
                }
            }

            #endregion ActivationTimer

            #endregion Private Properties

            #endregion Properties
        }

        #endregion GalleryToolExtraSharedProps

		#region DropDownFilterBarAccessibleObject

        internal partial class DropDownFilterBarAccessibleObject : AccessibleObjectWrapper
        {
            /// <summary>
            /// The gallery whose filter bar this object describes.
            /// </summary>
            private PopupGalleryTool galleryInstance;

            public DropDownFilterBarAccessibleObject( PopupGalleryTool galleryInstance ) : base()
            {
                this.galleryInstance = galleryInstance;
            }

            #region Bounds

            public override Rectangle Bounds
            {
                get
                {
                    // Screen bounds of the filter bar, or empty when there is no element or
                    // control.
                    if ( this.galleryInstance.FilterBarUIElement == null ||
                        this.galleryInstance.FilterBarUIElement.Control == null )
                        return Rectangle.Empty;

                    return this.galleryInstance.FilterBarUIElement.Control.RectangleToScreen( this.galleryInstance.FilterBarUIElement.Rect );
                }
            }

            #endregion Bounds

			#region CanPerformDefaultAction

			protected override bool CanPerformDefaultAction
			{
				get
				{
                    // The default action is available only while the drop down is open and the bar
                    // exists.
                    return this.galleryInstance.IsOpen && this.galleryInstance.FilterBarUIElement != null;  
				}
			}

			#endregion CanPerformDefaultAction

			#region DefaultAction

			public override string DefaultAction
			{
				get
				{
					// The action text reflects whether the filter list is open now.
					if ( this.galleryInstance.FilterListDropedDown )
                        return SR.GetString( "GalleryFilterListClosedDefaultAction" );
					else
						return SR.GetString( "GalleryFilterListOpenedDefaultAction" );
				}
			}

			#endregion DefaultAction

			#region Description

			public override string Description
			{
				get
				{
					// Reads the selected filter; the bar is shown only when GroupFilters is
					// nonempty, and the shared setter refuses null while filters exist.
					GalleryToolItemGroupFilter filter = this.galleryInstance.SelectedGroupFilter;

					// The accessible description is preferred, then the filter text.
					string desc = filter.AccessibleDescription;
					if (desc != null && desc.Length > 0)
						return desc;

					return filter.Text;
				}
			}

			#endregion Description

			#region DoDefaultAction

			public override void DoDefaultAction()
			{
				// Opening the list does nothing while the drop down is closed or has no bar.
				if ( this.galleryInstance.IsOpen == false ||
                     this.galleryInstance.FilterBarUIElement == null )
                    return;

				// The list opens under the bar with the selected filter's entry active.
				this.galleryInstance.ShowFilterListPopup( this.galleryInstance.FilterBarUIElement.Control, this.galleryInstance.FilterBarUIElement.Rect, true );
			}

			#endregion DoDefaultAction

			#region GetChild

			public override AccessibleObject GetChild(int index)
			{
				// The bar has no accessible children.
				return null;
			}

			#endregion GetChild

			#region GetChildCount

			public override int GetChildCount()
			{
				return 0;
			}

			#endregion GetChildCount

			#region GetFocused

			public override AccessibleObject GetFocused()
			{
				// The bar is focused exactly when IsFilterBarActive is set, as State reports.
				if((State & AccessibleStates.Focused) != 0)
					return this.AccessibleObject;

				return null;
			}

			#endregion GetFocused

            #region GetMarshallingControl

            protected override Control GetMarshallingControl()
            {
				// Calls are marshalled through the manager's container control, or none when there
				// is no manager.
				UltraToolbarsManager manager = this.galleryInstance.ToolbarsManagerInControl;
				if (manager == null)
					return null;

				return manager.DockWithinContainer;
            }

            #endregion GetMarshallingControl

			#region GetSelected

			public override AccessibleObject GetSelected()
			{
				return this.GetFocused();
			}

			#endregion GetSelected

			#region Name

			public override string Name
			{
				get
				{
					// If the accessible name was set then return it.
					// otherwise return the display name;
					string value = base.Name;
					if (value != null && value.Length > 0)
						return value;

					GalleryToolItemGroupFilter filter = this.galleryInstance.SelectedGroupFilter;
					
					value = filter.AccessibleName;
					if (value != null && value.Length > 0)
						return value;

					return filter.Text;

				}
				set
				{
					base.Name = value;
				}

			}

			#endregion Name

            #region Navigate

            public override AccessibleObject Navigate( AccessibleNavigation navdir )
            {
                // No navigation while the drop down is closed.
                if (this.galleryInstance.IsOpen == false)
                    return null;

                object value;
                GalleryToolItem.ItemLocationInfo locationInfo;

                switch ( navdir )
                {
                    case AccessibleNavigation.Down:
					case AccessibleNavigation.Next:
						// Down and Next search from no starting item; a null result stays on the
						// bar, a filter result is the bar itself, and an item location maps to
						// that item's accessible object.
						value = this.galleryInstance.TryNavigate( new GalleryToolItem.ItemLocationInfo( null, this.galleryInstance, null, GalleryArea.DropDown ), NavigationAction.Down, false );

						if (value == null)
							return this.AccessibleObject;

						if (value is GalleryToolItemGroupFilter)
							return this.galleryInstance.FilterBarAccessibleObject;

						locationInfo = value as GalleryToolItem.ItemLocationInfo;
						if (locationInfo != null)
							return locationInfo.Item.AccessibleObjects.GetAccessibleObject( locationInfo.GalleryInstance, locationInfo.Group, locationInfo.ItemLocation );

						return null;

					case AccessibleNavigation.Up:
					case AccessibleNavigation.Left:
					case AccessibleNavigation.Right:
					case AccessibleNavigation.Previous:

						// Other directions have no target below the bar, so the bar returns
						// itself.
						return this.AccessibleObject;

                    case AccessibleNavigation.FirstChild:
                        return null;
                   
                    case AccessibleNavigation.LastChild:
                        return null;
                }

                return null;
			}

            #endregion Navigate

            #region Parent

            public override AccessibleObject Parent
			{
                // The parent is the drop down's item area object, which is null while closed.
                get { return this.galleryInstance.GetAccessibleObject( GalleryArea.DropDown ); }

			}

			#endregion Parent

			#region Role

			public override AccessibleRole Role
			{
				get
				{
                    // Exposed as a menu item.
                    return AccessibleRole.MenuItem;
				}
			}

			#endregion Role

            #region Select

            public override void Select(AccessibleSelection flags)
            {
				// Selection requests do nothing while closed.
				if (this.galleryInstance.IsOpen == false)
					return;

				// Focus or selection closes any open submenu and activates the bar.
				if ((flags & (AccessibleSelection.TakeFocus | AccessibleSelection.TakeSelection | AccessibleSelection.ExtendSelection | AccessibleSelection.AddSelection)) != 0)
				{
					galleryInstance.MenuAgent.CloseOpenSubmenuTools( null, false );
					galleryInstance.IsFilterBarActive = true;
				}
				else if ((flags & AccessibleSelection.RemoveSelection) != 0)
				{
					// exiting the item, so clear the active locn
					galleryInstance.ClearActiveItem( false, GalleryArea.DropDown );
				}
            }

            #endregion Select

			#region State

			public override AccessibleStates State
			{
				get
				{
					AccessibleStates retVal = AccessibleStates.None;

					// Always focusable and popup-capable; pressed while the list is open, focused
					// while the bar is active.
					retVal |= AccessibleStates.Focusable;
					retVal |= AccessibleStates.HasPopup;

					if (this.galleryInstance.FilterListDropedDown)
						retVal |= AccessibleStates.Pressed;

					if (this.galleryInstance.IsFilterBarActive)
						retVal |= AccessibleStates.Focused;

					return retVal;
				}
			}

			#endregion State
        }

        #endregion DropDownFilterBarAccessibleObject

        #region ItemReferenceConverter

        /// <summary>
        /// Shows SelectedItem as a key string in the property grid and lists the gallery's items,
        /// with a localized none entry standing for null.
        /// </summary>
        public class ItemReferenceConverter : TypeConverter
        {
            // A textual representation for "no selection"
            private static readonly string none = SR.GetString( "PopupGalleryTool_ItemReferenceConverter_None" );

            public ItemReferenceConverter()
            {
            }

            public override bool CanConvertFrom( ITypeDescriptorContext context, Type sourceType )
            {
                // String conversion is offered only with a context, because the lookup needs the
                // gallery instance.
                return sourceType == typeof( string ) && context != null || base.CanConvertFrom( context, sourceType );
            }

            public override object ConvertFrom( ITypeDescriptorContext context, CultureInfo culture, object value )
            {
                string str = value as string;

                if ( str == null )
                    return base.ConvertFrom( context, culture, value );

                // The input is trimmed; the none text converts to null.
                str = str.Trim();

                if ( str.Equals( none ) )
                    return null;

                if ( context != null )
                {
                    PopupGalleryTool gallery = context.Instance as PopupGalleryTool;

                    if ( gallery != null )
                    {
                        // Keys are looked up in the root tool's items with an exact comparison; an
                        // unknown key converts to null.
                        gallery = gallery.SharedProps.RootTool;

                        if ( gallery != null )
                        {
                            foreach ( GalleryToolItem item in gallery.Items )
                            {
                                if ( item.Key == str )
                                    return item;
                            }
                        }
                    }
                }

                return null;
            }

            public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
            {
                // A null destination type throws, and non-string destinations go to the base.
                if ( destinationType == null )
                    throw new ArgumentNullException( "destinationType" );

                if ( destinationType != typeof( string ) )
                    return base.ConvertTo( context, culture, value, destinationType );

                GalleryToolItem item = value as GalleryToolItem;

                // A non-item value, including null, is shown as the none text.
                return item != null ? item.Key : none;
            }

            public override StandardValuesCollection GetStandardValues( ITypeDescriptorContext context )
            {
                // Items are sorted by their displayed key; null is inserted after sorting so none
                // stays first.
                ArrayList choices = new ArrayList();

                if ( context != null )
                {
                    PopupGalleryTool gallery = context.Instance as PopupGalleryTool;

                    if ( gallery != null )
                    {
                        foreach ( GalleryToolItem item in gallery.Items )
                            choices.Add( item );
                    }

                    choices.Sort( new ItemComparer( this ) );
                }

                // Insert now to be after the sorting
                choices.Insert( 0, null );

                return new StandardValuesCollection( choices );
            }

            public override bool GetStandardValuesExclusive( ITypeDescriptorContext context )
            {
                // Only the listed values are accepted.
                return true;
            }

            public override bool GetStandardValuesSupported( ITypeDescriptorContext context )
            {
                // Always return true so that we can provide the "none" choice.
                return true;
            }

            #region ItemComparer

            // We use this class to sort our list of items by their name.
            private class ItemComparer : IComparer
            {
                #region Private Members

                private ItemReferenceConverter converter;

                #endregion Private Members

                #region Constructor

                public ItemComparer( ItemReferenceConverter converter )
                {
                    this.converter = converter;
                }

                #endregion Constructor

                #region IComparer Members

                public int Compare( object item1, object item2 )
                {
                    // Items are compared by their converted strings, case-sensitively and with the
                    // invariant culture.
                    string item1Str = this.converter.ConvertToString( item1 );
                    string item2Str = this.converter.ConvertToString( item2 );

                    return string.Compare( item1Str, item2Str, false, CultureInfo.InvariantCulture );
                }

                #endregion IComparer Members
            }

            #endregion ItemComparer
        }

        #endregion ItemReferenceConverter

        #region GroupFilterReferenceConverter

        /// <summary>
        /// Shows SelectedGroupFilter as a key string and lists the filters; unlike the item
        /// converter it offers no none entry.
        /// </summary>
        public class GroupFilterReferenceConverter : TypeConverter
        {
            public GroupFilterReferenceConverter()
            {
            }

            public override bool CanConvertFrom( ITypeDescriptorContext context, Type sourceType )
            {
                return sourceType == typeof( string ) && context != null || base.CanConvertFrom( context, sourceType );
            }

            public override object ConvertFrom( ITypeDescriptorContext context, CultureInfo culture, object value )
            {
                string str = value as string;

                if ( str == null )
                    return base.ConvertFrom( context, culture, value );

                // The input is trimmed, then looked up among the root tool's filters by exact key;
                // an unknown key converts to null.
                str = str.Trim();

                if ( context != null )
                {
                    PopupGalleryTool gallery = context.Instance as PopupGalleryTool;

                    if ( gallery != null )
                    {
                        gallery = gallery.SharedProps.RootTool;

                        if ( gallery != null )
                        {
                            foreach ( GalleryToolItemGroupFilter filter in gallery.GroupFilters )
                            {
                                if ( filter.Key == str )
                                    return filter;
                            }
                        }
                    }
                }

                return null;
            }

            public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
            {
                if ( destinationType == null )
                    throw new ArgumentNullException( "destinationType" );

                if ( destinationType != typeof( string ) )
                    return base.ConvertTo( context, culture, value, destinationType );

                GalleryToolItemGroupFilter filterGroup = value as GalleryToolItemGroupFilter;

                if ( filterGroup == null )
                {
                    // Null converts to an empty string only when the gallery has no filters; with
                    // filters it throws, matching the setter's rule.
                    PopupGalleryTool gallery = context != null ? context.Instance as PopupGalleryTool : null;

                    if ( gallery != null && gallery.GroupFilters.Count > 0 )
                        throw new ArgumentException( "The value cannot be null" );

                    return String.Empty;
                }

                return filterGroup.Key;
            }

            public override StandardValuesCollection GetStandardValues( ITypeDescriptorContext context )
            {
                // Filters are listed sorted by key; without a context the base list is used.
                if ( context != null )
                {
                    ArrayList choices = new ArrayList();

                    PopupGalleryTool gallery = context.Instance as PopupGalleryTool;

                    if ( gallery != null )
                    {
                        foreach ( GalleryToolItemGroupFilter filterGroup in gallery.GroupFilters )
                            choices.Add( filterGroup );
                    }

                    choices.Sort( new GroupFilterComparer( this ) );

                    return new StandardValuesCollection( choices );
                }

                return base.GetStandardValues( context );
            }

            public override bool GetStandardValuesExclusive( ITypeDescriptorContext context )
            {
                return true;
            }

            public override bool GetStandardValuesSupported( ITypeDescriptorContext context )
            {
                return true;
            }

            #region GroupFilterComparer

            // We use this class to sort our list of filter groups by their name.
            private class GroupFilterComparer : IComparer
            {
                #region Private Members

                private GroupFilterReferenceConverter converter;

                #endregion Private Members

                #region Constructor

                public GroupFilterComparer( GroupFilterReferenceConverter converter )
                {
                    this.converter = converter;
                }

                #endregion Constructor

                #region IComparer Members

                public int Compare( object item1, object item2 )
                {
                    // Filters are compared by their converted strings, case-sensitively and with
                    // the invariant culture.
                    string item1Str = this.converter.ConvertToString( item1 );
                    string item2Str = this.converter.ConvertToString( item2 );

                    return string.Compare( item1Str, item2Str, false, CultureInfo.InvariantCulture );
                }

                #endregion IComparer Members
            }

            #endregion GroupFilterComparer
        }

        #endregion GroupFilterReferenceConverter

        #region GalleryPreviewAccessibleObject

        internal partial class GalleryPreviewAccessibleObject : ToolAccessibleObject
        {
            #region Members
            /// <summary>
            /// The gallery whose preview items this object exposes.
            /// </summary>
            PopupGalleryTool galleryInstance;
            #endregion

            public GalleryPreviewAccessibleObject(PopupGalleryTool galleryInstance)
                :
                base(galleryInstance)
            {
                this.galleryInstance = galleryInstance;
            }

            #region GetChild
            public override AccessibleObject GetChild(int index)
            {
                // Negative indexes have no child.
                if (index < 0)
                    return null;

                // if index is valid for the preview items collection, return it
                if (index < this.galleryInstance.PreviewInfo.Items.Count)
                {
                    // Preview items map to their per-item preview accessible objects.
                    GalleryToolItem item = this.galleryInstance.PreviewInfo.Items[index];
                    return this.GetAccessibleObjectForItem(item);
                }

                // get the offset past the items
                index -= this.galleryInstance.Items.Count;

                if (index >= 3)
                    return null;

                return null;
            }
            #endregion

            #region GetChildCount
            public override int GetChildCount()
            {
                // Counts the items in every visible group and adds a fixed 3.
                int count = 0;
                foreach (GalleryToolItemGroup group in this.galleryInstance.GetAllVisibleGroups() )
                    count += group.Items.Count;

                return count + 3;
            }

            #endregion

            #region GetFocused
            public override AccessibleObject GetFocused()
            {
                // Focus follows the shared active item, shown through its preview accessible
                // object.
                if (this.galleryInstance.ActiveItem != null)
                    return this.GetAccessibleObjectForItem(this.galleryInstance.ActiveItem);

                return null;
            }

            #endregion
            #region GetSelected
            public override AccessibleObject GetSelected()
            {
                return this.GetFocused();
            }
            #endregion

            #region Role
            public override AccessibleRole Role
            {
                get
                {
                    // The preview is exposed as a list.
                    return AccessibleRole.List;
                }
            }
            #endregion

            #region Private Methods

            private AccessibleObject GetAccessibleObjectForItem(GalleryToolItem item)
            {
                if (item == null)
                    return null;

                // We need to get a preview accessible object for each item since we need to track 
                // the position of its current ui element.
                //
                return item.AccessibleObjects.GetAccessibleObject(this.galleryInstance, null, GalleryArea.Preview);
            }
            #endregion
        }

        #endregion

		#region GalleryPreviewToolSizeInfo

		protected internal partial class GalleryPreviewToolSizeInfo : RibbonToolSizeInfo
		{
			/// <summary>
			/// Column count of this preview size; at least 1.
			/// </summary>
			private int previewColumns;

			/// <summary>
			/// Every preview size is a Large size carrying a column count; counts below 1 throw.
			/// </summary>
			internal GalleryPreviewToolSizeInfo( int previewColumns )
				: base( RibbonToolSize.Large )
			{
				if ( previewColumns < 1 )
					throw new ArgumentOutOfRangeException();

				this.previewColumns = previewColumns;
			}

			public int PreviewColumns
			{
				get
				{
					return this.previewColumns;
				}
			}

			public override bool Equals( object obj )
			{
				// Equality is by column count, so separately created infos with the same count
				// compare equal.
				if ( object.ReferenceEquals( obj, this ) )
					return true;

				GalleryPreviewToolSizeInfo otherSizeInfo = obj as GalleryPreviewToolSizeInfo;

				return otherSizeInfo != null && otherSizeInfo.previewColumns == this.previewColumns;
			}

			public override int GetHashCode()
			{
				// The hash is the column count, in step with Equals.
				return this.previewColumns;
			}
		}

		#endregion GalleryPreviewToolSizeInfo

		#region GalleryToolCollectionEditor

		internal class GalleryToolCollectionEditor : System.ComponentModel.Design.CollectionEditor
		{
			public GalleryToolCollectionEditor(
				Type type)
				:
				base(type)
			{
			}

			protected override object SetItems(object editValue, object[] value)
			{
				// The edited gallery's manager is found through the context instance; with no
				// manager isUpdating stays true and no update block is opened.
				PopupGalleryTool popupGalleryTool = this.Context.Instance as PopupGalleryTool; 

				UltraToolbarsManager toolbarsManager = null;

				if (popupGalleryTool != null)
					toolbarsManager = popupGalleryTool.ToolbarsManager;

				bool isUpdating = true;

				if (toolbarsManager != null)
					isUpdating = toolbarsManager.IsUpdating;

				try
				{
					// An update block is opened only if the manager was not already updating, and
					// the finally closes it even if SetItems throws.
					if (!isUpdating)
						toolbarsManager.BeginUpdate();

					return base.SetItems(editValue, value);
				}
				finally
				{
					if (!isUpdating)
						toolbarsManager.EndUpdate();
				}
			}
		}

		#endregion GalleryToolCollectionEditor
	}
}
