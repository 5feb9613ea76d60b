namespace Infragistics.Win
{
	/// <summary>
	/// The order in which a value list shows its items.
	/// </summary>
	public enum ValueListSortStyle
	{
		/// <summary>In the order added</summary>
		None = 0,
		/// <summary>By display text, A to Z</summary>
		Ascending = 1,
		/// <summary>By display text, Z to A</summary>
		Descending = 2,
	}
}
