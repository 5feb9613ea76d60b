using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.SessionState;
using System.ComponentModel;
using Infragistics.Web.UI;
using System.Threading;
using System.Globalization;
using System.Reflection;

namespace Infragistics.Web.UI.GridControls
{
    #region WebDateChooserProvider Class

    /// <summary>
    /// Editor Provider class for WebDateChooser editor control, that will be available at design-time in the 
    /// Column EditorProvider property in the Client Object model of the <see cref="Infragistics.Web.UI.GridControls.WebDataGrid">WebDataGrid</see> 
    /// control.
    /// </summary>
    public class WebDateChooserProvider : ExternalEditorProvider
    {
        #region Controls Assembly Properties

		/// <summary>
		/// Gets the simple  (short) name of the assembly that the controls is part of.
		/// </summary>
		public override string AssemblyName         { get { return "Pelvalio.WebUI.WebDateChooser.v8.3"; } }
		
		/// <summary>
		/// Gets the fully-qualified assembly reference that the controls is part of.
		/// </summary>
		public override string QualifiedAssemblyName{ get { return AssemblyName + ", Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb"; } }
		
		/// <summary>
		/// Gets the type name of the control (including its namespace).
		/// </summary>
		public override string TypeName             { get { return "Infragistics.WebUI.WebSchedule.WebDateChooser";	} }
		
		/// <summary>
		/// Gets the name of the client object class that manages the client 
		/// behavior of the html element that represents the control
		/// </summary>
		protected override string ClientObjectClassName             { get { return "Infragistics.Web.UI.DateChooserProvider"; } }
		
		#endregion Controls Assembly Properties
		#region BackColor

		///<summary>
		///Gets/Sets background color.
		///</summary>
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))] 
        [LocalizedDescription("LD_WDG_WDCP_P_BackColor")]
        [DefaultValue(typeof(Color), "White")]
		[NotifyParentProperty(true)]
		public Color BackColor
		{
			get
			{
				// Reads the back colour from the edit style, not the control's own BackColor. When
				// nothing is stored it returns Color.Empty even though the DefaultValue is White;
				// InitializeEditor stores White so the two agree.
				object o = GetEditorProp(new String[]{"EditStyle","BackColor"});
				if ( !(o is Color) )
					return Color.Empty;
				else
					return (Color)o;
			}
			set
			{
				SetEditorProp( value, new String[]{"EditStyle","BackColor"});
			}
		}
		#endregion

		#region ForeColor

		///<summary>
		///Gets/Sets the foreground color.
		///</summary>
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))] 
        [LocalizedDescription("LD_WDG_WDCP_P_ForeColor")]
        [DefaultValue(typeof(Color), "")]
		[NotifyParentProperty(true)]
		public Color ForeColor
		{
			get
			{
				object o = GetEditorProp(new String[]{"EditStyle","ForeColor"});
				if ( !(o is Color) )
					return Color.Empty;
				else
					return (Color)o;
			}
			set
			{
				SetEditorProp( value, new String[]{"EditStyle","ForeColor"});
			}
		}
		#endregion

		#region BorderColor

		///<summary>
		///Gets/Sets the border color.
		///</summary>
		[Editor("Infragistics.Web.UI.Design.ColorUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))] 
        [LocalizedDescription("LD_WDG_WDCP_P_BorderColor")]
        [DefaultValue(typeof(Color), "")]
		[NotifyParentProperty(true)]
		public Color BorderColor
		{
			get
			{
				// Border settings live directly on the control, unlike the colours and fonts,
				// which are under EditStyle.
				object o = GetEditorProp("BorderColor");
				if ( !(o is Color) )
					return Color.Empty;
				else
					return (Color)o;
			}
			set
			{
				SetEditorProp( value, "BorderColor" );
			}
		}
		#endregion

		#region BorderWidth

		///<summary>
		///Gets/Sets value that represents the border width.
		///</summary>
        [LocalizedDescription("LD_WDG_WDCP_P_BorderWidth")]
        [DefaultValue(typeof(Unit), "")]
		[NotifyParentProperty(true)]
		public Unit BorderWidth
		{
			get
			{
				object o = GetEditorProp("BorderWidth");
				if ( !(o is Unit) )
					return Unit.Empty;
				else
					return(Unit) o;
			}
			set
			{
				SetEditorProp( value, "BorderWidth" );
			}
		}
		#endregion

		#region BorderStyle

		///<summary>
		///Gets/Sets the border style.
		///</summary>
        [LocalizedDescription("LD_WDG_WDCP_P_BorderStyle")]
        
        [DefaultValue(BorderStyle.None)]
		[NotifyParentProperty(true)]
		public BorderStyle BorderStyle
		{
			get
			{
				object o = GetEditorProp("BorderStyle");
				// NotSet is folded into None so the property never reports NotSet. A stored NotSet
				// therefore reads as the default and is not persisted.
				BorderStyle bs = o is BorderStyle ? (BorderStyle)o : BorderStyle.None;
				if ( bs == BorderStyle.NotSet )
					bs = BorderStyle.None;
				return bs;
			}
			set
			{
				SetEditorProp( value, "BorderStyle" );
			}
		}
		#endregion

		#region FontSize

		///<summary>
		///Gets/Sets the font size.
		///</summary>
        [LocalizedDescription("LD_WDG_WDCP_P_FontSize")]
        
        [DefaultValue(typeof(FontUnit), "")]
		[NotifyParentProperty(true)]
		public FontUnit FontSize
		{
			get
			{
				object o = GetEditorProp(new String[]{"EditStyle","Font","Size"});
				if ( !(o is FontUnit) )
					return FontUnit.Empty;
				else
					return(FontUnit) o;
			}
			set
			{
				SetEditorProp( value, new String[]{"EditStyle","Font","Size"} );
			}
		}
		#endregion

		#region FontName

		///<summary>
		///Gets/Sets the font name.
		///</summary>
        [LocalizedDescription("LD_WDG_WDCP_P_FontName")]
        [DefaultValue("")]
		[NotifyParentProperty(true)]
		public string FontName
		{
			get
			{
				object o = GetEditorProp(new String[]{"EditStyle","Font","Name"});
				if ( !(o is String) )
					return String.Empty;
				else
					return(string) o;
			}
			set
			{
				SetEditorProp( value, new String[]{"EditStyle","Font","Name"} );
			}
		}
		#endregion

		#region FontBold

		///<summary>
		///Gets/Sets bold attribute for the text contained in the edit control.
		///</summary>
        [LocalizedDescription("LD_WDG_WDCP_P_FontBold")]
        [DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool FontBold
		{
			get
			{
				object o = GetEditorProp(new String[]{"EditStyle","Font","Bold"});
				if ( !(o is bool) )
					return false;
				else
					return (bool) o;
			}
			set
			{
				SetEditorProp(value, new String[]{"EditStyle","Font","Bold"});
			}
		}
		#endregion

		#region FontItalic

		///<summary>
		///Gets/Sets italic attribute for the text contained in the edit control.
		///</summary>
        [LocalizedDescription("LD_WDG_WDCP_P_FontItalic")]
        [DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool FontItalic
		{
			get
			{
				object o = GetEditorProp(new String[]{"EditStyle","Font","Italic"});
				if ( !(o is bool) )
					return false;
				else
					return(bool) o;
			}
			set
			{
				SetEditorProp( value, new String[]{"EditStyle","Font","Italic"} );
			}
		}
		#endregion

		#region Culture

		///<summary>
		///Gets/Sets current culture.
		///</summary>
        [LocalizedDescription("LD_WDG_WDCP_P_Culture")]
        
        [Editor(typeof(System.Drawing.Design.UITypeEditor), typeof(System.ComponentModel.CultureInfoConverter))]
		[NotifyParentProperty(true)]
		public CultureInfo Culture
		{
			get
			{
				// The date chooser keeps its culture inside CalendarLayout, so the path differs
				// from the date-time editor's top-level Culture.
				object o = GetEditorProp(new String[]{"CalendarLayout","Culture"});
				if ( !(o is CultureInfo) )
					return null;
				else
					return (CultureInfo)o;
			}
			set
			{
                if( value != null )
                {
                    // A culture equal to the current thread culture is stored as null so the
                    // column keeps following the runtime culture.
                    if( value.Equals(Thread.CurrentThread.CurrentCulture) )
                        value = null;
                }
				SetEditorProp(value, new String[]{"CalendarLayout","Culture"});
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
            // Persisted only for a non-null culture that differs from the current thread culture.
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
            this.SetEditorProp( null, new String[]{"CalendarLayout","Culture"} );
        }


		#endregion Culture

		#region ShowCalendarNextPrevMonth

		///<summary>
		///Gets/Sets a boolean indicating whether the next/previous month arrows are displayed on top 
		///of the calendar control.
		///</summary>
        [LocalizedDescription("LD_WDG_WDCP_P_ShowCalendarNextPrevMonth")]
        [DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowCalendarNextPrevMonth
		{
			get
			{
				// The calendar flags default to true whenever no bool is stored, matching their
				// DefaultValue attributes.
				object o = GetEditorProp(new String[]{"CalendarLayout","ShowNextPrevMonth"});
				if ( !(o is bool) )
					return true;
				else
					return (bool) o;
			}
			set
			{
				SetEditorProp(value, new String[]{"CalendarLayout","ShowNextPrevMonth"});
			}
		}
		#endregion

		#region ShowCalendarTitle

		///<summary>
		///Gets/Sets a boolean indicating whether the calendar title is displayed.
		///</summary>
        [LocalizedDescription("LD_WDG_WDCP_P_ShowCalendarTitle")]
        [DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowCalendarTitle
		{
			get
			{
				object o = GetEditorProp(new String[]{"CalendarLayout","ShowTitle"});
				if ( !(o is bool) )
					return true;
				else
					return (bool) o;
			}
			set
			{
				SetEditorProp(value, new String[]{"CalendarLayout","ShowTitle"});
			}
		}
		#endregion

		#region ShowCalendarMonthDropDown

		///<summary>
		///Gets/Sets a boolean indicating whether the calendar month drop down is displayed.
		///</summary>
        [LocalizedDescription("LD_WDG_WDCP_P_ShowCalendarMonthDropDown")]
        [DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowCalendarMonthDropDown
		{
			get
			{
				object o = GetEditorProp(new String[]{"CalendarLayout","ShowMonthDropDown"});
				if ( !(o is bool) )
					return true;
				else
					return (bool) o;
			}
			set
			{
				SetEditorProp(value, new String[]{"CalendarLayout","ShowMonthDropDown"});
			}
		}
		#endregion

		#region ShowCalendarYearDropDown

		///<summary>
		///Gets/Sets a boolean indicating whether the calendar year drop down is displayed.
		///</summary>
        [LocalizedDescription("LD_WDG_WDCP_P_ShowCalendarYearDropDown")]
        [DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowCalendarYearDropDown
		{
			get
			{
				object o = GetEditorProp(new String[]{"CalendarLayout","ShowYearDropDown"});
				if ( !(o is bool) )
					return true;
				else
					return (bool) o;
			}
			set
			{
				SetEditorProp(value, new String[]{"CalendarLayout","ShowYearDropDown"});
			}
		}
		#endregion

		#region ShowCalendarFooter

		///<summary>
		///Gets/Sets a boolean indicating whether the calendar footer is displayed.
		///</summary>
        [LocalizedDescription("LD_WDG_WDCP_P_ShowCalendarFooter")]
        [DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool ShowCalendarFooter
		{
			get
			{
				object o = GetEditorProp(new String[]{"CalendarLayout","ShowFooter"});
				if ( !(o is bool) )
					return true;
				else
					return(bool) o;
			}
			set
			{
				SetEditorProp( value, new String[]{"CalendarLayout","ShowFooter"} );
			}
		}

        #endregion ShowCalendarFooter

		#region MaxDate

		///<summary>
		///Gets/Sets the maximum date allowed in the edit control.
		///</summary>
        [LocalizedDescription("LD_WDG_WDCP_P_MaxDate")]
        [DefaultValue(typeof(DateTime), "")]
		[NotifyParentProperty(true)]
		public DateTime MaxDate
		{
			get
			{
				// DateTime.MinValue means "no limit"; it is also what the empty-string
				// DefaultValue parses to.
				object o = GetEditorProp("MaxDate");
				if ( !(o is DateTime) )
					return DateTime.MinValue;
				else
					return(DateTime) o;
			}
			set
			{
				SetEditorProp( value, "MaxDate" );
			}
		}

        #endregion

		#region MinDate

		///<summary>
		///Gets/Sets the minimum date allowed in the edit control.
		///</summary>
        [LocalizedDescription("LD_WDG_WDCP_P_MinDate")]
        [DefaultValue(typeof(DateTime), "")]
		[NotifyParentProperty(true)]
		public DateTime MinDate
		{
			get
			{
				object o = GetEditorProp("MinDate");
				if ( !(o is DateTime) )
					return DateTime.MinValue;
				else
					return(DateTime) o;
			}
			set
			{
				SetEditorProp( value, "MinDate" );
			}
		}
		#endregion MinDate


        #region Base Class Overrides

        /// <summary>
		/// Returns value that determines whether a given type can be edited by the corresponding editor control.
		/// </summary>
		/// <param name="t"><see cref="Type">Type</see> to check.</param>
		/// <returns>True if the Type is allowed, and false otherwise.</returns>
		protected override bool CanEditType(Type t)
		{
			string TypeName = t.FullName;
			// Only DateTime is accepted, matched by full name; nullable dates are not included.
			if ( TypeName == "System.DateTime")
				return true;
			else
				return false;
		}

		/// <summary>
		/// Called when this object is constructed. Used to initialize layout and style
		/// properties that are statically assigned and unless the user changes that
		/// will remain same for the duration of the grid.
		/// </summary>
		protected override void InitializeEditor()
		{
			// Sets the property on the editor control object itself rather than through the
			// property path. This drops the border inside a grid cell.
			this.GetEditor().BorderStyle = BorderStyle.None;
			// Stores the same White value that the BackColor DefaultValue declares, so a fresh
			// editor does not serialize it.
			this.SetEditorProp( System.Drawing.Color.White, new string[] { "EditStyle", "BackColor" } );
			// Writes to a property that this class does not expose, so designers cannot change it.
			this.SetEditorProp( false, "HideDropDowns" );
		}

		#endregion
    }

    #endregion WebDateChooserProvider Class    
}
