/*
 * Holds seven client-side script strings for calendar events, each kept in a private StateBag
 * under a one-letter key and read back as an empty string when absent or not a string. The bag is
 * created lazily by the ViewState property. The class implements IStateManager so its owner can
 * track, save and load that bag, and tracking requested before the bag exists is remembered in
 * isTrackingViewState and applied when the bag is created. HasData and Copy first use
 * IsDataPossible to skip work when no bag exists or it holds nothing, then test each script for
 * non-empty text.
 */
namespace Infragistics.WebUI.WebSchedule
{
    using System;
    using System.Web.UI;
    using System.ComponentModel;
    using System.Drawing.Design;
    using Infragistics.WebUI.Shared;
    using Infragistics.WebUI.Design;

    public class CalendarClientSideEvents : IStateManager
    {
        /// <summary>
        /// Passing true starts tracking at construction, so values set afterwards are marked dirty
        /// and included in SaveViewState; the public constructor leaves tracking off.
        /// </summary>
        internal CalendarClientSideEvents(bool isTrack)
        {
            if (isTrack)
                ((IStateManager)this).TrackViewState();
        }
        public CalendarClientSideEvents()
        {
        }
        private const string ClientSideEventEditor="Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
       

		#region Properties

        /// <summary>
        /// The one-letter keys must stay distinct among the seven properties, since they all share
        /// one bag.
        /// </summary>
        internal const string InitializeCalendarID="A";
        private const string DefaultValueInitializeCalendar = "";
        /// <summary>
        /// Gets or sets a script that is run when the calendar is created. 
        /// </summary>
        [ClientSideEventArguments( "oCalendar" )]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [DefaultValue( DefaultValueInitializeCalendar )]
        [LocalizedDescription("LD_CalendarClientSideEvents_InitializeCalendar")]
        [NotifyParentProperty(true)]
        public string InitializeCalendar
        {
            get
            {
                object obj = ViewState[InitializeCalendarID];
                // A stored null or other non-string value reads as the empty default, so callers
                // can test Length without a null check.
                return obj is string ? (string)obj : DefaultValueInitializeCalendar;
            }
            set
            {
                ViewState[InitializeCalendarID] = value;
            }
        }

        internal const string DateClickedID="B";
        private const string DefaultValueDateClicked = "";
        /// <summary>
        /// Gets or sets a script that is run when the user clicks on a date in the calendar.
        /// </summary>
        [ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [DefaultValue( DefaultValueDateClicked )]
        [LocalizedDescription("LD_CalendarClientSideEvents_DateClicked")]
        [NotifyParentProperty(true)]
        public string DateClicked
        {
            get
            {
                object obj = ViewState[DateClickedID];
                return obj is string ? (string)obj : DefaultValueDateClicked;
            }
            set
            {
                ViewState[DateClickedID] = value;
            }
        }

        internal const string MonthChangedID="C";
        private const string DefaultValueMonthChanged = "";
        /// <summary>
        /// Gets or sets a script that is run when the visible month of the calendar changes. 
        /// </summary>
        [ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [DefaultValue( DefaultValueMonthChanged )]
        [LocalizedDescription("LD_CalendarClientSideEvents_MonthChanged")]
        [NotifyParentProperty(true)]
        public string MonthChanged
        {
            get
            {
                object obj = ViewState[MonthChangedID];
                return obj is string ? (string)obj : DefaultValueMonthChanged;
            }
            set
            {
                ViewState[MonthChangedID] = value;
            }
        }


        internal const string MonthChangingID="D";
        private const string DefaultValueMonthChanging = "";
        /// <summary>
        /// Gets or sets a script that is run when the visible month of the calendar is about to change. 
        /// </summary>
        [ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [DefaultValue( DefaultValueMonthChanging )]
        [LocalizedDescription("LD_CalendarClientSideEvents_MonthChanging")]
        [NotifyParentProperty(true)]
        public string MonthChanging
        {
            get
            {
                object obj = ViewState[MonthChangingID];
                return obj is string ? (string)obj : DefaultValueMonthChanging;
            }
            set
            {
                ViewState[MonthChangingID] = value;
            }
        }

        internal const string ValueChangedID="E";
        private const string DefaultValueValueChanged = "";
        /// <summary>
        /// Gets or sets a script that is run after a calendar's value has changed. 
        /// </summary>
        [ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [DefaultValue( DefaultValueValueChanged )]
        [LocalizedDescription("LD_CalendarClientSideEvents_ValueChanged")]
        [NotifyParentProperty(true)]
        public string ValueChanged
        {
            get
            {
                object obj = ViewState[ValueChangedID];
                return obj is string ? (string)obj : DefaultValueValueChanged;
            }
            set
            {
                ViewState[ValueChangedID] = value;
            }
        }

        internal const string ValueChangingID="F";
        private const string DefaultValueValueChanging = "";
        /// <summary>
        /// Gets or sets a script that is run when a calendar's value is about to change. 
        /// </summary>
        [ClientSideEventArguments( "oCalendar, oDate, oEvent" )]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [DefaultValue( DefaultValueValueChanging )]
        [LocalizedDescription("LD_CalendarClientSideEvents_ValueChanging")]
        [NotifyParentProperty(true)]
        public string ValueChanging
        {
            get
            {
                object obj = ViewState[ValueChangingID];
                return obj is string ? (string)obj : DefaultValueValueChanging;
            }
            set
            {
                ViewState[ValueChangingID] = value;
            }
        }

        internal const string RenderDayID="G";
        private const string DefaultValueRenderDay = "";
        /// <summary>
        /// Gets or sets a script that is run when a day of the calendar is rendered.  
        /// </summary>
        [ClientSideEventArguments( "oCalendar, oDay, oEvent" )]
        [Editor(ClientSideEventEditor, typeof(UITypeEditor))]
        [DefaultValue( DefaultValueRenderDay )]
        [LocalizedDescription("LD_CalendarClientSideEvents_RenderDay")]
        [NotifyParentProperty(true)]
        public string RenderDay
        {
            get
            {
                object obj = ViewState[RenderDayID];
                return obj is string ? (string)obj : DefaultValueRenderDay;
            }
            set
            {
                ViewState[RenderDayID] = value;
            }
        }
		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns a text description of the object.
		/// </summary>
		public override string ToString()
		{
			string text = string.Empty;

			if(this.HasData())
			{
				try		
				{
					// A missing resource is swallowed, so ToString returns an empty string instead
					// of throwing.
					text = SR.GetString("ToString_HasData");
				}
				catch(System.Resources.MissingManifestResourceException)
				{ }
			}

			return text;
		}

        /// <summary>
        /// Resets the events to the default values. 
        /// </summary>
        public void Reset()
        {
            // Clear empties the existing bag in place, so its tracking state is kept; if no bag
            // was created there is nothing to clear.
            if (this.viewState != null)
            {
                this.viewState.Clear();
            }
        }
        #endregion Methods

        #region Implementation

        internal System.Web.UI.StateBag viewState;
        internal System.Web.UI.StateBag ViewState
        {
            get
            {
                if (this.viewState == null)
                {
                    // Passing false makes keys case-sensitive, so "A" and "a" would be separate
                    // entries.
                    this.viewState = new System.Web.UI.StateBag(false);
                    // Applies tracking that was requested before the bag existed, so values set
                    // later are still recorded for saving.
                    if (this.isTrackingViewState)
                        ((IStateManager)this.viewState).TrackViewState();
                }
                return this.viewState;
            }
        }

        internal bool HasData()
        {
			// Returns early before touching the property getters, which would otherwise create an
			// empty bag through ViewState.
			if ( ! IsDataPossible( this ))
                return false;

			// Example: if only DateClicked holds "f()", this returns true; a bag holding only
			// empty strings returns false even though IsDataPossible passed.
			return InitializeCalendar.Length > 0  ||
				   DateClicked.Length > 0		  ||
				   MonthChanged.Length > 0		  ||
				   MonthChanging.Length > 0		  ||
				   ValueChanged.Length > 0		  ||
				   ValueChanging.Length > 0		  ||
				   RenderDay.Length > 0		  ;
        }

		/// <summary>
		/// Merges instead of replacing: only non-empty scripts from evts overwrite this object's
		/// values, and empty ones leave existing scripts alone. A null or empty source does
		/// nothing.
		/// </summary>
		public void Copy(CalendarClientSideEvents evts)
		{
			if ( ! IsDataPossible( evts ))
				return;

			string tmp;

			// Reading through evts' getters turns missing or non-string entries into empty
			// strings, which the length checks then skip.
			tmp = evts.InitializeCalendar;
			if (tmp.Length > 0)
				this.InitializeCalendar = tmp;

			tmp = evts.DateClicked;
			if (tmp.Length > 0)
				DateClicked = tmp;

			tmp = evts.MonthChanged;
			if (tmp.Length > 0)
				MonthChanged = tmp;

			tmp = evts.MonthChanging;
			if (tmp.Length > 0)
				MonthChanging = tmp;

			tmp = evts.ValueChanged;
			if (tmp.Length > 0)
				ValueChanged = tmp;

			tmp = evts.ValueChanging;
			if (tmp.Length > 0)
				ValueChanging = tmp;

			tmp = evts.RenderDay;
			if (tmp.Length > 0)
				RenderDay = tmp;
		}

		internal static bool IsDataPossible( CalendarClientSideEvents evts )
		{
			// Checks the backing field instead of the ViewState property, so this check never
			// creates a bag.
			return evts != null && evts.viewState != null && evts.viewState.Count > 0;
		}

        internal bool isTrackingViewState;

        bool System.Web.UI.IStateManager.IsTrackingViewState
        {
            get { return isTrackingViewState; }
        }

        /// <summary>
        /// Goes through the ViewState property so a bag exists, with any earlier tracking applied,
        /// before saved state is loaded into it.
        /// </summary>
        void System.Web.UI.IStateManager.LoadViewState(object savedState)
        {
            ((IStateManager)this.ViewState).LoadViewState(savedState);
        }

        object System.Web.UI.IStateManager.SaveViewState()
        {
            // Returns null when no bag exists, since nothing was ever stored.
            if (this.viewState != null)
                return ((IStateManager)this.viewState).SaveViewState();
            return null;
        }

        void System.Web.UI.IStateManager.TrackViewState()
        {
            // Calls after the first have no effect.
            if (this.isTrackingViewState)
                return;

            
            // The flag is set even without a bag, so the lazy ViewState getter can start tracking
            // the bag when it creates it.
            isTrackingViewState = true;

            if (this.viewState != null)
                ((IStateManager)this.viewState).TrackViewState();
        }
        #endregion Implementation
    }
}
