// Missing from the tree: the attribute the binding classes put on their member properties.
using System;

namespace Infragistics.WebUI.Data
{
	/// <summary>
	/// Marks a property of a <see cref="ScheduleDataBinding"/> whose value names a field of the data
	/// source: the field feeds the property <see cref="PropertyName"/> of <see cref="TargetType"/>
	/// and holds values of <see cref="DataType"/>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public sealed class WebScheduleDataBindingAttribute : Attribute
	{
		private Type targetType;
		private string propertyName;
		private Type dataType;

		public WebScheduleDataBindingAttribute(Type targetType, string propertyName, Type dataType)
		{
			this.targetType = targetType;
			this.propertyName = propertyName;
			this.dataType = dataType;
		}

		/// <summary>The schedule type whose property the field feeds.</summary>
		public Type TargetType
		{
			get { return this.targetType; }
		}

		/// <summary>The name of the property the field feeds.</summary>
		public string PropertyName
		{
			get { return this.propertyName; }
		}

		/// <summary>The type of the values the field holds.</summary>
		public Type DataType
		{
			get { return this.dataType; }
		}
	}
}
