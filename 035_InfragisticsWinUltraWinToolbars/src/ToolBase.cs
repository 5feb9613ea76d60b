using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using System.ComponentModel.Design.Serialization;

using System.ComponentModel;
using System.Drawing;

using Infragistics.Shared.Serialization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.AppStyling;

using Infragistics.Win.Layout;
using System.Text;
using System.Windows.Forms.Design;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Design = Infragistics.Win.UltraWinToolbars.Design;
using Infragistics.Win.UltraWinStatusBar;
using System.Windows.Forms.Design.Behavior;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The base class of all tools.
	/// </summary>
	[ DesignerSerializer( typeof( ToolBase.ToolCodeDomSerializer ), typeof( CodeDomSerializer ) )]
	[ TypeConverter(typeof(ExpandableObjectConverter)) ]
	[ DefaultProperty("SharedProps") ]
	public abstract partial class ToolBase : KeyedSubObjectBase, IComparable, IKeyTipProvider
	{
		#region Member Variables

		/// <summary>
		/// The SharedProps object for this tool. May be null if no props 
		/// have been set yet.
		/// </summary>
		private SharedProps			sharedProps;

		// NOTE: No need to set a default value here instead of in the 
		// constructor, because this member will always be initialized when
		// the tool is created
		/// <summary>
		/// The InstanceProps object for this tool. May be null if no props 
		/// have been set yet.
		/// </summary>
		private InstanceProps		instanceProps;

		/// <summary>
		/// The underlying tool when the _IsClonedTool property is true.
		/// </summary>
		private ToolBase clonedFromTool;

		/// <summary>
		/// Defines the width of a spring tool.
		/// </summary>
		/// <remarks>
		/// <p class="body">Since combo boxes and spring tools are allowed to be upsized or downsized, we need a place to store 
		/// the spring's width for combos/spring tools before they get downsized, so the tool's width can be repaired when it is
		/// upsized.</p>
		/// </remarks>
		private int springWidth;

		/// <summary>
		/// The value for this instance. Only used for such and edit tools and state buttons.
		/// </summary>
		private object editValue;

		/// <summary>
		/// The tool this tool is owned by if it is a subtool.
		/// </summary>
		/// <remarks>
		/// <P>For menu caption subtools such as menu seperator tools, this member variable is set to the tool that owns it in the menu's 
		/// SubTools collection. The menu subtool is serialized as a seperate tool in the menu's tools collection in this case.</P>
		/// </remarks>
		private ToolBase attachedParentTool;

		// NOTE: No need to set a default value here instead of in the 
		// constructor, because this member will always be initialized when
		// the tool is created
		/// <summary>
		/// The kind of collection this tool is in.
		/// </summary>
		private KeyedSubObjectsCollectionBase parentCollection;

		// NOTE: No need to set a default value here instead of in the 
		// constructor, because this member will always be initialized when
		// the tool is created
		/// <summary>
		/// Indicates whether the tooltip to support monikor is displayed or not
		/// </summary>
		private bool toolTipDisplayed;

		/// <summary>
		/// Indicates if this tool starts a group of tools.
		/// </summary>
		private DefaultableBoolean customizedIsFirstInGroup;

		/// <summary>
		/// Indicates if this tool is part of the recently used group of tools.
		/// </summary>
		private DefaultableBoolean customizedRecentlyUsed;

		/// <summary>
		/// Indicates if this tool is visible or not.
		/// </summary>
		private DefaultableBoolean customizedVisible;

		/// <summary>
		/// Indicates a customized display style.
		/// </summary>
		private ToolDisplayStyle customizedDisplayStyle;

		/// <summary>
		/// A customized caption for this tool. The actual property is defined in the shared properties.
		/// </summary>
		private string customizedCaption = string.Empty;

		/// <summary>
		/// The underlying instance of this tool if this tool is a copy of an existing tool instance and the 
		/// <see cref="InstanceProps"/> property is allowed to be null.
		/// </summary>
		private ToolBase underlyingTool;
		
		// NOTE: No need to set a default value here instead of in the 
		// constructor, because this member will always be initialized when
		// the tool is created
		/// <summary>
		/// The Type of the underlying tool if the tool does not have an instance of the underlying tool. This property is used
		/// to generate an exception when <see cref="ToolbarsManager.Refresh"/> is called.
		/// </summary>
		private ToolTypeID underlyingToolTypeID;

		/// <summary>
		/// The Key of the underlying tool's owner if the tool does not have an instance of the underlying tool. This property is used
		/// to generate an exception when <see cref="ToolbarsManager.Refresh"/> is called.
		/// </summary>
		private string	underlyingToolOwnerKey;

		/// <summary>
		/// The Occurence of the underlying tool's owner if the tool does not have an instance of the underlying tool. This property is used
		/// to generate an exception when <see cref="ToolbarsManager.Refresh"/> is called.
		/// </summary>
		private int underlyingToolOwnerOccurrence;

		/// <summary>
		/// The member variable that backs up the <see cref="IsMenuInUnderlyingTool"/> property.
		/// </summary>
		private	bool underlyingToolOwnerIsMenu;

		/// <summary>
		/// <p>After a tool list has been serialized, this member is non-negative and contains the index of the tool within the owner's list.</p>
		/// <p>After a tool list has been deserialized, we can use this stashed value instead of re-fetching it elsewhere.</p>
		/// </summary>
		private int cachedOwnerIndex = -1;

		/// <summary>
		/// After a tool list has been serialized, this member is positive and contains the occurence of the tool within the owner's list.
		/// </summary>
		private int cachedOwnerOccurrence;

		/// <summary>
		/// The current tool index.
		/// </summary>
		private int index = -1;

		/// <summary>
		/// Indicates that we have been hidden due to an MDI merge.
		/// </summary>
		private bool isHiddenByMdiMerge;

		/// <summary>
		/// The Caption of the penultimate tool after this tool when they are displayed in a Main Menu Bar or Popup Menu
		/// </summary>
		private string captionAsToolTip;

		/// Caption of the penultimate tool in menu/toolbar, used to compare for change
		private string captionAsToolTipSource;

		// 3/3/2005 JDN - Popups CollapsedWhenBumped Implementation
		/// <summary>
		/// Indicates that this tool is on a toolbar that is inside of a menu. The tool
		/// is in the collapsed state, waiting for a popup to collapse.
		/// </summary>
		private bool bumpedFromToolbar;

		// Moved property from PopupTool base class to allow all tool types 
		// (as well as instances) to expose the property
		/// <summary>
		/// The click counter.
		/// </summary>
		private int clickCount;

		/// <summary>
		/// Set to true when cloning tools that are on a popup menu that is being cloned.
		/// </summary>
		private bool isCloningForMenuInstance = false;

		/// <summary>
		/// Used when an instance is being merged with an AttachedParentTool to indicate that the
		/// tool should be merged as a child tool.
		/// </summary>
		private bool mergeAsChildTool;

		/// <summary>
		/// Used when a copied instance is being merged with an attached parent tool. Indicates that
		/// the tool was inherited from a instance that was in a collection that was one of the merged
		/// collections.
		/// </summary>
		private bool inherited;

		#region Tool Customization Dialog

		/// <summary>
		/// The AccessibleObject that represents accessibility information for this tool. 
		/// </summary>
		private AccessibleObject accessibleObject;

		#endregion Tool Customization Dialog

		/// <summary>
		/// Indicates whether this tool was replaced during a merge.
		/// </summary>
		private bool wasReplacedDuringMerge; 

		// MBS 7/14/08 - RowEditTemplate NA2008 V2
		/// <summary>
		/// Indicates whether this tool is in the middle of copying tool properties from the ToolbarsManager.Tools collection to the 
		/// Tools of a menu.
		/// </summary>
		private bool isCopyingToolSettings;
		
		// MBS 5/16/08 - RTL Support
		/// <summary>
		/// Member variable for CustomizedImage
		/// </summary>
		private System.Drawing.Image customizedImage;

		// Added a flag to indicate that this tool was a clone
		/// <summary>
		/// Indicates whether this tool was cloned as part of a merge.
		/// </summary>
		private bool isClonedTool;

		private ToolSizeInfo currentToolSizeInfo;

		// Keep track of what the text was when we did our last resolution, so we can use this
		// to determine when we need to recalculate
		private LargeRibbonButtonTextInfoCache largeRibbonButtonTextInfo;

		// Added a flag to indicate when we're in the middle of serializing our tools so we can
		// check the property value differently
		private bool isSerializing;

		/// <summary>
		/// Indicates whether this instance was inherited.
		/// </summary>
		private bool isInstanceInherited;

		#endregion Member Variables

		#region Abstract Properties
 
		#region UIRoleOnMenus

		/// <summary>
		/// Gets the ui role of this tool when it is dispalyed in a menu.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns the <see cref="UIRole"/> that is associated with this tool when it is dispalyed on menus. Different tool types may return different ui roles.</p>
		/// </remarks>
		/// <seealso cref="UIRoleOnToolbars"/>
		/// <seealso cref="UIRoleOnRibbonGroups"/>
		/// <seealso cref="UIRole"/>
		/// <seealso cref="BaseTheme"/>
		/// <seealso cref="ToolbarsManager"/>
		[ Browsable( false ) ]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract UIRole UIRoleOnMenus
		{
			get;
		}

		#endregion UIRoleOnMenus

		#region UIRoleOnRibbonGroups

		/// <summary>
		/// Gets the ui role of this tool when it is dispalyed in a ribbon group tool.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns the <see cref="UIRole"/> that is associated with this tool when it is dispalyed on ribbon groups. Different tool types may return different ui roles.</p>
		/// </remarks>
		/// <seealso cref="UIRoleOnMenus"/>
		/// <seealso cref="UIRoleOnToolbars"/>
		/// <seealso cref="UIRole"/>
		/// <seealso cref="BaseTheme"/>
		/// <seealso cref="ToolbarsManager"/>
		[ Browsable( false ) ]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract UIRole UIRoleOnRibbonGroups
		{
			get;
		}

		#endregion UIRoleOnRibbonGroups

		#region UIRoleOnToolbars		

		/// <summary>
		/// Gets the ui role of this tool when it is dispalyed in a toolbar.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns the <see cref="UIRole"/> that is associated with this tool when it is dispalyed on toolbars. Different tool types may return different ui roles.</p>
		/// </remarks>
		/// <seealso cref="UIRoleOnMenus"/>
		/// <seealso cref="UIRoleOnRibbonGroups"/>		
		/// <seealso cref="UIRole"/>
		/// <seealso cref="BaseTheme"/>
		/// <seealso cref="ToolbarsManager"/>
		[ Browsable( false ) ]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract UIRole UIRoleOnToolbars
		{
			get;
		}

		#endregion UIRoleOnToolbars

		#region DefaultAccessibleRole

		/// <summary>
		/// Gets the default accessible role of this tool.
		/// </summary>
		protected abstract AccessibleRole DefaultAccessibleRole
		{
			get;
		}

		#endregion DefaultAccessibleRole

		#region DefaultAction

		/// <summary>
		/// Gets the default action of this tool.
		/// </summary>
		protected abstract string DefaultAction
		{
			get;
		}

		#endregion DefaultAction

		#endregion Abstract Properties

		#region Abstract Methods

		/// <summary>
		/// Creates a copy of this tool.
		/// </summary>
		/// <param name="cloneNewInstance">Indicates whether a new instance is being cloned.</param>
		/// <returns>The copy of this tool.</returns>
		protected internal abstract ToolBase Clone( bool cloneNewInstance );

		/// <summary>
		/// Gets the type of the UIElement used to display this tool on a toolbar.
		/// </summary>
		/// <returns>The type of the toolbar UIElement.</returns>
		protected internal abstract System.Type GetToolbarUIElementType();

		#endregion Abstract Methods

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolBase"/> class
		/// </summary>
		/// <param name="key">The Key of the tool.</param>
		protected ToolBase( string key )
		{
			// 06/15/2005 JM
			// Allow the key to be empty if this is a "Special Tool".  A special tool type is one that is identified
			// in IsSpecialTool property.

			// No key was passed in -- throw an exception.
			//
			if ( key == null ||
				key.Length < 1 )
			{
				// An empty or null key is accepted only when IsSpecialTool is true. IsSpecialTool
				// is read while the object is still being constructed, so it must not depend on
				// state that a derived constructor sets.
				if ( !this.IsSpecialTool )
				{
					// For an ordinary tool, any empty key stops construction here. The key is then
					// written through base.Key so the Key override's design-mode and duplicate
					// checks do not run before the tool belongs to a manager.
					throw new ArgumentNullException( SR.GetString( "LE_V2_Exception_64" ) );
				}
			}

			// Call the base Key property to bypass the protection routine.
			//
			base.Key = key;
		}

		#endregion Constructors

		#region IComparable Implementation

		/// <summary>
		/// An argument that is not a ToolBase becomes null, so it always compares as less than this
		/// tool and gets the result 1.
		/// </summary>
		int IComparable.CompareTo( object obj )
		{
			return this.CompareTo( obj as ToolBase );
		}

		/// <summary>
		/// Compares the specified tool against this tool.
		/// </summary>
		/// <param name="tool">The tool to compare against.</param>
		/// <returns>An indicator if the specified is less than, equal to, or greater than this tool.</returns>
		protected virtual int CompareTo( ToolBase tool )
		{
			// A null tool sorts before every real tool.
			if ( tool == null )
			{
				return 1;
			}

			if ( tool == this )
			{
				return 0;
			}

			// Values that range from 1 - 100.
			//
			int priority = tool.SharedProps.Priority;

			// Values that range from 1 - 100.
			//
			int thisPriority = this.SharedProps.Priority;

			// A tool without instance props counts as having zero clicks. Reading the
			// InstanceProps property creates the props on a non-root tool that had none, so this
			// comparison can allocate them.
			int toolClickCount = 0;
			int thisClickCount = 0;

			// Values that range from 0 - x.
			//
			if ( tool.InstanceProps != null )
				toolClickCount = tool.ClickCount;

			// Values that range from 0 - x.
			//
			if ( this.InstanceProps != null )
				thisClickCount = this.ClickCount;

			// Adjust properties to make the most used items stay lower than if
			// they weren't used.
			//
			if ( thisClickCount < toolClickCount )
			{
				// Fewer clicks sort first, then a lower priority. For example, with equal click
				// counts, a priority of 10 sorts before a priority of 50. Click count always
				// outranks priority.
				return -1;
			}
			else if ( thisClickCount > toolClickCount )
			{
				return 1;
			}
			else if ( thisPriority < priority )
			{
				return -1;
			}
			else if ( thisPriority > priority )
			{
				return 1;
			}
			else
			{
				// Ties on clicks and priority are broken by Index, and the higher index sorts
				// first. If this.Index is 5 and tool.Index is 2, the result is -1. Two distinct
				// tools never compare equal here.
				if ( tool.Index <= this.Index )
				{
					return -1;
				}
				else
				{
					return 1;
				}
			}
		}

		#endregion IComparable Implementation

		#region Deserialization Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolBase"/> class and deserializes the information.
		/// </summary>
		/// <param name="info">The SerializationInfo containing the serialized data.</param>
		/// <param name="context">The StreamingContext that is used for the deserialization.</param>
		protected ToolBase( SerializationInfo info, StreamingContext context ) 
		{
			// Only names the switch knows are read. Any other entry in the stream is skipped, and
			// a field that is missing keeps its initializer value, for example cachedOwnerIndex
			// stays at -1.
			SerializationEntry field;
			SerializationInfoEnumerator infoEnum = info.GetEnumerator();
        
			while ( infoEnum.MoveNext() )
			{
				field = infoEnum.Current;

				switch(field.Name)
				{
					case "InstanceProps":
						this.instanceProps = (InstanceProps)Utils.DeserializeProperty( field, typeof(InstanceProps), null );
						break;
					case "CustomizedCaption":
						this.customizedCaption = (string)Utils.DeserializeProperty( field, typeof(string), this.customizedCaption );
						break;
					case "CustomizedImage":
						this.customizedImage = (System.Drawing.Image)Utils.DeserializeProperty(field, typeof(System.Drawing.Image), this.customizedImage);
						break;
					case "CustomizedDisplayStyle":
						this.customizedDisplayStyle = (ToolDisplayStyle)Utils.DeserializeProperty( field, typeof(ToolDisplayStyle), this.customizedDisplayStyle );
						break;
					case "CustomizedIsFirstInGroup":
						this.customizedIsFirstInGroup = (DefaultableBoolean)Utils.DeserializeProperty( field, typeof(DefaultableBoolean), this.customizedIsFirstInGroup );
						break;
					case "CustomizedRecentlyUsed":
						this.customizedRecentlyUsed = (DefaultableBoolean)Utils.DeserializeProperty( field, typeof(DefaultableBoolean), this.customizedRecentlyUsed );
						break;
					case "CustomizedVisible":
						this.customizedVisible = (DefaultableBoolean)Utils.DeserializeProperty( field, typeof(DefaultableBoolean), this.customizedVisible );
						break;
					case "Key":
						base.Key = (string)Utils.DeserializeProperty( field, typeof(string), base.Key );
						break;
					case "SharedProps":
						this.sharedProps = (SharedProps)Utils.DeserializeProperty( field, typeof(SharedProps), null );
						break;
					case "Tag":
						base.DeserializeTag( field );
						break;
					case "UnderlyingToolTypeID":
					{
						// A missing or null type string leaves underlyingToolTypeID unset.
						// GetObjectData writes the owner entries only together with this one.
						string underlyingToolTypeIDStr = (string)Utils.DeserializeProperty( field, typeof(string), null );
						if (underlyingToolTypeIDStr == null)
							break;

						this.underlyingToolTypeID	  = ToolTypeID.GetToolTypeIDFromString( underlyingToolTypeIDStr );
						break;
					}
					case "UnderlyingToolOwnerIsMenu":
						this.underlyingToolOwnerIsMenu = (bool)Utils.DeserializeProperty( field, typeof(bool), this.underlyingToolOwnerIsMenu );
						break;
					case "UnderlyingToolOwnerOccurrence":
						this.underlyingToolOwnerOccurrence = (int)Utils.DeserializeProperty( field, typeof(int), this.underlyingToolOwnerOccurrence );
						break;
					case "UnderlyingToolOwnerKey":
						this.underlyingToolOwnerKey = (string)Utils.DeserializeProperty( field, typeof(string), this.underlyingToolOwnerKey );
						break;
					case "WasReplacedDuringMerge":
						bool wasReplacedDuringMenu = (bool)Utils.DeserializeProperty( field, typeof(bool), this.wasReplacedDuringMerge );
						this.wasReplacedDuringMerge = wasReplacedDuringMenu;
						break;
					case "CachedOwnerIndex":
						// -1 is the "not cached" value, and GetObjectData never writes a negative
						// index.
						this.cachedOwnerIndex = (int)Utils.DeserializeProperty( field, typeof(int), -1 );
						break;
					case "CachedOwnerOccurrence":
						this.cachedOwnerOccurrence = (int)Utils.DeserializeProperty(field, typeof(int), 0);
						break;
					case "IsClonedTool":
						this.isClonedTool = (bool)Utils.DeserializeProperty(field, typeof(bool), false);
						break;
				}
			}

		}

		/// <summary>
		/// Serializes this object.
		/// </summary>
		/// <param name="info">The SerializationInfo containing the serialized data into which to serialize this instance.</param>
		/// <param name="context">The StreamingContext used for the serialization of the data.</param>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		protected virtual void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Each optional value is written only when its ShouldSerialize check passes, and the
			// constructor above keeps defaults for any name that is missing. The two sides must
			// therefore keep using the same entry names.
			if ( this.ShouldSerializeInstanceProps() )
				Utils.SerializeProperty( info, "InstanceProps", instanceProps );

			// Key is always written here, even though ShouldSerializeKey returns false. That
			// method only governs designer serialization.
			Utils.SerializeProperty( info, "Key", this.Key );


			if ( this.ShouldSerializeSharedProps() )
				Utils.SerializeProperty( info, "SharedProps", sharedProps );

			base.SerializeTag( info );

			if ( this.ShouldSerializeCustomizedCaption( false ) )
				Utils.SerializeProperty( info, "CustomizedCaption", this.CustomizedCaption );

			if ( this.ShouldSerializeCustomizedDisplayStyle( false ) )
				Utils.SerializeProperty( info, "CustomizedDisplayStyle", this.CustomizedDisplayStyle );

			if ( this.ShouldSerializeCustomizedIsFirstInGroup( false ) )
				Utils.SerializeProperty( info, "CustomizedIsFirstInGroup", this.CustomizedIsFirstInGroup );

			if ( this.ShouldSerializeCustomizedRecentlyUsed( false ) )
				Utils.SerializeProperty( info, "CustomizedRecentlyUsed", this.CustomizedRecentlyUsed );

			if ( this.ShouldSerializeCustomizedVisible( false ) )
				Utils.SerializeProperty( info, "CustomizedVisible", this.CustomizedVisible );

			// Underlying tool info.
			if ( this.underlyingToolTypeID != null )
			{
				// The owner flag and occurrence are stored only alongside a known tool type ID.
				Utils.SerializeProperty( info, "UnderlyingToolTypeID", this.underlyingToolTypeID.ToString() );
				Utils.SerializeProperty( info, "UnderlyingToolOwnerIsMenu", this.underlyingToolOwnerIsMenu );
				Utils.SerializeProperty( info, "UnderlyingToolOwnerOccurrence", this.underlyingToolOwnerOccurrence );
			}

			// If we know our underlying tool already then serialize the key.
			if ( this.underlyingToolOwnerKey != string.Empty && 
				 this.underlyingToolOwnerKey != null)
				Utils.SerializeProperty( info, "UnderlyingToolOwnerKey", this.underlyingToolOwnerKey );

			// If we are replaced during a merge then serialize the flag.
			if ( this.wasReplacedDuringMerge )
				Utils.SerializeProperty( info, "WasReplacedDuringMerge", this.wasReplacedDuringMerge );

			if ( this.ShouldSerializeCustomizedImage(false))
				Utils.SerializeProperty(info, "CustomizedImage", this.CustomizedImage);

			// The cached owner position is written only when the streaming context carries a
			// boolean true. Other contexts leave it out, and the reader then falls back to -1 and
			// 0.
			bool serializing = context.Context is bool ? (bool)context.Context : false;

			if ( serializing )
			{
				// Index 0 is a valid position, so the test is >= 0. The occurrence is written only
				// when it is positive.
				if ( cachedOwnerIndex >= 0 )
					Utils.SerializeProperty( info, "CachedOwnerIndex", cachedOwnerIndex );

				if ( cachedOwnerOccurrence > 0 )
					Utils.SerializeProperty( info, "CachedOwnerOccurrence", cachedOwnerOccurrence );
			}

			// The flag is written only when it is true. The reader defaults it to false when the
			// entry is absent.
			if (this.isClonedTool)
				Utils.SerializeProperty(info, "IsClonedTool", true);
		}

		#endregion Deserialization Constructor

		#region IKeyTipProvider methods

		bool IKeyTipProvider.Activate()
		{
			if (this.OwnerIsRibbonGroup)
				this.OwningRibbonGroup.Ribbon.SetNestedItemWithFocus(
					new RibbonItem(RibbonItemType.RibbonTool, this),
					this.BringIntoViewOnKeyTipActivate);

			// A tool can be on a ribbon group, on the quick access toolbar, or on both paths. Each
			// case moves ribbon focus to the matching item kind before the tool's own activation
			// runs.
			QuickAccessToolbar qat = this.OwningToolbarInternal as QuickAccessToolbar;
			if (qat != null)
				qat.Ribbon.SetNestedItemWithFocus(
					new RibbonItem(RibbonItemType.QatTool, this),
					this.BringIntoViewOnKeyTipActivate);

			// The result of OnKeyTipActivate is what the key tip system receives as the activation
			// result.
			return this.OnKeyTipActivate();
		}

		System.Drawing.ContentAlignment IKeyTipProvider.Alignment
		{
			get 
			{
				if (this.IsRootTool)
					return System.Drawing.ContentAlignment.TopLeft;

				// On the QAT, we want to display the key tip directly above the item
				// itself, so we'll use CenterTop
				if (this.IsOnQat)
					return System.Drawing.ContentAlignment.TopCenter;

				// For tools that are not root tools and are not on the QAT, alignment and location
				// are computed together by GetKeyTipLocationInfo. Both properties must keep
				// calling it so they stay consistent.
				System.Drawing.Point location;
				System.Drawing.ContentAlignment alignment;

				// Call the common method we're using to calculate our KeyTip properties now, so all 
				// of the information can be calculated at once
				this.GetKeyTipLocationInfo(out location, out alignment);

				return alignment;
			}
		}

		string IKeyTipProvider.AutoGeneratePrefix
		{
			get { return null; }
		}

		string IKeyTipProvider.Caption
		{
			get 
			{
				return this.CaptionResolved;
			}
		}

		bool IKeyTipProvider.DeactivateParentContainersOnActivate
		{
			get { return this.DeactivateParentContainersOnKeyTipActivate; }
		}

		bool IKeyTipProvider.Equals(IKeyTipProvider provider)
		{
			if (provider == null)
				return false;

			if (this == provider)
				return true;

			// Providers of different runtime types are never equal, so the cast below cannot fail.
			if (this.GetType() != provider.GetType())
				return false;

			// Besides identity, a clone and the tool it was cloned from match in either direction.
			// This lets a key tip be found whichever of the two is currently active.
			ToolBase instance = (ToolBase)provider;

			// If the clone is being searched for, return true when the non-clone is active.
			if (this.isClonedTool && this.ClonedFromTool == instance)
				return true;

			// If the non-clone is searched for, return true then the clone is active.
			if (instance.isClonedTool && instance.ClonedFromTool == this)
				return true;

			return false;
		}

		IKeyTipContainer IKeyTipProvider.GetContainer()
		{
			return this.GetKeyTipContainer();
		}

		bool IKeyTipProvider.IsEnabled
		{
			get { return this.EnabledResolved; }
		}

		bool IKeyTipProvider.IsVisible
		{
			// A tool counts as visible for key tips only while it has a UI element.
			get { return null != this.UIElement; }
		}

		string IKeyTipProvider.KeyTipValue
		{
			get { return this.KeyTipResolvedInternal; }
		}

		System.Drawing.Point IKeyTipProvider.Location
		{
			get 
			{
				if (this.IsRootTool)
					return System.Drawing.Point.Empty;

				// On the QAT, we want to display the key tip directly above the item
				// itself, so we can just take the center-top of the item's rect
				UIElement uiElement = this.UIElement;

				if (uiElement == null)
					return System.Drawing.Point.Empty;

				// Screen coordinates are used. On the QAT the tip is centred horizontally and sits
				// two thirds of the way down. For example, Left 100, Right 140, Top 10 and Height
				// 30 give the point (120, 30).
				System.Drawing.Rectangle rect = uiElement.Control.RectangleToScreen(uiElement.Rect);

				if (this.IsOnQat)
					return new System.Drawing.Point((rect.Left + rect.Right) / 2, rect.Top + rect.Height * 2 / 3);

				System.Drawing.Point location;
				System.Drawing.ContentAlignment alignment;

				this.GetKeyTipLocationInfo(out location, out alignment);

				return location;
			}
		}

		char IKeyTipProvider.Mnemonic
		{
			// We should use the caption from the IKeyTipProvider instead of getting it from the UIElement.
			get { return Infragistics.Win.Utilities.GetFirstMnemonicChar(((IKeyTipProvider)this).Caption); }
		}

		#endregion IKeyTipProvider methods 

		#region Base Class Overrides
 
		#region OnAddedToCollection

		/// <summary>
		/// Called when this object is added to a sub object collection.
		/// </summary>
		/// <param name="collection">The collection this object is added to.</param>
		protected override void OnAddedToCollection( KeyedSubObjectsCollectionBase collection )
		{
			// Collections that are not tool collections are ignored entirely. The base call is
			// skipped and parentCollection is left as it was.
			ToolsCollectionBase coll = collection as ToolsCollectionBase;

			// For the QAT context-menu collection, the method returns before the base call. The
			// tool keeps its current parent collection, so IsRootTool and Index keep following the
			// owner's collection.
			if ( coll != null )
			{
				// 8/21/02 - JJD
				// If this is the Context menu tools collection then we don't want
				// to generate an exception so just return since we don't want to
				// have an incestuous relationship between the context menu and 
				// the owner's tools collection.
				if(coll.Owner is QuickAccessToolbar  &&
					((QuickAccessToolbar)coll.Owner).ContextMenuTools == coll)
					return;

				// added new Owner_IsTextEditorCaptionConfiguration field and check for it
				// Added support for TaskPaneToolbars owning ToolBase objects.
				//
				if ( coll.OwnerIsToolbarsManager ||
					coll.OwnerIsPopupMenu ||
					coll.OwnerIsToolbar || 
					coll.Owner is RibbonGroup ||
					// JJD 01/07/09 - NA 2009 Vol. 1 - ApplicationMenu
					coll.Owner is ApplicationMenuArea
					)
				{
					// Only these owner kinds record the collection as the parent. Any other owner
					// leaves parentCollection unchanged.
					base.OnAddedToCollection( collection );

					this.parentCollection = collection;
				}
			}
		}

		#endregion OnAddedToCollection

		#region ToString

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		/// <returns>A string representation of this object.</returns>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			string key = this.Key;
			if ( key != null && key.Length > 0 )
			{
				sb.Append( "[" );
				sb.Append( this.Key );
				sb.Append( "] - " );
			}

			sb.Append( this.GetType( ).Name );

			return sb.ToString();
		}

		#endregion ToString

		#region OnRemovedFromCollection

		/// <summary>
		/// Called when a sub object is removed from the collection.
		/// </summary>
		/// <param name="collection">The collection that this object was removed from.</param>
		protected override void OnRemovedFromCollection( KeyedSubObjectsCollectionBase collection )
		{
			base.OnRemovedFromCollection( collection );

			// The parent is cleared only when the tool leaves the collection it recorded. Removal
			// from an untracked collection such as the QAT context menu keeps the real parent.
			if ( collection == this.parentCollection )
				this.parentCollection = null;
		}

		#endregion OnRemovedFromCollection 
 
		#endregion Base Class Overrides
 
		#region Properties

		/// <summary>
		/// Indicates whether every item contained by this tool is disabled.
		/// </summary>
		internal virtual bool ContainsAllDisabledItems
		{
			get { return false; }
		}

		/// <summary>
		/// Gets the AccessibleObject assigned to the tool. This object is used by accessibility client applications.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[Browsable( false )]
		public AccessibleObject AccessibilityObject
		{
			get
			{
				// The accessible object is created once and then cached. The manager's factory is
				// used when a manager exists at first access. An object created without a manager
				// is kept even if a manager is attached later.
				if ( this.accessibleObject == null )
				{
					if ( this.ToolbarsManager != null )
					{
						this.accessibleObject = this.ToolbarsManager.CreateAccessibilityInstance( this );
					}
					else
					{
						this.accessibleObject = this.CreateAccessibilityInstance();
					}
				}

				return this.accessibleObject;
			}
		}

		#region AccessibleRoleResolved

		/// <summary>
		/// Gets the resolved accessible role of the tool.
		/// </summary>
		/// <remarks>
		/// <p class="body">The role set on the shared properties of the underlying tool is used if it has been set, otherwise the default role of the tool type is returned.</p>
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[Browsable( false )]
		public AccessibleRole AccessibleRoleResolved
		{
			get
			{
				ToolBase underlyingTool = this.UnderlyingTool;

				if ( underlyingTool != null )
				{
					// The field is read instead of the property, so a tool whose shared props were
					// never created falls back to the default role. The explicit role is used only
					// when it has been set.
					if ( underlyingTool.sharedProps != null &&
						 underlyingTool.sharedProps.ShouldSerializeAccessibleRole() )
						return underlyingTool.sharedProps.AccessibleRole;

					// The underlying tool's default role is used, not this instance's.
					return underlyingTool.DefaultAccessibleRole;
				}

				return this.DefaultAccessibleRole;
			}
		}

		#endregion AccessibleRoleResolved

		/// <summary>
		/// Indicates if this tool allows multiple instances.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property indicates if this tool type supports multiple instances. For example, the combobox tool does not 
		/// support multiple instances, but the buttontool does.</p>
		/// <p class="note"><b>Note:</b> The UltraToolbarsManager.Merge method relies on this property during a merge.</p>
		/// </remarks>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public bool AllowMultipleInstancesResolved
		{
			get
			{
				// Without an underlying tool this is always false.
				return this.UnderlyingTool != null && this.UnderlyingTool.SharedProps.AllowMultipleInstances;
			}
		}

		/// <summary>
		/// GetAttachedParentTool
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public ToolBase AttachedParentTool
		{
			get { return this.attachedParentTool; }
		}

		/// <summary>
		/// Gets the bounds of the tool.
		/// </summary>
		[ Browsable( false ) ]
		public virtual System.Drawing.Rectangle Bounds
		{
			get
			{
				// Added a try/catch around the call to GetRect to protect against 
				// callers calling us from some event handlers that could be called on a non-main UI thread 
				UIElement element = this.UIElement;

				if ( null == element )
					return System.Drawing.Rectangle.Empty;

				try
				{
					// The rectangle is in screen coordinates. Rectangle.Empty stands for both "no
					// element" and "could not be measured".
					return element.Control.RectangleToScreen( element.Rect );
				}
				catch
				{
					return System.Drawing.Rectangle.Empty;
				}
			}
		}

		#region CaptionResolvedInternal

		/// <summary>
		/// Returns a resolved caption for the tool based on initial values of shared props, instance props, and the defualt caption.
		/// </summary>
		private string CaptionResolvedInternal
		{
			get
			{
				// Task pane header tools take their captions from the owning task pane toolbar,
				// and this is checked before any customization.
				if ( this is TaskPaneToolbarMenuTool )
					return this.OwningToolbarInternal.OwningTaskPaneToolbar.HeaderMenuCaption;
				if ( this is TaskPaneToolbarLabelTool )
					return this.OwningToolbarInternal.OwningTaskPaneToolbar.HeaderLabelCaption;

				// Resolution order: the customized caption, then the underlying tool's instance
				// caption, then its shared caption, then DefaultCaption. Each level counts only
				// when it has been explicitly set.
				if ( this.ShouldSerializeCustomizedCaption( true ) )
					return this.CustomizedCaption;

				// 2/8/05 - JJD 
				// changed from UnderlyingSharedPropsInternal to UnderlyingTool so resolution
				// works even when underlying tool is not available
				if ( this.UnderlyingTool != null &&
					 this.UnderlyingTool.instanceProps != null &&
					 this.UnderlyingTool.instanceProps.ShouldSerializeCaption() )
					return this.UnderlyingTool.instanceProps.Caption;

				if ( this.UnderlyingTool != null &&
					 this.UnderlyingTool.SharedProps.ShouldSerializeCaption() )
					return this.UnderlyingTool.SharedProps.Caption;

				// JJD 2/24/05
				// return a default value if the above value was not set
				return this.DefaultCaption;
			}
		}
		#endregion CaptionResolvedInternal

		#region CaptionResolved

		/// <summary>
		/// Returns a resolved caption for the tool based on initial values of shared props, instance props, and the defualt caption.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public string CaptionResolved
		{
			get 
			{
				// We need to display the caption without the "..." if it is on a ribbon group
				// when the Office 2007 resolution is enforced.
				string caption = this.CaptionResolvedInternal;

				// Under Office 2007 resolution on a ribbon group, a trailing "..." is removed. For
				// example, "Save As..." becomes "Save As", and a caption of exactly "..." becomes
				// empty.
				if (this.OwnerIsRibbonGroup &&
					caption.Length > 2 &&
					caption.EndsWith("...") &&
					this.ToolbarsManagerInControl != null &&
					this.ToolbarsManagerInControl.EnforceOffice2007Resolution)
				{
					caption = caption.Substring(0, caption.Length - 3);
				}

				return caption;
			}
		}

		#endregion CaptionResolved

		// MRS - NAS 9.1 - UIElement Redesign
		#region ComponentRole

		/// <summary>
		/// Gets the <see cref="ComponentRole"/> for this tool
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public ComponentRole ComponentRole
		{
			get
			{
				UltraToolbarsManager manager = this.ToolbarsManagerInControl;
				if ( null != manager )
					return manager.ComponentRole;

				// This is null when the tool is not hosted by a manager in a control.
				return null;
			}
		}

		#endregion ComponentRole

		#region CustomizerCaptionResolved

		/// <summary>
		/// Gets a caption for use in features that relate expclicitly to the Tools Customization Dialog or other customization features.
		/// For example, when exporting the Tools Customization Dialog to Excel.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public string CustomizerCaptionResolved
		{
			get
			{
				// An explicit customizer caption wins. The underlying tool's resolved caption
				// comes next, and the key is used last.
				if ( this.UnderlyingTool != null &&
					 this.UnderlyingTool.SharedProps.ShouldSerializeCustomizerCaption() )
				{
					return this.UnderlyingTool.SharedProps.CustomizerCaption;
				}

				// SSP 4/16/03 - Fixes for WebUltraToolbars & WinUltraToolbars Tool Customizer
				//
				// Key of the tools such as menu separator tool is often != caption. Instead of
				// displaying keys, display their captions since keys are hidden members for internal
				// use. This is especially required for menu separator tool since a single tool object
				// instance is created for an entire menu.
				//
				string s = string.Empty;
				// A null or empty resolved caption falls through to Key, so this property is never
				// empty while the key is set.
				if ( this.UnderlyingTool != null )
					s = this.UnderlyingTool.CaptionResolved;

				if ( s != null && s.Length > 0 )
					return s;

				return this.Key;
			}
		}

		#endregion CustomizerCaptionResolved

		#region CustomizerDescriptionResolved

		/// <summary>
		/// Gets a description for use in features that relate expclicitly to the Tools Customization Dialog or other customization features.
		/// For example, when exporting the Tools Customization Dialog to Excel.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public string CustomizerDescriptionResolved
		{
			get
			{
				// Without an underlying tool the description is empty, never null.
				if ( this.UnderlyingTool != null )
					return this.UnderlyingTool.SharedProps.CustomizerDescription;

				return string.Empty;
			}
		}

		#endregion CustomizerDescriptionResolved

		#region DisplayStyleResolved

		/// <summary>
		/// Returns the Button style for look based on the initial Customized, Instance, and Shared styles.
		/// </summary>
		/// <remarks>
		/// <p class="body">The property returns the Button style that should be used for looks based on the initial Customized style, then the initial Instance style, then the initial SharedProps style, and then defaults to the inherited style from the Owner. 
		/// <P class="body">If the hierarchy inheritance does not set the style, then the value will default to <b>Default</b>.  With a <b>Default</b> style the look of the button depends on the ToolType and where the button is owned (ToolBar or PopupMenu).</P></P>
		/// </remarks>
		/// <seealso cref="SharedProps.DisplayStyle"/>
		/// <seealso cref="InstanceProps.DisplayStyle"/>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public ToolDisplayStyle DisplayStyleResolved
		{
			get
			{
				// Resolution order: the customized style, the instance style, the shared style,
				// and then the owner's resolved style. DefaultForToolType is used when none of
				// these applies.
				if ( this.ShouldSerializeCustomizedDisplayStyle( true ) )
					return this.CustomizedDisplayStyle;

				// 2/8/05 - JJD 
				// changed from UnderlyingSharedPropsInternal to UnderlyingTool so resolution
				// works even when underlying tool is not available
				if ( this.UnderlyingTool != null &&
					 this.UnderlyingTool.instanceProps != null && 
					 this.UnderlyingTool.instanceProps.ShouldSerializeDisplayStyle() )
					return this.UnderlyingTool.instanceProps.DisplayStyle;

				if ( this.UnderlyingTool != null &&
					 this.UnderlyingTool.SharedProps.ShouldSerializeDisplayStyle() )
					return this.UnderlyingTool.SharedProps.DisplayStyle;

				// get the resolved button style from the owner
				if ( this.UnderlyingTool != null )
				{
					// The casts rely on the Owner flags matching the owner's actual type: a
					// toolbar, a popup menu, or an application menu area.
					if ( this.UnderlyingTool.OwnerIsToolbarInternal )
					{
						UltraToolbarBase toolbar = (UltraToolbarBase)this.UnderlyingTool.OwnerInternal;
						return toolbar.ToolDisplayStyleResolved;
					}
					else if ( this.UnderlyingTool.OwnerIsMenuInternal )
					{
						PopupMenuTool menu = (PopupMenuTool)this.UnderlyingTool.OwnerInternal;
						// 2/8/05 - JJD Changed from IHotKeyAndAccelDualResolver to ISettingsResolver
						return menu.SettingsResolved.ToolDisplayStyleResolved;
					}
					else if ( this.UnderlyingTool.OwnerIsApplicationMenuArea )
					{
						// JJD 01/07/09 - NA 2009 Vol. 1 - ApplicationMenu
						return this.UnderlyingTool.OwningApplicationMenuArea.SettingsResolved.ToolDisplayStyleResolved;
					}
				}

				// return the default style if we still didn't come up with one
				return ToolDisplayStyle.DefaultForToolType;
			}
		}

		#endregion DisplayStyleResolved

		#region DefaultSize

		/// <summary>
		/// Gets the default size of the tool.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public virtual System.Drawing.Size DefaultSize
		{
			get
			{
				return new System.Drawing.Size( DEFAULT_TOOL_WIDTH, DEFAULT_TOOL_HEIGHT );
			}
		}

		#endregion DefaultSize

		#region EnabledResolved

		// MRS - NAS 9.1 - UIElement Redesign
		/// <summary>
		/// Gets whether this tool is enabled.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public bool EnabledResolved
		{
			get
			{
				ToolBase underlyingTool = this.UnderlyingTool;

				// A tool with no underlying tool is always disabled.
				if ( underlyingTool == null )
					return false;

				// 
				if ( this is SystemActionTool )
				{
					// A SystemActionTool reports only its own Enabled value and skips every check
					// below.
					return ( (SystemActionTool) this ).Enabled;
				}

				UltraToolbarsManager toolbarsManager = this.ToolbarsManager;

				// The all-disabled-items rule applies only when Office 2007 resolution is
				// enforced.
				bool customizingToOffice2007 = null != toolbarsManager && toolbarsManager.EnforceOffice2007Resolution;
				bool containsAllDisabledItems = customizingToOffice2007 && this.ContainsAllDisabledItems;

				if ( containsAllDisabledItems )
					return false;

				// SSP 5/24/05 - NAS 5.2 Customizing Toolbars
				// May need to show the disabled tools while customizing (via customize dialog).
				// 
				bool customizing = null != toolbarsManager && !toolbarsManager.IsDesignMode 
					&& toolbarsManager.Customizing 
					&& ! ( toolbarsManager.CustomizeDialog is Design.QuickToolCustomizer );

				// While customizing at run time with the full customize dialog, disabled tools are
				// reported as enabled so they can be worked with. The quick customizer does not
				// get this exception.
				if ( ! customizing && ! underlyingTool.SharedProps.Enabled )
					return false;

				// At run time, a control container without a control is disabled. The color picker
				// is exempt.
				if ( this.IsControlContainer && null != toolbarsManager &&
					! toolbarsManager.IsDesignMode &&
					! ( underlyingTool is PopupColorPickerTool ) &&
				     null == this.Control )
					return false;

				if ( null != toolbarsManager && toolbarsManager.Enabled && this.OwnerIsRibbonGroup && customizingToOffice2007 && !this.IsVisible( true, false ) )
					return false;

				// On a ribbon group under Office 2007 resolution, a tool that is not visible is
				// reported as disabled while the manager is enabled.
				return true;
			}
		}

		#endregion EnabledResolved 

		#region Height

		/// <summary>
		/// The resolved height of the tool.
		/// </summary>
		/// <remarks>
		/// <p class="body">The height is determined based off of <see cref="DisplayStyleResolved"/>, the tool's current instanceProps and sharedProps, then its underlying tool.</p>
		/// </remarks>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public int Height // MD 7/26/07 - 7.3 Performance - Changed from internal to public
		{
			get 
			{
				// Updated the calculation code to take into account the display
				// style, but only if we are in a one-line tab
				return this.CalculateHeightResolved(true);
			}
		}

		#endregion Height

		#region Index

		/// <summary>
		/// Index of tool in collection in which it exists.
		/// </summary>
		/// <remarks>
		/// <p class="body">This read only property will return the 0-based index which indicates the relative position of the tool in the collection it participates in. If this tool does not reside in a collection then a -1 is returned.</p>
		/// </remarks>
		[ Browsable( false )]
		[ MergableProperty( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public int Index 
		{
			get
			{
				if ( this.parentCollection != null )
				{
					// The cached index is trusted only if the collection still holds this tool at
					// that slot. Otherwise the collection is searched again and the result is
					// cached.
					if ( this.index >= 0 &&
						this.index < this.parentCollection.Count &&
						this == this.parentCollection.GetItem( this.index ) )
					{
						return this.index;
					}

					
					this.index = this.parentCollection.IndexOf( this );
					return this.index;
				}
				else
				{
					// A tool without a parent collection has no position.
					return -1;
				}
			}
		}

		#endregion Index

		#region InstanceProps

		/// <summary>
		/// Gets an object that represents the instance properties of this tool.
		/// </summary>
		/// <remarks>
		/// <p class="body">Any ToolBase object that is added to a toolbars manager will not have its instance properties created automatically. The Tool Customizer will create these properties when needed so that customizations can be performed.</p>
		/// </remarks>
		[ Browsable( true ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		[ LocalizedDescription("LD_ToolBase_P_InstanceProps")]
		[ LocalizedCategory("LC_Data") ]
		public InstanceProps InstanceProps
		{
			get 
			{
				// A root tool never keeps instance props unless its underlying tool is a popup
				// menu. Any existing props are detached from the change handler and dropped, and
				// null is returned.
				if ( this.IsRootTool && this.UnderlyingTool is PopupMenuTool == false )
				{
					// If this tool is a root tool, we must never have instance props, because setting
					// the properties will make it clone to other instances, which may be part of
					// the merge.
					if ( this.instanceProps != null )
						this.instanceProps.SubObjectPropChanged -= base.SubObjectPropChangeHandler;

					this.instanceProps = null;
					return null;
				}

				// Props are created lazily, so reading this property has a side effect. New props
				// are wired to the change handler so that their changes reach this tool's
				// listeners.
				if ( this.instanceProps == null )
				{
					this.instanceProps = new InstanceProps( this );        
    
					this.instanceProps.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}    
    
				return this.instanceProps;
			}
		}

		/// <summary>
		/// Returns true if the InstanceProps object has been created and contains at least one property that has been set.
		/// </summary>
		/// <returns>True if the InstanceProps object has been created and contains at least one property that has been set.</returns>
		protected bool ShouldSerializeInstanceProps()
		{
			// The check here is on this tool's type, while the getter checks the underlying tool's
			// type.
			if ( this.IsRootTool && this is PopupMenuTool == false )
				return false;

			// Props shared with the tool this one was cloned from are not written a second time.
			if ( this.instanceProps == null )
				return false;

			if ( this.clonedFromTool != null && this.clonedFromTool.instanceProps == this.instanceProps )
				return false;

			return this.instanceProps.ShouldSerialize();
		}

		/// <summary>
		/// Restores all propeties of the InstanceProps object to their default values.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetInstanceProps()
		{
			// This does nothing when no props were ever created, and it does not create any.
			if ( this.instanceProps != null )
				this.instanceProps.Reset();
		}

		internal bool HasInstanceProps
		{
			get
			{
				// Reading the field avoids the lazy creation done by the InstanceProps getter.
				return null != instanceProps;
			}
		}

		#endregion InstanceProps

		#region IsActiveTool

		/// <summary>
		/// Gets or sets whether this tool has focus.
		/// </summary>
		/// <remarks>
		/// <p class="body">This is the equivalent of setting the <see cref="UltraToolbarsManager.ActiveTool"/> to this tool.</p>
		/// </remarks>
		/// <seealso cref="ToolbarsManager"/>
		/// <seealso cref="UltraToolbarsManager.ActiveTool"/>
		[ Browsable( false )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool IsActiveTool 
		{
			get
			{
				// Added IsActiveTool convenience property.
				// 
				UltraToolbarsManager tm = this.ToolbarsManagerInControl;

				// A root tool also counts as active when the active tool is one of its instances.
				if ( null != tm && null != tm.ActiveTool && ( tm.ActiveTool == this || tm.ActiveTool.UnderlyingTool == this ))
					return true;

				return false;
			}
			set
			{
				// Both setting to true and setting to false require a manager in a control.
				if ( null == this.ToolbarsManagerInControl )
					throw new InvalidOperationException( SR.GetString( "LE_V2_Exception_43" ) );

				if ( value )
				{
					ToolbarsManager.ActiveTool = this;
				}
				else
				{
					// Setting false clears ActiveTool even when a different tool currently holds
					// it.
					ToolbarsManager.ActiveTool = null;
				}
			}
		}

		#endregion // IsActiveTool

		#region IsFirstInGroupResolved

		/// <summary>
		/// Gets a value that specifies if this tool is the first item displayed in the menu, or the first item displayed in the toolbar
		/// since the previous item had "IsFirstInGroup" set to true.
		/// </summary>
		/// <remarks>
		/// <p class="body">When a separator is needed between tools, set this property to true for the appropriate tools. If no separators are used then 
		/// avoid using this property. The lead in tool will not have its <b>IsFirstInGroup</b> property set.</p>
		/// </remarks>
		/// <seealso cref="InstanceProps.IsFirstInGroup"/>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[ Browsable( false ) ]
		public bool IsFirstInGroupResolved
		{
			get
			{
				// Return false for the task pane header menu tool when the header label is shown in the toolbar
				if ( this is TaskPaneToolbarMenuTool &&
						this.OwningToolbarInternal != null &&
						this.OwningToolbarInternal.OwningTaskPaneToolbar != null &&
						this.OwningToolbarInternal.OwningTaskPaneToolbar.ShowHeaderLabelInToolbar )
					return false;

				// A customized value wins. Otherwise the field is read so that no instance props
				// are created. Without props the result is false.
				if ( this.ShouldSerializeCustomizedIsFirstInGroup( true ) )
					return this.CustomizedIsFirstInGroup == DefaultableBoolean.True;

				return this.instanceProps != null && this.instanceProps.IsFirstInGroup;
			}
		}

		#endregion IsFirstInGroupResolved

		#region IsRootTool

		/// <summary>
		/// Indicates if this tool is the root tool. This is the tool that belongs directly to the toolbars manager.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property returns true if this tool is the root tool. A root tool is one that exists in the tools collection off of the toolbars manager.</p>
		/// </remarks>
		[ Browsable( false )]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public bool IsRootTool 
		{
			// If the object was removed from the collection, the second parent collection ref
			// will be null so use that to determine if ths is a root tool.
			//
			get { return this.ParentCollection != null && this.ParentCollection.OwnerIsToolbarsManager; }
		}

		#endregion IsRootTool

		#region Key

		/// <summary>
		/// Gets or sets the key for this instance that is unique in the collection it is being added to.
		/// </summary>
		/// <value>Unique identifier for this subobject.</value>
		[MergableProperty( false )] 
		[ LocalizedDescription("LD_ToolBase_P_Key")]
		[ LocalizedCategory("LC_Data") ] 
		public override string Key
		{
			get
			{
				return base.Key;
			}
			set
			{
				// An empty key always throws, both at design time and at run time.
				if ( value == null ||
					 value == string.Empty ||
					 value.Length < 1 )
				{
					throw new ArgumentNullException( SR.GetString( "LE_V2_Exception_64" ) );
				}

				// When the toolbars manager is in the design mode, we allow for changing it.
				//
				if ( this.ToolbarsManager != null && !this.ToolbarsManager.IsDesignMode )
					throw new NotSupportedException( SR.GetString( "LE_V2_Exception_54" ) );
				else if ( this.Key.Equals( value ) )
				{
					// The toolbars manager can call with value the same as the one already
					// assigned. Don't thrown invalid key exception in that case.
					return;
				}

				// At run time with a manager, even an unchanged key throws above. The early return
				// for an equal key applies only at design time or when there is no manager.
				this.VerifyCanBeModified();

				// SSP 5/14/03 UWT
				// Added support for generating more friendly exceptions if some other place in the tools collection 
				// already contains a tool with the same key. Also do it in the Tool base class in addition
				// to the Toolbars Manager. Notice is that if user has a toolbar that has other toolbars
				// on it, then when the user resets the customizations the tools collection will contain
				// the tools that the other toolbars were already added to. If we didn't do this check here,
				// then we will unintentially generating exceptions for having duplicate keys.
				//
				ToolBase rootTool = this.SharedProps.RootTool;

				// The new key is validated against the manager's tools before anything is
				// assigned. A duplicate therefore leaves this tool, the root tool and all
				// instances with the old key.
				if ( null != rootTool )
					if ( null != this.ToolbarsManager )
						this.ToolbarsManager.Tools.ValidateKeyChange( rootTool, value );

				//
				// Set the key used to look up underlying tool.
				//
				base.Key = value;

				// Added code below which adds the old tool only if it's not the top-level tool.
				// We need to do this because I added a code insert on setting the key which
				// adds the top-level tool when the key is changed. That means if we simply
				// added another tool with the new key it would create a second toolbar in
				// the root level. However if the key is changed then we need to add the old
				// tool with the new key so de-serialization works.
				//
				if ( null != rootTool )
				{
					// The root tool and every instance share one key. The change is pushed to each
					// of them so that later lookups of the underlying tool still succeed.
					if ( !this.IsRootTool )
						rootTool.InternalSetKey( value );

					foreach ( ToolBase tool in this.SharedProps.ToolInstances )
						tool.InternalSetKey( value );
				}

				// notify the listeners
				this.NotifyPropChange( PropertyIds.Key );
			}
		}

		/// <summary>
		/// Returns true if the Key property of the Tool object needs to be persisted.
		/// </summary>
		/// <returns>True if the Key property of the Tool object needs to be persisted else false</returns>
		public override bool ShouldSerializeKey()
		{
			// The key is never persisted by this check. GetObjectData writes it explicitly
			// instead.
			return false;
		}

		#endregion Key 
		#endregion Properties
	}
}
