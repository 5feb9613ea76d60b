#pragma warning disable 1591,1587,1574
namespace Infragistics.Win.UltraWinToolbars {
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Drawing.Printing;
	using System.Net.Cache;
	using System.Reflection;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters;
	using System.Security;
	using System.Security.Cryptography;
	using System.Security.Policy;
	using System.Security.Principal;
	using System.Text;
	using System.Timers;
	using System.Xml.Serialization;
	using Microsoft.Win32;
	using System.Runtime.Serialization.Formatters.Soap;
	using Infragistics.Shared.Serialization;
	using Infragistics.Shared;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Shared.Collections;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinTabs;
	using Infragistics.Win.Misc;

	/// <summary>
	/// An object that stores information about the Ribbon UI element
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class Ribbon : SubObjectBase, ISerializable, IDeserializationCallback, IKeyTipContainer
	{
		#region Member Variables
		
		// Changed to a constant so it can be used where needed and we can reset the property back to its default value
		private const string DefaultCaption	= null;

		private const bool DefaultIsMinimized = false;
        private const bool DefaultVisible = false;

        // Made constant so we can use in expressions
		internal const DockedPosition RibbonDockedPosition = DockedPosition.Top;
		
        // Made constant so we can use in expressions
		internal const int GroupPaddingVertical = 1;
        internal const int GroupPaddingHorizontal = 1;

        // Made constant so we can use in expressions
		internal const int PreDialogBoxLauncherPadding = 2;

		// Made constant so we can use in expressions
		internal const RibbonLayoutItemDirection NoDirection = (RibbonLayoutItemDirection)(-1);

		private string						caption;


		private string						captionInactive;
		private bool						isMinimized;
		private bool						visible;
		private ContextualTabGroupCollection	contextualTabGroups;
		private ApplicationMenu				applicationMenu;
		private QuickAccessToolbar			quickAccessToolbar;
		private RibbonGroupSettings			groupSettings;
		private RibbonTabCollection			tabs;
		private RibbonTabSettings			tabSettings;
		private UIElementBorderStyle		groupBorderStyle;
		private Image						applicationMenuButtonImage;
		private string						accessibleDescription;

        private AccessibleObject accessibleObject;
        private AccessibleObject ribbonCaptionAreaAccessibilityObject;
        private AccessibleObject ribbonCaptionMinimizeButtonAccessibilityObject;
        private AccessibleObject ribbonCaptionMaximizeButtonAccessibilityObject;
        private AccessibleObject ribbonCaptionCloseButtonAccessibilityObject;
        private AccessibleObject ribbonTabItemAreaAccessibilityObject;
        private AccessibleObject ribbonGroupAreaAccessibilityObject;
        private AccessibleObject ribbonTabPagerButtonLeftAccessibilityObject;
        private AccessibleObject ribbonTabPagerButtonRightAccessibilityObject;
        private AccessibleObject ribbonGroupAreaPagerButtonLeftAccessibilityObject;
        private AccessibleObject ribbonGroupAreaPagerButtonRightAccessibilityObject;

		private NonInheritedRibbonTabs nonInheritedRibbonTabs;
		private NonInheritedContextualTabGroups nonInheritedContextualTabGroups;

		private RibbonMetrics				metrics;
		private UltraToolbarsManager		toolbarsManager;
		private ITabProvider				tabProvider;
		private TabManager					tabManager;
		private RibbonTab					selectedTab;
		private bool						isSettingSelectingTab;

		private AppearancesManager			appearances;

		private bool						wasHiddenOnLastContainerExtentChange;

        /// <summary>
		/// <see cref="RibbonTabMenuAgent"/> object that is used to expand and contract the tab that are interepreted to collapsed
		/// </summary>
		private RibbonTabMenuAgent			tabMenuAgent;

		private RibbonTab					designerAddTab;

		private RibbonTabItemToolbar		tabItemToolbar;

		private bool						suppressTabManagerSelectEvents;

		private bool						refreshingDockAreaSize;

		// The delegates are only created once and that instance is used afterwards
		private RibbonPagerAreaUIElement.ScrollPositionCallback scrollPositionChangedCallback;
		private RibbonPagerAreaUIElement.ScrollPositionCallback tabItemAreaScrolledCallback;

		private int							tabItemAreaScrollPos;
		private RibbonItem					itemWithFocus;

        private string lastDockWithinContainerText;

		private KeyTipManager keyTipManager;

		private bool						hasInheritedTabs;
		private bool						hasInheritedContextualTabGroups;

		private int							lastRibbonContainerExtent = -1;
		private SplitMonitorAction			pendingDropDownSplitMonitorAction = SplitMonitorAction.None;
		private bool						allowMinimizeRibbonDropDown = true;
		#endregion // Member Variables

		#region Constructors

		/// <summary>
		/// Only the manager is stored here. Every sub-object is created lazily by its property.
		/// </summary>
		internal Ribbon( UltraToolbarsManager toolbarsManager )
        {
            this.toolbarsManager = toolbarsManager;
        }

        // Protected so it can be overridden by inheriting classes.
		protected Ribbon( SerializationInfo info, StreamingContext context )
        {
			// Entries are matched by name, so their order in the stream does not matter and
			// unknown names are skipped. Field initializers run before this body, so a threshold
			// missing from the stream stays at -1.
			SerializationInfoEnumerator en = info.GetEnumerator();
			SerializationEntry entry;
			while ( en.MoveNext( ) )
			{
				entry = en.Current;
				switch( entry.Name )
				{
					case "AccessibleDescription":
						accessibleDescription = (string)Utils.DeserializeProperty( entry, typeof( string ), accessibleDescription );
						break;
					case "Appearances":
						appearances = (AppearancesManager)Utils.DeserializeProperty( entry, typeof( AppearancesManager ), appearances );
						break;
					case "AutoCollapseThresholdHorizontal":
						autoCollapseThresholdHorizontal = (int)Utils.DeserializeProperty( entry, typeof( int ), autoCollapseThresholdHorizontal );
						break;
					case "AutoCollapseThresholdVertical":
						autoCollapseThresholdVertical = (int)Utils.DeserializeProperty( entry, typeof( int ), autoCollapseThresholdVertical );
						break;
					case "Caption":
						caption = (string)Utils.DeserializeProperty( entry, typeof( string ), caption );
						break;
					case "CaptionInactive":
						captionInactive = (string)Utils.DeserializeProperty( entry, typeof( string ), captionInactive );
						break;
					case "ContextualTabGroups":
						contextualTabGroups = (ContextualTabGroupCollection)Utils.DeserializeProperty( entry, typeof( ContextualTabGroupCollection ), contextualTabGroups );
						break;
					case "ApplicationMenu":
						applicationMenu = (ApplicationMenu)Utils.DeserializeProperty( entry, typeof( ApplicationMenu ), applicationMenu );
						break;
					case "ApplicationMenuButtonImage":
						applicationMenuButtonImage = (Image)Utils.DeserializeProperty( entry, typeof( Image ), applicationMenuButtonImage );
						break;
					case "GroupBorderStyle":
						groupBorderStyle = (UIElementBorderStyle)Utils.DeserializeProperty( entry, typeof( UIElementBorderStyle ), groupBorderStyle );
						break;
					case "GroupSettings":
						groupSettings = (RibbonGroupSettings)Utils.DeserializeProperty( entry, typeof( RibbonGroupSettings ), groupSettings );
						break;
					case "IsMinimized":
						isMinimized = (bool)Utils.DeserializeProperty( entry, typeof( bool ), isMinimized );
						break;
					case "QuickAccessToolbar":
						quickAccessToolbar = (QuickAccessToolbar)Utils.DeserializeProperty( entry, typeof( QuickAccessToolbar ), quickAccessToolbar );
						break;
					case "SelectedTab":
						selectedTab = (RibbonTab)Utils.DeserializeProperty( entry, typeof( RibbonTab ), selectedTab );
						break;
					case "Tabs":
						tabs = (RibbonTabCollection)Utils.DeserializeProperty( entry, typeof( RibbonTabCollection ), tabs );
						break;
					case "TabSettings":
						tabSettings = (RibbonTabSettings)Utils.DeserializeProperty( entry, typeof( RibbonTabSettings ), tabSettings );
						break;
					case "Visible":
						visible = (bool)Utils.DeserializeProperty( entry, typeof( bool ), visible );
						break;
					case "Tag":

						this.DeserializeTag( entry );
						break;
				}
			}
        }

        #endregion //Constructors

        #region Properties

			#region Public Properties

				#region AccessibleDescription

        /// <summary>
        /// Gets or sets a string describing the object to accessibility clients.
        /// </summary>
        [LocalizedDescription("LD_Ribbon_P_AccessibleDescription")]
        [LocalizedCategory("LC_Accessibility")]
        public string AccessibleDescription
        {
            get
            {
                return this.accessibleDescription;
            }
            set
            {
                // Only a real change stores the value and raises a notification. Assigning the
                // current value does nothing.
                if (value != this.accessibleDescription)
                {
                    this.accessibleDescription = value;
                    this.NotifyPropChange(PropertyIds.AccessibleName);
                }
            }
        }

		/// <summary>
		/// Determines if the AccessibleDescription should be persisted
		/// </summary>
		/// <returns>True, if the AccessibleDescription should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeAccessibleDescription() 
		{
			// Null and empty are both treated as unset and are not persisted.
			return this.accessibleDescription != null &&
				 this.accessibleDescription.Length > 0; 
		}

		/// <summary>
		/// Resets the AccessibleDescription
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAccessibleDescription() 
		{
			// Goes through the setter, so a notification is raised only if a description was set.
			this.AccessibleDescription = null;
        }

        /// <summary>
        /// Gets the accessible object for this Ribbon.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public AccessibleObject AccessibilityObject
        {
            // The object is created on first read and kept in accessibleObject. When a manager
            // exists, it comes from CreateAccessibilityInstance.
            get
            {
                if (this.accessibleObject == null)
                {
					// Use the UltraToolbarsManager instead, because it allows the user to override the implementation
					// through the ReplaceDefaultAccessibleObject event.
					if (this.ToolbarsManager != null)
					{
						this.accessibleObject = this.ToolbarsManager.CreateAccessibilityInstance(this);
						return this.accessibleObject;
					}

					this.accessibleObject = new RibbonAccessibleObject(this).AccessibleObject;
                }

                return this.accessibleObject;
            }
        }

				#endregion AccessibleDescription

				#region AutoCollapseThresholdHorizontal
		
		/// <summary>
		/// -1 is both the default and the "not set" marker used by the resolved property.
		/// </summary>
		private int autoCollapseThresholdHorizontal = DefaultAutoCollapseThreshold;

		// Made constant so we can use in expressions
		private const int OfficeAutoCollapseThresholdVertical = 250;
		private const int OfficeAutoCollapseThresholdHorizontal = 300;

		// Made constant so we can use in expressions
        private const int DefaultAutoCollapseThreshold = -1;

		/// <summary>
		/// Determines whether the RibbonTab elements will collapse when the Ribbon element shrinks below a specified size. 
		/// </summary>
		[DefaultValue(DefaultAutoCollapseThreshold)]
		[LocalizedDescription("LD_Ribbon_P_AutoCollapseThresholdHorizontal")]
		[LocalizedCategory("LC_Behavior")]
		public int AutoCollapseThresholdHorizontal 
		{
			get
			{
				return this.autoCollapseThresholdHorizontal;
			}
			// -1 means "not set" and is the smallest value accepted. The range check runs before
			// the compatibility check, so -5 always gives ArgumentOutOfRangeException. While the
			// manager enforces the Office 2007 resolution, only 300 or -1 are accepted. This holds
			// whatever container the ribbon is docked in.
			set
			{
				if (value != this.autoCollapseThresholdHorizontal)
				{
					if (value < DefaultAutoCollapseThreshold)
                    {
                        throw new ArgumentOutOfRangeException( SR.GetString( "Ribbon_MinimumThreshold_Exception" ) );
                    }

					if (value != OfficeAutoCollapseThresholdHorizontal && 
						value != DefaultAutoCollapseThreshold && 
						this.toolbarsManager != null && 
						this.toolbarsManager.EnforceOffice2007Resolution)
					{
						throw new InvalidOperationException(SR.GetString("CannotChangeAutoThresholdWhenCompatibilityIsEnabled"));
					}
					
					// The field is stored before VerifyAutoCollapseState so the check runs against
					// the new threshold.
					this.autoCollapseThresholdHorizontal = value;
					this.VerifyAutoCollapseState();
					this.NotifyPropChange(PropertyIds.AutoCollapseThresholdHorizontal);
				}
			}
		}

		/// <summary>
		/// Returns the effective <see cref="AutoCollapseThresholdHorizontal"/> value used by the ribbon.
		/// </summary>
		/// <remarks>
		/// <p class="body">The resolved value takes into account the the <see cref="ToolbarsManager"/>'s <see cref="UltraToolbarsManager.DockWithinContainer"/>.  If the 
		/// <b>DockWithinContainer</b> is a Form and this value has not been set, <b>AutoCollapseThresholdHorizontalResolved</b> will return 
		/// <b>300</b>.</p>
		/// </remarks>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int AutoCollapseThresholdHorizontalResolved
		{
			// Resolution order: enforced Office 2007 resolution inside a Form gives 300, then an
			// explicit value, then 300 for any Form, otherwise 0. Example: unset and docked in a
			// UserControl gives 0. An explicit 0 also gives 0, because only -1 falls through.
			get
			{
				bool isDockedWithinForm = this.toolbarsManager != null && this.toolbarsManager.DockWithinContainer is Form;
				bool enforceOffice2007Resolution = isDockedWithinForm && this.toolbarsManager.EnforceOffice2007Resolution;

				// If we are enforcing the office 2007 resolution, the value is fixed.
				if (enforceOffice2007Resolution)
				{
					return Ribbon.OfficeAutoCollapseThresholdHorizontal;
				}

				if (this.autoCollapseThresholdHorizontal != Ribbon.DefaultAutoCollapseThreshold)
				{
					return this.autoCollapseThresholdHorizontal;
				}

				if (isDockedWithinForm)
				{
					return Ribbon.OfficeAutoCollapseThresholdHorizontal;
				}

				return 0;
			}
		}

				#endregion AutoCollapseThresholdHorizontal

				#region AutoCollapseThresholdVertical

		/// <summary>
		/// Starts at -1 like the horizontal threshold, meaning "not set".
		/// </summary>
		private int autoCollapseThresholdVertical = DefaultAutoCollapseThreshold;

		/// <summary>
		/// Determines whether the RibbonTab elements will collapse when the height of the ribbon area shrinks below a specified size. 
		/// </summary>
		[DefaultValue(DefaultAutoCollapseThreshold)]
		[LocalizedDescription("LD_Ribbon_P_AutoCollapseThresholdVertical")]
		[LocalizedCategory("LC_Behavior")]
		public int AutoCollapseThresholdVertical 
		{
			get
			{
				return this.autoCollapseThresholdVertical;
			}
			// Same rules as the horizontal threshold, with 250 as the only value other than -1
			// allowed under the enforced resolution.
			set
			{
				if (value != this.autoCollapseThresholdVertical)
				{
					if (value < DefaultAutoCollapseThreshold)
                    {
						throw new ArgumentOutOfRangeException( SR.GetString( "Ribbon_MinimumThreshold_Exception" ) );
                    }

					if (value != OfficeAutoCollapseThresholdVertical && 
						value != DefaultAutoCollapseThreshold && 
						this.toolbarsManager != null && 
						this.toolbarsManager.EnforceOffice2007Resolution)
					{
						throw new InvalidOperationException(SR.GetString("CannotChangeAutoThresholdWhenCompatibilityIsEnabled"));
					}

					this.autoCollapseThresholdVertical = value;
					this.VerifyAutoCollapseState();

					this.NotifyPropChange(PropertyIds.AutoCollapseThresholdVertical);
				}
			}
		}

		/// <summary>
		/// Returns the effective <see cref="AutoCollapseThresholdVertical"/> value used by the ribbon.
		/// </summary>
		/// <remarks>
		/// <p class="body">The resolved value takes into account the the <see cref="ToolbarsManager"/>'s <see cref="UltraToolbarsManager.DockWithinContainer"/>.  If the 
		/// <b>DockWithinContainer</b> is a Form and this value has not been set, <b>AutoCollapseThresholdVerticalResolved</b> will return 
		/// <b>250</b>.</p>
		/// </remarks>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public int AutoCollapseThresholdVerticalResolved
		{
			// Resolution order: enforced resolution inside a Form gives 250, then an explicit
			// value, then 250 for any Form, otherwise 0. Example: unset, not enforced and docked
			// in a Form gives 250.
			get
			{
				bool isDockedWithinForm = this.toolbarsManager != null && this.toolbarsManager.DockWithinContainer is Form;
				bool enforceOffice2007Resolution = isDockedWithinForm && this.toolbarsManager.EnforceOffice2007Resolution;

				// If we are enforcing the office 2007 resolution, the value is fixed.
				if (enforceOffice2007Resolution)
				{
					return Ribbon.OfficeAutoCollapseThresholdVertical;
				}

				if (this.autoCollapseThresholdVertical != Ribbon.DefaultAutoCollapseThreshold)
				{
					return this.autoCollapseThresholdVertical;
				}

				if (isDockedWithinForm)
				{
					return Ribbon.OfficeAutoCollapseThresholdVertical;
				}

				return 0;
			}
		}

				#endregion AutoCollapseThresholdVertical

				#region Caption

		/// <summary>
		/// The text that will be displayed in the ribbon caption area.
		/// </summary>
		[DefaultValue(DefaultCaption)]
		[LocalizedDescription("LD_Ribbon_P_Caption")]
		[LocalizedCategory("LC_Appearance")]
		[Editor("Infragistics.Win.FormattedLinkLabel.Design.FormattedTextUITypeEditor, Pelvalio.Win.v6.3.Design, Version=6.3.20063.1091, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string Caption
		{
			get
			{
				return this.caption;
			}
			set
			{
				// A real change dirties the caption metrics so the parsed caption is rebuilt
				// before it is drawn.
				if (value != this.caption)
				{
					this.caption = value;
					this.Metrics.Dirty(RibbonMetricsFlags.RibbonCaptionChanged);
					this.NotifyPropChange(PropertyIds.Caption);
				}
			}
		}

				#endregion Caption

				#region CaptionInactive

		/// <summary>
		/// The text that will be displayed in the ribbon caption area when the caption is drawn as inactive.
		/// </summary>
		[DefaultValue(DefaultCaption)]
		[LocalizedDescription("LD_Ribbon_P_CaptionInactive")]
		[LocalizedCategory("LC_Appearance")]
		[Editor("Infragistics.Win.FormattedLinkLabel.Design.FormattedTextUITypeEditor, Pelvalio.Win.v6.3.Design, Version=6.3.20063.1091, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string CaptionInactive
		{
			get
			{
				return this.captionInactive;
			}
			set
			{
				if (value != this.captionInactive)
				{
					this.captionInactive = value;
					this.Metrics.Dirty(RibbonMetricsFlags.RibbonCaptionChanged);
					this.NotifyPropChange(PropertyIds.CaptionInactive);
				}
			}
		}

		/// <summary>
		/// Falls back from caption to captionInactive to the container caption, so setting either
		/// text alone still shows on both states. Only null falls through.
		/// </summary>
		internal string CaptionActiveResolved
		{
			get
			{
				string caption = this.caption;

				if (caption == null)
					caption = this.captionInactive;

				if (caption == null)
					caption = this.DockWithinContainerCaption;

				return caption;
			}
		}

		/// <summary>
		/// Mirror of CaptionActiveResolved with the two captions tried in the opposite order.
		/// </summary>
		internal string CaptionInactiveResolved
		{
			get
			{
				string captionInactive = this.captionInactive;

				if (captionInactive == null)
					captionInactive = this.caption;

				if (captionInactive == null)
					captionInactive = this.DockWithinContainerCaption;

				return captionInactive;
			}
		}		
		
		internal string DockWithinContainerCaption
		{
			// The result is written into lastDockWithinContainerText on every read, so this getter
			// has a side effect. It returns empty when there is no manager or container, or when
			// neither branch applies.
			get
			{
				string ret = string.Empty;

				if (this.toolbarsManager != null && this.toolbarsManager.DockWithinContainer != null)
				{
					Form form = this.toolbarsManager.DockWithinContainer as Form;

					// At design time the container's Text is read through TypeDescriptor rather
					// than the Text member. If the descriptor is missing, the value stays empty;
					// if the value is not a string, the result is null.
					if (toolbarsManager.IsDesignMode && 
						form != null &&
						this.toolbarsManager.FormDisplayStyle != FormDisplayStyle.Disabled)
					{
						PropertyDescriptor property = TypeDescriptor.GetProperties(this.toolbarsManager.DockWithinContainer)["Text"];
						
						if (property != null)
							ret = property.GetValue(this.toolbarsManager.DockWithinContainer) as string;
					}
					else if (toolbarsManager.IsFormRounded && null != form)
					{
						// if the form is maximized and an mdi child, dont use the form's text
						if ( !form.IsMdiChild || form.WindowState != FormWindowState.Maximized )
							ret = toolbarsManager.DockWithinContainer.Text;
					}
				}

				this.lastDockWithinContainerText = ret;

				return ret;
			}
		}

		internal Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue CurrentCaptionValue
		{
			get
			{
				// The parsed caption values come from Metrics, which is why both caption setters
				// dirty RibbonCaptionChanged.
				if ( false == this.DrawCaptionAsActive )
					return this.Metrics.ParsedRibbonCaptionInactive;

				return this.Metrics.ParsedRibbonCaption;
			}
		}

				#endregion CaptionInactive

				#region CaptionAreaAppearance

		/// <summary>
		/// Returns or sets the object that returns the current appearance object for the <see cref="RibbonCaptionAreaUIElement"/>.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_Ribbon_P_CaptionAreaAppearance")]
		public AppearanceBase CaptionAreaAppearance
		{
			// Slot 2 of the appearance manager belongs to the caption area. Each appearance
			// property needs its own slot, so reusing 2 would make two properties share one
			// appearance.
			get { return this.AppearanceManager.GetAppearance(2); }
			set { this.AppearanceManager.SetAppearance(2, value); }
		}

		/// <summary>
		/// Indicates if the <see cref="CaptionAreaAppearance"/> property has been set.
		/// </summary>
		/// <seealso cref="CaptionAreaAppearance"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasCaptionAreaAppearance
		{
			get { return this.AppearanceManager.HasAppearance(2); }
		}

		/// <summary>
		/// Method used by the VS designer to determine if the <see cref="CaptionAreaAppearance"/> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeCaptionAreaAppearance()
		{
			return this.AppearanceManager.ShouldSerializeAppearance(2);
		}

		/// <summary>
		/// Resets the value of the <see cref="CaptionAreaAppearance"/> property to its default value.
		/// </summary>
		public void ResetCaptionAreaAppearance()
		{
			this.AppearanceManager.ResetAppearance(2);
		}

				#endregion CaptionAreaAppearance

				#region CaptionAreaActiveAppearance

		/// <summary>
		/// Returns or sets the object that returns the current appearance object for the <see cref="RibbonCaptionAreaUIElement"/> when the <see cref="Ribbon"/> 
		/// has the focus.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_Ribbon_P_CaptionAreaActiveAppearance")]
		public AppearanceBase CaptionAreaActiveAppearance
		{
			// Slot 3 belongs to the active caption area. Get, Has, ShouldSerialize and Reset below
			// must all use the same slot.
			get { return this.AppearanceManager.GetAppearance(3); }
			set { this.AppearanceManager.SetAppearance(3, value); }
		}

		/// <summary>
		/// Indicates if the <see cref="CaptionAreaActiveAppearance"/> property has been set.
		/// </summary>
		/// <seealso cref="CaptionAreaActiveAppearance"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasCaptionAreaActiveAppearance
		{
			get { return this.AppearanceManager.HasAppearance(3); }
		}

		/// <summary>
		/// Method used by the VS designer to determine if the <see cref="CaptionAreaActiveAppearance"/> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeCaptionAreaActiveAppearance()
		{
			return this.AppearanceManager.ShouldSerializeAppearance(3);
		}

		/// <summary>
		/// Resets the value of the <see cref="CaptionAreaActiveAppearance"/> property to its default value.
		/// </summary>
		public void ResetCaptionAreaActiveAppearance()
		{
			this.AppearanceManager.ResetAppearance(3);
		}

				#endregion CaptionAreaActiveAppearance

				#region ContextualTabGroups

		/// <summary>
		/// Returns a collection of <see cref="ContextualTabGroup"/> objects.
		/// </summary>
        [LocalizedDescription("LD_Ribbon_P_ContextualTabGroups")]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ContextualTabGroupCollection ContextualTabGroups
        {
            get
            {
                // Created on first read and subscribed to SubObjectPropChangeHandler once, at
                // creation, so changes inside the collection reach this ribbon.
                if (null == this.contextualTabGroups )
                {
                    this.contextualTabGroups = new ContextualTabGroupCollection( this );
                    this.contextualTabGroups.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.contextualTabGroups;
            }
        }

		/// <summary>
		/// Returns true if contextual group tabs need to be persisted.
		/// </summary>
        public bool ShouldSerializeContextualTabGroups()
        {
            // Reads the field, not the property, so a check on a ribbon with no groups does not
            // create an empty collection. An empty collection is not persisted either.
            return this.contextualTabGroups != null &&
                 this.contextualTabGroups.Count > 0;
        }

		/// <summary>
		/// Removes all contextual tab groups.
		/// </summary>
        public void ResetContextualTabGroups()
        {
			// Perform a smarter reset at design-time so that only the groups
			// which are not inherited are removed.
			//
            if (this.IsDesignMode && this.hasInheritedContextualTabGroups)
			{
				for (int i = this.contextualTabGroups.Count - 1; i >= 0; i--)
				{
					if (this.contextualTabGroups[i].Inherited == false)
						this.contextualTabGroups.RemoveAt(i);
				}
			}
			else if (this.contextualTabGroups != null)
                this.contextualTabGroups.Clear();
        }

				#endregion ContextualTabGroups

				#region ApplicationMenu

		/// <summary>
		/// Returns an <see cref="ApplicationMenu"/> object that corresponds to the drop down when the <see cref="ApplicationMenuButton"/> is pressed.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_Ribbon_P_ApplicationMenu")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ApplicationMenu ApplicationMenu
		{
			get
			{
				// Created lazily and hooked to SubObjectPropChangeHandler once. Code that must not
				// create the menu should test HasApplicationMenu instead of reading this property.
				if (this.applicationMenu == null)
				{
					this.applicationMenu = new ApplicationMenu(this);
					this.applicationMenu.SubObjectPropChanged += SubObjectPropChangeHandler;
				}

				return this.applicationMenu;
			}
		}
	
		/// <summary>
		/// Determines if the ApplicationMenu should be persisted
		/// </summary>
		/// <returns>True, if the ApplicationMenu should be persisted</returns>
		public bool ShouldSerializeApplicationMenu()
		{
			// HasApplicationMenu is tested first so that serialization checks never create the
			// menu.
			return this.HasApplicationMenu && this.applicationMenu.ShouldSerialize();
		}

		/// <summary>
		/// Resets the ApplicationMenu
		/// </summary>
		public void ResetApplicationMenu()
		{
			// The property is read only after HasApplicationMenu is true, so a reset never creates
			// a menu.
			if (this.HasApplicationMenu)
				this.ApplicationMenu.Reset();
		}

		internal bool HasApplicationMenu
		{
			get
			{
				return null != this.applicationMenu;
			}
		}

				#endregion ApplicationMenu

						#region ApplicationMenuButtonImage

		/// <summary>
		/// The 16x16 image displayed in the <see cref="ApplicationMenuButton"/>
		/// </summary>
		[LocalizedDescription("LD_Ribbon_P_ApplicationMenuButtonImage")]
		[Editor(typeof(Infragistics.Win.Design.ImageEditorEx), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(null)]
		[LocalizedCategory("LC_Appearance")]
		public Image ApplicationMenuButtonImage
		{
			get
			{
				return this.applicationMenuButtonImage;
			}

			set
			{
				// Compared by reference, so assigning the same Image instance raises no
				// notification.
				if (value != this.applicationMenuButtonImage)
				{
					this.applicationMenuButtonImage = value;
					this.NotifyPropChange(PropertyIds.ApplicationMenuButtonImage);
				}
			}
		}

				#endregion ApplicationMenuButtonImage

				#region GroupBorderStyle

		/// <summary>
		/// A <see cref="Infragistics.Win.UIElementBorderStyle"/> enumeration value indicating the border of the <see cref="RibbonGroupUIElement"/> objects.
		/// </summary>
		[LocalizedDescription("LD_Ribbon_P_GroupBorderStyle")]
		[LocalizedCategory("LC_Appearance")]
		public UIElementBorderStyle GroupBorderStyle
		{
			get
			{
				return this.groupBorderStyle;
			}

			set
			{
				// A real change dirties the GroupBorderStyle metrics as well as notifying
				// listeners.
				if (value != this.groupBorderStyle)
				{
					this.groupBorderStyle = value;
					this.Metrics.Dirty( RibbonMetricsFlags.GroupBorderStyle );
					this.NotifyPropChange(PropertyIds.GroupBorderStyle);
				}
			}
		}

		/// <summary>
		/// Determines if the GroupBorderStyle should be persisted
		/// </summary>
		/// <returns>True, if the GroupBorderStyle should be persisted</returns>
		public bool ShouldSerializeGroupBorderStyle()
		{
			// Default is the unset value. Any other style is persisted.
			return this.groupBorderStyle != UIElementBorderStyle.Default;
		}

		/// <summary>
		/// Resets the GroupBorderStyle
		/// </summary>
		public void ResetGroupBorderStyle()
		{
			this.GroupBorderStyle = UIElementBorderStyle.Default;
		}

		/// <summary>
		/// Returns the resolved <see cref="UIElementBorderStyle"/> used to draw the <see cref="RibbonGroupUIElement"/>'s border.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public UIElementBorderStyle GroupBorderStyleResolved
		{
			get 
			{
				UIElementBorderStyle borderStyle = this.groupBorderStyle;

				// Only Default is resolved from the manager's style. Styles not listed here leave
				// Default in place. The manager is read without a null check.
				if (borderStyle == UIElementBorderStyle.Default)
				{
					// Office2007 gives Rounded1Etched, Office2003 and VisualStudio2005 give
					// Rounded1, OfficeXP gives Etched, and Office2000 gives Dashed.
					switch (this.ToolbarsManager.StyleResolved)
					{
						case ToolbarStyle.Office2007:
							borderStyle = UIElementBorderStyle.Rounded1Etched;
							break;

						case ToolbarStyle.Office2003:
						case ToolbarStyle.VisualStudio2005:
							borderStyle = UIElementBorderStyle.Rounded1;
							break;

						case ToolbarStyle.OfficeXP:
							borderStyle = UIElementBorderStyle.Etched;
							break;

						case ToolbarStyle.Office2000:
							borderStyle = UIElementBorderStyle.Dashed;
							break;
					}
				}

				return borderStyle;
			}
		}

				#endregion GroupBorderStyle

				#region GroupSettings

		/// <summary>
		/// Returns group objects used to store settings which effect the <see cref="RibbonGroup"/> objects.
		/// </summary>
		[LocalizedDescription("LD_Ribbon_P_GroupSettings")]
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RibbonGroupSettings GroupSettings
		{
			get 
			{
				// Created lazily and hooked to SubObjectPropChangeHandler once. HasGroupSettings
				// reports whether creation has happened without triggering it.
				if (null == this.groupSettings)
				{
					this.groupSettings = new RibbonGroupSettings(this);
					this.groupSettings.SubObjectPropChanged += SubObjectPropChangeHandler;
				}

				return this.groupSettings;
			}
		}
	
		/// <summary>
		/// Returns true if the GroupSettings object has been created.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasGroupSettings
		{
			get { return null != this.groupSettings; }
		}

		/// <summary>
		/// Determines if the GroupSettings should be persisted
		/// </summary>
		/// <returns>True, if the GroupSettings should be persisted</returns>
		public bool ShouldSerializeGroupSettings()
		{
			return 
				this.groupSettings != null && 
				this.groupSettings.ShouldSerialize();
		}

		/// <summary>
		/// Resets the GroupSettings
		/// </summary>
		public void ResetGroupSettings()
		{
			if ( this.groupSettings != null )
			{
				this.groupSettings.Reset();
			}
		}

				#endregion GroupSettings

				#region IsMinimized

		/// <summary>
		/// Indicates whether the <see cref="RibbonAreaUIElement"/> is minimized.
		/// </summary>
		[LocalizedDescription("LD_Ribbon_P_IsMinimized")]
		[LocalizedCategory("LC_Behavior")]
		public bool IsMinimized
		{
			get
			{ 
				return this.isMinimized;
			}
			// Minimizing first asks the manager to leave edit mode. If it refuses, the setter
			// returns with the ribbon still expanded, nothing marked dirty and no change
			// notification raised, so callers cannot assume the assignment took effect. Only
			// minimizing is vetoable; restoring always proceeds.
			set 
			{
				if (value != this.isMinimized)
				{
					// if we are going to be minimized then have the manager check
					// with any registered edit control to see if we can go out of
					// edit mode - that is essentially what we are doing if we go
					// from maximized to minimized - we may have been engaged in 
					// editing so check first
					if (value && null != this.ToolbarsManager &&
						false == this.ToolbarsManager.ExitEditMode())
					{
						return;
					}

					// The field is stored before the metrics are dirtied and focus is cleared, so
					// the later steps see the new state. The notification stays last.
					this.isMinimized = value;
					this.Metrics.Dirty( RibbonMetricsFlags.RibbonMinimizedChanged );

					this.ClearItemWithFocus();

					// When minimizing, the active tool and the capture owner are cleared and the
					// tab manager gets no selected tab. The selectedTab field is left alone, so
					// restoring can put the same tab back.
					if ( this.isMinimized )
					{
						// make sure the active tool isn't being tracked etc...
						ToolbarsManager.InternalSetActiveTool( null, false, true );

						this.ToolbarsManager.ToolOwnerWithCapture = null;
						this.InitializeTabManagerSelectedTab( null, true );
					}
					else
					{
						// An open tab drop down belongs to the minimized state, so it is closed
						// before the ribbon expands.
						if (this.HasTabMenuAgent && this.TabMenuAgent.IsOpen)
							this.TabMenuAgent.CloseDropDown(false);

						// The TabManager might not have the correct selected tab, so we must check it.
						if (this.TabManager.SelectedTabItem != this.selectedTab)
							this.InitializeTabManagerSelectedTab(this.selectedTab, true);
					}

					this.NotifyPropChange(PropertyIds.IsMinimized);
				}
			}
		}
 
		/// <summary>
		/// Determines if the IsMinimized should be persisted
		/// </summary>
		/// <returns>True, if the IsMinimized should be persisted</returns>
		protected bool ShouldSerializeIsMinimized()
		{
			// Make sure we don't persist this value in design-time when using the new Office2007 resolution. This is because it is ignored
			// in design-time.
			return this.isMinimized && (this.IsDesignMode == false || this.toolbarsManager == null || this.ToolbarsManager.EnforceOffice2007Resolution == false);
		}

		/// <summary>
		/// Resets the IsMinimized
		/// </summary>
		public void ResetIsMinimized()
		{
			// Goes through the setter, so the edit-mode veto and the tab resync also apply to a
			// reset.
			this.IsMinimized = false;
		}

				#endregion IsMinimized

				#region NonInheritedContextualTabGroups

		/// <summary>
		/// Returns a collection containing the contextual tabgroups defined directly on the current ribbon (e.g. tabgroups that 
		/// are not defined on the parent FormTemplate of the current ribbon).
		/// </summary>
		/// <remarks>
		/// <p class="body">This collection will only contain the tab groups that are defined on the current ribbon but not inherited. This 
		/// is used by the designers to properly serialize the form template.</p>
		/// </remarks>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public NonInheritedContextualTabGroups NonInheritedContextualTabGroups
		{
			get
			{
				// Built over ContextualTabGroups, so the first read also creates that collection
				// if it does not exist.
				if (null == this.nonInheritedContextualTabGroups)
				{
					this.nonInheritedContextualTabGroups =
						new NonInheritedContextualTabGroups(this.ContextualTabGroups);
				}

				return this.nonInheritedContextualTabGroups;
			}
		}

		/// <summary>
		/// Used by the designers to determine if the <see cref="NonInheritedContextualTabGroups"/> collection needs to be serialized.
		/// </summary>
		/// <value>True if the collection needs to be serialized; otherwise false.</value>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeNonInheritedContextualTabGroups()
		{
			// Both conditions are required: nothing is persisted here when Tabs is not persisted,
			// even if non-inherited groups exist.
			return
				this.ShouldSerializeTabs() &&
				this.NonInheritedContextualTabGroups.Count > 0;
		}

		/// <summary>
		/// Used by the designers to reset the <see cref="NonInheritedContextualTabGroups"/> collection.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetNonInheritedContextualTabGroups()
		{
			this.NonInheritedContextualTabGroups.Clear();
		}

				#endregion NonInheritedContextualTabGroups

				#region NonInheritedRibbonTabs

		/// <summary>
		/// Returns a collection containing the non-inherited ribbon tabs (e.g. tabs that are not defined on the parent FormTemplate of the 
		/// current ribbon).
		/// </summary>
		/// <remarks>
		/// <p class="body">This collection will only contain the tabs that are defined on the current ribbon but not inherited. This 
		/// is used by the designers to properly serialize the form template.</p>
		/// </remarks>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public NonInheritedRibbonTabs NonInheritedRibbonTabs
		{
			get
			{
				// Built over Tabs, so the first read also creates the tab collection.
				if (null == this.nonInheritedRibbonTabs)
				{
					this.nonInheritedRibbonTabs =
						new NonInheritedRibbonTabs(this.Tabs);
				}

				return this.nonInheritedRibbonTabs;
			}
		}

		/// <summary>
		/// Used by the designers to determine if the <see cref="NonInheritedRibbonTabs"/> collection needs to be serialized.
		/// </summary>
		/// <value>True if the collection needs to be serialized; otherwise false.</value>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeNonInheritedRibbonTabs()
		{
			// Persisted only when Tabs would be persisted and at least one tab is not inherited.
			return
				this.ShouldSerializeTabs() &&
				this.NonInheritedRibbonTabs.Count > 0;
		}

		/// <summary>
		/// Used by the designers to reset the <see cref="NonInheritedRibbonTabs"/> collection.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetNonInheritedRibbonTabs()
		{
			this.NonInheritedRibbonTabs.Clear();
		}

				#endregion NonInheritedRibbonTabs

				#region QuickAccessToolbar

		/// <summary>
		/// Returns the <see cref="QuickAccessToolbar"/> object associated with this band.
		/// </summary>
		[LocalizedDescription("LD_Ribbon_P_QuickAccessToolbar")]
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public QuickAccessToolbar QuickAccessToolbar
		{
			get 
			{
				// Created lazily and hooked to SubObjectPropChangeHandler once. ShouldSerialize
				// and Reset read the field, so neither creates the toolbar.
				if (null == this.quickAccessToolbar)
				{
					this.quickAccessToolbar = new QuickAccessToolbar(this);
					this.quickAccessToolbar.SubObjectPropChanged += SubObjectPropChangeHandler;
				}
				return this.quickAccessToolbar;
			}
		}
	
		/// <summary>
		/// Determines if the QuickAccessToolbar should be persisted
		/// </summary>
		/// <returns>True, if the QuickAccessToolbar should be persisted</returns>
		public bool ShouldSerializeQuickAccessToolbar()
		{
			return
				this.quickAccessToolbar != null && 
				this.quickAccessToolbar.ShouldSerialize();
		}

		/// <summary>
		/// Resets the QuickAccessToolbar
		/// </summary>
		public void ResetQuickAccessToolbar()
		{
			if ( this.quickAccessToolbar != null )
				this.quickAccessToolbar.Reset();
		}

				#endregion QuickAccessToolbar

				#region TabAreaAppearance

		/// <summary>
		/// Returns or sets the object that returns the current appearance object for the <see cref="RibbonTabAreaUIElement"/>.
		/// </summary>
		[LocalizedDescription("LD_Ribbon_P_TabAreaAppearance")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase TabAreaAppearance
		{
			// Slot 1 belongs to the tab area.
			get { return this.AppearanceManager.GetAppearance(1); }
			set { this.AppearanceManager.SetAppearance(1, value); }
		}

		/// <summary>
		/// Indicates if the <see cref="TabAreaAppearance"/> property has been set.
		/// </summary>
		/// <seealso cref="TabAreaAppearance"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasTabAreaAppearance
		{
			get { return this.AppearanceManager.HasAppearance(1); }
		}

				#endregion TabAreaAppearance
		#endregion Public Properties

        #endregion //Properties
	}
}
#pragma warning restore 1591,1587,1574
