using System;
using System.Security.Permissions;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI;
using System.Web;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Web.UI.Design;
using Infragistics.Web.UI.Framework;
using System.Web.Script.Serialization;

namespace Infragistics.Web.UI.EditorControls
{
    #region SliderTickmarkCssClasses

    /// <summary>
    /// Class containing CSS class names for the tickmarks.
    /// </summary>
    public class SliderTickmarkCssClasses
    {
        /// <summary>
        /// Holds no values of its own. Every class name is stored in the owning SliderTickmarks
        /// under a "CS" key, so it is saved and restored with the tickmarks' state.
        /// </summary>
        private SliderTickmarks _owner;
        internal SliderTickmarkCssClasses(SliderTickmarks owner)
        {
            this._owner = owner;
        }

        #region Constants

        // cs convention id = CS{prop index}
        private const string TickmarksHolderRightCssClassID = "CS0";
        private const string TickmarkMajorRightCssClassID = "CS1";
        private const string TickmarkMinorRightCssClassID = "CS2";
        private const string TickmarkLastRightCssClassID = "CS3";

        private const string TickmarksHolderTopCssClassID = "CS4";
        private const string TickmarkMajorTopCssClassID = "CS5";
        private const string TickmarkMinorTopCssClassID = "CS6";
        private const string TickmarkLastTopCssClassID = "CS7";

        private const string TickmarksHolderBottomCssClassID = "CS8";
        private const string TickmarkMajorBottomCssClassID = "CS9";
        private const string TickmarkMinorBottomCssClassID = "CS10";
        private const string TickmarkLastBottomCssClassID = "CS11";

        private const string TickmarksHolderLeftCssClassID = "CS12";
        private const string TickmarkMajorLeftCssClassID = "CS13";
        private const string TickmarkMinorLeftCssClassID = "CS14";
        private const string TickmarkLastLeftCssClassID = "CS15";

        private const string LabelsHolderCssClassID = "CS16";
        private const string LabelTopCssClassID = "CS17";
        private const string LabelBottomCssClassID = "CS18";
        private const string LabelLeftCssClassID = "CS19";
        private const string LabelRightCssClassID = "CS20";
        private const string LabelEdgeHorizCssClassID = "CS21";
        private const string LabelEdgeVertCssClassID = "CS22";
        private const string LabelFirstCssClassID = "CS23";
        private const string LabelLastCssClassID = "CS24";

        /// <summary>
        /// Count of the CS0..CS24 keys above. It must equal the highest index plus one, or Reset
        /// and IsEmpty will skip or probe keys.
        /// </summary>
        private const int NumberOfProps = 25;

        #endregion // Constants

        #region Public Props

        #region Minor Tickmarks

        /// <summary>
        /// Returns or sets the CSS style class for minor tickmarks that are on top of the slider.
        /// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMinorTopCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public String TickmarkMinorTopCssClass
        {
            get { return GetValue(TickmarkMinorTopCssClassID); }
            set { SetValue(TickmarkMinorTopCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for minor tickmarks that are on bottom of the slider. 
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMinorBottomCssClass")]
        public String TickmarkMinorBottomCssClass
        {
            get { return GetValue(TickmarkMinorBottomCssClassID); }
            set { SetValue(TickmarkMinorBottomCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for minor tickmarks that are on left of the slider. 
        /// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMinorLeftCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public String TickmarkMinorLeftCssClass
        {
            get { return GetValue(TickmarkMinorLeftCssClassID); }
            set { SetValue(TickmarkMinorLeftCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for minor tickmarks that are on right of the slider. 
        /// </summary>
        [NotifyParentProperty(true), DefaultValue("")]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMinorRightCssClass")]
        public String TickmarkMinorRightCssClass
        {
            get { return GetValue(TickmarkMinorRightCssClassID); }
            set { SetValue(TickmarkMinorRightCssClassID, value); }
        }

        #endregion // Minor Tickmarks

        #region Major Tickmarks

        /// <summary>
        /// Returns or sets the CSS style class for major tickmarks that are on top of the slider.
        /// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMajorTopCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public String TickmarkMajorTopCssClass
        {
            get { return GetValue(TickmarkMajorTopCssClassID); }
            set { SetValue(TickmarkMajorTopCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for major tickmarks that are on bottom of the slider. 
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMajorBottomCssClass")]
        [DefaultValue("")]
        public String TickmarkMajorBottomCssClass
        {
            get { return GetValue(TickmarkMajorBottomCssClassID); }
            set { SetValue(TickmarkMajorBottomCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for major tickmarks that are on left of the slider. 
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMajorLeftCssClass")]
        public String TickmarkMajorLeftCssClass
        {
            get { return GetValue(TickmarkMajorLeftCssClassID); }
            set { SetValue(TickmarkMajorLeftCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for major tickmarks that are on right of the slider. 
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkMajorRightCssClass")]
        public String TickmarkMajorRightCssClass
        {
            get { return GetValue(TickmarkMajorRightCssClassID); }
            set { SetValue(TickmarkMajorRightCssClassID, value); }
        }

        #endregion // Major Tickmarks

        #region Last Tickmarks

        /// <summary>
        /// Returns or sets the CSS style class for the last tickmark that is on top of the slider.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkLastTopCssClass")]
        [DefaultValue("")]
        public String TickmarkLastTopCssClass
        {
            get { return GetValue(TickmarkLastTopCssClassID); }
            set { SetValue(TickmarkLastTopCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for the last tickmark that is on bottom of the slider.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkLastBottomCssClass")]
        [DefaultValue("")]
        public String TickmarkLastBottomCssClass
        {
            get { return GetValue(TickmarkLastBottomCssClassID); }
            set { SetValue(TickmarkLastBottomCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for the last tickmark that is on left of the slider.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkLastLeftCssClass")]
        public String TickmarkLastLeftCssClass
        {
            get { return GetValue(TickmarkLastLeftCssClassID); }
            set { SetValue(TickmarkLastLeftCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for the last tickmark that is on right of the slider.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarkLastRightCssClass")]
        public String TickmarkLastRightCssClass
        {
            get { return GetValue(TickmarkLastRightCssClassID); }
            set { SetValue(TickmarkLastRightCssClassID, value); }
        }

        #endregion // Last Tickmarks

        #region Tickmark Labels

        /// <summary>
        /// Returns or sets the CSS style class for labels that are on top of the slider.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelTopCssClass")]
        public String LabelTopCssClass
        {
            get { return GetValue(LabelTopCssClassID); }
            set { SetValue(LabelTopCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for labels that are on bottom of the slider. 
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelBottomCssClass")]
        public String LabelBottomCssClass
        {
            get { return GetValue(LabelBottomCssClassID); }
            set { SetValue(LabelBottomCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for the first label and last label elements that are in horizontal layout. 
        /// </summary>
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelEdgeHorizCssClass")]
        [NotifyParentProperty(true)]
        public String LabelEdgeHorizCssClass
        {
            get { return GetValue(LabelEdgeHorizCssClassID); }
            set { SetValue(LabelEdgeHorizCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for labels that are on left of the slider. 
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelLeftCssClass")]
        [DefaultValue("")]
        public String LabelLeftCssClass
        {
            get { return GetValue(LabelLeftCssClassID); }
            set { SetValue(LabelLeftCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for labels that are on right of the slider. 
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelRightCssClass")]
        [DefaultValue("")]
        public String LabelRightCssClass
        {
            get { return GetValue(LabelRightCssClassID); }
            set { SetValue(LabelRightCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for the first label and last label elements that are in vertical layout. 
        /// </summary>        
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelEdgeVertCssClass")]
        public String LabelEdgeVertCssClass
        {
            get { return GetValue(LabelEdgeVertCssClassID); }
            set { SetValue(LabelEdgeVertCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for the holder that holds the labels when they exist. 
        /// </summary>
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelsHolderCssClass")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        public String LabelsHolderCssClass
        {
            get { return GetValue(LabelsHolderCssClassID); }
            set { SetValue(LabelsHolderCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for the first label in horizontal or vertical layout.
        /// </summary>   
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelFirstCssClass")]
        public String LabelFirstCssClass
        {
            get { return GetValue(LabelFirstCssClassID); }
            set { SetValue(LabelFirstCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for the last label in horizontal or vertical layout.
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_LabelLastCssClass")]
        public String LabelLastCssClass
        {
            get { return GetValue(LabelLastCssClassID); }
            set { SetValue(LabelLastCssClassID, value); }
        }
        #endregion // Tickmark Labels

        #region Tickmark Holder Style

        /// <summary>
        /// Returns or sets the CSS style class for the holder of the first and last tickmarks when such tickmarks exists. 
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarksHolderTopCssClass")]
        public String TickmarksHolderTopCssClass
        {
            get { return GetValue(TickmarksHolderTopCssClassID); }
            set { SetValue(TickmarksHolderTopCssClassID, value); }
        }


        /// <summary>
        /// Returns or sets the CSS style class for the holder of the first and last tickmarks when such tickmarks exists. 
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarksHolderBottomCssClass")]
        public String TickmarksHolderBottomCssClass
        {
            get { return GetValue(TickmarksHolderBottomCssClassID); }
            set { SetValue(TickmarksHolderBottomCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for the holder of the first and last tickmarks when such tickmarks exists. 
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarksHolderLeftCssClass")]
        public String TickmarksHolderLeftCssClass
        {
            get { return GetValue(TickmarksHolderLeftCssClassID); }
            set { SetValue(TickmarksHolderLeftCssClassID, value); }
        }

        /// <summary>
        /// Returns or sets the CSS style class for the holder of the first and last tickmarks when such tickmarks exists. 
        /// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarkCssClasses_P_TickmarksHolderRightCssClass")]
        public String TickmarksHolderRightCssClass
        {
            get { return GetValue(TickmarksHolderRightCssClassID); }
            set { SetValue(TickmarksHolderRightCssClassID, value); }
        }

        #endregion // Tickmark Holder Style


        #endregion // Public Props


        #region Main Data Accessors

        /// <summary>
        /// With no owner there is no store, so every class name reads as an empty string.
        /// </summary>
        internal string GetValue(string id)
        {
            return _owner != null ? _owner.GetSubValue(id) : String.Empty;
        }

        /// <summary>
        /// With no owner the value is dropped without error.
        /// </summary>
        internal void SetValue(string id, string val)
        {
            if (_owner != null)
                _owner.SetSubValue(id, val);
        }

        #endregion // Main Data Accessors

        #region Worker Methods

        /// <summary>
        /// Resets all the css class names to empty
        /// </summary>
        public void Reset()
        {
            // When the owner cannot hold data there is nothing to clear.
            if (_owner == null || !_owner.IsDataPossible) return;


            // Only keys that currently hold text are written. Keys that were never set are left
            // untouched rather than being stored as empty.
            for (int prop = 0; prop < NumberOfProps; prop++)
            {
                if (GetValue("CS" + prop).Length > 0)
                    SetValue("CS" + prop, String.Empty);
            }
        }

        #endregion // Worker Methods

        #region Standard

        /// <summary>
        /// Returns true if the object is empty.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsEmpty
        {
            // Empty means no owner, an owner that cannot hold data, or all 25 keys empty. The
            // first non-empty key ends the scan.
            get
            {
                if (_owner == null || !_owner.IsDataPossible) return true;
                for (int prop = 0; prop < NumberOfProps; prop++)
                {
                    if (GetValue("CS" + prop).Length > 0)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Identifies the content of the Object in a text way.
        /// </summary>
        public override string ToString()
        {
            // Returns an empty string when nothing is set, so the designer shows no marker for an
            // unused object. Otherwise it returns the localized "has data" text, or a fixed
            // English fallback when that resource is missing or empty.
            if (IsEmpty) return String.Empty;
            string sVal = SR.GetString("LD_HasData");
            return sVal != null && sVal.Length > 0 ? sVal : "(Has Data)";
        }

        #endregion // Standard

    }

    #endregion // SliderTickmarkCssClasses

    #region SliderTickmarks

    /// <summary>
    /// Customizes tickmarks and labels.
    /// </summary>
    public class SliderTickmarks : ObjectBase
    {
        #region Constants

        /// <summary>
        /// Storage keys for this object's state. Each must be unique within the object and must not
        /// start with "CS", which is used by the CSS class names kept in the same store.
        /// </summary>
        private const string LocationID = "A";
        private const string LabelLocationID = "B";
        private const string NumberOfMinorTickmarksID = "C";
        private const string NumberOfMajorTickmarksID = "D";
        private const string NumberOfLabelsID = "E";
        private const string FirstTickmarkValueID = "F";
        private const string LastTickmarkValueID = "G";
        private const string LabelFormatStringID = "P";
        private const string TickmarkClickActionID = "K";
        private const string TickmarkDoubleClickActionID = "L";
        private const string LabelClickActionID = "M";
        private const string LabelDoubleClickActionID = "N";
        private const string CustomLabelsTextID = "O";



        /// <summary>
        /// The DefaultValue attributes and IsEmpty both use these constants, so a changed default
        /// changes what counts as unset and what gets persisted.
        /// </summary>
        private const SliderTickmarksLocation DefaultLocation = SliderTickmarksLocation.Both;
        private const SliderTickmarkLabelLocation DefaultLabelLocation = SliderTickmarkLabelLocation.BottomOrRight;
        private const SliderTickmarkClickAction DefaultTickmarkClickAction = SliderTickmarkClickAction.None;
        private const SliderTickmarkClickAction DefaultTickmarkDoubleClickAction = SliderTickmarkClickAction.MoveToTick;
        private const SliderTickmarkLabelClickAction DefaultLabelClickAction = SliderTickmarkLabelClickAction.None;
        private const SliderTickmarkLabelClickAction DefaultLabelDoubleClickAction = SliderTickmarkLabelClickAction.MoveToLabel;
        private const int DefaultNumberOfLabels = 2;
        private const int DefaultNumberOfMajorTickMarks = 3;
        private const int DefaultNumberOfMinorTickMarks = 4;

        #endregion // Constants

        #region Members

        SliderTickmarkCssClasses _cssClasses;
        private WebSlider _owner;

        #endregion // Members

        #region Constructor (Friend)

        /// <summary>
        /// The owner supplies storage for the first and last tickmark values, which are not kept in
        /// this object.
        /// </summary>
        internal SliderTickmarks(WebSlider owner, bool trackViewState)
            : base(trackViewState)
        {
            _owner = owner;
        }

        #endregion // Constructor (Friend)

        #region Public Props

        #region Functionality Props

        /// <summary>
        /// Returns or sets the beginning value for tickmarks.
        /// </summary>  
        [TypeConverter(typeof(ValueStringConverter))]
        [LocalizedDescription("LD_SliderTickmarks_P_FirstTickmarkValue")]
        [NotifyParentProperty(true)]

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Object FirstTickmarkValue
        {
            // The value is kept on the owning WebSlider as a string and converted on read, so a
            // null owner reads as null and writes are dropped. Designer serialization is hidden
            // here because persistence goes through the owner's string property instead.
            get { return _owner != null ? _owner.StringToObject(_owner.FirstTickmarkValueAsString, true) : null; }
            set { if (_owner != null) _owner.SetStringProp("FirstTickmarkValueAsString", value, true); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeFirstTickmarkValue()
        {
            // Persist only when the owner holds a non-empty string for the value.
            return _owner != null && _owner.FirstTickmarkValueAsString.Length > 0;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetFirstTickmarkValue()
        {
            // Clearing writes an empty string on the owner, which
            // ShouldSerializeFirstTickmarkValue treats as unset.
            if (_owner != null) _owner.SetStringProp("FirstTickmarkValueAsString", string.Empty, true);
        }

        /// <summary>
        /// Returns or sets the ending value for tickmarks.
        /// </summary> 
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ValueStringConverter))]
        [LocalizedDescription("LD_SliderTickmarks_P_LastTickmarkValue")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Object LastTickmarkValue
        {
            // Same storage as FirstTickmarkValue: the value is kept as a string on the owning
            // WebSlider, and a null owner gives null.
            get { return _owner != null ? _owner.StringToObject(_owner.LastTickmarkValueAsString, true) : null; }
            set { if (_owner != null) _owner.SetStringProp("LastTickmarkValueAsString", value, true); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeLastTickmarkValue()
        {
            // Persist only when the owner holds a non-empty string.
            return _owner != null && _owner.LastTickmarkValueAsString.Length > 0;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetLastTickmarkValue()
        {
            // An empty string marks the value as unset.
            if (_owner != null) _owner.SetStringProp("LastTickmarkValueAsString", string.Empty, true);
        }

        #endregion // Functionality Props

        #region Tickmarks

        /// <summary>
        /// Returns or sets the location of the tickmarks.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DefaultLocation)]
        [LocalizedDescription("LD_SliderTickmarks_P_Location")]
        public SliderTickmarksLocation Location
        {
            // Enum values are stored as ints and cast back on read. An unset key yields the
            // default.
            get { return (SliderTickmarksLocation)GetValue(LocationID, (int)DefaultLocation); }
            set { SetValue(LocationID, (int)value); }
        }

        /// <summary>
        /// Returns or sets the location of the tickmark labels.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarks_P_LabelLocation")]
        [DefaultValue(DefaultLabelLocation)]
        public SliderTickmarkLabelLocation LabelLocation
        {
            get { return (SliderTickmarkLabelLocation)GetValue(LabelLocationID, (int)DefaultLabelLocation); }
            set { SetValue(LabelLocationID, (int)value); }
        }

        /// <summary>
        /// Returns or sets the format of the tickmark labels.
        /// </summary>
        [DefaultValue("")]
        [Localizable(true)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarks_P_LabelFormatString")]
        public String LabelFormatString
        {
            // An empty string means no format has been set. IsEmpty relies on that.
            get { return GetValue(LabelFormatStringID, ""); }
            set { SetValue(LabelFormatStringID, value); }
        }


        /// <summary>
        /// Returns or sets the number of minor tickmarks to display between adjacent major tickmarks.
        /// </summary>
        [LocalizedDescription("LD_SliderTickmarks_P_NumberOfMinorTickmarks")]
        [DefaultValue(DefaultNumberOfMinorTickMarks)]
        [NotifyParentProperty(true)]
        public int NumberOfMinorTickmarks
        {
            get { return GetValue(NumberOfMinorTickmarksID, DefaultNumberOfMinorTickMarks); }
            set { SetValue(NumberOfMinorTickmarksID, value); }
        }

        /// <summary>
        /// Returns or sets the number of major tickmarks to display on the slider.
        /// </summary>
        [DefaultValue(DefaultNumberOfMajorTickMarks)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTickmarks_P_NumberOfMajorTickmarks")]
        public int NumberOfMajorTickmarks
        {
            get { return GetValue(NumberOfMajorTickmarksID, DefaultNumberOfMajorTickMarks); }
            set { SetValue(NumberOfMajorTickmarksID, value); }
        }

        /// <summary>
        /// Returns or sets the number of labels to display on the slider.
        /// </summary>
        [LocalizedDescription("LD_SliderTickmarks_P_NumberOfLabels")]
        [DefaultValue(DefaultNumberOfLabels)]
        [NotifyParentProperty(true)]
        public int NumberOfLabels
        {
            get { return GetValue(NumberOfLabelsID, DefaultNumberOfLabels); }
            set { SetValue(NumberOfLabelsID, value); }
        }

        /// <summary>
        /// Returns or sets the action that is to take place whenever a tickmark is clicked. 
        /// </summary>
        [LocalizedDescription("LD_SliderTickmarks_P_TickmarkClickAction")]
        [DefaultValue(DefaultTickmarkClickAction)]
        [NotifyParentProperty(true)]
        public SliderTickmarkClickAction TickmarkClickAction
        {
            get { return (SliderTickmarkClickAction)GetValue(TickmarkClickActionID, (int)DefaultTickmarkClickAction); }
            set { SetValue(TickmarkClickActionID, (int)value); }
        }

        /// <summary>
        /// Returns or sets the action that is to take place whenever a tickmark is double clicked.
        /// </summary>
        [LocalizedDescription("LD_SliderTickmarks_P_TickmarkDoubleClickAction")]
        [DefaultValue(DefaultTickmarkDoubleClickAction)]
        [NotifyParentProperty(true)]
        public SliderTickmarkClickAction TickmarkDoubleClickAction
        {
            get { return (SliderTickmarkClickAction)GetValue(TickmarkDoubleClickActionID, (int)DefaultTickmarkDoubleClickAction); }
            set { SetValue(TickmarkDoubleClickActionID, (int)value); }
        }

        /// <summary>
        /// Returns or sets the action that is to take place whenever a label is clicked.
        /// </summary>        
        [LocalizedDescription("LD_SliderTickmarks_P_LabelClickAction")]
        [DefaultValue(DefaultLabelClickAction)]
        [NotifyParentProperty(true)]
        public SliderTickmarkLabelClickAction LabelClickAction
        {
            get { return (SliderTickmarkLabelClickAction)GetValue(LabelClickActionID, (int)DefaultLabelClickAction); }
            set { SetValue(LabelClickActionID, (int)value); }
        }

        /// <summary>
        /// Returns or sets the action that is to take place whenever a label is double clicked.
        /// </summary>
        [LocalizedDescription("LD_SliderTickmarks_P_LabelDoubleClickAction")]
        [DefaultValue(DefaultLabelDoubleClickAction)]
        [NotifyParentProperty(true)]
        public SliderTickmarkLabelClickAction LabelDoubleClickAction
        {
            get { return (SliderTickmarkLabelClickAction)GetValue(LabelDoubleClickActionID, (int)DefaultLabelDoubleClickAction); }
            set { SetValue(LabelDoubleClickActionID, (int)value); }
        }

        /// <summary>
        /// Returns or sets the custom text that will appear with the labels. Each text needs to be separated with a newline character.
        /// </summary>
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTickmarks_P_CustomLabelsText")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        public String CustomLabelsText
        {
            // Lines are separated by '\n'. Carriage returns are stripped when the text is split,
            // so "\r\n" also works.
            get { return GetValue(CustomLabelsTextID, string.Empty); }
            set { SetValue(CustomLabelsTextID, value); }
        }

        #endregion // Tickmarks

        #region CSS Classes

        /// <summary>
        /// Returns or sets CSS style classes for tickmarks and labels. 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LD_SliderTickmarks_P_CssClasses")]
        public SliderTickmarkCssClasses CssClasses
        {
            // Created lazily on first read. Until then ShouldSerializeCssClasses returns false
            // without creating the object.
            get
            {
                if (_cssClasses == null)
                    _cssClasses = new SliderTickmarkCssClasses(this);
                return _cssClasses;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeCssClasses()
        {
            // Does not create the CSS class object when it has never been read.
            return _cssClasses != null && !_cssClasses.IsEmpty;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetCssClasses()
        {
            // Reset runs only when at least one class name is set, so an object that was never
            // created is not forced into being.
            if (ShouldSerializeCssClasses())
                CssClasses.Reset();
        }

        #endregion // CSS Classes

        #endregion // Public Props

        #region Internal Methods

        /// <summary>
        /// Returns null rather than an empty array when no custom text is set. A trailing newline
        /// gives an empty last entry, and "a\r\nb" gives { "a", "b" }.
        /// </summary>
        internal String[] GetLabels()
        {
            String str = CustomLabelsText;
            if (str.Length == 0) return null;
            str = str.Replace("\r", "");
            return str.Split('\n');
        }

        #endregion // Internal Methods

        #region Public Methods

        /// <summary>
        /// Sets the label at the specified index. 
        /// </summary>
        /// <param name="label">The new label.</param>
        /// <param name="index">The location at which to place the new label or replace the existing label with.</param>
        public void SetCustomLabelAt(string label, int index)
        {
            // A negative index is ignored and the text is left unchanged.
            if (index < 0)
                return;
            string[] labels = GetLabels();
            if (labels == null)
            {
                // With no text yet, slots before the index stay null and are written as empty
                // lines.
                labels = new string[index+1];
            }
            else
            {
                // Grow the array to fit the index, keeping the existing labels at their positions.
                if (labels.Length <= index)
                {
                    string[] newlabels = new string[index + 1];
                    for (int i = labels.Length; i-- > 0; )
                        newlabels[i] = labels[i];
                    labels = newlabels;
                }
            }
            // Example: with text "a\nb", setting "x" at index 3 gives "a\nb\n\nx". Index 2 becomes
            // an empty line.
            labels[index] = label;

            // Rebuild the whole text with '\n' between entries and no trailing newline. Any "\r"
            // from the original text is not written back.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int ls = labels.Length;
            for (int i = 0; i < ls; i++)
            {
                label = labels[i];
                sb.Append(label == null ? string.Empty : label);
                if (i + 1 != ls)
                    sb.Append('\n');
            }
            this.CustomLabelsText = sb.ToString();
        }

        /// <summary>
        /// Returns the label at the specified position. 
        /// </summary>
        /// <param name="index">The location of the label to be returned.</param>
        /// <returns></returns>
        public string GetCustomLabelAt(int index)
        {
            // A negative or out-of-range index, or no custom text at all, returns an empty string
            // rather than throwing.
            if (index < 0)
                return string.Empty;
            string[] labels = GetLabels();
            if (labels == null || labels.Length <= index)
                return string.Empty;
            string label = labels[index];
            return label != null ? label : string.Empty;
        }

        #endregion // Public Methods

        #region Base Class Overrides

        /// <summary>
        /// Lets SliderTickmarkCssClasses read from this object's store. A missing key gives an
        /// empty string.
        /// </summary>
        internal string GetSubValue(string id)
        {
            return GetValue(id, string.Empty);
        }

        /// <summary>
        /// Lets SliderTickmarkCssClasses write to this object's store.
        /// </summary>
        internal void SetSubValue(string id, string val)
        {
            SetValue(id, val);
        }

        /// <summary>
        /// Returns true if the object is empty, which is the default mode. 
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // The first and last values live on the owner, not in this store, so they are
                // checked before the IsDataPossible test. They can make the object non-empty even
                // when this store cannot hold data.
                if (ShouldSerializeFirstTickmarkValue() || ShouldSerializeLastTickmarkValue())
                    return false;
                if (!IsDataPossible) return true;
                // Every property must be compared with the same constant used in its DefaultValue
                // attribute. A new property must be added here, or a set value will not be
                // persisted when IsEmpty reports the object as empty.
                return LabelFormatString.Length == 0 &&
                        Location == DefaultLocation &&
                        LabelLocation == DefaultLabelLocation &&

                        NumberOfLabels == DefaultNumberOfLabels &&
                        NumberOfMajorTickmarks == DefaultNumberOfMajorTickMarks &&
                        NumberOfMinorTickmarks == DefaultNumberOfMinorTickMarks &&
                        TickmarkClickAction == DefaultTickmarkClickAction &&
                        TickmarkDoubleClickAction == DefaultTickmarkDoubleClickAction &&
                        LabelClickAction == DefaultLabelClickAction &&
                        LabelDoubleClickAction == DefaultLabelDoubleClickAction &&
                        CustomLabelsText.Length == 0 &&
                        !ShouldSerializeCssClasses();
            }
        }

        /// <summary>
        /// Identifies the content of the Object in a text way.
        /// </summary>
        public override string ToString()
        {
            // Shows the "has data" marker in the designer only when something differs from the
            // defaults. A missing or empty resource falls back to fixed text.
            if (IsEmpty) return String.Empty;
            string sVal = SR.GetString("LD_HasData");
            return sVal != null && sVal.Length > 0 ? sVal : "(Has Data)";
        }

        #endregion // Base Class Overrides

    }

    #endregion // SliderTickmarks

    #region SliderTrack

    /// <summary>
    /// Customizes the slider track.
    /// </summary>
    public class SliderTrack : ObjectBase
    {
        #region Constants

        /// <summary>
        /// Storage keys for the track state. Each must be unique within this object's store, which
        /// is shared with the keys used by SliderTrackCssClasses through GetSubValue and
        /// SetSubValue.
        /// </summary>
        private const string FillValueModeID = "A";
        private const string ClickActionID = "B";
        private const string DoubleClickActionID = "C";
        private const string VisibleID = "D";



        /// <summary>
        /// These constants are used by both the DefaultValue attributes and IsEmpty, so they must
        /// stay in step.
        /// </summary>
        private const SliderTrackFillValueMode DefaultFillValueMode = SliderTrackFillValueMode.All;
        private const SliderTrackClickAction DefaultClickAction = SliderTrackClickAction.MoveToPoint;
        private const SliderTrackClickAction DefaultDoubleClickAction = SliderTrackClickAction.None;
        #endregion // Constants

        #region Members

        SliderTrackCssClasses _cssClasses;

        #endregion // Members

        #region Constructor (Friend)

        internal SliderTrack(bool trackViewState)
            : base(trackViewState)
        {
        }

        #endregion // Constructor (Friend)

        #region Public Props

        #region Functionality Props

        /// <summary>
        /// Returns or sets the mode for filling in a value range from beginning to 
        /// end of the track.
        /// </summary>        
        [DefaultValue(DefaultFillValueMode)]
        [LocalizedDescription("LD_SliderTrack_P_FillValueMode")]
        [NotifyParentProperty(true)]
        public SliderTrackFillValueMode FillValueMode
        {
            // Stored as an int and cast back. An unset key gives the default.
            get { return (SliderTrackFillValueMode)GetValue(FillValueModeID, (int)DefaultFillValueMode); }
            set { SetValue(FillValueModeID, (int)value); }
        }

        #endregion // Functionality Props



        /// <summary>
        /// Returns or sets a value indicating whether the track is displayed within the slider.
        /// </summary>
        [LocalizedDescription("LD_SliderTrack_P_Visible")]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        public bool Visible
        {
            // Defaults to true when unset. IsEmpty compares against true to match.
            get { return GetValue(VisibleID, true); }
            set { SetValue(VisibleID, value); }
        }

        /// <summary>
        /// Returns or sets the action that is to take place whenever the slider track is clicked.
        /// </summary>
        [DefaultValue(DefaultClickAction)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTrack_P_ClickAction")]
        public SliderTrackClickAction ClickAction
        {
            get { return (SliderTrackClickAction)GetValue(ClickActionID, (int)DefaultClickAction); }
            set { SetValue(ClickActionID, (int)value); }
        }

        /// <summary>
        /// Returns or sets the action that is to take place whenever the slider track is double clicked.
        /// </summary>
        [DefaultValue(DefaultDoubleClickAction)]
        [LocalizedDescription("LD_SliderTrack_P_DoubleClickAction")]
        [NotifyParentProperty(true)]
        public SliderTrackClickAction DoubleClickAction
        {
            get { return (SliderTrackClickAction)GetValue(DoubleClickActionID, (int)DefaultDoubleClickAction); }
            set { SetValue(DoubleClickActionID, (int)value); }
        }

        #region CSS Classes

        /// <summary>
        /// Returns or sets a SliderTrackCssClasses object that contains CSS style class 
        /// information for the slider track. 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LD_SliderTrack_P_CssClasses")]
        public SliderTrackCssClasses CssClasses
        {
            // Created lazily. ShouldSerializeCssClasses stays false until it has been read.
            get
            {
                if (_cssClasses == null)
                    _cssClasses = new SliderTrackCssClasses(this);
                return _cssClasses;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeCssClasses()
        {
            // Does not create the CSS class object when it has never been read.
            return _cssClasses != null && !_cssClasses.IsEmpty;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetCssClasses()
        {
            // Reset runs only when a class name is actually set.
            if (ShouldSerializeCssClasses())
                CssClasses.Reset();
        }

        #endregion // CSS Classes

        #endregion // Public Props

        #region Base Class Overrides

        /// <summary>
        /// Storage access for SliderTrackCssClasses. A missing key gives an empty string.
        /// </summary>
        internal string GetSubValue(string id)
        {
            return GetValue(id, string.Empty);
        }

        internal void SetSubValue(string id, string val)
        {
            SetValue(id, val);
        }

        /// <summary>
        /// Returns true if the object is empty, which is the default mode. 
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // When the store cannot hold data, the track always reports empty.
                if (!IsDataPossible) return true;
                // A new property must be added to this comparison, or a changed value will not be
                // persisted.
                return FillValueMode == DefaultFillValueMode &&
                    ClickAction == DefaultClickAction &&
                    DoubleClickAction == DefaultDoubleClickAction &&
                    Visible == true &&
                    !ShouldSerializeCssClasses();
            }
        }

        /// <summary>
        /// Identifies the content of the Object in a text way.
        /// </summary>
        public override string ToString()
        {
            // Empty string when every setting is at its default. Otherwise the localized marker,
            // or fixed text when that resource is missing.
            if (IsEmpty) return String.Empty;
            string sVal = SR.GetString("LD_HasData");
            return sVal != null && sVal.Length > 0 ? sVal : "(Has Data)";
        }

        #endregion // Base Class Overrides

    }

    #endregion // SliderTrack
}
