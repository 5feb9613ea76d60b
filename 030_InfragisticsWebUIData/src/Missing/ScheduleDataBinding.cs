// Missing from the tree: the base of the binding classes (ActivityBinding, RecurrenceBinding,
// ResourceBinding...). Written from its subclasses: the field names are kept by id, each member
// property carries a WebScheduleDataBinding attribute, and the provider uses the mapping to build
// schedule objects from data records and to read the values it writes back.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Reflection;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.Data
{
	/// <summary>
	/// Maps the fields of a data source to the properties of a schedule object type.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class ScheduleDataBinding : WebObjectBase
	{
		private WebScheduleInfo webScheduleInfo;

		protected ScheduleDataBinding()
		{
		}

		#region WebScheduleInfo

		/// <summary>
		/// Gets the WebScheduleInfo the objects created by this binding belong to.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebScheduleInfo WebScheduleInfo
		{
			get { return this.webScheduleInfo; }
		}

		internal void SetWebScheduleInfo(WebScheduleInfo scheduleInfo)
		{
			this.webScheduleInfo = scheduleInfo;
		}

		#endregion //WebScheduleInfo

		#region Members every binding supplies

		/// <summary>
		/// Returns or sets the field (or comma delimited fields) that hold the unique key.
		/// </summary>
		public abstract string DataKeyMember { get; set; }

		/// <summary>
		/// Determines if the DataKeyMember should be serialized.
		/// </summary>
		protected abstract bool ShouldSerializeDataKeyMember();

		/// <summary>
		/// Resets the DataKeyMember to its default value.
		/// </summary>
		public abstract void ResetDataKeyMember();

		/// <summary>
		/// Determines if any member differs from its default; the base checks the key member.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerialize()
		{
			return this.ShouldSerializeDataKeyMember();
		}

		/// <summary>
		/// Creates a new instance of the type this binding represents.
		/// </summary>
		protected internal abstract object CreateInstance();

		/// <summary>
		/// Sets the key of an instance from the values of the key fields.
		/// </summary>
		protected internal abstract void SetDataKeyProperty(object instance, object[] keyValue);

		/// <summary>
		/// Returns the type this binding represents.
		/// </summary>
		protected internal abstract Type UnderlyingType { get; }

		#endregion //Members every binding supplies

		#region Mapping

		/// <summary>
		/// One field of the data source and the property of the underlying type it feeds.
		/// </summary>
		internal sealed class Mapping
		{
			internal string Field;
			internal PropertyInfo Property;
			internal Type DataType;
		}

		/// <summary>
		/// The names of the key fields, in order.
		/// </summary>
		internal string[] KeyFields
		{
			get
			{
				string[] fields = this.DataKeyMember.Split(',');
				for (int i = 0; i < fields.Length; i++)
					fields[i] = fields[i].Trim();
				return fields;
			}
		}

		/// <summary>
		/// The fields of this binding other than the key whose property exists on the underlying
		/// type; a field named by two members is taken once.
		/// </summary>
		internal ArrayList GetMappings()
		{
			ArrayList mappings = new ArrayList();
			Hashtable fields = new Hashtable(StringComparer.OrdinalIgnoreCase);

			foreach (PropertyInfo member in this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				WebScheduleDataBindingAttribute attribute =
					Attribute.GetCustomAttribute(member, typeof(WebScheduleDataBindingAttribute)) as WebScheduleDataBindingAttribute;

				if (attribute == null || member.Name == "DataKeyMember" || member.PropertyType != typeof(string))
					continue;

				string field = member.GetValue(this, null) as string;
				PropertyInfo property = FindProperty(this.UnderlyingType, attribute.PropertyName);

				if (field == null || field.Length == 0 || property == null || fields.ContainsKey(field))
					continue;

				Mapping mapping = new Mapping();
				mapping.Field = field;
				mapping.Property = property;
				mapping.DataType = attribute.DataType;
				fields[field] = mapping;
				mappings.Add(mapping);
			}

			return mappings;
		}

		/// <summary>
		/// The public property of a type, the most derived one where a property is hidden by another.
		/// </summary>
		private static PropertyInfo FindProperty(Type type, string name)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				PropertyInfo property = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (property != null)
					return property;
			}
			return null;
		}

		/// <summary>
		/// Creates an instance of the underlying type and fills it from a data record.
		/// </summary>
		internal object CreateObject(IDataRecord record)
		{
			object instance = this.CreateInstance();
			this.ReadRecord(record, instance);
			return instance;
		}

		/// <summary>
		/// Sets the key and every mapped writable property of an instance from the fields of a
		/// record; fields the record lacks and null fields leave the property as it is.
		/// </summary>
		internal void ReadRecord(IDataRecord record, object instance)
		{
			string[] keyFields = this.KeyFields;
			object[] keyValues = new object[keyFields.Length];
			for (int i = 0; i < keyFields.Length; i++)
			{
				int ordinal = GetOrdinal(record, keyFields[i]);
				keyValues[i] = ordinal < 0 || record.IsDBNull(ordinal) ? null : record.GetValue(ordinal);
			}
			this.SetDataKeyProperty(instance, keyValues);

			foreach (Mapping mapping in this.GetMappings())
			{
				if (!mapping.Property.CanWrite)
					continue;

				int ordinal = GetOrdinal(record, mapping.Field);
				if (ordinal < 0 || record.IsDBNull(ordinal))
					continue;

				mapping.Property.SetValue(instance, ToPropertyValue(record.GetValue(ordinal), mapping.Property.PropertyType), null);
			}
		}

		/// <summary>
		/// The value of a mapped property of an instance, as the field stores it.
		/// </summary>
		internal static object GetFieldValue(object instance, Mapping mapping)
		{
			return ToFieldValue(mapping.Property.GetValue(instance, null), mapping.DataType);
		}

		internal static int GetOrdinal(IDataRecord record, string field)
		{
			for (int i = 0; i < record.FieldCount; i++)
			{
				if (string.Compare(record.GetName(i), field, StringComparison.OrdinalIgnoreCase) == 0)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Converts a field value to a property type: dates become SmartDates, whole minutes become
		/// TimeSpans, numbers become enumeration values.
		/// </summary>
		internal static object ToPropertyValue(object value, Type propertyType)
		{
			if (propertyType == typeof(SmartDate))
				return new SmartDate(Convert.ToDateTime(value, CultureInfo.InvariantCulture));

			if (propertyType == typeof(TimeSpan))
				return TimeSpan.FromMinutes(Convert.ToDouble(value, CultureInfo.InvariantCulture));

			if (propertyType.IsEnum)
				return Enum.ToObject(propertyType, Convert.ToInt32(value, CultureInfo.InvariantCulture));

			if (propertyType == typeof(Guid))
				return value is Guid ? value : new Guid(value.ToString());

			if (propertyType == typeof(object))
				return value;

			return Convert.ChangeType(value, propertyType, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Converts a property value to the type of its field; no value (null, an empty key, an
		/// empty Guid) gives null.
		/// </summary>
		internal static object ToFieldValue(object value, Type dataType)
		{
			if (value == null)
				return null;

			if (value is SmartDate)
				value = ((SmartDate)value).Value;
			else if (value is TimeSpan)
				value = (int)((TimeSpan)value).TotalMinutes;
			else if (value is Enum)
				value = Convert.ToInt32(value, CultureInfo.InvariantCulture);
			else if (value is Guid && (Guid)value == Guid.Empty)
				return null;
			else if (value is string && ((string)value).Length == 0 && dataType != typeof(string))
				return null;

			if (dataType == typeof(char))
				return Convert.ToString(value, CultureInfo.InvariantCulture);

			if (dataType == typeof(Guid))
				return value is Guid ? value : new Guid(value.ToString());

			return Convert.ChangeType(value, dataType, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The DbType of the parameter that carries values of a field type.
		/// </summary>
		internal static DbType ToDbType(Type dataType)
		{
			if (dataType == typeof(int))
				return DbType.Int32;
			if (dataType == typeof(DateTime))
				return DbType.DateTime;
			if (dataType == typeof(bool))
				return DbType.Boolean;
			if (dataType == typeof(Guid))
				return DbType.Guid;
			if (dataType == typeof(char))
				return DbType.StringFixedLength;
			return DbType.String;
		}

		#endregion //Mapping
	}
}
