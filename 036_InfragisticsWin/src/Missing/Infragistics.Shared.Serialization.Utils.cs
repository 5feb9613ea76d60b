// Stand-in for the shared library's serialization helpers (Infragistics.Shared.Serialization.Utils),
// written from their callers in the toolbars' ISerializable constructors and GetObjectData methods.
using System;
using System.Runtime.Serialization;

namespace Infragistics.Shared.Serialization
{
	/// <summary>
	/// Writes and reads one named property of a serialized object.
	/// </summary>
	public static class Utils
	{
		/// <summary>
		/// Adds the property's value to the serialization info under its name.
		/// </summary>
		public static void SerializeProperty( SerializationInfo info, string name, object value )
		{
			info.AddValue( name, value );
		}

		/// <summary>
		/// Returns the entry's value as the given type, or the default value when the entry holds
		/// nothing or a value that cannot be turned into that type.
		/// </summary>
		public static object DeserializeProperty( SerializationEntry entry, Type type, object defaultValue )
		{
			object value = entry.Value;

			if ( value == null )
				return defaultValue;

			if ( type.IsInstanceOfType( value ) )
				return value;

			try
			{
				if ( type.IsEnum )
				{
					if ( value is string )
						return Enum.Parse( type, (string)value );

					return Enum.ToObject( type, value );
				}

				return Convert.ChangeType( value, type, System.Globalization.CultureInfo.InvariantCulture );
			}
			catch ( Exception )
			{
				return defaultValue;
			}
		}
	}
}
