using System;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
    #region SliderTrackCssClasses

    /// <summary>
    /// The css classes of the slider's track: the track itself, its value fills, edges and
    /// margin, and its focus, hover and disabled states. They are kept in the track's state.
    /// </summary>
    public class SliderTrackCssClasses
    {
        private SliderTrack _owner;

        internal SliderTrackCssClasses(SliderTrack owner)
        {
            this._owner = owner;
        }

        #region Constants

        // cs convention id = CS{prop index}
        private const string CssClassID = "CS0";
        private const string ValueFillCssClassID = "CS1";
        private const string SecondaryValueFillCssClassID = "CS2";
        private const string ValueEdgeCssClassID = "CS3";
        private const string LeftOrTopEdgeCssClassID = "CS4";
        private const string RightOrBottomEdgeCssClassID = "CS5";
        private const string MarginCssClassID = "CS6";
        private const string FocusCssClassID = "CS7";
        private const string HoverCssClassID = "CS8";
        private const string DisabledCssClassID = "CS9";

        private const int NumberOfProps = 10;

        #endregion // Constants

        #region Public Props

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_CssClass")]
        public String CssClass
        {
            get { return GetValue(CssClassID); }
            set { SetValue(CssClassID, value); }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_ValueFillCssClass")]
        public String ValueFillCssClass
        {
            get { return GetValue(ValueFillCssClassID); }
            set { SetValue(ValueFillCssClassID, value); }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_SecondaryValueFillCssClass")]
        public String SecondaryValueFillCssClass
        {
            get { return GetValue(SecondaryValueFillCssClassID); }
            set { SetValue(SecondaryValueFillCssClassID, value); }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_ValueEdgeCssClass")]
        public String ValueEdgeCssClass
        {
            get { return GetValue(ValueEdgeCssClassID); }
            set { SetValue(ValueEdgeCssClassID, value); }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_LeftOrTopEdgeCssClass")]
        public String LeftOrTopEdgeCssClass
        {
            get { return GetValue(LeftOrTopEdgeCssClassID); }
            set { SetValue(LeftOrTopEdgeCssClassID, value); }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_RightOrBottomEdgeCssClass")]
        public String RightOrBottomEdgeCssClass
        {
            get { return GetValue(RightOrBottomEdgeCssClassID); }
            set { SetValue(RightOrBottomEdgeCssClassID, value); }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_MarginCssClass")]
        public String MarginCssClass
        {
            get { return GetValue(MarginCssClassID); }
            set { SetValue(MarginCssClassID, value); }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_FocusCssClass")]
        public String FocusCssClass
        {
            get { return GetValue(FocusCssClassID); }
            set { SetValue(FocusCssClassID, value); }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_HoverCssClass")]
        public String HoverCssClass
        {
            get { return GetValue(HoverCssClassID); }
            set { SetValue(HoverCssClassID, value); }
        }

        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_DisabledCssClass")]
        public String DisabledCssClass
        {
            get { return GetValue(DisabledCssClassID); }
            set { SetValue(DisabledCssClassID, value); }
        }

        #endregion // Public Props

        #region Main Data Accessors

        internal string GetValue(string id)
        {
            return _owner != null ? _owner.GetSubValue(id) : String.Empty;
        }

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
            if (_owner == null || !_owner.IsDataPossible) return;

            for (int prop = 0; prop < NumberOfProps; prop++)
            {
                if (GetValue("CS" + prop).Length > 0)
                    SetValue("CS" + prop, String.Empty);
            }
        }

        #endregion // Worker Methods

        #region Standard

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsEmpty
        {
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

        public override string ToString()
        {
            if (IsEmpty) return String.Empty;
            string sVal = SR.GetString("LD_HasData");
            return sVal != null && sVal.Length > 0 ? sVal : "(Has Data)";
        }

        #endregion // Standard
    }

    #endregion // SliderTrackCssClasses
}
