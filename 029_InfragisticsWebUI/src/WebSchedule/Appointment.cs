using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;
using System.Diagnostics;

using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Represents a calendar entry in <see cref="Schedule"/>.
	/// </summary>
	public class Appointment: Activity
	{
		protected const string SubjectId = "Subject";
		protected const string LocationId = "Location";
		protected const string DescriptionId = "Description";

		protected const string defaultLocation = "";
		protected const string defaultDescription = "";


        /// <summary>
        /// Gets the default value for the Subject
        /// </summary>
        private static string DefaultSubject
        {
            get
            {
                return SR.GetString("DefaultAppointmentSubject");
            }
        }


		public Appointment(WebScheduleInfo owningScheduleInfo) : base(owningScheduleInfo)
		{
		}

		/// <summary>
		/// This constructor initializes all values of the appointment.
		/// </summary>		
		/// <param name="scheduleInfo">Calendars info.</param>
		/// <param name="ownerKey">Id of the owner resource.</param>
		/// <param name="startDateTimeUtc">start datetime.</param>
		/// <param name="duration">duration.</param>
		internal Appointment(WebScheduleInfo scheduleInfo, 
			string ownerKey,
			SmartDate startDateTimeUtc, 
			TimeSpan duration) : base(scheduleInfo, ownerKey, startDateTimeUtc, duration)
		{
		}

		/// <summary>
		/// This constructor initializes all values of the appointment.
		/// </summary>		
		/// <param name="scheduleInfo">Calendars info.</param>
		/// <param name="ownerKey">Id of the owner resource.</param>
		/// <param name="startDateTimeUtc">start datetime.</param>
		/// <param name="duration">duration.</param>
		/// <param name="subject">subject.</param>
		internal Appointment(WebScheduleInfo scheduleInfo, 
			string ownerKey,
			SmartDate startDateTimeUtc, 
			TimeSpan duration,
			string subject) : base(scheduleInfo, ownerKey, startDateTimeUtc, duration)
		{
			this.Subject = subject;
		}

        internal Appointment(Recurrence recurrence) : base(recurrence)
		{
		}



		/// <summary>
		/// The occurrence gets its start but reads its data from the series root through this
		/// recurrence.
		/// </summary>
		public override Activity CreateOccurrence( SmartDate startDateTime )
        {
            return new AppointmentOccurrence( this.Recurrence, startDateTime );
        }

        /// <summary>
		/// Creates a new <see cref="Variance"/> of this activity's recurrence.
		/// </summary>
        public override Activity CreateVariance(SmartDate originalStartDateTimeUtc, SmartDate newStartDateTimeUtc)
		{
            if (this.Kind != ActivityKind.RecurrenceRoot)
				throw new InvalidOperationException(SR.GetString("E_ActivityKind"));

			AppointmentVariance variance = new AppointmentVariance(this.ScheduleInfo, this.Recurrence);

			// The original start is written both through the IVariance interface and through the
			// class member. The two may be separate implementations.
			if (originalStartDateTimeUtc != null)
				((IVariance)variance).OriginalStartDateTimeUtc = variance.OriginalStartDateTimeUtc = originalStartDateTimeUtc;

			if (newStartDateTimeUtc != null)
				variance.StartDateTimeUtc = newStartDateTimeUtc;

            // The key is set after the variance is added to the recurrence's variances. When there
            // is no recurrence, the variance is returned without being attached or keyed.
            if (this.Recurrence != null)
            {
                this.Recurrence.Variances.Add(variance);
                
				variance.RecurrenceKey = this.Recurrence.Key;
            }
            
            return variance;
		}

		/// <summary>
		/// Gets/sets the title of the Appointment.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_Appointment_P_Subject")]
		[LocalizedCategory("LC_Appearance")]
		public virtual string Subject
		{
			get 
			{
				return this.GetValue(Appointment.SubjectId, Appointment.DefaultSubject);
			}
			set
			{
				this.SetValue(Appointment.SubjectId, value);
			}
		}

		/// <summary>
		/// Gets/sets text information indicating the user's name, scheduled room, or other information that may be associated with the Appointment.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Appointment_P_Location")]
		public virtual string Location
		{
			get 
			{
				return this.GetValue(Appointment.LocationId, Appointment.defaultLocation);
			}
			set
			{
				this.SetValue(Appointment.LocationId, value);
			}
		}


		/// <summary>
		/// Gets/sets the description of the appointment.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_Appointment_P_Description")]
		public virtual string Description
		{
			get 
			{
				return this.GetValue(Appointment.DescriptionId, Appointment.defaultDescription);
			}
			set
			{
				this.SetValue(Appointment.DescriptionId, value);
			}
		}
	}


    /// <summary>
    /// An occurrence holds only its own start and kind. Subject, location, description, all-day
    /// flag, duration and reminder flag are read from the recurrence root, and these overrides have
    /// no setters.
    /// </summary>
    internal class AppointmentOccurrence : Appointment
    {
        internal AppointmentOccurrence( Recurrence recurrence, SmartDate startDateTimeUtc ) 
            : base( recurrence )
        {
            // The start is set before Kind so the value is stored under the occurrence's own id.
            // Base setters that bump the schedule Version still run.
            this.StartDateTimeUtc = startDateTimeUtc;

            this.Kind = ActivityKind.Occurrence;

            // The occurrence shares the root's DataKey, so it maps to the same data row as its
            // series.
            this.DataKey = recurrence.RootActivity.DataKey;
        }

		/// <summary>
		/// Gets/sets the title of the Appointment.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_Appointment_P_Subject")]
		[LocalizedCategory("LC_Appearance")]
        public override string Subject
        {
            get
            {
                // This assumes the root is an Appointment. A different root type gives null and
                // throws on the next line.
                Appointment root = this.Recurrence.RootActivity as Appointment;

                return root.Subject;
            }
        }

		/// <summary>
		/// Gets/sets text information indicating the user's name, scheduled room, or other information that may be associated with the Appointment.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Appointment_P_Location")]
        public override string Location
        {
            get
            {
                Appointment root = this.Recurrence.RootActivity as Appointment;

                return root.Location;
            }
        }

		/// <summary>
		/// Gets/sets the description of the appointment.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Appointment_P_Description")]
        public override string Description
        {
            get
            {
                Appointment root = this.Recurrence.RootActivity as Appointment;

                return root.Description;
            }
        }
        
		/// <summary>
		/// Gets/sets a value indicating if the Activity is an all day event. 
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_Appointment_P_AllDayEvent")]
        public override bool AllDayEvent
        {
            get
            {
                return this.Recurrence.RootActivity.AllDayEvent;
            }
        }
        
		/// <summary>
		/// Gets/sets the duration of the Activity in a Days:Hours:Minutes format.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_Appointment_P_Duration")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.TimeSpan Duration
        {
            get
            {
                return this.Recurrence.RootActivity.Duration;
            }
        }
        
		/// <summary>
		/// Gets/sets a value that indicates whether this activity has reminders enabled.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_Appointment_P_EnableReminder")]
        public override bool EnableReminder
        {
            get
            {
                return this.Recurrence.RootActivity.EnableReminder;
            }
        }
    }
}
