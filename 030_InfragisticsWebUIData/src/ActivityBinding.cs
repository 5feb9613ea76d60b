using System;
using System.Data;
using System.ComponentModel;
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.Shared;


namespace Infragistics.WebUI.Data
{
	/// <summary>
	/// Represents the mapping between a custom activity object that returns its members in the form of a dictionary and the internal activity object.
	/// </summary>
	public class ActivityBinding : ScheduleDataBinding
	{
		#region Constructors

		/// <summary>
		/// Protected, so only derived bindings such as AppointmentBinding can create one; the base
		/// type itself is never built directly here.
		/// </summary>
		protected ActivityBinding()
		{
		}
		#endregion //Constructors

		#region CreateInstance

		/// <summary>
		/// Called by the infrastructure to create a new instance of the type which this binding represents.
		/// </summary>
		/// <returns></returns>
        protected internal override object CreateInstance()
		{
			// The schedule info is passed in so the new activity is tied to the same schedule as
			// this binding.
			return new Activity(this.WebScheduleInfo);
		}

		#endregion //CreateInstance

		#region SetDataKeyProperty
		
		/// <summary>
		/// Only the first key value is used, so a composite key with more than one column keeps
		/// just its first part. An empty array throws before the type check. An instance that is
		/// not an Activity is left unchanged.
		/// </summary>
		protected internal override void SetDataKeyProperty(object instance, object[] keyValue)
		{
			Activity activity = instance as Activity;

			if (null != activity)
				activity.DataKey = keyValue[0];
		}

		#endregion //SetDataKeyProperty

		#region DataKeyMember
		
		/// <summary>
		/// The getter falls back to this column name when nothing is stored, so a data source whose
		/// key column is "ActivityID" needs no setting.
		/// </summary>
		private const string DEFAULT_DATAKEY = "ActivityID";

		/// <summary>
		/// Storage key for the mapped column name. It differs from the default column name, so the
		/// stored value and the fallback are kept apart.
		/// </summary>
		private const string DataKeyId = "DataKey";

		/// <summary>
		/// Returns or sets the value that indicate which column from the underlying datasource contains unqiue key values.
		/// </summary>
		[DefaultValue(DEFAULT_DATAKEY)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_DataBinding_P_DataKeyMember")]
		[WebScheduleDataBinding(typeof(WebDataObject), "Key", typeof(int))]
		[NotifyParentProperty(true)]
		public override string DataKeyMember
		{
			get
			{
				return GetValue(DataKeyId, DEFAULT_DATAKEY);
			}
			set
			{
				SetValue(DataKeyId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool ShouldSerializeDataKeyMember() 
		{
			// Ordinal, case-sensitive comparison: a value differing from the default only in case,
			// such as "activityid", counts as changed and is saved.
			return string.Compare(this.DataKeyMember, DEFAULT_DATAKEY) != 0;
		}

		/// <summary>
		/// Resets the member to its default value (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void ResetDataKeyMember() 
		{
			// Storing the default sets the value explicitly rather than clearing it.
			// ShouldSerializeDataKeyMember still returns false afterwards because the value equals
			// the default.
			this.DataKeyMember = DEFAULT_DATAKEY;
		}
		#endregion DataKeyMember

		#region StartDateTimeMember

		/// <summary>
		/// This one name is both the storage key and the default column name. Renaming it changes
		/// both, and settings saved under the old name would be ignored.
		/// </summary>
		private const string StartDateTimeUtcId = "StartDateTimeUtc";

		/// <summary>
		/// Returns or sets the StartDateTimeUtc source field.
		/// </summary>
		[DefaultValue(StartDateTimeUtcId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsDataBinding_P_StartDateTimeMember")]
		[WebScheduleDataBinding(typeof(WebSchedule.Appointment), "StartDateTimeUtc", typeof(DateTime))]
		[NotifyParentProperty(true)]
		public virtual string StartDateTimeUtcMember
		{
			get
			{
                return this.GetValue(StartDateTimeUtcId, StartDateTimeUtcId);
			}
			set
			{
				this.SetValue(StartDateTimeUtcId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeStartDateTimeUtcMember() 
		{
            // If a null is stored and returned, Equals is called on null and throws; the same
            // holds for every ShouldSerialize method below that uses Equals.
            return !this.StartDateTimeUtcMember.Equals(StartDateTimeUtcId);
		}
		#endregion StartDateTimeMember

		#region DurationMember

		private const string DurationId = "Duration";

		/// <summary>
		/// Returns or sets the Duration source field.
		/// </summary>
		[DefaultValue(DurationId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsDataBinding_P_DurationMember")]
		[WebScheduleDataBinding(typeof(WebSchedule.Appointment), "Duration", typeof(int))]
		[NotifyParentProperty(true)]
		public virtual string DurationMember
		{
			get
			{
				return this.GetValue(DurationId, DurationId);
			}
			set
			{
				this.SetValue(DurationId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeDurationMember() 
		{
			return !this.DurationMember.Equals(DurationId);
		}
		#endregion DurationMember
		#region AllDayEventMember

		private const string AllDayEventId = "AllDayEvent";

		/// <summary>
		/// Returns or sets the AllDayEvent source field.
		/// </summary>
		[DefaultValue(AllDayEventId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsDataBinding_P_AllDayEventMember")]
		[WebScheduleDataBinding(typeof(WebSchedule.Appointment), "AllDayEvent", typeof(bool))]
		[NotifyParentProperty(true)]
		public virtual string AllDayEventMember
		{
			get
			{
				return this.GetValue(AllDayEventId, AllDayEventId);
			}
			set
			{
				this.SetValue(AllDayEventId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeAllDayEventMember() 
		{
			return !this.AllDayEventMember.Equals(AllDayEventId);
		}
		#endregion AllDayEventMember

		#region EnableReminderMember
		private const string EnableReminderId = "EnableReminder";

		/// <summary>
		/// Returns or sets the EnableReminder source field.
		/// </summary>
		[DefaultValue(EnableReminderId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsDataBinding_P_EnableReminder")]
		[WebScheduleDataBinding(typeof(WebSchedule.Appointment), "EnableReminder", typeof(bool))]
		[NotifyParentProperty(true)]
		public virtual string EnableReminderMember
		{
			get
			{
				return this.GetValue(EnableReminderId, EnableReminderId);
			}
			set
			{
				this.SetValue(EnableReminderId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeEnableReminderMember() 
		{
			return !this.EnableReminderMember.Equals(EnableReminderId);
		}
		#endregion EnableReminderMember

		#region ReminderIntervalMember
		
		private const string ReminderIntervalId = "ReminderInterval";

		/// <summary>
		/// Returns or sets the ReminderInterval source field.
		/// </summary>
		[DefaultValue(ReminderIntervalId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsDataBinding_P_ReminderInterval")]
		[WebScheduleDataBinding(typeof(WebSchedule.Appointment), "ReminderInterval", typeof(int))]
		[NotifyParentProperty(true)]
		public virtual string ReminderIntervalMember
		{
			get
			{
				return this.GetValue(ReminderIntervalId, ReminderIntervalId);
			}
			set
			{
				this.SetValue(ReminderIntervalId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeReminderIntervalMember() 
		{
			return !this.ReminderIntervalMember.Equals(ReminderIntervalId);
		}

		#endregion ReminderIntervalMember

		#region ShowTimeAsMember
		private const string ShowTimeAsId = "ShowTimeAs";

		/// <summary>
		/// Returns or sets the ShowTimeAs source field.
		/// </summary>
		[DefaultValue(ShowTimeAsId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsDataBinding_P_ShowTimeAs")]
		[WebScheduleDataBinding(typeof(WebSchedule.Appointment), "ShowTimeAs", typeof(int))]
		[NotifyParentProperty(true)]
		public virtual string ShowTimeAsMember
		{
			get
			{
				return this.GetValue(ShowTimeAsId, ShowTimeAsId);
			}
			set
			{
				this.SetValue(ShowTimeAsId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeShowTimeAsMember() 
		{
			return !this.ShowTimeAsMember.Equals(ShowTimeAsId);
		}
		#endregion ShowTimeAsMember
		
		#region ImportanceMember
		private const string ImportanceId = "Importance";

		/// <summary>
		/// Returns or sets the Importance source field.
		/// </summary>
		[DefaultValue(ImportanceId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsDataBinding_P_Importance")]
		[WebScheduleDataBinding(typeof(WebSchedule.Appointment), "Importance", typeof(int))]
		[NotifyParentProperty(true)]
		public virtual string ImportanceMember
		{
			get
			{
				return this.GetValue(ImportanceId, ImportanceId);
			}
			set
			{
				this.SetValue(ImportanceId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeImportanceMember() 
		{
			return !this.ImportanceMember.Equals(ImportanceId);
		}
		#endregion ImportanceMember
		
		#region ReminderEnabledMember
		/// <summary>
		/// No property reads or writes this key, so changing it affects nothing in this class.
		/// </summary>
		private const string ReminderEnabledId = "ReminderEnabled";
		#endregion ReminderEnabledMember

		#region StatusMember
		private const string StatusId = "Status";

		/// <summary>
		/// Returns or sets the Status source field.
		/// </summary>
		[DefaultValue(StatusId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsDataBinding_P_StatusMember")]
		[WebScheduleDataBinding(typeof(WebSchedule.Appointment), "Status", typeof(int))]
		[NotifyParentProperty(true)]
		public virtual string StatusMember
		{
			get
			{
				return this.GetValue(StatusId, StatusId);
			}
			set
			{
				this.SetValue(StatusId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeStatusMember() 
		{
			return !this.StatusMember.Equals(StatusId);
		}
		#endregion StatusMember
		
		#region RecurrenceKeyMember
		/// <summary>
		/// The default column is "RecurrenceID", not "RecurrenceKey", so data sources must name the
		/// column that way unless the mapping is changed.
		/// </summary>
		private const string RecurrenceKeyId = "RecurrenceID";

		/// <summary>
		/// Returns or sets the RecurrenceKey source field.
		/// </summary>
		[DefaultValue(RecurrenceKeyId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsDataBinding_P_RecurrenceKeyMember")]
		[WebScheduleDataBinding(typeof(WebSchedule.Activity), "RecurrenceKey", typeof(int))]
		[NotifyParentProperty(true)]
		public virtual string RecurrenceKeyMember
		{
			get
			{
				return this.GetValue(RecurrenceKeyId, RecurrenceKeyId);
			}
			set
			{
				this.SetValue(RecurrenceKeyId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeRecurrenceKeyMember() 
		{
			return !this.RecurrenceKeyMember.Equals(RecurrenceKeyId);
		}
		#endregion RecurrenceKeyMember
		
		#region VarianceKeyMember
		/// <summary>
		/// The default column is "VarianceID" even though the mapped field is VarianceKey.
		/// </summary>
		private const string VarianceKeyId = "VarianceID";

		/// <summary>
		/// Returns or sets the VarianceKey source field.
		/// </summary>
		[DefaultValue(VarianceKeyId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsDataBinding_P_VarianceKeyMember")]
		[WebScheduleDataBinding(typeof(WebSchedule.Activity), "VarianceKey", typeof(Guid))]
		[NotifyParentProperty(true)]
		public virtual string VarianceKeyMember
		{
			get
			{
				return this.GetValue(VarianceKeyId, VarianceKeyId);
			}
			set
			{
				this.SetValue(VarianceKeyId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeVarianceKeyMember() 
		{
			return !this.VarianceKeyMember.Equals(VarianceKeyId);
		}
		#endregion VarianceKeyMember
		
		#region OriginalStartDateTimeUtcMember
		/// <summary>
		/// Internal rather than private, so other classes in this assembly can refer to the same
		/// column name.
		/// </summary>
		internal const string OriginalStartDateTimeUtcId = "OriginalStartDateTimeUtc";

		/// <summary>
		/// Returns or sets the OriginalStartDateTimeUtc source field.
		/// </summary>
		[DefaultValue(OriginalStartDateTimeUtcId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsDataBinding_P_OriginalStartDateTimeUtcMember")]
		[WebScheduleDataBinding(typeof(WebSchedule.AppointmentVariance), "OriginalStartDateTimeUtc", typeof(DateTime))]
		[NotifyParentProperty(true)]
		public virtual string OriginalStartDateTimeUtcMember
		{
			get
			{
				return this.GetValue(OriginalStartDateTimeUtcId, OriginalStartDateTimeUtcId);
			}
			set
			{
				this.SetValue(OriginalStartDateTimeUtcId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeOriginalStartDateTimeUtcMember() 
		{
			return !this.OriginalStartDateTimeUtcMember.Equals(OriginalStartDateTimeUtcId);
		}
		#endregion OriginalStartDateTimeUtcMember

		#region ShouldSerialize

		/// <summary>
		/// Determines if any of the properties are to be serialized. If none are, it will return false.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool ShouldSerialize()
		{
			// The result is true if any mapping in the list differs from its default. The data
			// key is not checked here, so a change to only that one makes this return false
			// unless base.ShouldSerialize reports it.
			return base.ShouldSerialize()
				|| this.ShouldSerializeAllDayEventMember()
				|| this.ShouldSerializeDurationMember()
				|| this.ShouldSerializeEnableReminderMember()
				|| this.ShouldSerializeImportanceMember()
				|| this.ShouldSerializeReminderIntervalMember()
				|| this.ShouldSerializeShowTimeAsMember()
				|| this.ShouldSerializeStatusMember()
				|| this.ShouldSerializeRecurrenceKeyMember()
				|| this.ShouldSerializeVarianceKeyMember()
                || this.ShouldSerializeOriginalStartDateTimeUtcMember()
                || this.ShouldSerializeStartDateTimeUtcMember();
		}

		#endregion //ShouldSerialize

		#region UnderlyingType

		/// <summary>
		/// Returns the underlying type (Activity).
		/// </summary>
        protected internal override System.Type UnderlyingType
        {
            // Must match the type built by CreateInstance; derived bindings override both
            // together.
            get { return typeof(Activity); }
        }
		#endregion //UnderlyingType
	}

}
