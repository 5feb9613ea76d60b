// Stand-in for the shared library's keyed collection editor (design-time helper), written from its
// caller: the ribbon's designer verb that adds a tab.
namespace Infragistics.Shared
{
	/// <summary>
	/// Design-time helper for keyed collections.
	/// </summary>
	public static class KeyedCollectionEditor
	{
		/// <summary>
		/// Returns the prefix followed by the first number (from 1) that no item of the collection
		/// has as its key.
		/// </summary>
		public static string GetUniqueKey( KeyedSubObjectsCollectionBase collection, string prefix )
		{
			int number = 1;

			while ( collection.Exists( prefix + number.ToString( System.Globalization.CultureInfo.InvariantCulture ) ) )
				number++;

			return prefix + number.ToString( System.Globalization.CultureInfo.InvariantCulture );
		}
	}
}
