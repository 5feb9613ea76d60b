using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.WebUI.Design;
using ViewState = System.Web.UI.StateBag;
namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Holds which client changes cause a post back, kept in its own view state across requests.
	/// </summary>
	public class WebDateChooserAutoPostBack : IStateManager
	{
		private bool isTrackingViewState = false;
		private ViewState _viewState = null;
		private WebDateChooser dateChooser;




		/// <summary>
		/// The constructor for the WebDateChooserAutoPostBack object.
		/// </summary>
		public WebDateChooserAutoPostBack()
		{
		}
		/// <summary>
		/// The constructor for the WebDateChooserAutoPostBack object.
		/// </summary>
		/// <remarks>
		/// <p class="body">This function is used to supply the parent WebDateChooser control 
		/// to the auto post back object so it has the power proper settings for post back.		
		/// </p>
		///</remarks>
		public WebDateChooserAutoPostBack( WebDateChooser dateChooser )
		{
			// Needed by CalendarMonthChanged; the parameterless constructor leaves it null, and
			// that property then cannot be used.
			this.dateChooser = dateChooser;
		}



		/// <summary>
		/// Gets/sets whether the value should cause post back. True for post back, false for avoiding post back.
		/// </summary>
		/// <remarks>
		/// <p class="body">Users can choose whether ValueChanged events are posted back to the server from the client. By default this event is 
		/// not sent back; with this property the user can control which events to send back.
		/// You can specify that value changed should post back by setting the 
		/// value of this property to true. Change it to false to avoid
		/// page executing post back code (event).</p>
		///</remarks>
		[DefaultValue( false )]
		[LocalizedDescription("LD_WebDateChooserAutoPostBack_P_ValueChanged")]
		[NotifyParentProperty(true)]
		public bool ValueChanged
		{
			
			get
			{
				// An unset entry means false, so ValueChanged does not post back unless it is
				// turned on.
				if ( ViewState[ "ValueChanged" ] == null )
					return false;
				else
					return (bool)ViewState[ "ValueChanged" ];
			}
			set
			{
				ViewState[ "ValueChanged" ] = value;
			}
		}
		/// <summary>
		/// Gets/sets the whether the value should cause post back. True for
		/// post back, false for avoiding post back.
		/// </summary>
		/// <remarks>
		///	<p class="body">User is able choose whether CalendarMonthChanged event is sent for
		/// the control. By default this follows the VisibleMonthChanged post back setting of the calendar, with this 
		/// property the user can control which events to send back.
		/// You can specify that calendar month changed should post back by setting the 
		/// value of this property to true. Change it to false to avoid
		/// page executing post back code (event).</p>
		/// </remarks>
		[DefaultValue( false )]
		[LocalizedDescription("LD_WebDateChooserAutoPostBack_P_CalendarMonthChanged")]
		[NotifyParentProperty(true)]
		public bool CalendarMonthChanged
		{
			get
			{
				// When unset, the calendar's VisibleMonthChanged setting is used, so the two stay
				// in step until this is set.
				if ( ViewState[ "CalendarMonthChanged" ] == null )
					return dateChooser.Calendar.AutoPostBack.VisibleMonthChanged;
				else
					return (bool)ViewState[ "CalendarMonthChanged" ];
			}
			set
			{
				// Writes the value to both places, so the calendar's post back setting changes
				// too.
				ViewState[ "CalendarMonthChanged" ] = dateChooser.Calendar.AutoPostBack.VisibleMonthChanged= value;
			}
		}
		/// <summary>
		/// Returns the names of the events that post back, separated by spaces.
		/// </summary>
		public override string ToString()
		{
			string value = string.Empty;
			// Example: both true gives "ValueChanged CalendarMonthChanged"; only the second gives
			// "CalendarMonthChanged".
			if (ValueChanged == true)
				value=  "ValueChanged" ;
			if (CalendarMonthChanged == true)
			{
				if (value.Length > 0)
					value+= " " ;
				value+= "CalendarMonthChanged" ;
			}
			
			return value;

		}

		#region IStateManaged interface implementation

		/// <summary>
		/// Boolean value indicating whether the state is being tracked.
		/// </summary>
		protected bool IsTrackingViewState 
		{
			get
			{
				return this.isTrackingViewState;
			}
			set 
			{
				this.isTrackingViewState = value;
			}
		}

		/// <summary>
		/// StateBag used to store control state.
		/// </summary>
		[Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		protected ViewState ViewState 
		{
			get
			{
				if ( this._viewState == null )
				{
					// Created on first use; if tracking has already begun, the new bag must start
					// tracking too or changes made now would not be saved.
					this._viewState = new ViewState( false );
					if ( this.IsTrackingViewState )
					{
						((IStateManager)this._viewState).TrackViewState();
					}
				}

				return this._viewState;
			}
		}

		bool IStateManager.IsTrackingViewState 
		{
			get
			{
				return this.IsTrackingViewState;
			}
		}

		void IStateManager.LoadViewState(object savedState)
		{
			if ( savedState != null )
			{
				((IStateManager)this.ViewState).LoadViewState(savedState); 
			}
		}

		object IStateManager.SaveViewState()
		{
			object baseState = null;

			// Reads the field, not the property, so saving never creates an empty bag; null means
			// nothing was set.
			if ( this._viewState != null )
			{
				baseState = ((IStateManager)this.ViewState).SaveViewState();
			}
			return baseState;
		}

		void IStateManager.TrackViewState()
		{
			// Repeated calls do nothing after the first.
			if ( !this.IsTrackingViewState )
			{
				this.IsTrackingViewState = true;
				// A bag made later starts tracking in the ViewState getter instead.
				if ( this._viewState != null )
					((IStateManager)this._viewState).TrackViewState();
			}
		}
		#endregion

	}
}
