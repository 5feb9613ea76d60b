using System;

namespace Infragistics.Win
{
	/// <summary>
	/// An integer that may also be 'Default' (no value set).
	/// </summary>
	public struct DefaultableInteger
	{
		private int value;
		private bool isDefault;

		/// <summary>
		/// The default (unset) value.
		/// </summary>
		public static readonly DefaultableInteger Default = new DefaultableInteger( 0, true );

		/// <summary>
		/// Creates a DefaultableInteger holding the given value.
		/// </summary>
		public DefaultableInteger( int value ) : this( value, false ) { }

		private DefaultableInteger( int value, bool isDefault )
		{
			this.value = value;
			this.isDefault = isDefault;
		}

		/// <summary>
		/// True when no value is set.
		/// </summary>
		public bool IsDefault { get { return this.isDefault; } }

		/// <summary>
		/// The value (0 when default).
		/// </summary>
		public int Value { get { return this.value; } }
	}
}
