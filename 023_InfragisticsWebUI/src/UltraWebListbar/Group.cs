namespace Infragistics.WebUI.UltraWebListbar
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Collections;
    using System.ComponentModel;
    using System.Text;
	using System.Drawing.Design;
    using Infragistics.WebUI.Design;
    using Infragistics.WebUI.Shared;
    using Style = Infragistics.WebUI.Shared.Style;
    
	/// <summary>
	///     The UltraWebListbar(UWL) groups all of the child <see cref="Item">Item(s)</see> that reside within it.  Each group has its own style, as well as items that live within group.
	/// </summary>
    public class Group : KeyedObjectBase, IStateManager, INamingContainer, ICustomTypeDescriptor
    {
		private const string AccessKeyID = "A";
		private const string StyleEditorType = "Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		private const string GroupsEditorType = "Infragistics.WebUI.UltraWebListbar.Design.GroupsEditor, Pelvalio.WebUI.UltraWebListbar.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
        internal Groups     ownerGroups;
        internal Items      items;
        internal UserControl userControl = null;

        internal HeaderAppearance   headerAppearance = null;
        internal Style              groupStyle = new Style();
        internal Style              defaultItemStyle = new Style();
        internal Style              defaultItemSelectedStyle = new Style();
        internal Style              defaultItemHoverStyle = new Style();
        internal Style              buttonStyle = new Style();
        internal Style              buttonHoverStyle = new Style();
        internal Style              buttonSelectedStyle = new Style();

        private ITemplate template	= null;  
    
        internal TemplateGroup templateGroup = null;
        internal bool needCreateChildControl = false;
        internal bool templateSetInternally = false;
        internal PostChange postChangeGroupState	= PostChange.Unknown;
        internal int visibleIndex = -1;

        internal string[] cssNames;

		/// <summary>
		///     Class constructor
		/// </summary>
		public Group()
		{
			this.items = new Items(this);
			// New groups start with left-aligned text and localized default text. The text
			// constructors then overwrite that text.
			this.TextAlign = "Left";
			this.Text = Infragistics.WebUI.UltraWebListbar.SR.GetString("GroupTextDefault");
		}

        /// <summary>
        /// Initializes a new instance of the Group class, specifying the text of the group
        /// </summary>
        /// <param name="text"></param>
        public Group(string text) : this()
        {
            this.Text = text;
        }

        /// <summary>
        /// Initializes a new instance of the Group class, specifying the text and key of the group
        /// </summary>
        /// <param name="text"></param>
        /// <param name="key"></param>
        public Group(string text, string key) : this(text)
        {
            this.Key = key;
        }

        /// <summary>
        /// Initializes a new instance of the Group class, using the specified text string for the group text, and an Style object for all styles for a group
        /// </summary>
        /// <param name="text"></param>
        /// <param name="style"></param>
        public Group(string text, Style style)
            : this(text)
        {
            if (style != null)
            {
                // ButtonStyle takes the given instance itself. Hover and selected get copies of
                // its settings, so changing one of them later does not affect the others.
                this.ButtonStyle = style;
                this.ButtonHoverStyle.CopyFrom(style);
                this.ButtonSelectedStyle.CopyFrom(style);
            }
        }

		/// <summary>
		/// Gets the UserControl associated with the group
		/// </summary>
		[
			DefaultValue(null),
			LocalizedDescription("LD_Group_P_UserControl"),
			LocalizedCategory("LC_Data"),
			DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
		]
		public UserControl UserControl
		{
			get
			{
				// Reading the user control first makes sure child controls exist. Before that, the
				// field may still be null even when a URL is set.
				this.Control.EnsureChildControls();

				return this.userControl;
			}
		}

		/// <summary>
		///     Gets or sets the tool tip that is displayed when the cursor hovers over the group
		/// </summary>
		/// <remarks>
		///     <p class="body">The <b>ToolTip</b> property is associated with the <b>title</b> attribute in the client-
		///     side DHTML <b>HTML</b> anchor tag, and uses browser functionality associated with the <b>title</b> attribute.</p>
		/// </remarks>
		[
			NotifyParentProperty(true),
			LocalizedDescription("LD_Group_P_ToolTip"),
			LocalizedCategory("LC_Appearance"),
			Localizable(true),
			DefaultValue("")
		]
		public string ToolTip
		{
			get
			{
				object savedState = ViewState["tooltip"];

				if(savedState != null)
					return (string)savedState;

				return "";
			}
			set
			{
                this.ViewState["tooltip"] = value;
			}
		}

		/// <summary>
		/// Gets or sets an indication whether the child items are accessible or disabled by having their
		/// client-side event handling removed. 
		/// </summary>
		[
			NotifyParentProperty(true),
			LocalizedDescription("LD_Group_P_Enabled"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue(true)
		]
		public bool Enabled
		{
			get
			{
                object savedState = ViewState["enabled"];

				// A missing entry means enabled. Only an explicit false disables the group.
				if(savedState == null || (bool)savedState)
					return true;

				return false;
			}
			set
			{
                this.ViewState["enabled"] = value;
			}
		}

		/// <summary>
		///     Gets/sets the URL of the UserControl to display
		/// </summary>
		[
			NotifyParentProperty(true),
			LocalizedDescription("LD_Group_P_UserControlUrl"),
			LocalizedCategory("LC_Data"),
			DefaultValue(null)
		]
		public string UserControlUrl
		{
			get
			{
                object savedState = ViewState["UserControl"];

				if(savedState != null)
					return (string)savedState;

				return null;
			}
			set
			{
                // A rebuild is flagged only when the new URL differs from the stored one.
                // Assigning the same value again returns early and leaves the child controls
                // untouched.
                this.needCreateChildControl = (string)this.ViewState["UserControl"] != value;
                if (!this.needCreateChildControl)
                    return;
                // Clearing a URL that was never stored needs no rebuild. Clearing one that was
                // stored still does, so the old user control is dropped.
                if (value == null || value.Length == 0)
                {
                    if (this.ViewState["UserControl"] == null)
                        this.needCreateChildControl = false;
                }
                
                this.ViewState["UserControl"]	= value;
                    
                    
                // When the template container is already among the control's children, it is
                // removed and the template is dropped. Child controls are then rebuilt at once so
                // that the user control replaces the template.
                if (this.templateGroup != null && this.Control != null && this.Control.Controls != null && this.Control.Controls.Count > 0 && 
					this.Control.Controls.Contains(this.templateGroup))
                {
                    this.Control.Controls.Remove(this.templateGroup);
                    // The field is cleared directly rather than through Template. Going through
                    // the property would run the template setter's own rebuild a second time.
                    this.template = null;
                    this.Control.EnsureChildControls();
                }
			}
		}

		/// <summary>
		///     Gets or defines whether this group is expanded or collapsed
		/// </summary>
		/// <remarks>
		///     <p class="body">By setting this property to true or false for each group, you can enforce the initial state
		///     of the listbar groups.</p>
		/// </remarks>
		[
			NotifyParentProperty(true),
			LocalizedDescription("LD_Group_P_Expanded"),
			LocalizedCategory("LC_Appearance"),
			HideFromType(Infragistics.WebUI.UltraWebListbar.ViewType.Listbar),
			DefaultValue(true)
		]
		public bool Expanded
		{
			get
			{
                object savedState = ViewState["Expanded"];
                // A missing entry counts as expanded, which matches the default of true.
                if (savedState == null || (bool)savedState == true)
                    return true;

                return false;
			}
			set
			{
                // Expanded is compared with the new value before the state bag is written. A
                // change is recorded for postback only when validation is on and the state
                // actually flips, so setting the same value never registers a change.
                if (this.Control != null && this.Control.postChangeValidate == PostChange.On && this.Expanded != value)
                {
                    // The control-level flag marks that some group changed. The group-level value
                    // records which way it changed, expanded or collapsed.
                    this.Control.postChangeGroupState = PostChange.On;
                    this.postChangeGroupState = value ? PostChange.GroupExpanded : PostChange.GroupCollapsed;
                }

                this.ViewState["Expanded"] = value;
			}
		}

		/// <summary>
		///     Gets or sets the URL that is navigated to when this group is clicked.
		/// </summary>
		/// <remarks>
		///     <p class="body">The <b>TargetUrl</b> property is defined within groups,  and tells the browser the location
		///     of the URL to navigate to</p>
		/// </remarks>
		[
			LocalizedDescription("LD_Group_P_TargetUrl"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue("")
		]
		public string TargetUrl
		{
			get
			{
                object savedState = ViewState["targetUrl"];

				if(savedState != null)
					return (string)savedState;

				return "";
			}
			set
			{
                this.ViewState["targetUrl"]	= value;
			}
		}

		/// <summary>
		/// Gets or sets the name of the HTML target frame(s) for client-side navigation when the group is clicked
		/// </summary>
		[
			LocalizedDescription("LD_Group_P_TargetFrame"),
			LocalizedCategory("LC_Behavior"),
			DefaultValue("")
		]
		public string TargetFrame
		{
			get
			{
                object savedState = ViewState["targetFrame"];

				if(savedState != null)
					return (string)savedState;

				return "";
			}
			set
			{
                this.ViewState["targetFrame"]	= value;
			}
		}

		/// <summary>
		///     "Key" uniquely identifies the group.
		/// </summary>
		[
			NotifyParentProperty(true),
			LocalizedCategory("LC_Data"),
			LocalizedDescription("LD_Group_P_Key"),
			DefaultValue("")
		]
		public override string Key
		{
			get
			{
                object savedState = ViewState["Key"];

                if (savedState != null)
                    return (string)savedState;

                return "";
			}
			set
			{
                this.ViewState["Key"] = value;
			}
		}

		/// <summary>
		///     Gets or sets the text caption that appears on each group.
		/// </summary>
		[
			Localizable(true),
			LocalizedCategory("LC_Appearance"),
			LocalizedDescription("LD_Group_P_Text")
		]
		public string Text
		{
			get
			{
                object savedState = ViewState["text"];

				if(savedState != null)
					return (string)savedState;

				return "";
			}
			set
			{
                this.ViewState["text"] = value;
			}
		}

		/// <summary>
		///     Gets or sets a <see cref="ItemSelectionStyle" /> that specifies if Single or Multiple items can be selected within the group.
		/// </summary>
        [
            LocalizedDescription("LD_Group_P_ItemSelectionStyle"),
            LocalizedCategory("LC_Behavior"),
            DefaultValue(Infragistics.WebUI.UltraWebListbar.ItemSelectionStyle.NotSet)
        ]
		public ItemSelectionStyle ItemSelectionStyle
		{
			get
			{
                object savedState = ViewState["itemSelectionStyle"];

                if (savedState != null)
                    return (ItemSelectionStyle)savedState;

                return ItemSelectionStyle.NotSet;
			}
			set
			{
                this.ViewState["itemSelectionStyle"] = value;
			}
		}

		/// <summary>
		///     Gets or sets a <see cref="ItemIconStyle" /> at the level of the group.
		/// </summary>
        [
            LocalizedDescription("LD_Group_P_ItemIconStyle"),
            LocalizedCategory("LC_Behavior"),
            DefaultValue(Infragistics.WebUI.UltraWebListbar.ItemIconStyle.NotSet)
            
        ]
		public ItemIconStyle ItemIconStyle
		{
			get
			{
                object savedState = ViewState["itemIconStyle"];

                if (savedState != null)
                    return (ItemIconStyle)savedState;

                return ItemIconStyle.NotSet;
			}
			set
			{
                this.ViewState["itemIconStyle"] = value;
			}
		}

		/// <summary>
		///     Allows users to store data with the object and retrieve it at a later time
		/// </summary>
		[
			LocalizedCategory("LC_Data"),
			LocalizedDescription("LD_Group_P_Tag"),
			DefaultValue(null),
			TypeConverter(typeof(TagConverter))
		]
		public object Tag
		{
			get
			{
                return ViewState["tag"];
			}
			set
			{
                ViewState["tag"] =	value;
			}
		}
		/// <summary>
		///     Gets or sets the horizontal alignment of the text caption for a group.
		/// </summary>
		/// <remarks>
		///     The possible values for <b>TextAlign</b> are:
		///     <ul>
		///         <li>Left</li>
		///         <li>Center</li>
		///         <li>Right</li>
		///         <li>Justify  (justified text will be wrapped in a &lt;nobr&gt; tag)</li>
		///     </ul>
		/// </remarks>
		[
			LocalizedCategory("LC_Appearance"),
			LocalizedDescription("LD_Group_P_TextAlign"),
			Editor(typeof(TextAlignEditor), typeof(UITypeEditor)),
			DefaultValue("")
		]
		public string TextAlign
		{
			get
			{
                object savedState = ViewState["textAlign"];

				if(savedState != null)
					return (string)savedState;

				return "";
			}
			set
			{
                ViewState["textAlign"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the alignment for the images in the items in the group
		/// </summary>
		[
			LocalizedCategory("LC_Appearance"),
			LocalizedDescription("LD_Group_P_ImageTextAlign"),
			DefaultValue(typeof(Infragistics.WebUI.UltraWebListbar.ImageTextAlign),"NotSet")
		]
		public ImageTextAlign ImageTextAlign
		{
			get
			{
                object savedState = ViewState["imageTextAlign"];

                if (savedState != null)
                    return (ImageTextAlign)savedState;

                return ImageTextAlign.NotSet;
			}
			set
			{
                this.ViewState["imageTextAlign"] = value;
			}
		}

        /// <summary>
        /// Gets or sets the vertical alignment of the items within the group. Properties from the group will take precedence
        /// over the same properties on the listbar.
        /// </summary>
        /// <remarks>
        ///     The possible values for <b>ItemAlign</b> are:
        ///     <ul>
        ///         <li>Left</li>
        ///         <li>Center</li>
        ///         <li>Right</li>
        ///     </ul>
        /// </remarks>
        [
            LocalizedCategory("LC_Appearance"),
            LocalizedDescription("LD_Group_P_ItemAlign"),
            Editor(typeof(TextAlignEditor), typeof(UITypeEditor)),
            DefaultValue("Center")
        ]
        public string ItemAlign
        {
            get
            {
                object savedState = ViewState["align"];
                if (savedState != null)
                    return (string)savedState;
                return "Center";
            }
            set
            {
                this.ViewState["align"] = value;
            }
        }

		/// <summary>
		///     Returns the id for each group.  This is of the form group_index.
		/// </summary>
		[
			Browsable(false),
			LocalizedDescription("LD_Group_P_ID"),
			DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
		]
		public string ID
		{
			get
			{
				// This uses the owning collection's index method, so the group must belong to a
				// collection. The result has the form "Group_2".
				return "Group_" + this.ownerGroups.index(this);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating what the shortcut key is for the group.
		/// </summary>
		/// <remarks>
		/// 	<p class="body">The <b>AccessKey</b> property is associated with the <b>accessKey</b> attribute in the client-
		/// 	side DHTML <b>IE</b> tag.  This attribute lets Internet Explorer know when the shortcut key - which is preceded with the ALT-key - is pressed.  When this
		/// event happens, Internet Explorer will shift the focus to that anchor element.</p>
		/// 	<p class="body">The key is limited to a single character.</p>
		/// </remarks>
		[
			LocalizedCategory("LC_Behavior"),
			LocalizedDescription("LD_Group_AccessKey"),
			DefaultValue(""),
			NotifyParentProperty(true)
		]
		public string AccessKey
		{
			get
			{
                object of = ViewState[AccessKeyID];
				// A stored value that is not a string reads as empty rather than throwing.
				if(!(of is string))
					return string.Empty;
				return (string)of;
			}
			set
			{  
				// Null and the empty string are accepted and simply clear the key. Anything longer
				// than one character is rejected before it is stored.
				if(value != null && value.Length > 1)
					throw new ArgumentException(Infragistics.WebUI.UltraWebListbar.SR.GetString("LE_AccessKeyLength"));
                
                ViewState[AccessKeyID] = value;
			}
		}

		/// <summary>
		///     Used to access the labels for the groups
		/// </summary>
		[
			LocalizedDescription("LD_Group_P_Labels"),
			LocalizedCategory("LC_Behavior"),
			DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
			PersistenceMode(PersistenceMode.InnerProperty),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			DefaultValue(""),
            NotifyParentProperty(true)
		]
		public GroupLabels Labels
		{
			get
			{
                // Labels are created on first access and take the group's tracking state at that
                // moment. Labels created after tracking began start out tracked.
                if (this._labels == null)
                    this._labels = new GroupLabels(this.isTrackingViewState);

                return this._labels;
			}
		}

		/// <summary>
		/// Gets the position within the collection of groups
		/// </summary>
		[
			DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
			Browsable(false)
		]
		public int Index
		{
			get
			{
                // A group not yet added to a collection reports -1.
                if (this.ownerGroups != null)
                    return this.ownerGroups.IndexOf(this);

                return -1;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating the visible index of the group. If a group
		/// has not been assigned a value but adjacent groups do then the group will
		/// be rendered in its relative index
		/// </summary>
		[
			NotifyParentProperty(true),
			LocalizedDescription("LD_Group_P_VisibleIndex"),
			LocalizedCategory("LC_Advanced"),
			HideFromType(Infragistics.WebUI.UltraWebListbar.ViewType.Listbar),
			DefaultValue(-1),
			DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
		]
		public int VisibleIndex
		{
			get
			{
				// The default is the group's position in its collection. For example, the third
				// group starts with the value 2.
				int relativeIndex = this.ownerGroups.IndexOf(this);
				
				// if different settings are used for visibleIndicies then
				// ensure we aren't using the same setting twice since
				// browser's will treat dup visibleIndexes as dups
				if (this.Control.visibleIndicies != null)
				{
					// if there isn't a visibleIndex set for this the use the relative one
					if ((this.Control.visibleIndicies.Count > relativeIndex && null != this.Control.visibleIndicies[relativeIndex]) 
						|| this.ownerGroups == null)
					{
						// An explicit value stored at this group's position wins. The check on
						// ownerGroups comes after the index has already been used, so an unowned
						// group never reaches it safely.
						return (int)this.Control.visibleIndicies[relativeIndex];
					}
					// if theres already a explicit setting we can't set it again since we don't know the 
					// explicit state since removed/deleted items we don't know what is and what isn't 
					// explicit - find the next rellative index thats not in the visibleIndicies collection
					else if (this.Control.visibleIndicies.Contains(relativeIndex))
					{
						// When every number below the group count is claimed, relativeIndex keeps
						// its original value.
						for (int i = 0; i < this.ownerGroups.Count; i++)
						{
							if (!this.Control.visibleIndicies.Contains(i))
							{
								relativeIndex = i;
								break;
							}
						}
					}
				}

				// cache the value in case its the same as the relative. We have to
				// do this here since otherwise we won't know what is a generated
				// vs explicit setting. We want the group's set differently from the
				// ui elements insertion order to match in all cases
                this.VisibleIndex = relativeIndex;

				// The getter has just stored the value it returns through the setter. Reading
				// VisibleIndex therefore has a side effect: it records this group's index in the
				// control's list and in the field that SaveViewState persists.
				return relativeIndex;
			}
            set
            {
                // The list is shared by all groups of the control and indexed by each group's
                // collection position. A null entry means no explicit visible index.
                if (this.Control.visibleIndicies == null)
                    this.Control.visibleIndicies = new ArrayList();

                // Visible indexes must be unique across groups, because duplicates would render as
                // duplicates. Any other group already holding this value loses its claim and falls
                // back to the getter's search.
                int existingItem = this.Control.visibleIndicies.IndexOf(value);
                if (existingItem > -1)
                    this.Control.visibleIndicies[existingItem] = null; // reset

                // The list is padded with nulls up to this group's position so the write below
                // cannot go out of range. For example, Index 3 with a list of one entry adds three
                // nulls to reach a count of 4.
                if (this.Index >= this.Control.visibleIndicies.Count)
                {
                    while (this.Control.visibleIndicies.Count <= this.Index)
                        this.Control.visibleIndicies.Add(null); // pad
                }

                this.Control.visibleIndicies[this.ownerGroups.IndexOf(this)] = value;
                // The field is kept alongside the shared list because SaveViewState reads only the
                // field.
                this.visibleIndex = value;
            }
		}

		/// <summary>
		/// Gets or sets the templated content for the Infragistics LayoutTemplate
		/// </summary>
		[
			Browsable(false),
			PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
			TemplateInstance(TemplateInstance.Single),
			TemplateContainer(typeof(TemplateGroup))
		]
		public ITemplate Template
		{
			get
			{
				return template;
			}
			set
			{
				template = value;
				// templateSetInternally suppresses the rebuild for exactly one assignment and is
				// then reset. Code that sets the template during child control creation raises the
				// flag first, to avoid a recursive EnsureChildControls.
				if (Control != null && !templateSetInternally)
				{
					// A template assigned from outside forces the child controls to be rebuilt
					// immediately, so the new content replaces the old.
					this.needCreateChildControl = true;
                    this.Control.EnsureChildControls();
				}
				else 
					templateSetInternally = false;
			}
		}

        /// <summary>
        /// When user changes certain properties of the control on the server, it may need to recreate its child controls when rendered.
        /// This function allows user to force listbar to recreate its child controls immediately.
        /// </summary>
        public void ReCreateChildControls()
        {
            // Without this flag, EnsureChildControls would keep the existing children after they
            // had been created once.
            this.needCreateChildControl = true;
            this.Control.EnsureChildControls();
        }

        /// <summary>
        /// Gets a HeaderAppearance object that is associated with the group header.
        /// </summary>
        [
		    LocalizedCategory("LC_Appearance"),
            LocalizedDescription("LD_Group_P_HeaderAppearance"),
            DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
			PersistenceMode(PersistenceMode.InnerProperty),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
            HideFromType(Infragistics.WebUI.UltraWebListbar.ViewType.Listbar),
            NotifyParentProperty(true)
	    ]
        public HeaderAppearance HeaderAppearance
        {
            get
            {
                if (this.headerAppearance == null)
                    this.headerAppearance = new HeaderAppearance();
                return this.headerAppearance;
            }
            set
            {
                this.headerAppearance = value;
            }
        }

		/// <summary>
		///     Gets or sets the styles applied to the group buttons
		/// </summary>
		[
			NotifyParentProperty(true),
			LocalizedDescription("LD_Group_P_ButtonStyle"),
			LocalizedCategory("LC_Appearance"),
			PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
            HideFromType(Infragistics.WebUI.UltraWebListbar.ViewType.ExplorerBar),
			Editor(StyleEditorType, typeof(UITypeEditor)), 
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public Style ButtonStyle
		{
			get
			{
                return this.buttonStyle;
			}
			set
			{
                this.buttonStyle = value;
			}
		}

		/// <summary>
		///     Gets or sets the styles applied to a selected group
		/// </summary>
		[
			NotifyParentProperty(true),
			LocalizedDescription("LD_Group_P_ButtonSelectedStyle"),
			LocalizedCategory("LC_Appearance"),
			PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
            HideFromType(Infragistics.WebUI.UltraWebListbar.ViewType.ExplorerBar),
			Editor(StyleEditorType, typeof(UITypeEditor)),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public Style ButtonSelectedStyle
		{
			get
			{
                return this.buttonSelectedStyle;
			}
			set
			{
                this.buttonSelectedStyle = value;
			}
		}

		/// <summary>
		///     Gets or sets the styles applied for a group when the mouse cursor hovers over the group
		/// </summary>
		[
			NotifyParentProperty(true),
			LocalizedDescription("LD_Group_P_ButtonHoverStyle"),
			LocalizedCategory("LC_Appearance"),
			PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
            HideFromType(Infragistics.WebUI.UltraWebListbar.ViewType.ExplorerBar),
			Editor(StyleEditorType, typeof(UITypeEditor)),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public Style ButtonHoverStyle
		{
			get
			{
                return this.buttonHoverStyle;
			}
			set
			{
                this.buttonHoverStyle = value;
			}
		}
		/// <summary>
		///     Gets or sets the Default style object of each group within the listbar
		/// </summary>
		[
			NotifyParentProperty(true),
			LocalizedDescription("LD_Group_P_DefaultItemStyle"),
			LocalizedCategory("LC_Item Defaults"),
			PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
			Editor(StyleEditorType, typeof(UITypeEditor)), 
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public Style DefaultItemStyle
		{
			get
			{
                return defaultItemStyle;
			}
			set
			{
                defaultItemStyle = value;
			}
		}

		/// <summary>
		/// Gets or sets the style object applied to the items in the listbar
		/// </summary>
		[
			NotifyParentProperty(true),
			LocalizedDescription("LD_Group_P_DefaultItemSelectedStyle"),
			LocalizedCategory("LC_Item Defaults"),
			PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
			Editor(StyleEditorType, typeof(UITypeEditor)), 
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public Style DefaultItemSelectedStyle
		{
			get
			{
                return defaultItemSelectedStyle;
			}
			set
			{
                defaultItemSelectedStyle = value;
			}
		}

		/// <summary>
		///     Gets or sets the styles applied when the cursor hovers an item within the group.
		/// </summary>
		[
			NotifyParentProperty(true),
			LocalizedDescription("LD_Group_P_DefaultItemHoverStyle"),
			LocalizedCategory("LC_Item Defaults"),
			PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
			Editor(StyleEditorType, typeof(UITypeEditor)), 
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public Style DefaultItemHoverStyle
		{
			get
			{
                return defaultItemHoverStyle;
			}
			set
			{
                defaultItemHoverStyle = value;
			}
		}

		/// <summary>
		///     Gets or sets the styles applied to the group area containing the items.
		/// </summary>
		[
			NotifyParentProperty(true),
			LocalizedDescription("LD_Group_P_GroupStyle"),
			LocalizedCategory("LC_Appearance"),
			PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content),
			Editor(StyleEditorType, typeof(UITypeEditor)), 
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
		]
		public Style GroupStyle
		{
			get
			{
                return groupStyle;
			}
			set
			{
                groupStyle = value;
			}
		}
		/// <summary>
		///     Convenience property used to access the owning listbar control
		/// </summary>
		[
			Browsable(false),
			DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)
		]
		public UltraWebListbar Control
		{
			// Ownership comes through the Groups collection. An unowned group has no control, and
			// members that use Control without checking will fail.
			get
			{
                if (ownerGroups == null)
                    return null;

                return ownerGroups.Control;
			}
		}
		/// <summary>
		///     Gets the items that exist within this group.
		/// </summary>
		[
			LocalizedDescription("LD_Group_P_Items"),
			LocalizedCategory("LC_Data"),
			PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty),
			Editor(GroupsEditorType, typeof(UITypeEditor))
		]
		public Items Items
		{
			get
			{
				return items;
			}
		}
		/// <summary>
		/// A style counts as present when it has settings or only a CSS class. Saving, dirtying and
		/// rendering checks all use these tests, so a class-only style is not lost.
		/// </summary>
		internal bool HasDefaultItemStyle()
		{
			return (this.DefaultItemStyle != null && (!this.DefaultItemStyle.IsEmpty() || this.HasCssClass(this.DefaultItemStyle)));
		}
		internal bool HasDefaultItemHoverStyle()
		{
			return (this.DefaultItemHoverStyle != null && (!this.DefaultItemHoverStyle.IsEmpty() || this.HasCssClass(this.DefaultItemHoverStyle)));
		}
		internal bool HasDefaultItemSelectedStyle()
		{
			return (this.DefaultItemSelectedStyle != null && (!this.DefaultItemSelectedStyle.IsEmpty() || this.HasCssClass(this.DefaultItemSelectedStyle)));
		}
		internal bool HasButtonStyle()
		{
			return (this.ButtonStyle != null && (!this.ButtonStyle.IsEmpty() || this.HasCssClass(this.ButtonStyle)));
		}
		internal bool HasButtonHoverStyle()
		{
			return (this.ButtonHoverStyle != null && (!this.ButtonHoverStyle.IsEmpty() || this.HasCssClass(this.ButtonHoverStyle)));
		}
		internal bool HasButtonSelectedStyle()
		{
			return (this.ButtonSelectedStyle != null && (!this.ButtonSelectedStyle.IsEmpty() || this.HasCssClass(this.ButtonSelectedStyle)));
		}
		internal bool HasGroupStyle()
		{
			return (this.GroupStyle != null && (!this.GroupStyle.IsEmpty() || this.HasCssClass(this.GroupStyle)));
		}
        internal bool HasHeaderAppearance()
        {
			// The field is checked instead of the property so that the test never creates a header
			// appearance.
			return (this.headerAppearance != null && !this.headerAppearance.IsEmpty);
        }
        private bool HasCssClass(Style style)
        {
            return (style.CssClass != null && style.CssClass.Length > 0);
        }

        internal ItemIconStyle ResolveItemIconStyle()
        {
            // NotSet on the group defers to the control's value. Any explicit group value takes
            // precedence.
            if (this.ItemIconStyle == ItemIconStyle.NotSet)
                return this.Control.ItemIconStyle2;

            return this.ItemIconStyle;
        }

        internal ItemSelectionStyle ResolveItemSelectionStyle()
        {
            // Likewise, NotSet defers to the control-level selection style.
            if (this.ItemSelectionStyle == ItemSelectionStyle.NotSet)
                return this.Control.ItemSelectionStyle2;
            
            return this.ItemSelectionStyle;
        }

        /// <summary>
        /// Provides a way for found a child control by its unqiue id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Control FindControl(string id)
        {
            // Child controls are created first so that controls inside the template can be found.
            // The result is null when the group has no template content, or when the id is not
            // found there.
            this.Control.EnsureChildControls();
            
            Control c = null;

            if (this.templateGroup != null && this.templateGroup.HasControls())
                c = this.templateGroup.FindControl(id);
            
            return c;
        }

        /// <summary>
        /// Returns the text associated with the group
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For example, a group with Text "Home" gives: Group - "Home".
            return "Group - \"" + Text + "\"";
        }

		private StateBag _viewState;


        /// <summary>
        /// Resets the state bag of the group and clears its items.
        /// </summary>
        public void Reset()
        {
            // Dropping the bag clears every stored property at once. The next access creates a
            // fresh bag, which starts tracking if the group is already tracking.
            this._viewState = null;
            this.Items.Clear();
        }

    #region View State Management

        private GroupLabels _labels;
        private bool isTrackingViewState;

        /// <summary>
        /// This property indicates whether or not the view state is being tracked.
        /// </summary>
        protected bool IsTrackingViewState
        {
            get{return this.isTrackingViewState;}
            set{this.isTrackingViewState = value;}
        }

        /// <summary>
        /// Internal viewstate used to store the settings of the custom properties.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected StateBag ViewState
        {
            get{
                
                if (this._viewState == null) 
				{
                    // The bag uses case-sensitive keys. The property keys such as "text" and "Key"
                    // must be spelled exactly the same on every access.
                    this._viewState = new StateBag(false);
                    // A bag created after TrackViewState has run must start tracking too.
                    // Otherwise changes made after that point would not be saved.
                    if(this.IsTrackingViewState)
                        ((IStateManager)this._viewState).TrackViewState();
                }
                
                return this._viewState;
				}
        }

        /// <summary>
        /// Marking every key dirty makes the whole bag save, not just the changes made since
        /// tracking began. The same applies to non-empty styles, the header appearance and every
        /// item.
        /// </summary>
        internal void SetDirty()
        {
            if (this._viewState != null)
            {
                System.Collections.ICollection keys = this._viewState.Keys;
                foreach (string key in keys)
                    this._viewState.SetItemDirty(key, true);
            }

			// Empty styles are skipped, matching the tests SaveViewState uses.
			if(this.HasButtonHoverStyle())
				this.ButtonHoverStyle.SetDirty();
			if(this.HasButtonSelectedStyle())
				this.ButtonSelectedStyle.SetDirty();
			if(this.HasButtonStyle())
				this.ButtonStyle.SetDirty();
			if(this.HasDefaultItemHoverStyle())
				this.DefaultItemHoverStyle.SetDirty();
			if(this.HasDefaultItemSelectedStyle())
				this.DefaultItemSelectedStyle.SetDirty();
			if(this.HasDefaultItemStyle())
				this.DefaultItemStyle.SetDirty();
			if(this.HasGroupStyle())
				this.GroupStyle.SetDirty();
			if(this.HasHeaderAppearance())
				this.HeaderAppearance.SetDirty();

			if(null != this.items && this.items.Count > 0)
			{
				foreach (Item i in this.items)
					i.SetDirty();
			}
        }

        bool IStateManager.IsTrackingViewState
        {
            get{return this.IsTrackingViewState;}
        }

        void IStateManager.LoadViewState(object savedState)
        {
            // The URL is read before loading so it can be compared afterwards. Only a URL that
            // changed during the load triggers a rebuild of the embedded user control.
            string userControlUrl = this.UserControlUrl;
			object[] states	= null;
			if (savedState == null) 
			{
				return;
			}
			states = (object[])(savedState);
            // The saved state is a fixed array of twelve slots, so this count must match the array
            // built in SaveViewState. Any slot added or removed has to change both methods and
            // keep the same positions.
            if (states.Length != 12)
                throw new System.ArgumentException(SR.GetString("LE_InvalidViewstate"));

            // Each slot is loaded only when it was saved. Styles that were empty at save time keep
            // whatever the group holds now.
            if(states[0] != null) 
                ((IStateManager)(this.ViewState)).LoadViewState(states[0]);
            if(states[1] != null) 
                ((IStateManager)(this.ButtonHoverStyle)).LoadViewState(states[1]);
            if(states[2] != null) 
                ((IStateManager)(this.ButtonSelectedStyle)).LoadViewState(states[2]);
            if(states[3] != null) 
                ((IStateManager)(this.ButtonStyle)).LoadViewState(states[3]);
            if(states[4] != null) 
                ((IStateManager)(this.DefaultItemHoverStyle)).LoadViewState(states[4]);
            if(states[5] != null) 
                ((IStateManager)(this.DefaultItemSelectedStyle)).LoadViewState(states[5]);
            if(states[6] != null) 
                ((IStateManager)(this.DefaultItemStyle)).LoadViewState(states[6]);
            if(states[7] != null) 
                ((IStateManager)(this.GroupStyle)).LoadViewState(states[7]);
			if(states[8] != null) 
                ((IStateManager)(this.Items)).LoadViewState(states[8]);
			// This goes through the VisibleIndex setter, not the field. The restored value is
			// written into the owning control's shared visibleIndicies list, so the group must
			// already belong to a Groups collection with a control.
			if(states[9] != null)
				VisibleIndex = (int)states[9];
			// The key lives in the state bag and is also kept in its own slot. It is written back
			// here after the bag has loaded.
			if(states[10] != null)
				this.Key = (string)states[10];
            if(states[11] != null) 
                ((IStateManager)(this.HeaderAppearance)).LoadViewState(states[11]);
            
            // After a load that changed the URL, the value is written back through the property
            // setter. The setter then marks the child controls for recreation and detaches any
            // existing template container.
            if(userControlUrl != this.UserControlUrl)
			{
				userControlUrl = this.UserControlUrl;
				// Setting the URL to empty first is required. The setter does nothing when the new
				// value equals the stored one, so writing the loaded URL straight back would never
				// raise needCreateChildControl.
				this.UserControlUrl = "";
				this.UserControlUrl = userControlUrl;
				// This needs an owning control. A group loaded without one fails here when its URL
				// has changed.
				this.Control.EnsureChildControls();
			}
        }

        /// <summary>
        /// The slot order is 0 state bag, 1 to 7 the seven styles, 8 items, 9 explicit visible
        /// index, 10 key, and 11 header appearance. LoadViewState reads them in the same order.
        /// </summary>
        object IStateManager.SaveViewState()
        {
            object[] states	= new object[12];
            if(this._viewState != null)
                states[0] = ((IStateManager)(this._viewState)).SaveViewState();
            // A style is saved only when it has settings or a CSS class. An empty style leaves its
            // slot null and adds nothing to the page state.
            if(this.HasButtonHoverStyle())
                states[1] = ((IStateManager)(this.ButtonHoverStyle)).SaveViewState();
            if(this.HasButtonSelectedStyle())
                states[2] = ((IStateManager)(this.ButtonSelectedStyle)).SaveViewState();
            if(this.HasButtonStyle())
                states[3] = ((IStateManager)(this.ButtonStyle)).SaveViewState();
            if(this.HasDefaultItemHoverStyle())
                states[4] = ((IStateManager)(this.DefaultItemHoverStyle)).SaveViewState();
            if(this.HasDefaultItemSelectedStyle())
                states[5] = ((IStateManager)(this.DefaultItemSelectedStyle)).SaveViewState();
            if(this.HasDefaultItemStyle())
                states[6] = ((IStateManager)(this.DefaultItemStyle)).SaveViewState();
            if(this.HasGroupStyle())
                states[7] = ((IStateManager)(this.GroupStyle)).SaveViewState();
            if(this.Items != null)
                states[8] = ((IStateManager)(this.Items)).SaveViewState();
			// Only an index set explicitly, or cached by the getter, is kept. The field's default
			// of -1 leaves the slot null, so no index is restored.
			if(this.visibleIndex > -1)
				states[9] = this.visibleIndex;
		// The key is written on every save, even when it is empty, so slot 10 is never null on
		// reload.
		states[10] = this.Key;
        // Like the styles, the header appearance is saved only when it exists and is not empty.
        // Reading it through the property is avoided so that no new instance is created.
        if(this.HasHeaderAppearance())
            states[11] = ((IStateManager)(this.HeaderAppearance)).SaveViewState();
            
            return states;
        }

        void IStateManager.TrackViewState()
        {
            // The flag is set first so that the state bag and labels created later start tracking
            // as well.
            this.IsTrackingViewState = true;

            if (this._viewState != null)
                ((IStateManager)(this._viewState)).TrackViewState();
            
            // The fields are checked but the properties are tracked. Styles replaced through their
            // setters are tracked only if the replacement happens before this call.
            if (this.buttonHoverStyle != null)
                ((IStateManager)(this.ButtonHoverStyle)).TrackViewState();
            if (this.buttonSelectedStyle != null)
                ((IStateManager)(this.ButtonSelectedStyle)).TrackViewState();
            if (this.buttonStyle != null)
                ((IStateManager)(this.ButtonStyle)).TrackViewState();
            if (this.defaultItemHoverStyle != null)
                ((IStateManager)(this.DefaultItemHoverStyle)).TrackViewState();
            if (this.defaultItemSelectedStyle != null)
                ((IStateManager)(this.DefaultItemSelectedStyle)).TrackViewState();
            if (this.defaultItemStyle != null)
                ((IStateManager)(this.DefaultItemStyle)).TrackViewState();
            if (this.groupStyle != null)
                ((IStateManager)(this.GroupStyle)).TrackViewState();
			if (this.items != null)
                ((IStateManager)(this.Items)).TrackViewState();
            // The field is tested so that tracking never creates an empty header appearance.
            if (this.headerAppearance != null)
                ((IStateManager)(this.HeaderAppearance)).TrackViewState();
        }

        #endregion //View State Management

        internal void setReferences()
        {
            // The items collection is pointed back at this group before the items set their own
            // references. This matters after the collection has been rebuilt or loaded.
            this.Items.ownerGroup = this;
            this.Items.setReferences();
        }

		#region ICustomTypeDescriptor

		/// <summary>
		/// Returns the collection of attributes
		/// </summary>
		/// <returns></returns>
		System.ComponentModel.AttributeCollection ICustomTypeDescriptor.GetAttributes( )
		{
			// The true argument bypasses this descriptor, which prevents endless recursion through
			// ICustomTypeDescriptor.
			return TypeDescriptor.GetAttributes( this, true);
		}

		/// <summary>
		/// Returns the class name
		/// </summary>
		/// <returns></returns>
		string ICustomTypeDescriptor.GetClassName()
		{
			return TypeDescriptor.GetClassName( this, true );
		}

		/// <summary>
		/// Returns the component name
		/// </summary>
		/// <returns></returns>
		string ICustomTypeDescriptor.GetComponentName()
		{
			return TypeDescriptor.GetComponentName( this, true );
		}

		/// <summary>
		/// Returns the type coverter
		/// </summary>
		/// <returns></returns>
		TypeConverter ICustomTypeDescriptor.GetConverter()
		{
			return TypeDescriptor.GetConverter( this, true );
		}

		/// <summary>
		/// Returns the default event descriptor
		/// </summary>
		/// <returns></returns>
		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		/// <summary>
		/// Returns the default property
		/// </summary>
		/// <returns></returns>
		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty( this, true );
		}

        object ICustomTypeDescriptor.GetEditor(Type type)
        {
            return TypeDescriptor.GetEditor(this, typeof(UITypeEditor), true);
        }

		/// <summary>
		/// Returns the event descriptors
		/// </summary>
		/// <returns></returns>
		EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
		{
			return TypeDescriptor.GetEvents( this, true);
		}

		/// <summary>
		/// Returns the event descriptors
		/// </summary>
		/// <param name="attribs"></param>
		/// <returns></returns>

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attribs)
		{
			return TypeDescriptor.GetEvents(this, attribs, true);
		}

		/// <summary>
		/// Returns the collection of properties
		/// </summary>
		/// <returns></returns>
		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
            PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);
            // The same bypass applies here. The custom property list is built from the default
            // descriptors.
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(this, true))
            {
                if (pd.Attributes != null)
                {
                    System.Attribute attr = pd.Attributes[typeof(HideFromTypeAttribute)];
                    // Filtering applies only in design mode. A property marked HideFromType is
                    // left out when its hidden view type matches the control's current ViewType.
                    // At run time, and for unowned groups, every property is returned.
                    if (attr != null && this.Control != null && this.Control.Site != null && this.Control.Site.DesignMode)
                    {
                        if (((HideFromTypeAttribute)attr).hiddenFrom != this.Control.ViewType)
                            properties.Add(pd);
                    }
                    else
                        properties.Add(pd);
                }
                else
                    properties.Add(pd);
            }
            return properties;
		}

		/// <summary>
        /// p1	[in] An array of Attribute objects to use as a filter. 
        /// returns a collection of filtered PropertyDescriptor objects based on a specified attribute.
		/// </summary>
		/// <returns></returns>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attribs)
		{
			PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(this, attribs, true))
            {
                if (pd.Attributes != null)
                {
                    System.Attribute attr = pd.Attributes[typeof(HideFromTypeAttribute)];
                    // The same filtering as the parameterless overload, applied after the
                    // attribute filter.
                    if (attr != null && this.Control != null && this.Control.Site != null && this.Control.Site.DesignMode)
                    {
                        if (((HideFromTypeAttribute)attr).hiddenFrom != this.Control.ViewType)
                            properties.Add(pd);
                    }
                    else
                        properties.Add(pd);
                }
                else
                    properties.Add(pd);
            }
            return properties;
		}

		/// <summary>
		/// Returns the PropertyOwner
		/// </summary>
		/// <param name="pd"></param>
		/// <returns></returns>
		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
		{
			// Property values are read from the group itself, so the descriptors above act on this
			// instance.
			return this;
		}
		#endregion
	}
}
