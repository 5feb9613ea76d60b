using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Security.Policy;
using System.Text;
using System.Drawing.Design;
using System.Diagnostics;
using System.Web;
using System.Web.UI;

using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
    /// <summary>
    /// Represents an object that is used by <see cref="DayView"/> from <see cref="WebSchedule"/> to display time-based 
    /// information.
    /// </summary>
	public class  Activity: WebDataObject
    {
        #region Variable declarations

        protected const string ResourceKeyId = "OrganizerKey";
        protected const string StartDateTimeId = "StartDateTime";
        protected const string DurationId = "Duration";
        protected const string AllDayEventId = "AllDayEvent";
        protected const string StatusId = "Status";
        protected const string EnableReminderId = "EnableReminder";
        protected const string ReminderIntervalId = "ReminderInterval";
        protected const string ImportanceId = "Importance";
        protected const string ShowTimeAsId = "ShowTimeAs";
        protected const string IsRecurringId = "IsRecurring";

        


		protected const string KindId = "Kind";
        protected const string OriginalStartDateTimeUtcId = "OriginalStartDateTimeUtcId";
		protected const string RecurrenceKeyId = "RecurrenceKey";
		protected const string VarianceKeyId = "VarianceKey";
		private const string OldRecurrenceKeyId = "OldRecurrenceKey";
        protected const string LockedId = "Locked";
        protected const string VisibleId = "Visible";
        protected const string StyleId = "Style";
        internal const string RecurrenceObjectId = "Recurrence";

        private const bool allDayEventDefault = false;
        private const bool enableReminderDefault = true;
        private const bool lockedDefault = false;
        private const ActivityStatus defaultStatus = ActivityStatus.Normal;
        private const bool visibleDefault = true;
        private const Importance defaultImportance = Importance.Normal;
        private const ShowTimeAs defaultShowTimeAs = ShowTimeAs.Busy;



 		private WebScheduleInfo	scheduleInfo;
		/// <summary>
		/// 5L*60*60*1000*10000 ticks is five hours, since one tick is 100 ns (10,000 ticks per
		/// millisecond). The long suffix keeps the product from overflowing int.
		/// </summary>
		private static TimeSpan defaultDuration = new TimeSpan(5L*60*60*1000*10000);

        /// <summary>
        /// Represents the Internal EndDate in UTC time used when WebScheduleInfo is not specified.
        /// </summary>
        internal SmartDate	internalEndDateUtc = null;
        internal Activity    prevOccur = null;
		internal Activity	nextOccur = null;
        #endregion //Variable declarations

        #region Base class overrides

        protected override IStateManager CreateSubObject(string Id)
        {
            if (Id == Activity.StyleId)
            {
                return this.Style;
            }

            return base.CreateSubObject(Id);
        }
        #endregion  //Base class overrides

        #region Constructors
        public Activity(WebScheduleInfo scheduleInfo)
		{
            this.scheduleInfo = scheduleInfo;
			this.EnableViewState = false;

		}

        public Activity(Recurrence recurrence)
		{
            this.scheduleInfo = recurrence.ScheduleInfo;
            this.SetRecurrence(recurrence);
			this.EnableViewState = false;
		}

		internal Activity(WebScheduleInfo scheduleInfo, string resourceKey, SmartDate startDateTimeUtc, TimeSpan duration)
		{
            this.scheduleInfo = scheduleInfo;

			if (resourceKey == null)
				ResourceKey = "-999";
			else
				ResourceKey = resourceKey;

			this.StartDateTimeUtc = startDateTimeUtc;
			this.Duration = duration;
			this.EnableViewState = false;
		}
        #endregion //Constructors

        #region Public methods

        /// <summary>
        /// Reinitializes the Activity with a parent WebScheduleInfo at Page Load.
        /// </summary>
        internal void InitScheduleInfo(WebScheduleInfo scheduleInfo)
        {
            this.scheduleInfo = scheduleInfo;
        }

        ///<summary>
        /// Creates an Activity that represents an occurrence. This method is intended to be overridden by derived 
        /// classes, and the base class implementation returns null. For more information on overriding the
		/// default behavior of this method, see <b>WebSchedule-Creating Customized Activities</b>.
        ///</summary>
		///<param name="startDateTime">A Date that is StartDateTime of the new occurrence.</param>
        ///<returns>Newly created Activity object.</returns>
        public virtual Activity CreateOccurrence(SmartDate startDateTime)
        {
            return null;
        }

        #endregion

        #region Public properties

		/// <summary>
		/// Gets/sets a value indicating if the Activity is an all day event. 
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_Appointment_P_AllDayEvent")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool AllDayEvent
		{
			get 
			{
				return this.GetValue(AllDayEventId, allDayEventDefault);
			}
			set
			{
				this.SetValue(AllDayEventId, value);
			}
		}



		/// <summary>
		/// Gets/sets the status of the Activity.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_Appointment_P_Status")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual ActivityStatus Status
		{
			get 
			{
				return GetValue(StatusId, defaultStatus);
			}
			set
			{
				this.SetValue(StatusId, value);
			}
		}



		/// <summary>
		/// Gets/sets the duration of the Activity in a Days:Hours:Minutes format.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Appointment_P_Duration")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan Duration
		{
			get 
			{
				return this.GetValue(Activity.DurationId, defaultDuration);
			}
			set
			{
				this.SetValue(Activity.DurationId, value);
                if ( this.ScheduleInfo != null )
                    ++this.ScheduleInfo.Version;
			}
		}

		/// <summary>
		/// Gets/sets the ending date and time of the Activity in UTC.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Appointment_P_EndDateTimeUtc")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual SmartDate EndDateTimeUtc
		{
			get
			{
                return (StartDateTimeUtc + this.Duration);

			}
			set
			{
				// Remove the seconds so it can be set more accurately.
                SmartDate val = WebScheduleInfo.RemoveSeconds(value);

                // This is cached so that a later StartDateTimeUtc assignment can reapply the end.
                // Without it, setting the end before the start would leave Duration measured from
                // the old start.
                this.internalEndDateUtc = val;

				// Duration is rewritten only when the end actually moves. An end earlier than the
				// start first drags the start back to it, which leaves a zero duration.
				if ( val != this.EndDateTimeUtc )
				{
					if ( val < this.StartDateTimeUtc )
						this.StartDateTimeUtc = val;

					// Set the Duration.
                    this.SetValue(DurationId, val - StartDateTimeUtc);



				}
			}
		}

		/// <summary>
		/// Gets/sets the ending date and time of the Activity.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Appointment_P_EndDateTime")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual SmartDate EndDateTime
		{
			get
			{
                return (this.StartDateTime + this.Duration);

			}
			set
			{
			    SmartDate val = value;
                // The value arrives in the schedule's time zone and is stored as UTC. With no
                // ScheduleInfo it is taken as UTC already.
                if ( this.ScheduleInfo != null )
                    val = this.scheduleInfo.ConvertTimeZoneTimeToUtc( val );

                // Set the local endtime as well.
                this.internalEndDateUtc = val;

                
                // When the new end is before the start, only the start moves. The StartDateTimeUtc
                // setter then consumes internalEndDateUtc and recomputes Duration from it.
                if (val < StartDateTimeUtc)
                {
                    StartDateTimeUtc = val;
                }
                
                
                else
                {
                    // Set the Duration.
                    this.SetValue(DurationId, val - StartDateTimeUtc);
                }
			                
            }
		}

		/// <summary>
		/// Calculates the default ending date and time for the Activity and assigns it to the EndDateTime property.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetEndDateTime()
		{
			//
            // Make the end date default to the start date plus a half an hour,
			// with the seconds removed so it can be set more accurately.
            //
            this.EndDateTime = WebScheduleInfo.RemoveSeconds(this.StartDateTime.AddMinutes(30));

		}

		/// <summary>
		/// For an all-day event the end is midnight after the end date. For example, an end of
		/// 14:30 on the 5th resolves to 00:00 on the 6th. Otherwise the later of start and end is
		/// returned.
		/// </summary>
		protected SmartDate EndDateTimeResolved
		{
			get
			{
                SmartDate start = this.StartDateTime;
                SmartDate end = this.EndDateTime;
                SmartDate resolved = (start > end) ? start : end;
                
                if (this.AllDayEvent)
                {
                    return end.Date.AddDays(1);
                }

                return resolved;

            }
		}

		/// <summary>
		/// Gets/sets the starting date and time of the Activity in UTC.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Appointment_P_StartDateTimeUtc")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public virtual SmartDate StartDateTimeUtc
		{
			get
			{
				if ( this.scheduleInfo != null )
				{
					// An unset start defaults to today in UTC. This comes from ScheduleInfo when
					// bound, otherwise from the local clock converted to UTC.
					return this.GetValue(StartDateTimeId, this.scheduleInfo.UtcToday);
				}

                return this.GetValue(StartDateTimeId, SmartDate.Today.ToUniversalTime().Date);
            }
			set
			{
                SmartDate val = WebScheduleInfo.RemoveSeconds(value);

				this.SetValue(StartDateTimeId, val);

                // The cached end must be reapplied after the start is stored, so that Duration is
                // derived from the new start. It is cleared afterwards so it is applied only once.
                if (this.internalEndDateUtc != null)
				{
					this.EndDateTimeUtc = this.internalEndDateUtc;
					this.internalEndDateUtc = null;
				}

				// Tell the schedule that an appointment has changed.
				if ( null != this.ScheduleInfo )
					++this.ScheduleInfo.Version;
			}
		}

		/// <summary>
		/// Gets/sets the starting date and time value for a Activity object.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Appointment_P_StartDateTime")]		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual SmartDate StartDateTime
		{
			get
			{
				//Adjust the result to the selected timezone.
				if ( this.ScheduleInfo != null )
				{
                    
                    return this.scheduleInfo.ConvertUtcToTimeZoneTime( this.StartDateTimeUtc );
                
                }
                return this.StartDateTimeUtc;
            }
			set
			{
				// Adjust the passed value to UTC since we store UTC everywhere.
				if ( this.ScheduleInfo != null )
				{
					this.StartDateTimeUtc = this.scheduleInfo.ConvertTimeZoneTimeToUtc(value);
				}
				else
					this.StartDateTimeUtc = value;

			}
		}

		/// <summary>
		/// Calculates the default starting date and time for the Activity and assigns it to the StartDateTime property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetStartDateTime()
		{
		    // The default start is 9:00 on the UTC date of today, then assigned as schedule-zone
		    // time. The end is reset only if it would otherwise fall before the new start.
		    // ScheduleInfo must not be null here.
		    if (this.StartDateTime != SetDefaultAppointmentTime(this.scheduleInfo.UtcToday))
		    {
                this.StartDateTime = SetDefaultAppointmentTime(this.scheduleInfo.UtcToday);

                if (this.StartDateTime > this.EndDateTime)
		            ResetEndDateTime();
		    }
		}		

		/// <summary>
		/// For an all-day event the earlier of start and end is truncated to midnight of that date.
		/// </summary>
		protected SmartDate StartDateTimeResolved
		{
			get
			{
				SmartDate start = this.StartDateTime;
                SmartDate end = this.EndDateTime;
                SmartDate resolved = (start < end) ? start : end;
                
                if (this.AllDayEvent)
                    return resolved.Date;
            
                return resolved;                
			}
		}

		/// <summary>
		/// Identifies the date and time of the occurrence from which a <see cref="Variance"/> spawned.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SmartDate OriginalStartDateTimeUtc
		{
			get
			{
        		// This stays null until something stores a value under this id. Nothing in this
        		// class sets it.
        		return this.GetValue(Activity.OriginalStartDateTimeUtcId, (SmartDate)null);
			}
		}

		/// <summary>
		/// Gets/sets the <b>Key</b> property of a variance.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public Guid VarianceKey
		{
			get
			{
        		object val = this.GetValue(Activity.VarianceKeyId, null);
        		
        		return val != null ? (Guid)val : Guid.Empty;
			}
			set
			{
				// Guid.Empty is stored as null, so the getter maps an absent value back to
				// Guid.Empty. The two always round-trip.
				if ( value == Guid.Empty )
				{
        			this.SetValue(Activity.VarianceKeyId, null);
				}
				else
				{
        			this.SetValue(Activity.VarianceKeyId, value);
				}
			}
		}

		/// <summary>
		/// Gets a reference to the <see cref="Style"/> object of the Activity, which returns formatting settings for 
		/// the Activity.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual Style Style
		{
			get
			{
        		Style retVal = this.GetSubObject(Activity.StyleId) as Style;

        		// lazy instance
        		if (null == retVal)
				{
					retVal = new Style();
        			// The new Style is registered as a sub-object so that later calls return the
        			// same instance and CreateSubObject can find it.
        			this.SetSubObject(StyleId, retVal);
				}

        		return retVal;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the Activity has a <see cref="Style"/> object associated with it.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool HasStyle
		{
			get
			{
        		Style s = this.GetSubObject(Activity.StyleId) as Style;
        		return null != s;
			}
		}

		/// <summary>
		/// Gets the ScheduleInfo object to which the Activity is bound. Returns null if unbound.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public WebScheduleInfo ScheduleInfo
		{
			get
			{
				return this.scheduleInfo;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the Activity object is bound to a <see cref="WebScheduleInfo"/> object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasScheduleInfo
		{
			get
			{
				return (null != this.scheduleInfo);
			}
		}

        //
        // This method sets a default time to an appointment.
        //
        private SmartDate SetDefaultAppointmentTime( SmartDate dateTime )
        {
            SmartDate resultDate = new SmartDate( dateTime.Year, dateTime.Month, dateTime.Day, 9, 0, 0 );
            
            return resultDate;
        }


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		internal bool IsSelected
		{
			get
			{
				return false;
			}
		}

        /// <summary>
		/// Gets/sets a value indicating whether the activity is visible in the browser.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_Appointment_P_Visible")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool Visible
		{
			get 
			{
				return this.GetValue(VisibleId, visibleDefault);
			}
			set
			{
				this.SetValue(VisibleId, value);
			}
		}

		private SmartDate Min(SmartDate d1, SmartDate d2)
		{
			if (d1 < d2)
				return d1;
			else 
				return d2;
		}


		
		[LocalizedDescription("LD_P_Appointment_Recurrence")]
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Recurrence Recurrence
		{
			get
			{
				Recurrence retVal = this.GetSubObject(RecurrenceObjectId) as Recurrence;
																	
				return retVal;
			}
		}

        internal void SetRecurrence( Recurrence recurrence )
        {
            this.SetSubObject(RecurrenceObjectId, recurrence);
            // The stored key is kept in step with the sub-object. Passing null clears both.
            this.SetValue(RecurrenceKeyId, recurrence != null ? recurrence.Key : null);
        }




        /// <summary>
		/// Gets or sets the <see cref="Recurrence.Key"/> of the recurrence which owns this object.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string RecurrenceKey
		{
			get
			{
        		return this.GetValue(Activity.RecurrenceKeyId, (string)null);
			}
			set
			{
				// Clearing the key first records the current key as an int under
				// OldRecurrenceKeyId. This must happen before SetValue overwrites the key.
				if (value == null || value.Length == 0)
				{
                    this.SaveOriginalRecurrenceKey();
                }

				this.SetValue(Activity.RecurrenceKeyId, value);
			}
		}

        private void SaveOriginalRecurrenceKey()
		{
        	string key = this.RecurrenceKey;
			
			// If there is no recurrence key there no need to save it
			if ( null == key || 0 == key.Length )
				return;

			// A key that is not an integer is recorded as -999 rather than failing.
			int oldKey = -999;
			
			try
			{
				if ( key != null )
					oldKey = int.Parse(key);
			}
			catch ( FormatException )
			{
			}

			this.SetValue(OldRecurrenceKeyId, oldKey);
		}

		/// <summary>
		/// Initializes the <b>Recurrence</b> and <b>RecurrenceKey</b> properties.
		/// </summary>
		public bool CreateRecurrence()
		{
			// Occurrences and variances cannot own a series. Only stand-alone or root activities
			// may call this, and an existing recurrence makes it return false.
			if (this.Kind == ActivityKind.Occurrence || this.Kind == ActivityKind.Variance)
				throw new InvalidOperationException(SR.GetString("E_ActivityKind"));

			if (null != this.Recurrence)
				return false;

            Recurrence recurrence = new Recurrence(this);
            this.SetRecurrence(recurrence);

			// Mark this Activity as root of recurring series
			this.Kind = ActivityKind.RecurrenceRoot;

            // The recurrence is registered with the schedule only when the activity has an Owner
            // and is bound to ScheduleInfo.
            if (this.Owner != null && this.scheduleInfo != null)
                this.scheduleInfo.AddRecurrence(recurrence);

			return true;
		}

        /// <summary>
		/// Creates a new <see cref="Variance"/> of this activity's recurrence.
		/// </summary>
		/// <returns>A reference to the newly created <b>Variance</b> object, or null if unsuccessful.</returns>
        /// <remarks>Variance objects are used as overrides of the values of the current recurrence at a particular take. Thus, any properties that are not set on the variance will delegate to the property of the current recurrence.</remarks> 
		public virtual Activity CreateVariance(SmartDate OriginalStartDateTimeUtc, SmartDate NewStartDateTimeUtc)
		{
			// The base class only validates the kind and returns null. Derived types create the
			// variance.
			if (this.Kind != ActivityKind.RecurrenceRoot)
				throw new InvalidOperationException(SR.GetString("E_ActivityKind"));

            return null;
		}

		/// <summary>
		/// Gets a value indicating whether this Activity is stand alone.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsStandAlone
		{
			get
			{
        		return this.GetValue(Activity.KindId, ActivityKind.StandAlone) == ActivityKind.StandAlone;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this Activity is the root of a recurrence.
		/// Empty if Kind does not exist (value is false).
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsRecurring
		{
			get
			{
        		return this.GetValue(Activity.KindId, ActivityKind.StandAlone) == ActivityKind.RecurrenceRoot;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this Activity is a variance to a recurring series.
		/// Empty if Kind does not exist (value is false).
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsVariance
		{
			get
			{
        		return this.GetValue(Activity.KindId, ActivityKind.StandAlone) == ActivityKind.Variance;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this Activity is an occurrence of a recurring series.
		/// Empty if Kind does not exist (value is false).
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsOccurrence
		{
			get
			{
        		return this.GetValue(Activity.KindId, ActivityKind.StandAlone) == ActivityKind.Occurrence;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		protected internal ActivityKind Kind
		{
			get
			{
        		return this.GetValue(Activity.KindId, ActivityKind.StandAlone);
			}
			set
			{
				this.SetValue(Activity.KindId, value);
			}
		}

		internal void SetRecurring(bool bRecurring)
		{
			this.SetValue(IsRecurringId, bRecurring);
		}

		/// <summary>
		/// Get/Set PreviousOccurrence
		/// </summary>
		internal Activity PreviousOccurrence
		{
			get
			{
				return this.prevOccur;
			}
			set
			{
				this.prevOccur = value;
			}

		}

		/// <summary>
		/// Get/Set NextOccurrence
		/// </summary>
		internal Activity NextOccurrence
		{
			get
			{
				return this.nextOccur;
			}
			set
			{
				this.nextOccur = value;
			}

		}
		
		/// <summary>
		/// Offsets the start time of the appointment (and all timezone cached values) 
		/// by a given time.
		/// </summary>
		/// <param name="timeChange">The time to change this activity by.</param>
		internal void OffsetStartTime(TimeSpan timeChange)
		{
			SmartDate curStart = this.StartDateTime;
			SmartDate curEnd = this.EndDateTime;

			try
			{
				// Both new times are computed before either is assigned. This way an out-of-range
				// result leaves the activity unchanged. Start is set before end, so the end setter
				// measures from the new start.
				curStart = this.StartDateTime.Add(timeChange);
				curEnd = this.EndDateTime.Add(timeChange);
			}
			catch (ArgumentException argExc)
			{
				// Wrap the invalid argument exception inside a more descriptive exception.
				throw new Exception(SR.GetString("LE_Exception_3"), argExc);
			}

			this.internalEndDateUtc = null;
			this.StartDateTime = curStart;
			this.EndDateTime = curEnd;
		}

		private void DetachTimer()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsMultiDay
		{
			get
			{
                SmartDate sdt = this.StartDateTime;
                SmartDate edt = this.EndDateTime;

                // An end at exactly midnight of the day after the start counts as multi-day only
                // for an all-day event. For example, 9:00 on the 5th to 00:00 on the 6th is
                // single-day unless AllDayEvent is set.
                if ( edt == edt.Date && edt.AddDays( -1 ).Date == sdt.Date )
					return this.AllDayEvent;

				return ( sdt.Date != edt.Date );
			}
		}

		/// <summary>
		/// Gets/sets the resource key of the resource to which the Activity belongs.
		/// </summary>
		public string ResourceKey				
		{															
			get 
			{
				return this.GetValue( Activity.ResourceKeyId, (string)null );
			}
			set
			{
				this.SetValue( Activity.ResourceKeyId, value );
					
			}
		}

		/// <summary>
		/// Returns a resource object identified by the Activity's ResourceKey.
		/// </summary>
		/// <returns>Resource object.</returns>
		public Resource Resource				
		{							
			get 
			{
                if ( this.scheduleInfo == null )
                    return null;

                // There is no need for a null check on the result because this will return null if the key is not found.
                return this.scheduleInfo.VisibleResources[ this.ResourceKey ];
			}
		}

		/// <summary>
		/// Returns true if resource identified by ResourceKey is in the list of visible resources.
		/// </summary>								
		/// <returns>True if visible.</returns>
		public bool HasResource				
		{												
			get 
			{
                if ( scheduleInfo == null )
                    return false;
                ResourcesCollection visibleResources = scheduleInfo.VisibleResources;
				int resNumbers = visibleResources.Count;
				bool hasResources = resNumbers > 0;
				bool checkForUnassigned = false;
				string key = this.ResourceKey;

				if ( key != null )
				{
					// The unassigned key, or an empty key (which is rewritten to the unassigned
					// key as a side effect), counts as present whenever any visible resource
					// exists.
					if ( key.CompareTo(Resource.UnassignedResourceKey) == 0 )
						checkForUnassigned = true;
					else if ( key.Length == 0 )
					{
						this.ResourceKey = Resource.UnassignedResourceKey;
						checkForUnassigned = true;
					}
				}
				
				bool hasActualResources = false;
				if ( hasResources )
				{
					if ( checkForUnassigned )
						return true;
					else
					{
						// run over the list of resources we have and see if all are unassigned
						for ( int i = 0 ; i < resNumbers ; i++ )
						{
							if ( !visibleResources[i].IsUnassigned )
							{
								hasActualResources = true;
								break;
							}
						}
					}
				}

                // When every visible resource is unassigned, or none exist, a specific key is
                // reported as absent.
                if( !hasActualResources )
                    return false;

                return visibleResources.ContainsKey( key );
			}
		}


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool VisibleResolved
        {
            get
            {
                // If the activity is not visible, we are done.
                if(false == this.Visible)
                {
                    return false;
                }

                // Retrieve the associated resource.
                Resource resource = this.Resource;

                // The resource could not be found.
                if(null == resource)
                {
                    // If the schedule info exists, then return its unassigned resource visibility state.
                    if(null != this.scheduleInfo)
                    {
                        return this.scheduleInfo.VisibleResources.UnassignedResource.Visible;
                    }

                    // Otherwise, just return true;
                    return true;
                }

                // Otherwise, return the visibility state of the resource.
                return resource.Visible;
            }
        }

		/// <summary>
		/// Gets/sets a value that indicates whether this activity has reminders enabled.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_Appointment_P_EnableReminder")]
		public virtual bool EnableReminder
		{
			get
			{
				return this.GetValue(Activity.EnableReminderId, Activity.enableReminderDefault);
			}
			set
			{
				this.SetValue(Activity.EnableReminderId, value);
			}
		}

		/// <summary>
		/// Gets/sets the time interval before this activity starts when a reminder event is generated.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_Appointment_P_ReminderInterval")]
		public TimeSpan ReminderInterval
		{
			get
			{
				// The default reads ScheduleInfo, so an unbound activity with no stored interval
				// throws here.
				return this.GetValue(Activity.ReminderIntervalId, this.ScheduleInfo.DefaultReminderInterval);
			}
			set
			{
				this.SetValue(Activity.ReminderIntervalId, value);
			}
		}

		/// <summary>
		/// Gets/sets the importance of this activity.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_Appointment_P_Importance")]
		public virtual Importance Importance
		{
			get
			{
                return this.GetValue(Activity.ImportanceId, defaultImportance);
			}
			set
			{
				this.SetValue(Activity.ImportanceId, value);
			}
		}

		/// <summary>
		/// Gets/sets the value that indicates how the time slot is shown to other people.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(ShowTimeAs.Busy)]
		[LocalizedDescription("LD_Appointment_P_ShowTimeAs")]
		public virtual ShowTimeAs ShowTimeAs
		{
			get
			{
                return this.GetValue(Activity.ShowTimeAsId, defaultShowTimeAs);
			}
			set
			{
				this.SetValue(Activity.ShowTimeAsId, value);
			}
		}

		/// <summary>
		/// Determines if reminders are resolved for this activity.
		/// </summary>
		public bool EnableReminderResolved
		{
			get
			{
				// The checks run in order, from the schedule-wide switch down to the activity's
				// own status. Any one of them disables reminders. This requires ScheduleInfo to be
				// non-null.
				if (false == this.scheduleInfo.EnableReminders)
					return false;

				if (this.HasResource && this.Resource.EnableReminders == DefaultableBoolean.False)
					return false;

				if (false == this.EnableReminder)
					return false;

				// When a user is logged on, reminders fire only for that user's active resource.
				if (this.scheduleInfo.LoggedOnUserName != null && this.scheduleInfo.LoggedOnUserName.Length > 0 && 
					this.scheduleInfo.LoggedOnUserName != this.scheduleInfo.ActiveResourceName)
					return false;

				if (this.Status == ActivityStatus.Expired)
					return false;

				return true;
			}
		}

        #endregion //Public properties

	}
}
