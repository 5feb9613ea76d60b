namespace Infragistics.WebUI.UltraWebTab
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Infragistics.WebUI.Shared;
    using Style = Infragistics.WebUI.Shared.Style;

    /// <summary>
    /// Represents a set of properties that affect the appearance and functionality of the scroll buttons of the tab strip.
    /// </summary>
    public class ScrollButtons : IStateManager
    {
        /// <summary>
        /// These one-letter keys name entries in the shared StateBag; ScrollButton and MoreTabs
        /// write into the same bag, so every key must stay distinct and unchanged between
        /// postbacks.
        /// </summary>
        internal const string ImageLeftID = "A";
        internal const string HoverImageLeftID = "B";
        internal const string PressedImageLeftID = "C";
        internal const string DisabledImageLeftID = "D";
        internal const string ImageRightID = "E";
        internal const string HoverImageRightID = "F";
        /// <summary>
        /// Right pressed is "H" and right disabled is "G"; the keys are not in alphabetical order,
        /// and swapping them would swap values saved in existing view state.
        /// </summary>
        internal const string PressedImageRightID = "H";
        internal const string DisabledImageRightID = "G";
        internal const string StretchRightID = "I";
        internal const string StretchLeftID = "J";
        internal const string OuterBorderColorID = "K";
        internal const string MoreTabsImageOnRightID = "O";
        internal const string MoreTabsImageOnLeftID = "P";
        internal const string MoreTabsVisibilityID = "R";
        private const string ShowPartialTabsID = "S";
        private const string AllowScrollToLastTabID = "T";
        private const string UseBrowserDefaultsID = "U";
        private const string VisibilityID = "V";
        private const string DelayID = "W";
        private const string VerticalAlignID = "Y";

        private const int DefDelay = 300;
        private const ScrollButtonsVisibility DefVisibility = ScrollButtonsVisibility.OnRight;

        internal const ScrollButtonsVisibility DefMoreTabsVisibility = ScrollButtonsVisibility.None;

        internal Style style = null;
        internal Style hoverStyle = null;
        internal Style pressedStyle = null;
        internal Style disabledStyle = null;
        private ScrollButton leftButton = null,
                             rightButton = null;
        private MoreTabs moreTabs = null;
        private bool isTrackingViewState = false;
        internal StateBag viewState = null;
        
        private RenderProps owner = null;

        /// <summary>
        /// Tracking starts at once when the owner already tracks, so changes made after
        /// construction are saved.
        /// </summary>
        internal ScrollButtons(RenderProps owner)
        {
            this.owner = owner;
            if(owner.IsTrackingViewState)
                ((IStateManager)this).TrackViewState();
        }

        /// <summary>
        /// Get a reference to the style with which to customize the appearance of tab scrolling user interface elements.
        /// </summary>
        [ EditorAttribute("Infragistics.WebUI.Design.StyleEditor, " + AssemblyRef.DesignAssemblyRef, typeof(UITypeEditor)),
        TypeConverterAttribute(typeof(ExpandableObjectConverter)),
        NotifyParentProperty(true),
        LocalizedDescription("LD_ScrollButtons_Style"),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public Style Style
        {
            get
            {
                if(style == null)
                    style = CreateStyle();
                return style;
            }
        }

        /// <summary>
        /// Returns true if trailing style information for tab scrolling has been set.
        /// </summary>
        /// <returns>True if trailing style information for tab scrolling has been set.</returns>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        protected bool ShouldSerializeStyle()
        {
            // Checks the field rather than the property so that asking does not create an empty
            // style.
            return Style.HasData(style);
        }

        /// <summary>
        /// Reset trailing style information for tab scrolling to its default state.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        public void ResetStyle()
        {
            if(ShouldSerializeStyle())
            {
                style.Reset();
                UpdateDesigner();
            }     
        }

        /// <summary>
        /// Get a reference to the style with which to customize the appearance of tab scrolling user interface elements when the mouse pointer is hovering over them.
        /// </summary>
        [ EditorAttribute("Infragistics.WebUI.Design.StyleEditor, " + AssemblyRef.DesignAssemblyRef, typeof(UITypeEditor)),
        TypeConverterAttribute(typeof(ExpandableObjectConverter)),
        NotifyParentProperty(true),
        LocalizedDescription("LD_ScrollButtons_HoverStyle"),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public Style HoverStyle
        {
            get
            {
                if(hoverStyle == null)
                    hoverStyle = CreateStyle();
                return hoverStyle;
            }
        }

        /// <summary>
        /// Returns true if style information has been set for hovering the mouse pointer over tab scrolling user interface elements.
        /// </summary>
        /// <returns>True if style information has been set for hovering the mouse pointer over tab scrolling user interface elements.</returns>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        protected bool ShouldSerializeHoverStyle()
        {
            return Style.HasData(hoverStyle);
        }

        /// <summary>
        /// Reset style information for hovering the mouse pointer over tab scrolling user interface elements to its default state.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        public void ResetHoverStyle()
        {
            if(ShouldSerializeHoverStyle())
            {
                hoverStyle.Reset();
                UpdateDesigner();
            }     
        }

        /// <summary>
        /// Get a reference to the style with which to customize the appearance of tab scrolling user interface elements when they have been clicked.
        /// </summary>
        [ EditorAttribute("Infragistics.WebUI.Design.StyleEditor, " + AssemblyRef.DesignAssemblyRef, typeof(UITypeEditor)),
        TypeConverterAttribute(typeof(ExpandableObjectConverter)),
        NotifyParentProperty(true),
        LocalizedDescription("LD_ScrollButtons_PressedStyle"),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public Style PressedStyle
        {
            get
            {
                if(pressedStyle == null)
                    pressedStyle = CreateStyle();
                return pressedStyle;
            }
        }

        /// <summary>
        /// Returns true if style information has been set for tab scrolling user interface elements when they have been clicked.
        /// </summary>
        /// <returns>True if style information has been set for tab scrolling user interface elements when they have been clicked.</returns>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        protected bool ShouldSerializePressedStyle()
        {
            return Style.HasData(pressedStyle);
        }

        /// <summary>
        /// Reset style information for tab scrolling user interface elements when they have been clicked to its default state.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        public void ResetPressedStyle()
        {
            if(ShouldSerializePressedStyle())
            {
                pressedStyle.Reset();
                UpdateDesigner();
            }     
        }
        
        /// <summary>
        /// Get a reference to the style with which to customize the appearance of tab scrolling user interface elements when they are disabled.
        /// </summary>
        [ EditorAttribute("Infragistics.WebUI.Design.StyleEditor, " + AssemblyRef.DesignAssemblyRef, typeof(UITypeEditor)),
        TypeConverterAttribute(typeof(ExpandableObjectConverter)),
        NotifyParentProperty(true),
        LocalizedDescription("LD_ScrollButtons_DisabledStyle"),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public Style DisabledStyle
        {
            get
            {
                if(disabledStyle == null)
                    disabledStyle = CreateStyle();
                return disabledStyle;
            }
        }

        /// <summary>
        /// Returns true if style information has been set for tab scrolling user interface elements when they are disabled.
        /// </summary>
        /// <returns>True if style information has been set for tab scrolling user interface elements when they are disabled.</returns>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        protected bool ShouldSerializeDisabledStyle()
        {
            return Style.HasData(disabledStyle);
        }

        /// <summary>
        /// Reset style information for tab scrolling user interface elements when they are disabled to its default state.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        public void ResetDisabledStyle()
        {
            if(ShouldSerializeDisabledStyle())
            {
                disabledStyle.Reset();
                UpdateDesigner();
            }
        }

        /// <summary>
        /// Get a reference to the provides the properties for tab scrolling user interface elements that are aligned to left.
        /// </summary>
        [NotifyParentProperty(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        TypeConverterAttribute(typeof(ExpandableObjectConverter)),
        LocalizedDescription("LD_ScrollButtons_LeftButton")
        ]
        public ScrollButton LeftButton
        {
            get
            {
                if(leftButton == null)
                    leftButton = new ScrollButton(true);
                // The owner is set again on every get, so the button always reads and writes this
                // object's view state.
                leftButton.owner = this;
                return leftButton;
            }
        }

        /// <summary>
        /// Returns true if ScrollButton with information has deen set as the LeftButton for a ScrollButtons object.
        /// </summary>
        /// <returns>True if ScrollButton with information has deen set as the LeftButton for a ScrollButtons object.</returns>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        protected bool ShouldSerializeLeftButton()
        {
            // Reads the field so that an unused button is not created just to answer the
            // serializer.
            return leftButton != null && !leftButton.IsEmpty();
        }

        /// <summary>
        /// Reset ScrollButton that displays the images for the tab scrolling user interface elements to its default state.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        public void ResetLeftButton()
        {
            if(leftButton != null)
            {
                leftButton.Reset();
                UpdateDesigner();
            }     
        }
        
        /// <summary>
        /// Get a reference to the provides the properties for tab scrolling user interface elements that are aligned to right.
        /// </summary>
        [ TypeConverterAttribute(typeof(ExpandableObjectConverter)),
        LocalizedDescription("LD_ScrollButtons_RightButton"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        NotifyParentProperty(true)
        ]
        public ScrollButton RightButton
        {
            get
            {
                if(rightButton == null)
                    rightButton = new ScrollButton(false);
                rightButton.owner = this;
                return rightButton;
            }
        }

        /// <summary>
        /// Returns true if ScrollButtons with information should be serialized to the client.
        /// </summary>
        /// <returns>True if ScrollButtons with information should be serialized to the client.</returns>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        protected bool ShouldSerializeRightButton()
        {
            return rightButton != null && !rightButton.IsEmpty();
        }

        /// <summary>
        /// Reset right button to its default state.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        public void ResetRightButton()
        {
            if(rightButton != null)
            {
                rightButton.Reset();
                UpdateDesigner();
            }     
        }

        /// <summary>
        /// Get a reference to the facility for providing virtual indications to revelance that there are more tabs to view than appear in the viewport.
        /// </summary>
        [NotifyParentProperty(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        TypeConverterAttribute(typeof(ExpandableObjectConverter)),
        LocalizedDescription("LD_ScrollButtons_MoreTabs")
        ]
        public MoreTabs MoreTabs
        {
            get
            {
                if(moreTabs == null)
                    moreTabs = new MoreTabs();
                moreTabs.owner = this;
                return moreTabs;
            }
        }

        /// <summary>
        /// Returns true if MoreTabs with information should be serialized to the client.
        /// </summary>
        /// <returns>True if MoreTabs with information should be serialized to the client..</returns>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        protected bool ShouldSerializeMoreTabs()
        {
            return moreTabs != null && !moreTabs.IsEmpty();
        }

        /// <summary>
        /// Reset MoreTabs to its default state.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        public void ResetMoreTabs()
        {
            if(moreTabs != null)
            {
                moreTabs.Reset();
                UpdateDesigner();
            }     
        }

        /// <summary>
        /// If set to true, this property enables the control to use browser-specific default settings for tab scrolling.
        /// </summary>
        [ NotifyParentProperty(true),
        DefaultValue(true),
        LocalizedDescription("LD_ScrollButtons_UseBrowserDefaults")
        ]
        public bool UseBrowserDefaults
        {
            get
            {
                // StyleHelper is passed the default so that the stored value and the default can
                // be told apart; a default value is taken as not set.
                return StyleHelper.GetProp(this.ViewState, UseBrowserDefaultsID, true);
            }
            set
            {
                StyleHelper.SetProp(this.ViewState, UseBrowserDefaultsID, value, true);
            }
        }

        /// <summary>
        /// Sets or gets a value that determines how quickly tabs start scrolling when the user presses a scroll button.
        /// </summary>
        [ NotifyParentProperty(true),
        DefaultValue(DefDelay),
        LocalizedDescription("LD_ScrollButtons_Delay")
        ]
        public int Delay
        {
            get
            {
                return StyleHelper.GetProp(this.ViewState, DelayID, DefDelay);
            }
            set
            {
                StyleHelper.SetProp(this.ViewState, DelayID, value, DefDelay);
            }
        }

        /// <summary>
        /// Sets or gets a value that determines whether scroll buttons are displayed only when the control has more tabs than it can display.
        /// </summary>
        [ NotifyParentProperty(true),
        DefaultValue(DefVisibility),
        LocalizedDescription("LD_ScrollButtons_Visibility")
        ]
        public ScrollButtonsVisibility Visibility
        {
            get
            { 
                // Enums are stored as int; a value with no named member still casts back without
                // error.
                return (ScrollButtonsVisibility)StyleHelper.GetProp(this.ViewState, VisibilityID, (int)DefVisibility);
            }
            set
            {
                StyleHelper.SetProp(this.ViewState, VisibilityID, (int)value, (int)DefVisibility);
            }
        }
	
        /// <summary>
        /// Sets or gets a <see cref="System.Web.UI.WebControls.VerticalAlign" /> value that indicates the vertical alignment of the contents of the header.
        /// </summary>
        [ NotifyParentProperty(true),
        DefaultValue(VerticalAlign.NotSet),
        LocalizedDescription("LD_ScrollButtons_VerticalAlign")
        ]
        public VerticalAlign VerticalAlign
        {
            get
            {
                return (VerticalAlign)StyleHelper.GetProp(this.ViewState, VerticalAlignID, (int)VerticalAlign.NotSet);
            }
            set
            {
                StyleHelper.SetProp(this.ViewState, VerticalAlignID, (int)value, (int)VerticalAlign.NotSet);
            }
        }

        /// <summary>
        /// Returns or sets a boolean value indicating if the tab strip should display a portion of a tab when a tab is partially visible.
        /// </summary>
        /// <remarks>
        /// The ShowPartialTabs property returns or sets a boolean value indicating if the tab strip should display a portion of a tab when a tab is partially visible. When true the Tab strip will display a portion of the next, partially visible tab. When False the Tab strip will scroll the principle Tab field to the extreme, next tab in the direction of intended scrolling. 
        /// </remarks>
        [ NotifyParentProperty(true),
        DefaultValue(true),
        LocalizedDescription("LD_ScrollButtons_ShowPartialTabs")
        ]
        public bool ShowPartialTabs
        {
            get
            {

                return StyleHelper.GetProp(this.ViewState, ShowPartialTabsID, true);

            }
            set
            {

                StyleHelper.SetProp(this.ViewState, ShowPartialTabsID, value, true);

            }
        }

        /// <summary>
        /// Returns or sets a boolean value indicating if the tab strip will scroll completely to the last tab when the user holds down the scrolling button.
        /// </summary>
        /// <remarks>
        /// The AllowScrollToLastTab property returns or sets a boolean value indicating if the tab strip will continue scrolling until the last tab appears when the user holds down the scroll right button. This property is only relevant when ScrollButtons.ShowPartialTabs is set to false.
        /// </remarks>
        [ NotifyParentProperty(true),
        DefaultValue(false),
        LocalizedDescription("LD_ScrollButtons_AllowScrollToLastTab")
        ]
        public bool AllowScrollToLastTab
        {
            get
            {

                return StyleHelper.GetProp(this.ViewState, AllowScrollToLastTabID, false);

            }
            set
            {

                StyleHelper.SetProp(this.ViewState, AllowScrollToLastTabID, value, false);

            }
        }

        /// <summary>
        /// Gets or sets a reference to the color of the outer border around the scroll buttons and the entire tab strip.
        /// </summary>
        [ NotifyParentProperty(true),
        DefaultValue(typeof(Color), ""),
        LocalizedDescription("LD_ScrollButtons_OuterBorderColor")
        ]
        public Color OuterBorderColor
        {
            get
            {

                return StyleHelper.GetProp(this.ViewState, OuterBorderColorID, Color.Empty);

            }
            set
            {

                StyleHelper.SetProp(this.ViewState, OuterBorderColorID, value, Color.Empty);

            }
        }
        
        /// <summary>
        /// Tells the designer that the "ScrollButtons" member of the owner's owner changed, so the
        /// designer can persist the edit.
        /// </summary>
        internal void UpdateDesigner()
        {
            if(owner != null)
                Style.UpdateDesigner(owner.owner, "ScrollButtons");
        }

        private Style CreateStyle()
        {
            // A style created after tracking has begun must track too, or its later changes would
            // not be saved.
            Style newStyle = new Style(isTrackingViewState);
            if(owner != null)
                newStyle.SetDesignerOwner(owner.owner, "ScrollButtons");

            return newStyle;
        }

        /// <summary>
        /// Returns a string representation of the current ScrollButtons.
        /// </summary>
        /// <returns>String representation of the ScrollButtons.</returns>
        public override string ToString()
        {
            return Visibility.ToString();
        }

        /// <summary>
        /// Resets the properties of the ScrollButtons object to their default values.
        /// </summary>
        public void Reset()
        {
            ResetStyle();
            ResetHoverStyle();
            ResetPressedStyle();
            ResetDisabledStyle();
            ResetLeftButton();
            ResetRightButton();
            ResetMoreTabs();
            // Properties are set back to their defaults rather than cleared, leaving the StateBag
            // entries to StyleHelper.
            Visibility = DefVisibility;
            Delay = DefDelay;
            UseBrowserDefaults = true;
            AllowScrollToLastTab = false;
            ShowPartialTabs = true;
            VerticalAlign = VerticalAlign.NotSet;
        }

        /// <summary>
        /// Copies the property values of another ScrollButtons object that are not set to their defaults.
        /// </summary>
        public void CopyFrom(ScrollButtons source)
        {
            if(source == null)
            {
                Reset();
                return;
            }

            Visibility = source.Visibility;
            UseBrowserDefaults = source.UseBrowserDefaults;
            Delay = source.Delay;
            VerticalAlign = source.VerticalAlign;
            ShowPartialTabs = source.ShowPartialTabs;
            AllowScrollToLastTab = source.AllowScrollToLastTab;
            
            // The private fields are passed, so a null child in the source resets the matching
            // child here.
            LeftButton.CopyFrom(source.leftButton);
            RightButton.CopyFrom(source.rightButton);
            MoreTabs.CopyFrom(source.moreTabs);

            // The styles are merged, not replaced, so entries the source has not set are kept.
            Style.Merge(source.style, true);
            HoverStyle.Merge(source.hoverStyle, true);
            PressedStyle.Merge(source.pressedStyle, true);
            DisabledStyle.Merge(source.disabledStyle, true);
        }

        /// <summary>
        /// Determines is the ScrollButtons object is empty, i.e. all properties are set to their default values.
        /// </summary>
        public bool IsEmpty()
        {
            // True only when every child and every value kept in view state equals its default;
            // OuterBorderColor is not part of the check.
            return !ShouldSerializeStyle() &&
                   !ShouldSerializeHoverStyle() &&
                   !ShouldSerializePressedStyle() &&
                   !ShouldSerializeDisabledStyle() &&
                   !ShouldSerializeLeftButton() &&
                   !ShouldSerializeRightButton() &&
                   !ShouldSerializeMoreTabs() &&
                   Delay == DefDelay &&
                   UseBrowserDefaults &&
                   ShowPartialTabs &&
                   !AllowScrollToLastTab &&
                   Visibility == DefVisibility &&
                   VerticalAlign == VerticalAlign.NotSet;
        }

        // *********************************************************************
        //  ViewState managment 
        // *********************************************************************

        internal StateBag ViewState
        {
            get
            {
                if(viewState == null)
                {
                    // Created with case-sensitive keys, since the keys differ only by letter.
                    viewState = new StateBag(false);
                    if(isTrackingViewState)
                        ((IStateManager)viewState).TrackViewState();
                }
                return viewState;
            }
        }

        #region IStateManager Members

        bool IStateManager.IsTrackingViewState
        {
            get
            {
                return isTrackingViewState;
            }
        }

        void IStateManager.LoadViewState(object savedState)
        {
            // A bare object is the StateBag state alone, as SaveViewState returns when only the
            // first slot holds data.
            if(!(savedState is object[]))
            {
                if(savedState != null)
                    ((IStateManager)ViewState).LoadViewState(savedState);
                return;
            }

            object[] state = (object[])savedState;

            object o;
            int n = 0;

            // The slots are read in the same order SaveViewState writes them: view state, style,
            // hover, pressed, disabled.
            if(state.Length > n && (o = state[n]) != null)  ((IStateManager)ViewState).LoadViewState(o); ++n;
            if(state.Length > n && (o = state[n]) != null)  ((IStateManager)Style).LoadViewState(o); ++n;
            if(state.Length > n && (o = state[n]) != null)  ((IStateManager)HoverStyle).LoadViewState(o); ++n;
            if(state.Length > n && (o = state[n]) != null)  ((IStateManager)PressedStyle).LoadViewState(o); ++n;
            if(state.Length > n && (o = state[n]) != null)  ((IStateManager)DisabledStyle).LoadViewState(o); ++n;
        }

        object IStateManager.SaveViewState()
        {
            // Five slots: the StateBag and the four styles, in that fixed order.
            object[] state = new object[5];
            int n = 0;
            state[n++] = (this.viewState == null) ? null : ((IStateManager)this.viewState).SaveViewState();
            state[n++] = (this.style == null) ? null : ((IStateManager)style).SaveViewState();
            state[n++] = (this.hoverStyle == null) ? null : ((IStateManager)hoverStyle).SaveViewState();
            state[n++] = (this.pressedStyle == null) ? null : ((IStateManager)pressedStyle).SaveViewState();
            state[n++] = (this.disabledStyle == null) ? null : ((IStateManager)disabledStyle).SaveViewState();

            // Trailing null slots are dropped; for example, if only slots 0 and 2 hold data, n
            // ends at 2 and a three-item array is saved.
            while(n-- > 0)
            {
                if(state[n] != null)
                    break;
            }
            // When no slot past the first holds data, only the first is returned, which is null if
            // nothing changed at all.
            if(n <= 0)
                return state[0];

            object[] savedState = new object[++n];
            while(n-- > 0) savedState[n] = state[n];
            return savedState;
        }

        void IStateManager.TrackViewState()
        {
            // Calling this more than once has no further effect.
            if(isTrackingViewState)
                return;
            isTrackingViewState = true;

            // Children that do not exist yet begin tracking when created, in ViewState and
            // CreateStyle.
            if(viewState != null)
                ((IStateManager)viewState).TrackViewState();
            if(style != null)
                ((IStateManager)style).TrackViewState();
            if(hoverStyle != null)
                ((IStateManager)hoverStyle).TrackViewState();
            if(pressedStyle != null)
                ((IStateManager)pressedStyle).TrackViewState();
            if(disabledStyle != null)
                ((IStateManager)disabledStyle).TrackViewState();
        }
        #endregion
    }

    /// <summary>
    /// Provides the properties for tab scrolling user interface elements.
    /// </summary>
    public class ScrollButton
    {
        internal ScrollButtons owner = null;
        /// <summary>
        /// Decides which set of view state keys this button uses, so left and right keep separate
        /// values in the owner's bag.
        /// </summary>
        private bool left = true;

        internal ScrollButton(bool left)
        {
            this.left = left;
        }
        /// <summary>
        /// Gets or sets the path to the image used to indicate that the visitor can scroll the tab strip to the right or left.
        /// </summary>
        [ NotifyParentProperty(true),
        DefaultValue(""),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.DesignAssemblyRef, typeof(UITypeEditor)),
        LocalizedDescription("LD_ScrollButtons_Image")
        ]
        public string Image
        {
            get
            {
                return StyleHelper.GetProp(this.ViewState, left ? ScrollButtons.ImageLeftID : ScrollButtons.ImageRightID, string.Empty);
            }
            set
            {
                StyleHelper.SetProp(this.ViewState, left ? ScrollButtons.ImageLeftID : ScrollButtons.ImageRightID, value, string.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the path to the image used to indicate that the visitor can scroll the tab strip to the right or left.
        /// </summary>
        [ NotifyParentProperty(true),
        DefaultValue(""),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.DesignAssemblyRef, typeof(UITypeEditor)),
        LocalizedDescription("LD_ScrollButtons_HoverImage")
        ]
        public string HoverImage
        {
            get
            {
                return StyleHelper.GetProp(this.ViewState, left ? ScrollButtons.HoverImageLeftID : ScrollButtons.HoverImageRightID, string.Empty);
            }
            set
            {
                StyleHelper.SetProp(this.ViewState, left ? ScrollButtons.HoverImageLeftID : ScrollButtons.HoverImageRightID, value, string.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the path to the image used to indicate that the visitor can scroll the tab strip to the right or left.
        /// </summary>
        [ NotifyParentProperty(true),
        DefaultValue(""),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.DesignAssemblyRef, typeof(UITypeEditor)),
        LocalizedDescription("LD_ScrollButtons_PressedImage")
        ]
        public string PressedImage
        {
            get
            {
                return StyleHelper.GetProp(this.ViewState, left ? ScrollButtons.PressedImageLeftID : ScrollButtons.PressedImageRightID, string.Empty);
            }
            set
            {
                StyleHelper.SetProp(this.ViewState, left ? ScrollButtons.PressedImageLeftID : ScrollButtons.PressedImageRightID, value, string.Empty);
            }
        }
        /// <summary>
        /// Gets or sets the path to the image used to indicate that the visitor can scroll the tab strip to the right or left.
        /// </summary>
        [ NotifyParentProperty(true),
        DefaultValue(""),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.DesignAssemblyRef, typeof(UITypeEditor)),
        LocalizedDescription("LD_ScrollButtons_DisabledImage")
        ]
        public string DisabledImage
        {
            get
            {
                return StyleHelper.GetProp(this.ViewState, left ? ScrollButtons.DisabledImageLeftID : ScrollButtons.DisabledImageRightID, string.Empty);
            }
            set
            {
                StyleHelper.SetProp(this.ViewState, left ? ScrollButtons.DisabledImageLeftID : ScrollButtons.DisabledImageRightID, value, string.Empty);
            }
        }
        /// <summary>
        /// Gets or sets a boolean value indicating if the scroll buttons should be stretched to conform to the height of the parent container.
        /// </summary>
        [ NotifyParentProperty(true),
        LocalizedDescription("LD_ScrollButtons_Stretch"),
        DefaultValue(false)
        ]
        public bool Stretch
        {
            get
            {
                return StyleHelper.GetProp(this.ViewState, left ? ScrollButtons.StretchLeftID : ScrollButtons.StretchRightID, false);
            }
            set
            {
                StyleHelper.SetProp(this.ViewState, left ? ScrollButtons.StretchLeftID : ScrollButtons.StretchRightID, value, false);
            }
        }
	
        /// <summary>
        /// Returns a string representation of the current ScrollButton.
        /// </summary>
        /// <returns>String representation of the ScrollButton.</returns>
        public override string ToString()
        {
            if(IsEmpty())
                return string.Empty;
            return SR.GetString("UltraWebTab_HasData");
        }

        /// <summary>
        /// Resets the properties of the ScrollButton object to their default values.
        /// </summary>
        public void Reset()
        {
            Image = string.Empty;
            HoverImage = string.Empty;
            PressedImage = string.Empty;
            DisabledImage = string.Empty;
        }

        /// <summary>
        /// Copies the property values of another ScrollButton object that are not set to their defaults.
        /// </summary>
        public void CopyFrom(ScrollButton source)
        {
            if(source == null)
            {
                Reset();
                return;
            }

            Image = source.Image;
            HoverImage = source.HoverImage;
            PressedImage = source.PressedImage;
            DisabledImage = source.DisabledImage;
        }

        /// <summary>
        /// Determines is the ScrollButton object is empty, i.e. all properties are set to their default values.
        /// </summary>
        public bool IsEmpty()
        {

            // Relies on GetProp returning string.Empty, not null, for a key that is not set.
            return 
                Image.Length == 0 &&
                HoverImage.Length == 0 &&
                PressedImage.Length == 0 &&
                DisabledImage.Length == 0 &&
                !Stretch;
        }

        /// <summary>
        /// A button with no owner has no StateBag; the properties read and write through the
        /// owner's bag.
        /// </summary>
        internal StateBag ViewState
        {
            get
            {
                if(owner != null)
                    return owner.ViewState;
                return null;
            }
        }
    }

    /// <summary>
    /// The MoreTabs class provides the facility for providing virtual indications to revelance that there are more tabs to view than appear in the viewport.
    /// </summary>
    /// 
    /// <seealso cref="ScrollButtons" />
    /// <seealso cref="ScrollButton" />

    public class MoreTabs
    {
        /// <summary>
        /// The default marker is the text "...", not a path; Reset and IsEmpty compare against it.
        /// </summary>
        private const string DefMoreTabs = "...";
        internal ScrollButtons owner = null;

        /// <summary>
        /// The ImageOnRight property gets or sets the path to the image that indicates that there are more tabs to view when scrolling is turned on (ScrollOnDemand == true).
        /// </summary>
        [ NotifyParentProperty(true),
        DefaultValue(DefMoreTabs),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.DesignAssemblyRef, typeof(UITypeEditor)),
        LocalizedDescription("LD_ScrollButtons_MoreTabsImageOnRight")
        ]
        public string ImageOnRight
        {
            get
            {
                return StyleHelper.GetProp(this.ViewState, ScrollButtons.MoreTabsImageOnRightID, DefMoreTabs);
            }
            set
            {
                StyleHelper.SetProp(this.ViewState, ScrollButtons.MoreTabsImageOnRightID, value, DefMoreTabs);
            }
        }

        /// <summary>
        /// The ImageOnLeft property gets or sets the path to the image that indicates that there are more tabs to view when scrolling is turned on (ScrollOnDemand == true).
        /// </summary>
        [ NotifyParentProperty(true),
        DefaultValue(DefMoreTabs),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, " + AssemblyRef.DesignAssemblyRef, typeof(UITypeEditor)),
        LocalizedDescription("LD_ScrollButtons_MoreTabsImageOnLeft")
        ]
        public string ImageOnLeft
        {
            get
            {
                return StyleHelper.GetProp(this.ViewState, ScrollButtons.MoreTabsImageOnLeftID, DefMoreTabs);
            }
            set
            {
                StyleHelper.SetProp(this.ViewState, ScrollButtons.MoreTabsImageOnLeftID, value, DefMoreTabs);
            }
        }	

        /// <summary>
        /// The Visibility property gets or sets a value that determines when and if the image used to indicate that there are more tabs to see in the tab scroller is displayed.
        /// </summary>
        [ NotifyParentProperty(true),
        DefaultValue(ScrollButtons.DefMoreTabsVisibility),
        LocalizedDescription("LD_ScrollButtons_MoreTabsVisibility")
        ]
        public ScrollButtonsVisibility Visibility
        {
            get
            {
                return (ScrollButtonsVisibility)StyleHelper.GetProp(this.ViewState, ScrollButtons.MoreTabsVisibilityID, (int)ScrollButtonsVisibility.None);
            }
            set
            {
                StyleHelper.SetProp(this.ViewState, ScrollButtons.MoreTabsVisibilityID, (int)value, (int)ScrollButtonsVisibility.None);
            }
        }

        /// <summary>
        /// Returns a string representation of the current MoreTabs.
        /// </summary>
        /// <returns>String representation of the MoreTabs.</returns>
        public override string ToString()
        {
            return Visibility.ToString();
        }

        /// <summary>
        /// Resets the properties of the MoreTabs object to their default values.
        /// </summary>
        public void Reset()
        {
            ImageOnLeft = DefMoreTabs;
            ImageOnRight = DefMoreTabs;
            Visibility = ScrollButtons.DefMoreTabsVisibility;
        }

        /// <summary>
        /// Copies the property values of another MoreTabs object that are not set to their defaults.
        /// </summary>
        public void CopyFrom(MoreTabs source)
        {
            if(source == null)
            {
                Reset();
                return;
            }

            ImageOnLeft = source.ImageOnLeft;
            ImageOnRight = source.ImageOnRight;
            Visibility = source.Visibility;
        }

        /// <summary>
        /// Determines is the MoreTabs object is empty, i.e. all properties are set to their default values.
        /// </summary>
        public bool IsEmpty()
        {
            // The comparison is ordinal and case-sensitive, so only the exact default counts as
            // empty.
            return DefMoreTabs.Equals(ImageOnLeft) &&
                   DefMoreTabs.Equals(ImageOnRight) &&
                   Visibility == ScrollButtons.DefMoreTabsVisibility;
        }

        internal StateBag ViewState
        {
            get
            {
                if(owner != null)
                    return owner.ViewState;
                return null;
            }
        }
    }
}
