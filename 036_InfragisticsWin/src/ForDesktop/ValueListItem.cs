using System;

namespace Infragistics.Win
{
	/// <summary>
	/// One entry of a value list: the value stored and the text shown for it.
	/// </summary>
	public class ValueListItem
	{
		private object dataValue;
		private string displayText;

		/// <summary>
		/// Creates an empty item.
		/// </summary>
		public ValueListItem() { }

		/// <summary>
		/// Creates an item whose text is the value's text.
		/// </summary>
		public ValueListItem( object dataValue ) : this( dataValue, null ) { }

		/// <summary>
		/// Creates an item with its value and text.
		/// </summary>
		public ValueListItem( object dataValue, string displayText )
		{
			this.dataValue = dataValue;
			this.displayText = displayText;
		}

		/// <summary>
		/// The value the item stands for.
		/// </summary>
		public object DataValue { get { return this.dataValue; } set { this.dataValue = value; } }

		/// <summary>
		/// The text shown; the value's text when none was given.
		/// </summary>
		public string DisplayText
		{
			get
			{
				if ( this.displayText != null )
					return this.displayText;
				return this.dataValue == null ? string.Empty : this.dataValue.ToString();
			}
			set { this.displayText = value; }
		}

		/// <summary>
		/// Returns the display text (what a list control shows for the item).
		/// </summary>
		public override string ToString()
		{
			return this.DisplayText;
		}
	}
}
