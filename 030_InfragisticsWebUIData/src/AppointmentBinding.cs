using System;
using System.Data;
using System.ComponentModel;
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.Shared;


namespace Infragistics.WebUI.Data
{
	/// <summary>
	/// Represents the mapping between a custom appointment object that returns its members in the form of a dictionary and the internal appointment object.
	/// </summary>
	public class AppointmentBinding : ActivityBinding
	{
		protected internal AppointmentBinding()
		{
		}
		#region CreateInstance

		/// <summary>
		/// Called by the infrastructure to create a new instance of the type which this binding represents.
		/// </summary>
		/// <returns></returns>
        protected internal override object CreateInstance()
		{
			// Overrides the activity version so that records bound through this binding are
			// Appointments, which carry Subject, Description and Location.
			return new Appointment(this.WebScheduleInfo);
		}
		#endregion //CreateInstance

		#region SetDataKeyProperty
		
		/// <summary>
		/// Same rule as in ActivityBinding: only keyValue[0] is used, an empty array throws, and
		/// any other instance type is ignored.
		/// </summary>
		protected internal override void SetDataKeyProperty(object instance, object[] keyValue)
		{
			Appointment appointment = instance as Appointment;

			if (null != appointment)
				appointment.DataKey = keyValue[0];
		}

		#endregion //SetDataKeyProperty

		#region SubjectMember

		public const string SubjectId = "Subject";


		/// <summary>
		/// Returns or sets the Subject source field.
		/// </summary>
		[DefaultValue(SubjectId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsDataBinding_P_SubjectMember")]
		[WebScheduleDataBinding(typeof(WebSchedule.Appointment), "Subject", typeof(string))]
		[NotifyParentProperty(true)]
		public virtual string SubjectMember
		{
			get
			{
				return this.GetValue(SubjectId, SubjectId);
			}
			set
			{
				this.SetValue(SubjectId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeSubjectMember() 
		{
			return !this.SubjectMember.Equals(SubjectId);
		}
		#endregion SubjectMember

		#region DescriptionMember

		/// <summary>
		/// The default column is "ActivityDescription", not "Description", so it does not clash
		/// with a resource description column in the same data.
		/// </summary>
		public const string DescriptionId = "ActivityDescription";

		/// <summary>
		/// Returns or sets the Description source field.
		/// </summary>
		[DefaultValue(DescriptionId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsDataBinding_P_DescriptionMember")]
		[WebScheduleDataBinding(typeof(WebSchedule.Appointment), "Description", typeof(string))]
		[NotifyParentProperty(true)]
		public virtual string DescriptionMember
		{
			get
			{
				return this.GetValue(DescriptionId, DescriptionId);
			}
			set
			{
				this.SetValue(DescriptionId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeDescriptionMember() 
		{
			return !this.DescriptionMember.Equals(DescriptionId);
		}
		#endregion DescriptionMember

		#region LocationMember

		public const string LocationId	= "Location";


		/// <summary>
		/// Returns or sets the Location source field.
		/// </summary>
		[DefaultValue(LocationId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_AppointmentsDataBinding_P_LocationMember")]
		[WebScheduleDataBinding(typeof(WebSchedule.Appointment), "Location", typeof(string))]
		[NotifyParentProperty(true)]
		public virtual string LocationMember
		{
			get
			{
				return this.GetValue(LocationId, LocationId);
			}
			set
			{
				this.SetValue(LocationId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLocationMember() 
		{
			return !this.LocationMember.Equals(LocationId);
		}
		#endregion LocationMember

		#region ShouldSerialize

		/// <summary>
		/// Determines if any of the properties are to be serialized. If none are, it will return false.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool ShouldSerialize()
		{
			// The base check already covers the activity mappings, so only the three appointment
			// mappings are added here.
			return base.ShouldSerialize()
				|| this.ShouldSerializeDescriptionMember()
				|| this.ShouldSerializeLocationMember()
				|| this.ShouldSerializeSubjectMember()
				;
		}

		#endregion //ShouldSerialize

		#region UnderlyingType

		/// <summary>
		/// Returns the underlying type (Appointment).
		/// </summary>
        protected internal override System.Type UnderlyingType
        {
            get { return typeof(Appointment); }
        }
		#endregion //UnderlyingType
	}

}
