using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.SessionState;
using System.ComponentModel;
using Infragistics.Web.UI;
using System.Threading;
using System.Globalization;

namespace Infragistics.Web.UI.GridControls
{
    #region WebDateTimeEditProvider Class

    /// <summary>
    /// Editor Provider class for WebDateTimeEdit editor control, that will be available at design-time in the 
    /// Column EditorProvider property in the Client Object model of the <see cref="Infragistics.Web.UI.GridControls.WebDataGrid">WebDataGrid</see> 
    /// control.
    /// </summary>
    public class WebDateTimeEditProvider : WebDataInputProviderBase
    {
        
        
        /// <summary>
        /// Only DateTime columns can use this editor.
        /// </summary>
        protected override bool CanEditType(Type t)
        {
            string TypeName = t.FullName;
			if ( TypeName == "System.DateTime" )
				return true;
            else
				return false;
        }

        /// <summary>
        /// Returns value that means the name of editor control.
        /// </summary>
        public override string Name 
        {
            get
            {
                return "WebDateTimeEdit";
            }
        }

        /// <summary>
        /// Gets/Sets the greatest value a user can enter in the edit control.
        /// </summary>
        [LocalizedDescription("LD_WDG_WDTEP_P_MaxValue")]
        
        [DefaultValue(typeof(DateTime), "")]
        [NotifyParentProperty(true)]
        public DateTime MaxValue
        {
            get
            {
                object o = GetEditorProp("MaxValue");
				// MinValue stands for "no maximum set", the same convention as MinDate/MaxDate in
				// the date chooser.
				if ( !(o is DateTime) )
					return DateTime.MinValue;
				else
					return(DateTime) o;
            }
            set
            {
                SetEditorProp(value, "MaxValue");
            }
        }

        /// <summary>
        /// Gets/Sets the smallest value a user can enter in the edit control.
        /// </summary>
        [LocalizedDescription("LD_WDG_WDTEP_P_MinValue")]
        
        [DefaultValue(typeof(DateTime), "")]
        [NotifyParentProperty(true)]
        public DateTime MinValue
        {
            get
            {
                object o = GetEditorProp("MinValue");
                if ( !(o is DateTime) )
                    return DateTime.MinValue;
                else
                    return(DateTime) o;
            }
            set
            {
                SetEditorProp(value, "MinValue");
            }
        }

        /// <summary>
        /// Possible values of the DataMode property.
        /// </summary>
        [LocalizedDescription("LD_WDG_WDTEP_P_DataMode")]
        
        [DefaultValue(DateDataMode.Date)]
        [NotifyParentProperty(true)]
        public DateDataMode DataMode
        {
            get
            {
                // Same int bridge as the numeric editor: the stored editor enum is cast to
                // DateDataMode by its numeric value.
                object dm = GetEditorProp("DataMode");
                if ( dm != null )
					return (DateDataMode)(int)dm;
				else
					return Infragistics.Web.UI.GridControls.DateDataMode.Date;
            }
            set
            {
                object dm = GetEditorProp("DataMode");
				// Ignored when the editor holds no current value, since its enum type is then
				// unknown.
				if ( dm == null ) 
					return;
				object val = Enum.Parse(dm.GetType(), value.ToString() );
                SetEditorProp(val, "DataMode");
            }
        }


        /// <summary>
        /// Specifies the format mask that will be displayed on entering the edit mode.
        /// </summary>
        [LocalizedDescription("LD_WDG_WDTEP_P_EditModeFormat")]
        
        [DefaultValue("d")]
        [NotifyParentProperty(true)]
        public string EditModeFormat
        {
            get
            {
                object o = GetEditorProp("EditModeFormat");
				// Falls back to "d", the standard short-date format string, when nothing is
				// stored.
				if ( !(o is String) )
					return "d";
				else
					return (string) o;
            }
            set
            {
                SetEditorProp(value, "EditModeFormat");
            }
        }

		/// <summary>
		/// Returns a character that represents a non-prompt character in the input mask displayed during user input.
		/// </summary>
		[LocalizedDescription("LD_WDG_WDTEP_P_PromptChar")]
		[DefaultValue('_')]
		[NotifyParentProperty(true)]
		public char PromptChar
		{
			get
			{
				object o = GetEditorProp("PromptChar");
				if ( !(o is char) )
					return '_';
				else
					return (char)o;
			}
			set
			{
				SetEditorProp( value, "PromptChar" );
			}
		}

		/// <summary>
		/// Gets/Sets a year number to use when a two-digit representation of a year is entered.
		/// </summary>
		[LocalizedDescription("LD_WDG_WDTEP_P_YearToFillCentury")]
		[DefaultValue(29)]
		[NotifyParentProperty(true)]
		public int YearToFillCentury
		{
			get
			{
				object o = GetEditorProp("YearToFillCentury");
                // The two-digit-year pivot defaults to 29 whenever no int is stored.
                if ( !(o is int) )
					return 29;
				else
					return(int) o;
			}
			set
			{
				SetEditorProp( value, "YearToFillCentury" );
			}
		}

        /// <summary>
        /// Gets/Sets current culture.
        /// </summary>
        [LocalizedDescription("LD_WDG_WDTEP_P_Culture")]
        
        [Editor(typeof(System.Drawing.Design.UITypeEditor), typeof(System.ComponentModel.CultureInfoConverter))]
        [NotifyParentProperty(true)]
        public CultureInfo Culture
        {
            get
            {
                object o = GetEditorProp("Culture");
                if ( !(o is CultureInfo) )
                    return null;
                else
                    return (CultureInfo)o;
            }
            set
            {
                if( value != null )
                {
                    // Stored as null when it matches the current thread culture, so the runtime
                    // culture applies.
                    if( value.Equals(Thread.CurrentThread.CurrentCulture) )
                        value = null;
                }
                SetEditorProp(value, "Culture");
            }
        }

        /// <summary>
        /// Indicates whether the property should be persisted at designtime. 
        /// It should generally not be invoked by user code.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeCulture()
        {
            CultureInfo ci = this.Culture;
            // Persisted only for a culture that differs from the current thread culture.
            if ( ci != null && !ci.Equals(Thread.CurrentThread.CurrentCulture)  )
                return true;
            else
                return false;
        }

        /// <summary>
        /// Resets the property to it's default value.  
        /// This method should generally not be called by user code.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetCulture()
        {
            this.SetEditorProp( null, "Culture" );
        }

        /// <summary>
        /// Gets/Sets the spin button display.
        /// </summary>
        [LocalizedDescription("LD_WDG_WDTEP_P_SpinButtonDisplay")]
        
        [DefaultValue(SpinButtonDisplay.None)]
        [NotifyParentProperty(true)]
        public SpinButtonDisplay SpinButtonsDisplay
        {
            get
            {
                object o = GetEditorProp(new String[]{"SpinButtons", "Display"});
                if ( o != null )
					return (SpinButtonDisplay)(int)o;
				else
					return SpinButtonDisplay.None;
            }
            set
            {
                object o = GetEditorProp(new String[]{"SpinButtons", "Display"});
                // Silently ignored when the SpinButtons Display value is absent.
                if ( o == null )
                    return;
                object val = Enum.Parse(o.GetType(), value.ToString() );
                SetEditorProp( val, new String[]{"SpinButtons", "Display"} );
            }
        }

        /// <summary>
        /// Gets/Sets the amount that spin buttons change when clicked.
        /// </summary>
        [LocalizedDescription("LD_WDG_WDTEP_P_SpinButtonDelta")]
        
        [DefaultValue(1d)]
        [NotifyParentProperty(true)]
        public double SpinButtonsDelta
        {
            get
            {
                object o = GetEditorProp(new String[]{"SpinButtons", "Delta"});
                if ( !(o is double) )
					return (double)1;
				else
					return (double)o;
            }
            set
            {
                SetEditorProp( value, new String[]{"SpinButtons", "Delta"} );
            }
        }

        /// <summary>
        /// Gets/Sets the spin button width.
        /// </summary>
        [LocalizedDescription("LD_WDG_WDTEP_P_SpinButtonWidth")]
        
        [DefaultValue(typeof(Unit), "")]
        [NotifyParentProperty(true)]
        public Unit SpinButtonsWidth
        {
            get
            {
                object o = GetEditorProp(new String[]{"SpinButtons", "Width"});
				if ( !(o is Unit) )
					return Unit.Empty;
				else
					return (Unit)o;
            }
            set
            {
                SetEditorProp( value, new String[]{"SpinButtons", "Width"} );
            }
        }
    }
    #endregion WebDateTimeEditProvider Class
    
}
