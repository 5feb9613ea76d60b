using System;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// None means no change has been requested; On and Off force the setting one way.
	/// </summary>
	internal enum PostChange
	{
		None,
		On,
		Off
	}
	/// <summary>
	/// Specifies the date format for date values.
	/// </summary>
	public enum DateFormat
	{
		/// <summary>
		/// Specifies the short date format for date values.
		/// </summary>
		Short,
		/// <summary>
		/// Specifies the long date format for date values.
		/// </summary>
		Long
	}
	/// <summary>
	/// Specifies how the control represents a Null value assigned to it's Value property
	/// </summary>
	public enum NullValueRepresentation
	{
		/// <summary>
		/// Indicates the property was not explicitely set and should defer to the containing
		/// WebDateChooserEdit control (which in turn has a default of DBNull)
		/// </summary>
		NotSet,
		/// <summary>
		/// Indicates Null is represented by System.DBNull.Value (the current value)
		/// </summary>
		DBNull,
		/// <summary>
		/// Indicates Null is represented by null
		/// </summary>
		Null,
		/// <summary>
		/// Indicates Null is represented by DateTime.MinValue
		/// </summary>
		DateTime_MinValue
	}
}
