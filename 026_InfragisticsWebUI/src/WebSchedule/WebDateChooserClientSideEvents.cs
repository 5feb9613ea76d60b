using System;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.WebDropDown;
using ViewState = System.Web.UI.StateBag;
using System.Web.UI;
namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// This class contains client-side events that can be fired for the
	/// <see cref="WebDateChooser"/> object. 
	/// Use these event handlers to perform client-side tasks such as validating a 
	/// date value or modifying the value when it is changed by the user.
	/// </summary>
	public class WebDateChooserClientSideEvents : ClientSideEvents
	{
		/// <summary>
		/// Type name handed to the designer attribute on each event property; it names the editor
		/// assembly by strong name, so it must match the installed design assembly exactly or the
		/// editor is not found.
		/// </summary>
		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		/// <summary>
		/// Owner control; the calendar event properties are stored on its calendar, not in this
		/// object's own view state.
		/// </summary>
		private WebDateChooser dateChooser;

		/// <summary>
		/// The constructor for the <see cref="WebDateChooserClientSideEvents" /> object.
		/// </summary>
		/// <param name="dateChooser">The <see cref="WebDateChooser" />/></param>
		public WebDateChooserClientSideEvents( WebDateChooser dateChooser )
		{
			// May be null; SaveViewState and TrackViewState check for that before reaching the
			// calendar, but the Calendar* properties and LoadViewState do not.
			this.dateChooser = dateChooser;
		}

		/// <summary>
		/// Calendar events live on the owner's calendar, so setting CalendarDateClicked here
		/// changes the calendar's own DateClicked handler too.
		/// </summary>
		private CalendarClientSideEvents CalendarEvents
		{
			get{ return dateChooser.Calendar.ClientSideEvents; }
		}
		
		/// <summary>
		/// Gets/sets the name of the function that is called when the <see cref="WebDateChooser" /> is initialized on the client.
		/// </summary>
		///	<remarks>
		///   <para><b>Arguments</b></para>
		///   <para>
		///     <i>oDateChooser</i> - The <see cref="WebDateChooser"/> object.</para>
		/// </remarks>
		[LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_InitializeDateChooser" )]
		[Editor( ClientSideEventEditor, typeof( UITypeEditor ) )]
		[ClientSideEventArguments( "oDateChooser" )]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string InitializeDateChooser
		{
			get
			{
				// A missing entry means the handler was never set, and the getter turns that into
				// an empty string, so callers never see null.
				object ret = ViewState[ "InitializeDateChooser" ];
				return null != ret ? (string)ret : String.Empty;
			}
			// A null value removes nothing special; the getter still reports it as empty.
			set{ ViewState[ "InitializeDateChooser" ] = value; }
		}
		/// <summary>
		/// Gets/sets the name of the function that is called when the mouse is removed from main web date chooser panel of the control.
		/// </summary>
		///	<remarks>
		///   <para><b>Arguments</b></para>
		///   <para>
		///     <i>ex0</i>	-	Object		<br />
		///													<br />
		///    The following properties are available for the <i>ex0</i> object:<br />
		///													<br />
		///		<b>oDateChooser</b>		-		<i>WebDateChooser object</i>		<br />	
		///		<b>oDateChooser</b> provides access to client side properties of DropDown. See Client-Side API topic for more information. <br />					
		///   <b>oEvent</b>		-		The Document.Event object.		
		///		<br />
		///		<br />	
		///	<i>ex1</i> Object - The sender object
		///	<br />
		///	<i>ex2</i> Object - The EventArgs object
		///	<br />
		///		<br />	</para>
		///</remarks>
		[LocalizedDescription("LD_WebDateChooserClientSideEvents_P_OnBlur")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oDateChooser, dummy, oEvent")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string OnBlur
		{
			get
			{
				// Same rule as InitializeDateChooser: an unset entry reads back as an empty
				// string.
				object ret = ViewState["OnBlur"];
				return null != ret ? (string)ret : String.Empty;
			}
			set{ ViewState["OnBlur"] = value; }
		}
		/// <summary>
		/// Gets/sets the name of the function that is called when the user types an invalid date entry. <br />
		/// </summary>
		///	<remarks>
		///   <para><b>Arguments</b></para>
		///   <para>
		///     <i>ex0</i>	-	Object		<br />
		///													<br />
		///    The following properties are available for the <i>ex0</i> object:<br />
		///													<br />
		///		<b>oDateChooser</b>		-		<i>WebDateChooser object</i>		<br />	
		///		<b>oDateChooser</b> provides access to client side properties of DropDown. See Client-Side API topic for more information. <br />					
		///   <b>oEvent</b>		-		The Document.Event object.		
		///		<br />
		///		<br />	
		///	<i>ex1</i> Object - The sender object
		///	<br />
		///	<i>ex2</i> Object - The EventArgs object
		///	<br />
		///		<br />	</para>
		///</remarks>
		[LocalizedDescription("LD_WebDateChooserClientSideEvents_P_InvalidDateEntered")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oDateChooser,oInvalidEventArgs,oEvent")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string InvalidDateEntered
		{
			get
			{
				// Same rule as InitializeDateChooser: an unset entry reads back as an empty
				// string.
				object ret = ViewState["InvalidDateEntered"];
				return null != ret ? (string)ret : String.Empty;
			}
			set{ ViewState["InvalidDateEntered"] = value; }
		}

		/// <summary>
		/// Gets/sets the name of the function that is called when the Web calendar date is clicked. 
		/// </summary>
		///	<remarks>
		///   <para><b>Arguments</b></para>
		///   <para>
		///     <i>ex0</i>	-	Object		<br />
		///													<br />
		///    The following properties are available for the <i>ex0</i> object:<br />
		///													<br />
		///		<b>oTab</b>				-		<i>WebTab object</i>		<b>Deprecated:</b> Calendar does not support tabs.<br />					
		///   <b>oEvent</b>		-		The Document.Event object.		
		///		<br />
		///		<br />	
		///	<i>ex1</i> Object - The sender object
		///	<br />
		///	<i>ex2</i> Object - The EventArgs object
		///	<br />
		///		<br />	
		/// </para>
		///</remarks>
		[LocalizedDescription( "LD_WebDateChooserClientSideEvents_P_CalendarDateClicked" )]
		[Editor( ClientSideEventEditor, typeof( UITypeEditor ) )]
		[ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CalendarDateClicked
		{
			// No view state of its own; the value is read from and written to the calendar's
			// events.
			get{ return CalendarEvents.DateClicked; }
			set{ CalendarEvents.DateClicked = value; }
		}
		/// <summary>
		/// Gets/sets the name of the function that is called when the Web calendar month is changed. 
		/// The month can be changed when a user selects the next or previous buttons on the calendar, selects a date from a different month, or changes a date using the calendar days.
		/// </summary>
		///	<remarks>
		///   <para><b>Arguments</b></para>
		///   <para>
		///     <i>ex0</i>	-	Object		<br />
		///													<br />
		///    The following properties are available for the <i>ex0</i> object:<br />
		///													<br />
		///		<b>oTab</b>				-		<i>WebTab object</i>		<b>Deprecated:</b> Calendar does not support tabs.<br />					
		///   <b>oEvent</b>		-		The Document.Event object.		
		///		<br />
		///		<br />	
		///	<i>ex1</i> Object - The sender object
		///	<br />
		///	<i>ex2</i> Object - The EventArgs object
		///	<br />
		///		<br />	
		/// </para>
		///</remarks>
		[LocalizedDescription("LD_WebDateChooserClientSideEvents_P_CalendarMonthChanged")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oCalendar, oDate, oEvent")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CalendarMonthChanged
		{
			get{ return CalendarEvents.MonthChanged; }
			set{ CalendarEvents.MonthChanged = value;}
		}
		/// <summary>
		/// Gets/sets the name of the function that is called before the Web calendar month is changed.
		/// The month can be changed when a user selects the next or previous buttons on the calendar, selects a date from a different month, or changes a date using the calendar days.
		/// </summary>
		///	<remarks>
		///   <para><b>Arguments</b></para>
		///   <para>
		///     <i>ex0</i>	-	Object		<br />
		///													<br />
		///    The following properties are available for the <i>ex0</i> object:<br />
		///													<br />
		///		<b>oTab</b>				-		<i>WebTab object</i>		<b>Deprecated:</b> Calendar does not support tabs.<br />					
		///   <b>oEvent</b>		-		The Document.Event object.		
		///		<br />
		///		<br />	
		///	<i>ex1</i> Object - The sender object
		///	<br />
		///	<i>ex2</i> Object - The EventArgs object
		///	<br />
		///		<br />	
		/// </para>
		///</remarks>
		[LocalizedDescription("LD_WebDateChooserClientSideEvents_P_CalendarMonthChanging")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oCalendar, oDate, oEvent")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CalendarMonthChanging
		{
			get{ return CalendarEvents.MonthChanging; }
			set{ CalendarEvents.MonthChanging = value;}
		}
		/// <summary>
		/// Gets/sets the name of the function that is called on the Web calendar date value changed. This event occurs after the value has been changed.
		/// </summary>
		///	<remarks>
		///   <para><b>Arguments</b></para>
		///   <para>
		///     <i>ex0</i>	-	Object		<br />
		///													<br />
		///    The following properties are available for the <i>ex0</i> object:<br />
		///													<br />
		///		<b>oTab</b>				-		<i>WebTab object</i>		<b>Deprecated:</b> Calendar does not support tabs.<br />					
		///   <b>oEvent</b>		-		The Document.Event object.		
		///		<br />
		///		<br />	
		///	<i>ex1</i> Object - The sender object
		///	<br />
		///	<i>ex2</i> Object - The EventArgs object
		///	<br />
		///		<br />	
		/// </para>
		///</remarks>
		[LocalizedDescription("LD_WebDateChooserClientSideEvents_P_CalendarValueChanged")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oCalendar, oDate, oEvent")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CalendarValueChanged
		{
			get{ return CalendarEvents.ValueChanged; }
			set{ CalendarEvents.ValueChanged = value;}
		}
		/// <summary>
		/// Gets/sets the name of the function that is called when the user is about to change the date of the Web calendar date value. This event occurs before the value has been changed.
		/// </summary>
		///	<remarks>
		///   <para><b>Arguments</b></para>
		///   <para>
		///     <i>ex0</i>	-	Object		<br />
		///													<br />
		///    The following properties are available for the <i>ex0</i> object:<br />
		///													<br />
		///		<b>oTab</b>				-		<i>WebTab object</i>		<b>Deprecated:</b> Calendar does not support tabs.<br />					
		///   <b>oEvent</b>		-		The Document.Event object.		
		///		<br />
		///		<br />	
		///	<i>ex1</i> Object - The sender object
		///	<br />
		///	<i>ex2</i> Object - The EventArgs object
		///	<br />
		///		<br />	
		/// </para>
		///</remarks>
		[LocalizedDescription("LD_WebDateChooserClientSideEvents_P_CalendarValueChanging")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oCalendar, oDate, oEvent")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CalendarValueChanging
		{
			get{ return CalendarEvents.ValueChanging; }
			set{ CalendarEvents.ValueChanging = value;}
		}
		/// <summary>
		/// Gets/sets the name of the function that is called when the date is rendered on the Web calendar Day view.
		/// </summary>
		///	<remarks>
		///   <para><b>Arguments</b></para>
		///   <para>
		///     <i>ex0</i>	-	Object		<br />
		///													<br />
		///    The following properties are available for the <i>ex0</i> object:<br />
		///													<br />
		///      <b>oCalendar</b>	-	<i>calendar object</i><br />
		/// 		<b>oDay</b>			-	<i>JSDay object</i><br />
		/// 	<br />
		///  	The members of the JSDay object are:<br />
		///   <code>
		///	jsDay.DisplayBlank
		/// jsDay.DisplayBlock
		/// jsDay.DisplayValue
		/// jsDay.IsBlank
		/// jsDay.IsChanged
		/// jsDay.IsDisabled
		/// jsDay.IsMissing
		/// jsDay.IsPartOfCurrentMonth
		/// jsDay.IsPartOfToday
		/// jsDay.IsSelectable
		/// jsDay.IsSelected
		/// jsDay.IsValueEmptyOnDisabled
		/// jsDay.MinDate
		/// jsDay.MaxDate
		/// jsDay.Value</code>
		/// 	<br />
		/// 	a short description of each member including whether it is a read only property.<br />
		/// 	<br />
		/// 	<code>
		/// DisplayBlank 	Gets/sets preserve the previous value for this day.
		/// DisplayBlock 	Gets/sets the element used to display the date.
		/// DisplayValue 	Gets/sets the date value to display in this cell. Only shown when DisplayBlock is &lt;Empty&gt;.
		/// IsBlank 	Returns whether or not this day has no date value to display.
		/// IsChanged 	Gets/sets whether or not this object is flagged as having its value changed. E.g. selected.
		/// IsDisabled 	Gets/sets whether or not this day is selectable in the calendar.
		/// IsMissing 	Returns whether or not this day is part of this calendar, but belongs to a previous or next grid.
		/// IsPartOfCurrentMonth 	Returns whether or not this day is part of the currently displayed month.
		/// IsPartOfToday 	Returns whether or not this day is considered today by the clients system clock.
		/// IsSelectable 	Gets/sets whether or not this day cell can be selected.
		/// IsSelected 	Gets/sets whether or not this day cell is selected.
		/// IsValueEmptyOnDisabled 	Gets/sets whether or not setting IsDisabled to true clears the day's value.
		/// MinDate 	Returns the minimum date that this day can have.
		/// MaxDate 	Returns the maximum date that this day can have.
		/// Value 	Gets/sets the date for this day cell.
		/// 	<br />
		/// 		<br />	
		/// 	<i>ex1</i> Object - The sender object
		/// 	<br />
		/// 	<i>ex2</i> Object - The EventArgs object
		/// 	<br />
		/// 		<br />	
		/// </code>
		///</para>
		///</remarks>
		[LocalizedDescription("LD_WebDateChooserClientSideEvents_P_CalendarRenderDay")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[ClientSideEventArguments("oCalendar, oDay, oEvent")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CalendarRenderDay
		{
			// Stored on the calendar like the other Calendar* handlers, so it is saved with the
			// calendar's state, not this object's.
			get{ return CalendarEvents.RenderDay; }
			set{ CalendarEvents.RenderDay= value; }
		}
		/// <summary>
		/// Returns a descriptive text when any client-side event is set; otherwise an empty string.
		/// </summary>
		public override string ToString()
		{
			// Empty when no handler counted by HasData is set, so design surfaces show nothing for
			// an unused event set.
			string value = string.Empty;
			if ( HasData() )
			{
				// A missing resource string is swallowed and the result stays empty rather than
				// failing the property display.
				try
				{
					value = SR.GetString("ToString_HasData");
				}catch ( System.Resources.MissingManifestResourceException )
				{
				}
			}
			return value;

		}
		/// <summary>
		/// The Calendar* handlers and OnBlur and InvalidDateEntered are not counted here; only the
		/// listed drop-down handlers decide whether there is data.
		/// </summary>
		internal bool HasData()
		{
			if ( !IsDataPossible( this ) )
				return false;
			// Each getter returns an empty string when unset, so Length is safe without a null
			// check.
			return AfterCloseUp.Length > 0 ||
				AfterDropDown.Length > 0 ||
				BeforeDropDown.Length > 0 ||
				EditKeyDown.Length > 0 ||
				EditKeyUp.Length > 0 ||
				InitializeDateChooser.Length > 0 ||
				TextChanged.Length > 0 ||
				ValueChanged.Length > 0;
		}
		
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void LoadViewState( object savedState )
		{
			// Expects the two-slot array written by SaveViewState: slot 0 is this object's state,
			// slot 1 the calendar events' state. Any other shape is ignored.
			if ( savedState is object[] )
			{
				object[] o = (object[])savedState;
				if ( o.Length > 0 )
				{
					base.LoadViewState( o[ 0 ] );
					// A shorter array loads only this object's own state and leaves the calendar
					// events untouched.
					if ( o.Length > 1 )
						((IStateManager)CalendarEvents).LoadViewState( o[ 1 ] );
				}
			}
		}
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override object SaveViewState()
		{
			// Always two slots so LoadViewState can tell the halves apart, even when the calendar
			// half is null.
			object[] o = new object[ 2 ];
			o[ 0 ] = base.SaveViewState();

			// The calendar half is saved only when the calendar exists and has a handler set;
			// otherwise slot 1 is null.
			o[ 1 ] = dateChooser != null && dateChooser.calendar != null && dateChooser.calendar.ClientSideEvents.HasData() ? ((IStateManager)CalendarEvents).SaveViewState() : null;
			return o;
		}
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override void TrackViewState()
		{
			base.TrackViewState();

			// Tracking is started on the calendar events only under the same condition that saves
			// them, so untracked calendar state is not written.
			if ( dateChooser != null && dateChooser.calendar != null && dateChooser.calendar.ClientSideEvents.HasData() )
				((IStateManager)CalendarEvents).TrackViewState();
		}
	}
}
