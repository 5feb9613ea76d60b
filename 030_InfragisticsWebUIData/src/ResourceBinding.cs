using System;
using System.Data;
using System.ComponentModel;
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.Shared;


namespace Infragistics.WebUI.Data
{
	/// <summary>
	/// Represents the mapping between a custom resource object that returns its members in the form of a dictionary and the internal resource object.
	/// </summary>
	public class ResourceBinding : ScheduleDataBinding
	{
		/// <summary>
		/// Constructor.
		/// </summary>
        protected internal ResourceBinding()
		{
		}

		#region CreateInstance

		/// <summary>
		/// Called by the infrastructure to create a new instance of the type which this binding represents.
		/// </summary>
		/// <returns></returns>
        protected internal override object CreateInstance()
		{
			// Unlike activities, a resource is built without the schedule info.
			return new Resource();
		}

		#endregion //CreateInstance

		#region SetDataKeyProperty
		
		/// <summary>
		/// Only the first key value is used. An empty array throws, and an instance that is not a
		/// Resource is left unchanged.
		/// </summary>
		protected internal override void SetDataKeyProperty(object instance, object[] keyValue)
		{
			Resource resource = instance as Resource;

			if (null != resource)
				resource.DataKey = keyValue[0];
		}

		#endregion //SetDataKeyProperty

		#region DataKeyMember
		
		/// <summary>
		/// The key column defaults to "ResourceID", which sets it apart from the activity key
		/// column "ActivityID".
		/// </summary>
		private const string DEFAULT_DATAKEY = "ResourceID";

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
			// Ordinal, case-sensitive comparison: any difference, including one of case alone,
			// makes the key mapping count as changed.
			return string.Compare(this.DataKeyMember, DEFAULT_DATAKEY) != 0;
		}

		/// <summary>
		/// Resets the member to its default value (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void ResetDataKeyMember() 
		{
			this.DataKeyMember = DEFAULT_DATAKEY;
		}
		#endregion DataKeyMember

		#region NameMember
		/// <summary>
		/// The default column is "ResourceName", not "Name", so it stays distinct from appointment
		/// columns.
		/// </summary>
		private const string NameId	= "ResourceName";

		/// <summary>
		/// Returns or sets the Name source field.
		/// </summary>
		[DefaultValue(NameId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_ResourcesDataBinding_P_NameMember")]
		[WebScheduleDataBinding(typeof(WebSchedule.Resource), "Name", typeof(string))]
		[NotifyParentProperty(true)]
		public virtual string NameMember
		{
			get
			{
				return this.GetValue(NameId, NameId);
			}
			set
			{
				this.SetValue(NameId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeNameMember() 
		{
			return !this.NameMember.Equals(NameId);
		}
		#endregion NameMember
		#region EmailAddressMember
		private const string EmailAddressId = "EmailAddress";

		/// <summary>
		/// Returns or sets the EmailAddress source field.
		/// </summary>
		[DefaultValue(EmailAddressId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_ResourcesDataBinding_P_EmailAddressMember")]
		[WebScheduleDataBinding(typeof(WebSchedule.Resource), "EmailAddress", typeof(string))]
		[NotifyParentProperty(true)]
		public virtual string EmailAddressMember
		{
			get
			{
				return this.GetValue(EmailAddressId, EmailAddressId);
			}
			set
			{
				this.SetValue(EmailAddressId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeEmailAddressMember() 
		{
			return !this.EmailAddressMember.Equals(EmailAddressId);
		}
		#endregion EmailAddressMember

		#region DescriptionMember
		/// <summary>
		/// "ResourceDescription" keeps this apart from the appointment default
		/// "ActivityDescription".
		/// </summary>
		private const string DescriptionId = "ResourceDescription";

		/// <summary>
		/// Returns or sets the Description source field.
		/// </summary>
		[DefaultValue(DescriptionId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_ResourcesDataBinding_P_DescriptionMember")]
		[WebScheduleDataBinding(typeof(WebSchedule.Resource), "Description", typeof(string))]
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
        
		#region EnableEmailRemindersMember
		private const string EnableEmailRemindersId = "EnableEmailReminders";
        
		/// <summary>
		/// Returns or sets the EnableEmailReminders source field.
		/// </summary>
		[DefaultValue(EnableEmailRemindersId)]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_ResourcesDataBinding_P_EnableEmailRemindersMember")]
		[WebScheduleDataBinding(typeof(WebSchedule.Resource), "EnableEmailReminders", typeof(int))]
		[NotifyParentProperty(true)]
		public virtual string EnableEmailRemindersMember
		{
			get
			{
				return this.GetValue(EnableEmailRemindersId, EnableEmailRemindersId);
			}
			set
			{
				this.SetValue(EnableEmailRemindersId, value);
			}
		}

		/// <summary>
		/// Determines if the member should be serialized (typically used by designers).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeEnableEmailRemindersMember() 
		{
			return !this.EnableEmailRemindersMember.Equals(EnableEmailRemindersId);
		}
		#endregion EnableEmailRemindersMember

		#region ShouldSerialize

		/// <summary>
		/// Determines if any of the properties are to be serialized. If none are, it will return false.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool ShouldSerialize()
		{
			// Reports true if any resource mapping differs from its default; the data key is left
			// to base.ShouldSerialize.
			return base.ShouldSerialize()
				|| this.ShouldSerializeDescriptionMember()
				|| this.ShouldSerializeEmailAddressMember()
				|| this.ShouldSerializeEnableEmailRemindersMember()
				|| this.ShouldSerializeNameMember()
				;
		}

		#endregion //ShouldSerialize

		#region UnderlyingType

		/// <summary>
		/// Returns the underlying type (Resource).
		/// </summary>
        protected internal override System.Type UnderlyingType
        {
            get { return typeof(Resource); }
        }
		#endregion //UnderlyingType
	}

}
