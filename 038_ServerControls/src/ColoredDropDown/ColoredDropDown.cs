using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Permissions;
using System.Collections;
using System.Drawing.Design;
using System.Drawing;
using System.Web.UI.Design;
using System.Collections.Specialized;
using System.Drawing.Drawing2D;
using System.IO;

namespace ServerControls.ColoredDropDown
{
    [PersistChildren(false)]
    [ParseChildren(false)]
    [ToolboxData(@"<{0}:ColoredDropDown runat=server>
</{0}:ColoredDropDown>
")]
    [ControlBuilder(typeof(HtmlColorDropDownBuilder))]
    [DefaultProperty("SelectedColor")]
    [DefaultEvent("ColorChanged")]
    [Designer(typeof(HtmlColorDropDownDesigner))]
    /// <summary>
    /// Custom control for pick a color from a drop-down list element
    /// </summary>
    public class ColoredDropDown : Control, IPostBackDataHandler, IPostBackEventHandler, IAttributeAccessor
    {
        /// <summary>
        /// The select element is built and rendered by hand each time; it is never added to the
        /// Controls collection.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlSelect _selectObject = new System.Web.UI.HtmlControls.HtmlSelect();

        // _userDefinedColors holds any colors specified as child elements on .aspx page when Palette is UserDefined
        protected ColorCollection _userDefinedColors;

        protected System.Collections.Specialized.StringDictionary _customAttributes;

        // set once ColorChanged has been raised from changed post data in this request
        private bool _colorChangedFromPostData;

        public delegate void HtmlDropDownEventHandler(object sender, HtmlColorDropDownEventArgs e);


        #region Public Properties

        // proxy stringdictionary property so that the client can't easily overwrite the dictionary pointer itself
        [Browsable(false)]
        [Category("Misc")]
        [Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof(UITypeEditor))]
        [Description("Collection of custom attributes to apply to the <select> tag upon rendering")]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public System.Collections.Specialized.StringDictionary Attributes
        {
            get
            {
                if (_customAttributes == null)
                {
                    _customAttributes = new StringDictionary();
                }

                return _customAttributes;
            }
        }

        /// <summary>
        /// Returns or sets the currently selected color as a System.Drawing.Color object
        /// </summary>
        [Description("Returns or sets the currently selected color as a System.Drawing.Color object")]
        [Bindable(true)]
        [Category("Appearance")]
        public System.Drawing.Color SelectedColor
        {
            // Only colours found in the current palette are stored; any other value, including a
            // valid colour outside the palette, becomes Color.Empty. Equality is Color equality,
            // so a named colour and an unnamed colour with the same RGB may not match. A palette with
            // no colours yet keeps the value: markup sets it before its <Color> children are added.
            set
            {
                // check if the color specified is in the collection of available colors
                ColorCollection colors = GetColorPalette();
                if (colors.Contains(value) == true || colors.Count == 0)
                {
                    // its found (or there is nothing yet to check against), set the color
                    ViewState["SelectedColor"] = value;
                }
                else
                {
                    // specified color not found, set empty color
                    ViewState["SelectedColor"] = Color.Empty;
                }
            }
            get
            {
                if (ViewState["SelectedColor"] == null)
                {
                    return Color.Empty;
                }
                else
                {
                    return (System.Drawing.Color)ViewState["SelectedColor"];
                }
            }
        }

        /// <summary>
        /// Returns or sets the name of the currently selected color as a string.
        /// </summary>
        [Description("Returns or sets the name of the currently selected color as a string.")]
        [Bindable(true)]
        [Category("Appearance")]
        public string SelectedColorName
        {
            get
            {
                string o;
                System.Drawing.Color c = this.SelectedColor;

                if (c.IsEmpty)
                {
                    o = "";
                }
                else
                {
                    if (c.IsKnownColor)
                    {
                        o = c.Name;
                    }
                    else
                    {
                        // Colours without a known name are shown as "#RRGGBB"; for example R=255,
                        // G=128, B=0 gives "#FF8000".
                        o = ColorUtility.ColorToHexString(c);
                    }
                }
                return o;
            }
            set
            {
                try
                {
                    // assign the new value as the currently selected color
                    if (value == null || value == "")
                    {
                        this.SelectedColor = Color.Empty;
                    }
                    else
                    {
                        System.Drawing.Color c;
                        // FromHtml accepts names as well as hex strings. Its parse failures are
                        // wrapped in HtmlColorDropDownException together with the control ID.
                        c = ColorTranslator.FromHtml(value);
                        this.SelectedColor = c;
                    }
                }
                catch (System.Exception e)
                {
                    throw new HtmlColorDropDownException(string.Format("Error setting SelectedColorName for control {0}", this.ID), e);
                }
            }

        }

        /// <summary>
        /// Returns or sets the HTML hex value of the currently selected color as a string
        /// </summary>
        [Description("Returns or sets the HTML hex value of the currently selected color as a string")]
        [Bindable(true)]
        [Category("Appearance")]
        public string SelectedColorHexValue
        {
            get
            {
                string o;
                System.Drawing.Color c = this.SelectedColor;

                if (c.IsEmpty)
                {
                    o = "";
                }
                else
                {
                    // Always hex, even for named colours. Blue gives "#0000FF", while
                    // SelectedColorName gives "Blue".
                    o = ColorUtility.ColorToHexString(c);
                }
                return o;
            }
            set
            {
                try
                {
                    // the SelectedColor setter will handle the case when the color value being assigned is
                    // not in the list of available colors
                    if (value == null || value == "")
                    {
                        SelectedColor = Color.Empty;
                    }
                    else
                    {
                        System.Drawing.Color c;
                        c = ColorTranslator.FromHtml(value);
                        this.SelectedColor = c;
                    }
                }
                catch (System.Exception e)
                {
                    throw new HtmlColorDropDownException(string.Format("Error setting SelectedColorHexValue for control {0}", this.ID), e);
                }
            }
        }

        /// <summary>
        /// Specifies the palette of color choices to supply in the dropdown list
        /// </summary>
        [Description("Specifies the palette of color choices to supply in the dropdown list")]
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(HtmlColorDropDownPalette.AllNamedColors)]
        public HtmlColorDropDownPalette Palette
        {
            get
            {
                if (ViewState["Palette"] == null)
                {
                    // default to AllNamedColors
                    return HtmlColorDropDownPalette.AllNamedColors;
                }
                else
                {
                    return (HtmlColorDropDownPalette)ViewState["Palette"];
                }
            }
            set
            {
                this.ViewState["Palette"] = value;

                // need to re-call the colorset in case there is a change after color values were specified in the script tag
                SelectedColor = SelectedColor;
            }
        }

        /// <summary>
        /// Returns the collection of colors to list as options when the Palette property is set to UserDefined
        /// </summary>
        [Description("Returns the collection of colors to list as options when the Palette property is set to UserDefined")]
        [Category("Appearance")]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [Browsable(true)]
        public ColorCollection UserDefinedColors
        {
            get
            {
                if (_userDefinedColors == null)
                {
                    _userDefinedColors = new ColorCollection();
                }

                return _userDefinedColors;
            }
            set
            {
                _userDefinedColors = value;
            }
        }

        /// <summary>
        /// Specifies how the color choices in the dropdown list should be sorted.
        /// </summary>
        [Description("Specifies how the color choices in the dropdown list should be sorted.")]
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(HtmlColorDropDownSort.Unsorted)]
        public HtmlColorDropDownSort SortOption
        {
            get
            {
                if (ViewState["SortOption"] == null)
                {
                    return HtmlColorDropDownSort.Unsorted;
                }
                else
                {
                    return (HtmlColorDropDownSort)ViewState["SortOption"];
                }
            }
            set
            {
                ViewState["SortOption"] = value;
            }
        }

        /// <summary>
        /// The width of the control, specified as a string
        /// </summary>
        [Description("The width of the control, specified as a string")]
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        public string Width
        {
            get
            {
                if (ViewState["Width"] == null)
                {
                    return "";
                }
                else
                {
                    return (string)ViewState["Width"];
                }
            }
            set
            {
                ViewState["Width"] = value;
            }
        }

        /// <summary>
        /// The height of the control, specified as a string
        /// </summary>
        [Category("Appearance")]
        [Bindable(true)]
        [DefaultValue("")]
        [Description("The height of the control, specified as a string")]
        public string Height
        {
            get
            {
                if (ViewState["Height"] == null)
                {
                    return "";
                }
                else
                {
                    return (string)ViewState["Height"];
                }
            }
            set
            {
                ViewState["Height"] = value;
            }
        }

        /// <summary>
        /// Determines if color titles should display as foreground text in the control.
        /// </summary>
        [Category("Appearance")]
        [Bindable(true)]
        [DefaultValue(true)]
        [Description("Determines if color titles should display as foreground text in the control.")]
        public bool DisplayColorText
        {
            get
            {
                if (ViewState["DisplayColorText"] == null)
                {
                    return true;
                }
                else
                {
                    return (bool)ViewState["DisplayColorText"];
                }
            }
            set
            {
                ViewState["DisplayColorText"] = value;
            }
        }

        /// <summary>
        /// Determines whether items in the dropdown list should display with their individual colors as background or foreground colors.
        /// </summary>
        [Category("Appearance")]
        [Bindable(true)]
        [DefaultValue(HtmlColorDropDownDisplayMode.ColorAsBackground)]
        [Description("Determines whether items in the dropdown list should display with their individual colors as background or foreground colors.")]
        public HtmlColorDropDownDisplayMode DisplayColorMode
        {
            get
            {
                if (ViewState["DisplayColorMode"] == null)
                {
                    return HtmlColorDropDownDisplayMode.ColorAsBackground;
                }
                else
                {
                    return (HtmlColorDropDownDisplayMode)ViewState["DisplayColorMode"];
                }
            }
            set
            {
                ViewState["DisplayColorMode"] = value;
            }
        }

        /// <summary>
        /// Determines if an additional item should appear as the first option in the dropdown list.
        /// </summary>
        [Description("Determines if an additional item should appear as the first option in the dropdown list.")]
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(false)]
        public bool DisplaySelectColorItem
        {
            get
            {
                if (ViewState["DisplaySelectColorItem"] == null)
                {
                    return false;
                }
                else
                {
                    return (bool)ViewState["DisplaySelectColorItem"];
                }
            }
            set
            {
                ViewState["DisplaySelectColorItem"] = value;
            }
        }

        /// <summary>
        /// Text to display as the caption of the first item if DisplaySelectColorItem is true.
        /// </summary>
        [Description("Text to display as the caption of the first item if DisplaySelectColorItem is true.")]
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("--Select a Color--")]
        public string DisplaySelectColorItemText
        {
            get
            {
                if (ViewState["DisplaySelectColorItemText"] == null)
                {
                    return "--Select a Color--";
                }
                else
                {
                    return (string)ViewState["DisplaySelectColorItemText"];
                }
            }
            set
            {
                ViewState["DisplaySelectColorItemText"] = value;
            }
        }

        /// <summary>
        /// Determines if a selection change in the dropdown list will automatically trigger a post back to the server
        /// </summary>
        [Description("Determines if a selection change in the dropdown list will automatically trigger a post back to the server")]
        [Bindable(true)]
        [Category("Behavior")]
        [DefaultValue(false)]
        public bool AutoPostBack
        {
            get
            {
                if (ViewState["AutoPostBack"] == null)
                {
                    return false;
                }
                else
                {
                    return (bool)ViewState["AutoPostBack"];
                }
            }
            set
            {
                ViewState["AutoPostBack"] = value;
            }
        }

        /// <summary>
        /// Determines if javascript will be added to support browsers that don't display the selected color in the collapsed dropdown list
        /// </summary>
        [Description("Determines if javascript will be added to support browsers that don't display the selected color in the collapsed dropdown list")]
        [Bindable(true)]
        [Category("Behavior")]
        [DefaultValue(true)]
        public bool AutoColorChangeSupport
        {
            get
            {
                if (ViewState["AutoColorChangeSupport"] == null)
                {
                    return true;
                }
                else
                {
                    return (bool)ViewState["AutoColorChangeSupport"];
                }
            }
            set
            {
                ViewState["AutoColorChangeSupport"] = value;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Occurs when the color selection from the dropdown changes between posts to the server
        /// </summary>
        [Description("Occurs when the color selection from the dropdown changes between posts to the server")]
        public event EventHandler ColorChanged;

        protected virtual void OnColorChanged(EventArgs e)
        {
            if (ColorChanged != null)
            {
                ColorChanged(this, e);
            }
        }

        /// <summary>
        /// Occurs when a color item has been created, just before it is added to the dropdown list.
        /// </summary>
        [Description("Occurs when a color item has been created, just before it is added to the dropdown list.")]
        public event HtmlDropDownEventHandler ItemCreated;

        protected virtual void OnItemCreated(HtmlColorDropDownEventArgs e)
        {
            if (ItemCreated != null)
            {
                ItemCreated(this, e);
            }
        }

        #endregion

        #region Protocol contract to implementers of IPostBackDataHandler
        // This interface and method are required for any custom server control that will override Render method and parse data from PostBack event

        /// <summary>
        /// Called by the Page object when data is returned from the form on a post back.
        /// Reconstitutes the current property values if needed.
        /// </summary>
        /// <param name="postDataKey">An identifier used to retrieve posted data</param>
        /// <param name="postCollection">Name-value collection of posted data</param>
        /// <returns>True if changes made to posted data</returns>
        public virtual bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            // This version does not cover custom control that generates multiple
            // input element instance (e.g. multi-item listbox, checkbox list, radiobutton list)

            string selectedBefore = this.SelectedColorName;
            // The posted value is the option value, which is a colour name for known colours and
            // hex otherwise, the same form as SelectedColorName.
            string selectedAfter = postCollection[postDataKey];

            if (selectedBefore == null || selectedBefore.Equals(selectedAfter) == false)
            {
                // colors where changed, pick up modified data, and return true
                this.SelectedColorHexValue = selectedAfter;
                // Returning true makes the page call RaisePostDataChangedEvent, which raises
                // ColorChanged.
                return true;
            }
            else
            {
                // there are no changes, return false
                return false;
            }

        }

        /// <summary>
        /// Invokes OnChange event method if posted data has changed from previous.
        /// Called by the Page object when data is returned from the form on a post back.
        /// </summary>
        public virtual void RaisePostDataChangedEvent()
        {
            // This gets called if the postback data was different from the previous, even if this control
            // did not cause the invokation
            _colorChangedFromPostData = true;
            OnColorChanged(EventArgs.Empty);

        }
        #endregion

        #region Protocol contract to implementers of IPostBackEventHandler
        // Using AutoPostBack feature requires IPostBackEventHandler interface and method

        /// <summary>
        /// The handler for when the dropdown list forces a post back to the server.
        /// Called by the Page object when data is returned from the form on a post back
        /// </summary>
        /// <param name="eventArgument">eventArgument to indicate that the color was changed</param> 
        public void RaisePostBackEvent(string eventArgument)
        {
            // With AutoPostBack on, the changed post data has already raised ColorChanged, so it is
            // raised here only when it has not been.
            if (eventArgument == "colorChanged" && !_colorChangedFromPostData)
            {
                OnColorChanged(EventArgs.Empty);
            }
        }
        #endregion

        #region Helper Methods

        protected ColorCollection ColorPaletteNamed()
        {
            // get the color collection
            ColorCollection cc = new ColorCollection();
            // System colours and Transparent are skipped. The palette keeps enum order, so
            // equal-RGB aliases such as Aqua and Cyan both appear.
            Array knownColors = Enum.GetValues(typeof(KnownColor));
            System.Drawing.Color col;

            foreach (object knownColor in knownColors)
            {
                col = Color.FromKnownColor((KnownColor)knownColor);
                if (!col.IsSystemColor && col.Name != "Transparent")
                {
                    cc.Add(col);
                }
            }

            return cc;
        }

        protected ColorCollection ColorPaletteSimple()
        {
            // get the color collection
            ColorCollection cc = new ColorCollection();

            cc.Add(Color.Black);
            cc.Add(Color.White);
            cc.Add(Color.Gray);
            cc.Add(Color.Red);
            cc.Add(Color.DarkRed);
            cc.Add(Color.Green);
            cc.Add(Color.DarkGreen);
            cc.Add(Color.Blue);
            cc.Add(Color.DarkBlue);
            cc.Add(Color.Purple);
            cc.Add(Color.Orange);
            cc.Add(Color.Yellow);
            cc.Add(Color.Brown);

            return cc;
        }

        /// <summary>
        /// Six levels per channel give 6×6×6 = 216 colours, ordered red-major: "#000000",
        /// "#000033", … "#FFFFFF".
        /// </summary>
        protected ColorCollection ColorPaletteWebSafe()
        {
            ColorCollection o = new ColorCollection();

            string[] v = { "00", "33", "66", "99", "CC", "FF" };
            for (int r = 0; r < v.Length; r++)
            {
                for (int g = 0; g < v.Length; g++)
                {
                    for (int b = 0; b < v.Length; b++)
                    {
                        string s = "#" + v[r] + v[g] + v[b];
                        o.Add(s);
                    }
                }
            }
            return o;
        }

        /// <summary>
        /// Named, simple and web-safe palettes are rebuilt on every call. For UserDefined the live
        /// collection is returned, so callers must not change it. An undefined enum value returns
        /// null.
        /// </summary>
        protected ColorCollection GetColorPalette()
        {
            ColorCollection cc = null;

            switch (Palette)
            {
                case HtmlColorDropDownPalette.AllNamedColors:
                    cc = ColorPaletteNamed();
                    break;
                case HtmlColorDropDownPalette.Simple:
                    cc = ColorPaletteSimple();
                    break;
                case HtmlColorDropDownPalette.WebSafe:
                    cc = ColorPaletteWebSafe();
                    break;
                case HtmlColorDropDownPalette.UserDefined:
                    cc = this.UserDefinedColors;
                    break;
            }
            return cc;

        }

        /// <summary>
        /// Creates an list item for the <select>, and populates it with the given color
        /// </summary>
        /// <param name="obj">The select list object</param>
        /// <param name="c">The color to make into it</param>
        private void AddOneItem(HtmlSelect obj, System.Drawing.Color c)
        {
            ListItem item = new ListItem();

            if (c.IsKnownColor)
            {
                // Known colours use their name as the option value and are matched by name; other
                // colours use hex and are matched by hex.
                item.Value = c.Name;
            }
            else
            {
                item.Value = ColorUtility.ColorToHexString(c);
            }

            if (this.DisplayColorText)
            {
                item.Text = item.Value;
            }
            else
            {
                item.Text = "";
            }

            // set the selected color
            if (c.IsKnownColor)
            {
                // If several options share the selected colour's name or value, each of them is
                // marked selected.
                item.Selected = (this.SelectedColorName == item.Value);
            }
            else
            {
                item.Selected = (this.SelectedColorHexValue == item.Value);
            }

            switch (DisplayColorMode)
            {
                case HtmlColorDropDownDisplayMode.ColorAsBackground:
                    // The option value (name or hex) goes into CSS directly; browsers accept both
                    // forms.
                    item.Attributes.CssStyle.Add("background-color", item.Value);
                    // Adding a contrasting foreground color, making it easier to see the selected color value
                    item.Attributes.CssStyle.Add("color", ColorUtility.ContrastColorAsHexString(c));
                    break;

                case HtmlColorDropDownDisplayMode.ColorAsForeground:
                    item.Attributes.CssStyle.Add("color", ColorUtility.ColorToHexString(c));
                    break;

                case HtmlColorDropDownDisplayMode.Plain:
                    // Plain, no color effect added
                    break;
            }

            // raise the itemadded event
            this.OnItemCreated(new HtmlColorDropDownEventArgs(item));

            // add the option item to the pulldown menu
            obj.Items.Add(item);
        }

        /// <summary>
        /// Proceses the collection of colors to make into options for the <select>
        /// </summary>
        /// <param name="obj">The select object to contain the options</param>
        /// <param name="coll">The collection of colors to make into options</param>
        private void AddItemsUnsorted(HtmlSelect obj, ColorCollection coll)
        {
            foreach (System.Drawing.Color c in coll)
            {
                AddOneItem(obj, c);
            }
        }

        /// <summary>
        /// Proceses the collection of colors to make into options for the <select>
        /// </summary>
        /// <param name="obj">The select object to contain the options</param>
        /// <param name="coll">The collection of colors to make into options</param>
        private void AddItemsSortedByName(HtmlSelect obj, ColorCollection coll)
        {
            SortedList sorted = new SortedList();
            // Add the colors to the sorted list with the don't collide (entries with the same color have the same color name, so they'd collide with a regular sorted list)
            foreach (System.Drawing.Color c in coll)
            {
                // SortedList.Add throws on a duplicate key, so a palette that holds two colours
                // with the same Name fails here. Hex-only colours are named by their ARGB digits.
                sorted.Add(c.Name, c);
            }

            foreach (DictionaryEntry kvp in sorted)
            {
                AddOneItem(obj, (System.Drawing.Color)kvp.Value);
            }
        }

        /// <summary>
        /// Proceses the collection of colors to make into options for the <select>
        /// </summary>
        /// <param name="obj">The select object to contain the options</param>
        /// <param name="coll">The collection of colors to make into options</param>
        private void AddItemsSortedByValue(HtmlSelect obj, ColorCollection coll)
        {
            SortedList sorted = new SortedList();
            // Add the colors to the sorted list with the don't collide
            // Entries with the same color value are no longer sorted (supposedly they'd have the same name...)
            // Need to create a composite key created by concatenating the color value and name sorted the colors by value and not color name when they have the same value
            // (two colors with the same color value and different name would collide were just sorting by value)
            foreach (System.Drawing.Color c in coll)
            {
                // The key is hex plus name, for example "#FF0000-Red". Equal RGB values sort
                // together with their names in order, while exact duplicates still throw.
                sorted.Add(ColorUtility.ColorToHexString(c) + "-" + c.Name, c);
            }

            foreach (DictionaryEntry kvp in sorted)
            {
                AddOneItem(obj, (System.Drawing.Color)kvp.Value);
            }
        }

        /// <summary>
        /// Must run before render. Attributes, style and items accumulate on _selectObject, so
        /// calling this again on the same instance would add duplicate options.
        /// </summary>
        protected void SetupSelectObject()
        {
            HtmlSelect obj = this._selectObject;

            // Using UniqueID as the name attribute is what makes the posted value arrive under the
            // postDataKey that LoadPostData reads.
            obj.ID = this.UniqueID;

            foreach (string key in Attributes.Keys)
            {
                obj.Attributes.Add(key, Attributes[key]);
            }

            if (Width != "")
            {
                obj.Attributes.CssStyle.Add(HtmlTextWriterStyle.Width, Width);
            }

            if (Height != "")
            {
                obj.Attributes.CssStyle.Add(HtmlTextWriterStyle.Height, Height);
            }

            // generate the options for the selection dropdown list item
            ColorCollection coll = GetColorPalette();


            #region Add Items
            // add the default first item
            ListItem selectColorItem;
            // The placeholder has value "", which LoadPostData turns into Color.Empty.
            if (DisplaySelectColorItem == true)
            {
                selectColorItem = new ListItem(DisplaySelectColorItemText, "");
                obj.Items.Add(selectColorItem);
            }

            switch (SortOption)
            {
                case HtmlColorDropDownSort.ByName:
                    this.AddItemsSortedByName(obj, coll);
                    break;
                case HtmlColorDropDownSort.ByValue:
                    this.AddItemsSortedByValue(obj, coll);
                    break;
                case HtmlColorDropDownSort.Unsorted:
                    this.AddItemsUnsorted(obj, coll);
                    break;
            }
            #endregion

            // add javascript to support browsers that don't support color displays within dropdown box (need to change the box color directly)
            string currentonchange, newonchange;
            ListItem currentItem;

            if (AutoColorChangeSupport && obj.Items.Count > 0 && DisplayColorMode != HtmlColorDropDownDisplayMode.Plain)
            {
                // Add the onChange function to the select pulldown

                // get the current onchange function if one was used
                currentonchange = obj.Attributes["onChange"];

                // set the onchange event to change the pulldown background and foreground colors
                newonchange = "this.style.backgroundColor = this.options[this.selectedIndex].style.backgroundColor; this.style.color = this.options[this.selectedIndex].style.color";
                // The colour-copy script runs before any onChange set through Attributes. Render
                // later adds a separate "onchange" attribute for AutoPostBack.
                obj.Attributes["onChange"] = newonchange + ";" + currentonchange;

                // prime the dropdown box with selected item colors
                if (obj.SelectedIndex != -1)
                {
                    currentItem = obj.Items[obj.SelectedIndex];
                    // Without this step the collapsed box would show default colours until the
                    // user changes the selection.
                    obj.Style["background-color"] = currentItem.Attributes.CssStyle["background-color"];
                    obj.Style["color"] = currentItem.Attributes.CssStyle["color"];
                }

            }
        }

        #endregion

        #region Server Control Overrides
        /// <summary>
        /// Render the colored dropdown list
        /// </summary>
        /// <param name="output"></param>
        protected override void Render(HtmlTextWriter output)
        {

            // perform setup on the _selectObject
            SetupSelectObject();

            // Add the postback onChange event if AutoPostBack is enabled
            if (AutoPostBack)
            {
                // The event argument must match the "colorChanged" literal checked in
                // RaisePostBackEvent.
                string post = Page.ClientScript.GetPostBackEventReference(this, "colorChanged");
                // "javascript: " is optional, but seems to help
                _selectObject.Attributes.Add("onchange", "javascript: " + post + ";");
            }

            // render the select object with all its options
            _selectObject.RenderControl(output);

        }

        /// <summary>
        /// Each child &lt;Color value="..."/&gt; is parsed as ColorItemHelper through
        /// HtmlColorDropDownBuilder and appended to UserDefinedColors. An invalid value throws
        /// ArgumentException from ColorCollection.Add.
        /// </summary>
        protected override void AddParsedSubObject(Object obj)
        {
            // Add custom color objects created from ColorItemHelper parser created objects - these come when there are Color child elements within main control declaration in the ASPX markup

            if (obj is ColorItemHelper)
            {

                // cast the object back
                ColorItemHelper firstColorItemHelperItem = obj as ColorItemHelper;

                // add the color to the collection
                this.UserDefinedColors.Add(firstColorItemHelperItem.Value);
                return;
            }

            // call the base version of the method; let the ASP.NET parser handle the child parsing
            base.AddParsedSubObject(obj);

        }

        #endregion

        #region IAttributeAccessor implement for the custom attributes

        public string GetAttribute(string key)
        {
            return Attributes[key];
        }

        public void SetAttribute(string key, string value)
        {
            Attributes[key] = value;
        }

        #endregion
    }

    #region Custom HtmlControls Class Types

    [Serializable()]
    public enum HtmlColorDropDownPalette
    {
        /// <summary>
        /// All colors defined by System.Drawing.Color named colors will be generated in the dropdown list
        /// </summary>
        AllNamedColors,
        /// <summary>
        /// The 13 basic colors will be generated
        /// </summary>
        Simple,
        /// <summary>
        /// The web-safe colors supported by browsers will be generated
        /// </summary>
        WebSafe,
        /// <summary>
        /// A custom collection of colors provided via the UserDefinedColors property will be generated
        /// </summary>
        UserDefined
    }

    [Serializable()]
    public enum HtmlColorDropDownSort
    {
        /// <summary>
        /// Colors sorted by their System.Drawing.Color.Name
        /// </summary>
        ByName,
        /// <summary>
        /// Colors sorted by their displayed hex value
        /// </summary>
        ByValue,
        /// <summary>
        /// Colors in the order defined by the palette or UserDefinedColorCollection
        /// </summary>
        Unsorted
    }

    [Serializable()]
    public enum HtmlColorDropDownDisplayMode
    {
        /// <summary>
        /// Pulldown option will display each color as a background color
        /// </summary>
        ColorAsBackground,
        /// <summary>
        /// Pulldown option will display each color as a foreground color
        /// </summary>
        ColorAsForeground,
        /// <summary>
        /// No color will be displayed
        /// </summary>
        Plain
    }

    public class HtmlColorDropDownBuilder : ControlBuilder
    {
        // This is necessary to allow parsing of color properties and child elements from .aspx page

        public override System.Type GetChildControlType(System.String tagName, IDictionary attribs)
        {
            // The tag comparison ignores case, so <color> and <Color> are both accepted.
            if (String.Compare(tagName, "color", true) == 0)
            {
                return typeof(ColorItemHelper);
            }
            return base.GetChildControlType(tagName, attribs);
        }
    }

    public class ColorCollection : System.Collections.CollectionBase
    {
        public Color this[int index]
        {
            get { return (System.Drawing.Color)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Return color collection elements as a string array
        /// </summary>
        public string[] ToStringArray()
        {
            string[] result = new string[this.Count];

            for (int i = 0; i < this.Count; i++)
            {
                System.Drawing.Color c = this[i];

                if (c.IsKnownColor)
                {
                    result[i] = this[i].Name;
                }
                else
                {
                    result[i] = ColorUtility.ColorToHexString(this[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Return color collection elements as a string array list
        /// </summary>
        public ArrayList ToArrayList()
        {
            ArrayList result = new ArrayList();

            for (int i = 0; i < this.Count; i++)
            {
                System.Drawing.Color c = this[i];

                if (c.IsKnownColor)
                {
                    result.Add(this[i].Name);
                }
                else
                {
                    result.Add(ColorUtility.ColorToHexString(this[i]));
                }
            }
            return result;
        }

        // add an item
        public int Add(System.Drawing.Color value)
        {
            return List.Add(value);
        }

        // add an item
        public int Add(string value)
        {
            // use the ColorTranslator static class to convert string to a valid color
            try
            {
                System.Drawing.Color c;
                // Every conversion error, including null input, is rethrown as ArgumentException
                // naming the "value" parameter.
                c = ColorTranslator.FromHtml(value);
                return List.Add(c);
            }
            catch (System.Exception)
            {
                throw new System.ArgumentException(
                    string.Format("Error converting the given string '{0}' to a color", value),
                    "value");
            }
        }

        public int IndexOf(System.Drawing.Color value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, System.Drawing.Color value)
        {
            List.Insert(index, value);
        }

        public void Insert(int index, string value)
        {
            // use the ColorTranslator class to convert string to a valid color
            try
            {
                System.Drawing.Color c = ColorTranslator.FromHtml(value);
                List.Insert(index, c);
            }
            catch (System.Exception)
            {
                throw new System.ArgumentException(
                    string.Format("Error converting the given string '{0}' to a color", value),
                    "value");
            }
        }

        public void Remove(System.Drawing.Color value)
        {
            List.Remove(value);
        }

        public bool Contains(System.Drawing.Color value)
        {
            return List.Contains(value);
        }

        // Constructors
        public ColorCollection(string[] colors)
        {
            foreach (string colorItem in colors)
            {
                Add(colorItem);
            }
        }

        public ColorCollection(ArrayList colors)
        {
            for (int i = 0; i < colors.Count; i++)
            {
                // Entries that are not strings are skipped without any error.
                if (colors[i] is string)
                {
                    Add((string)colors[i]);
                }

            }

        }

        public ColorCollection()
        {
        }
    }

    public class ColorUtility
    {
        private ColorUtility()
        {
            // deny users of this class from instantiating it - all methods are static
        }

        public static string ColorToHexString(Color c)
        {
            // Alpha is dropped. For example, ARGB(128, 16, 32, 255) gives "#1020FF".
            return string.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
        }

        public static double ColorBrightness(Color c)
        {
            // computed brightness of the item selected
            return (((c.R * 299) + (c.G * 587) + (c.B * 114)) / 1000);
        }

        public static string ContrastColorAsHexString(Color c)
        {
            // Returns black or white hex string value to give maximum contrast to the base color
            double brightness;
            brightness = ColorBrightness(c);
            // Strictly greater than 128 means a brightness of exactly 128 still gets white text.
            if (brightness > 128)
            {
                return "#000000"; // black
            }
            else
            {
                return "#FFFFFF"; // white
            }
        }


    }

    public class HtmlColorDropDownDesigner : ControlDesigner
    {
        /// <summary>
        /// This method output child elements for each Color item in HtmlColorDropDown.UserDefinedColors collection
        /// </summary>
        /// <returns>a string containing the html tags</returns>
        [Obsolete()]
        public override string GetPersistInnerHtml()
        {
            // store the original markup in a stringwriter
            StringWriter sw = new StringWriter();

            // create an html text writer and pass it the string writer
            HtmlTextWriter itw = new HtmlTextWriter(sw);

            // Writes one <Color value="..."/> child per user-defined colour, the same form the
            // builder parses back. Names are used for known colours and hex for the rest.
            ColoredDropDown hcdNet = this.Component as ColoredDropDown;

            if (hcdNet != null)
            {
                foreach (System.Drawing.Color c in hcdNet.UserDefinedColors)
                {
                    // Build the OPTION tag
                    string value = (c.IsKnownColor == true ? c.Name : ColorUtility.ColorToHexString(c));

                    itw.WriteBeginTag("Color");
                    itw.WriteAttribute("value", value);
                    itw.WriteLine(" />");
                }
            }

            // return the created string containing the <OPTION> tags
            return sw.ToString();
        }

    }

    public class HtmlColorDropDownEventArgs
    {
        private ListItem _listItem;

        public HtmlColorDropDownEventArgs(ListItem li)
        {
            _listItem = li;
        }

        public ListItem Item
        {
            get
            {
                return _listItem;
            }
        }
    }

    public class ColorItemHelper
    {
        private string _value;

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
    }

    #endregion

}
