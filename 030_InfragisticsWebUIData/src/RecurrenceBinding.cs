using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Debug = System.Diagnostics.Debug;
using Trace = System.Diagnostics.Trace;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.Data
{
    /// <summary>
    /// DataBinding object for mapping <see cref="Infragistics.WebUI.WebSchedule.Recurrence"/> objects
    /// to a database table or other structured data source.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "WebScheduleDataBinding is the official name.")]
    public class RecurrenceBinding : ScheduleDataBinding
    {
        #region Private variables
        /// <summary>
        /// Used both as the attribute default for DataKeyMember and as the fallback GetValue
        /// returns when no key member has been stored.
        /// </summary>
        private const string DEFAULT_DATAKEY             = "RecurrenceID";

        /// <summary>
        /// Each of these ids is the key under which GetValue and SetValue store a member's column
        /// name. Most double as the default column name, so a property left unset reads back its
        /// own id.
        /// </summary>
        private const string DataKeyId                   = "DataKey";
        private const string DayOfMonthId                = "DayOfMonth";
        private const string DayOfWeekMaskId             = "DayOfWeekMaskUtc";
        private const string PeriodId                    = "Period";
        private const string PeriodMultipleId            = "PeriodMultiple";
        private const string MonthOfYearId               = "MonthOfYear";
        /// <summary>
        /// Has the same text as DayOfMonthId. RecurrenceDayOfMonthMember reads and writes through
        /// DayOfMonthId, so it and DayOfMonthMember share one stored value and one default.
        /// </summary>
        private const string RecurrenceDayOfMonthId      = "DayOfMonth";
        private const string EndDateUtcId                = "EndDateUtc";
        private const string EditTypeId                  = "EditType";
        private const string LastReminderDateTimeUtcId   = "LastReminderDateTimeUtc";
        private const string UtcOffsetId                 = "UtcOffset";
        #endregion // Private variables

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="RecurrenceBinding"/> class.
        /// </summary>
        protected internal RecurrenceBinding() : base() {}
		#endregion // Constructor

        #region Overrides

        #region CreateInstance
        /// <summary>
        /// Creates a new instance of the &lt;T&gt; class, where &lt;T&gt;
        /// is the Type upon which this binding object operates.
        /// </summary>
        /// <returns>An instance of the System.Object class.</returns>
        protected internal override object CreateInstance()
        {
            // The null argument is passed straight to the Recurrence constructor; the binding
            // fills in the rest of the new instance from the data row afterwards.
            return new Recurrence(null);
        }
        #endregion //CreateInstance

        #region SetDataKeyProperty
        /// <summary>
        /// Sets a DataKeyMember value on an object.
        /// </summary>
        /// <param name="instance">An object that can be cast as &lt;T&gt;</param>
        /// <param name="keyValue">
        /// Value to set DataKeyMember to.  Should be of length 1.
        /// </param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Ignore")]
        protected internal override void SetDataKeyProperty(object instance, object[] keyValue)
        {
            // Instances of any other type are ignored silently. Only the first key value is
            // applied, so an empty keyValue array throws IndexOutOfRangeException.
            Recurrence recurrence = instance as Recurrence;
            if (recurrence != null)
                recurrence.DataKey = keyValue[0];
        }
        #endregion //SetDataKeyProperty

        #region UnderlyingType
        /// <summary>
        /// Returns a type that this object instance operates upon.
        /// </summary>
        protected internal override Type UnderlyingType
        {
            [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily", Justification = "Ignore")]
            get { return typeof(Recurrence); }
        }
        #endregion //UnderlyingType

        #region ShouldSerialize
        /// <summary>
        /// Determines whether or not this component state should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override bool ShouldSerialize()
        {
            // Short-circuits on the first member that differs from its default. The
            // RecurrenceDayOfMonth check repeats the DayOfMonth one, because both read the same
            // stored value.
            return base.ShouldSerialize() ||
                ShouldSerializeEditTypeMember() ||
                ShouldSerializeDayOfMonthMember() ||
                ShouldSerializeDayOfWeekMaskUtcMember() ||
                ShouldSerializeUtcOffsetMember() ||
                ShouldSerializePeriodMember() ||
                ShouldSerializePeriodMultipleMember() ||
                ShouldSerializeMonthOfYearMember() ||
                ShouldSerializeRecurrenceDayOfMonthMember() ||
                ShouldSerializeLastReminderDateTimeUtcMember() ||
                ShouldSerializeEndDateUtcMember();
        }
        #endregion //ShouldSerialize
		
		#region DataKeyMember

        /// <summary>
        /// Gets or sets the member that supplies the primary key of the data source.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this value is not specified, a default
        /// value of &quot;RecurrenceID&quot; will be used.  If you wish to specify
        /// a compound key, use a comma delimited list such as 
        /// &quot;MemberOne, MemberTwo&quot;.  Note that all key members
        /// must be of the same datatype and that there is a
        /// maximum of 2 for Schedules.</p>
        /// </remarks>
        [DefaultValue(DEFAULT_DATAKEY)]
        [LocalizedDescription("LD_DataBinding_P_DataKeyMember")]
        [LocalizedCategory("LC_Data")]
        [NotifyParentProperty(true)]
		[WebScheduleDataBinding(typeof(WebDataObject), "Key", typeof(Int32))]
        public override string DataKeyMember
        {
            // Falls back to "RecurrenceID" when nothing has been set, so the getter never returns
            // an unset value for a fresh binding.
            get { return GetValue(DataKeyId, DEFAULT_DATAKEY); }
            set { SetValue(DataKeyId, value); }
        }
        
        /// <summary>
        /// Determines whether or not this property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override bool ShouldSerializeDataKeyMember()
        {
            // Uses an ordinal, case-sensitive compare, so a key member that differs from the
            // default only in case still counts as customised and is serialized.
            return !(string.Compare(DataKeyMember, DEFAULT_DATAKEY) == 0);
        }

        /// <summary>
        /// Resets DataKeyMember value to original default.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "Ignore")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override void ResetDataKeyMember()
        {
            // Reset writes the default back explicitly instead of clearing the stored entry, and
            // ShouldSerialize then reports false again.
            DataKeyMember = DEFAULT_DATAKEY;
        }

        #endregion //DataKeyMember	
		
		#region DayOfMonthMember

        /// <summary>
        /// Gets or sets the column name that provides data for the day of the month.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this value is not specifically provided, a default
        /// value of &quot;DayOfMonth&quot; will be used.</p>
        /// </remarks>
        /// <seealso cref="Activity.DayOfMonth"/>
        [DefaultValue(DayOfMonthId)]
        [LocalizedDescription("LD_RecurrenceDataBinding_P_DayOfMonthMember")]
        [LocalizedCategory("LC_Data")]
        [NotifyParentProperty(true)]
		[WebScheduleDataBinding(typeof(Recurrence), "DayOfMonth", typeof(Int32))]
        public string DayOfMonthMember
        {
            get { return GetValue(DayOfMonthId, DayOfMonthId); }
            set { SetValue(DayOfMonthId, value); }
        }

        /// <summary>
        /// Determines whether or not this property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeDayOfMonthMember()
        {
            // Equals is called on the getter's result. That result falls back to the id, so it can
            // only be null if null was stored through the setter.
            return !DayOfMonthMember.Equals(DayOfMonthId);
        }
        #endregion //DayOfMonthMember
		
		#region DayOfWeekMaskUtcMember

        /// <summary>
        /// Gets or sets the column name that provides data for the flags of the days of the week for
        /// which the recurring item recurs in UTC.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this value is not specifically provided, a default
        /// value of &quot;DayOfWeekMaskUtc&quot; will be used.</p>
        /// </remarks>
        /// <seealso cref="Activity.DayOfWeekMaskUtc"/>
        [DefaultValue(DayOfWeekMaskId)]
        [NotifyParentProperty(true)]
		[WebScheduleDataBinding(typeof(Recurrence), "DayOfWeekMaskUtc", typeof(Int32))]
        [LocalizedDescription("LD_RecurrenceDataBinding_P_DayOfWeekMaskMember")]
        [LocalizedCategory("LC_Data")]
        public string DayOfWeekMaskUtcMember
        {
            get { return GetValue(DayOfWeekMaskId, DayOfWeekMaskId); }
            set { SetValue(DayOfWeekMaskId, value); }
        }

        /// <summary>
        /// Determines whether or not this property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeDayOfWeekMaskUtcMember()
        {
            return !DayOfWeekMaskUtcMember.Equals(DayOfWeekMaskId);
        }
        #endregion //DayOfWeekMaskUtcMember
		
		#region UtcOffsetMember

        /// <summary>
        /// Gets or sets the column name that provides data for the utc offset.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this value is not specifically provided, a default
        /// value of &quot;UtcOffset&quot; will be used.</p>
        /// </remarks>
        /// <seealso cref="Recurrence.UtcOffset"/>
        [DefaultValue(UtcOffsetId)]
		[WebScheduleDataBinding(typeof(Recurrence), "UtcOffset", typeof(Int32))]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_RecurrenceDataBinding_P_UtcOffsetMember")]
        [LocalizedCategory("LC_Data")]
        public string UtcOffsetMember
        {
            get { return GetValue(UtcOffsetId, UtcOffsetId); }
            set { SetValue(UtcOffsetId, value); }
        }
		
		/// <summary>
        /// Determines whether or not this property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeUtcOffsetMember()
        {
            return !UtcOffsetMember.Equals(UtcOffsetId);
        }

        #endregion //UtcOffsetMember
		
		#region PeriodMember

        /// <summary>
        /// Gets or sets the column name that provides data for the char representing the frequency
        /// of the recurring item.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this value is not specifically provided, a default
        /// value of &quot;Period&quot; will be used.</p>
        /// </remarks>
        /// <seealso cref="Activity.Period"/>
        [DefaultValue(PeriodId)]
		[WebScheduleDataBinding(typeof(Recurrence), "Period", typeof(Char))]
        [LocalizedDescription("LD_RecurrenceDataBinding_P_PeriodMember")]
        [LocalizedCategory("LC_Data")]
        [NotifyParentProperty(true)]
        public string PeriodMember
        {
            get { return GetValue(PeriodId, PeriodId); }
            set { SetValue(PeriodId, value); }
        }

        /// <summary>
        /// Determines whether or not this property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializePeriodMember()
        {
            return !PeriodMember.Equals(PeriodId);
        }
        #endregion //PeriodMember
		
		#region PeriodMultipleMember

        /// <summary>
        /// Gets or sets the column name that provides data for the multiple of the interval with
        /// which this recurring item recurs.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this value is not specifically provided, a default
        /// value of &quot;PeriodMultiple&quot; will be used.</p>
        /// </remarks>
        /// <seealso cref="Activity.PeriodMultiple"/>
        [DefaultValue(PeriodMultipleId)]
        [NotifyParentProperty(true)]
		[WebScheduleDataBinding(typeof(Recurrence), "PeriodMultiple", typeof(Int32))]
        [LocalizedDescription("LD_RecurrenceDataBinding_P_PeriodMultipleMember")]
        [LocalizedCategory("LC_Data")]
        public string PeriodMultipleMember
        {
            get { return GetValue(PeriodMultipleId, PeriodMultipleId); }
            set { SetValue(PeriodMultipleId, value); }
        }

        /// <summary>
        /// Determines whether or not this property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializePeriodMultipleMember()
        {
            return !PeriodMultipleMember.Equals(PeriodMultipleId);
        }
        #endregion //PeriodMultipleMember
		
		#region MonthOfYearMember

        /// <summary>
        /// Gets or sets the column name that provides data for the month of the year.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this value is not specifically provided, a default
        /// value of &quot;MonthOfYear&quot; will be used.</p>
        /// </remarks>
        /// <seealso cref="Activity.MonthOfYear"/>
        [DefaultValue(MonthOfYearId)]
        [LocalizedDescription("LD_RecurrenceDataBinding_P_MonthOfYearMember")]
        [LocalizedCategory("LC_Data")]
        [NotifyParentProperty(true)]
		[WebScheduleDataBinding(typeof(Recurrence), "MonthOfYear", typeof(Int32))]
        public string MonthOfYearMember
        {
            get { return GetValue(MonthOfYearId, MonthOfYearId); }
            set { SetValue(MonthOfYearId, value); }
        }

        /// <summary>
        /// Determines whether or not this property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeMonthOfYearMember()
        {
            return !MonthOfYearMember.Equals(MonthOfYearId);
        }
        #endregion //MonthOfYearMember
		
		#region RecurrenceDayOfMonthMember

        /// <summary>
        /// Gets or sets the column name that provides data for the day of the month.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this value is not specifically provided, a default
        /// value of &quot;DayOfMonth&quot; will be used.</p>
        /// </remarks>
        /// <seealso cref="Recurrence.DayOfMonth"/>
        [DefaultValue(RecurrenceDayOfMonthId)]
		[WebScheduleDataBinding(typeof(Recurrence), "RecurrenceDayOfMonth", typeof(Int32))]
        [LocalizedDescription("LD_RecurrenceDataBinding_P_RecurrenceDayOfMonthMember")]
        [LocalizedCategory("LC_Data")]
        [NotifyParentProperty(true)]
        public string RecurrenceDayOfMonthMember
        {
            // Reads and writes the DayOfMonthId slot, not RecurrenceDayOfMonthId. Setting this
            // property therefore also changes DayOfMonthMember, and the other way round.
            get { return GetValue(DayOfMonthId, DayOfMonthId); }
            set { SetValue(DayOfMonthId, value); }
        }

        /// <summary>
        /// Determines whether or not this property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeRecurrenceDayOfMonthMember()
        {
            // Mirrors ShouldSerializeDayOfMonthMember exactly, because both properties share one
            // stored value.
            return !RecurrenceDayOfMonthMember.Equals(DayOfMonthId);
        }

        #endregion //RecurrenceDayOfMonthMember
		
		#region EndDateUtcMember

        /// <summary>
        /// Gets or sets the column name that provides data for the end date in UTC.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this value is not specifically provided, a default
        /// value of &quot;EndDateUtc&quot; will be used.</p>
        /// </remarks>
        /// <seealso cref="Recurrence.EndDateUtc"/>
        [DefaultValue(EndDateUtcId)]
		[WebScheduleDataBinding(typeof(Recurrence), "EndDateUtc", typeof(DateTime))]
        [LocalizedDescription("LD_RecurrenceDataBinding_P_EndDateUtcMember")]
        [LocalizedCategory("LC_Data")]
        [NotifyParentProperty(true)]
        public string EndDateUtcMember
        {
            get { return GetValue(EndDateUtcId, EndDateUtcId); }
            set { SetValue(EndDateUtcId, value); }
        }

        /// <summary>
        /// Determines whether or not this property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeEndDateUtcMember()
        {
            return !EndDateUtcMember.Equals(EndDateUtcId);
        }

        #endregion //EndDateUtcMember
		
		#region LastReminderDateTimeUtcMember

        /// <summary>
        /// Gets or sets the column name that provides data for the last reminder date time in UTC.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this value is not specifically provided, a default
        /// value of &quot;LastReminderDateTimeUtc&quot; will be used.</p>
        /// </remarks>
        /// <seealso cref="Recurrence.LastReminderDateTimeUtc"/>
        [DefaultValue(LastReminderDateTimeUtcId)]
        [LocalizedDescription("LD_RecurrenceDataBinding_P_LastReminderDateTimeUtcMember")]
        [LocalizedCategory("LC_Data")]
        [NotifyParentProperty(true)]
		[WebScheduleDataBinding(typeof(Recurrence), "LastReminderDateTimeUtc", typeof(DateTime))]
        public string LastReminderDateTimeUtcMember
        {
            get { return GetValue(LastReminderDateTimeUtcId, LastReminderDateTimeUtcId); }
            set { SetValue(LastReminderDateTimeUtcId, value); }
        }

        /// <summary>
        /// Determines whether or not this property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeLastReminderDateTimeUtcMember()
        {
            return !LastReminderDateTimeUtcMember.Equals(LastReminderDateTimeUtcId);
        }
        #endregion //LastReminderDateTimeUtcMember
		
		#region EditTypeMember

        /// <summary>
        /// Gets or sets the column name that provides data for the type of instances that should
        /// be affected when this recurrence is edited.
        /// </summary>
        /// <remarks>
        /// <p class="body">If this value is not specifically provided, a default
        /// value of &quot;EditType&quot; will be used.</p>
        /// </remarks>
        /// <seealso cref="Activity.EditType"/>
        [DefaultValue(EditTypeId)]
        [LocalizedDescription("LD_RecurrenceDataBinding_P_EditTypeMember")]
        [LocalizedCategory("LC_Data")]
        [NotifyParentProperty(true)]
		[WebScheduleDataBinding(typeof(Recurrence), "EditType", typeof(Int32))]
        public string EditTypeMember
        {
            get { return GetValue(EditTypeId, EditTypeId); }
            set { SetValue(EditTypeId, value); }
        }

        /// <summary>
        /// Determines whether or not this property should be serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeEditTypeMember()
        {
            return !EditTypeMember.Equals(EditTypeId);
        }
        #endregion //EditTypeMember
		#endregion //Overrides
    }
}
