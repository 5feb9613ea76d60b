// The fields of a resource that the data providers (part 030: ResourceBinding) read from the
// Resources table.
namespace Infragistics.WebUI.WebSchedule
{
	using System;

	public partial class Resource
	{
		private const string EmailAddressId = "EmailAddress";
		private const string DescriptionId = "Description";

		/// <summary>
		/// Gets/sets the e-mail address reminders of the resource are sent to.
		/// </summary>
		public string EmailAddress
		{
			get { return this.GetValue( EmailAddressId, string.Empty ); }
			set { this.SetValue( EmailAddressId, value ); }
		}

		/// <summary>
		/// Gets/sets the description of the resource.
		/// </summary>
		public string Description
		{
			get { return this.GetValue( DescriptionId, string.Empty ); }
			set { this.SetValue( DescriptionId, value ); }
		}

		/// <summary>
		/// Gets/sets whether reminders of the resource are sent by e-mail: the field keeps
		/// EnableReminders as a number (DefaultableBoolean).
		/// </summary>
		public int EnableEmailReminders
		{
			get { return (int)this.EnableReminders; }
			set { this.EnableReminders = (Infragistics.WebUI.Shared.DefaultableBoolean)value; }
		}
	}
}
