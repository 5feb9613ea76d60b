// Missing piece written from its callers: the members of the class
// Infragistics.Win.AppearancesCollection that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	/// <summary>
	/// Named appearances shared by the objects of a control.
	/// </summary>
	public partial class AppearancesCollection : global::Infragistics.Shared.KeyedSubObjectsCollectionBase
	{
		private global::System.Collections.ArrayList keys = new global::System.Collections.ArrayList();
		private global::System.Collections.Hashtable byKey = new global::System.Collections.Hashtable( global::System.StringComparer.OrdinalIgnoreCase );

		public override bool IsReadOnly { get { return false; } }

		/// <summary>The number of appearances.</summary>
		public override int Count { get { return this.keys.Count; } }

		/// <summary>Adds a new appearance with the key and returns it.</summary>
		public global::Infragistics.Win.Appearance Add(string key)
		{
			if ( this.byKey.ContainsKey( key ) )
				throw new global::System.ArgumentException( "Key already exists: " + key );
			global::Infragistics.Win.Appearance appearance = new global::Infragistics.Win.Appearance();
			this.keys.Add( key );
			this.byKey[ key ] = appearance;
			return appearance;
		}

		/// <summary>True when an appearance has the key.</summary>
		public bool Exists(string key) { return key != null && this.byKey.ContainsKey( key ); }

		/// <summary>The appearance with the key, or null.</summary>
		public global::Infragistics.Win.Appearance this[string key] { get { return key == null ? null : (global::Infragistics.Win.Appearance)this.byKey[ key ]; } }

		/// <summary>The appearance at the index.</summary>
		public global::Infragistics.Win.Appearance this[int index] { get { return (global::Infragistics.Win.Appearance)this.byKey[ this.keys[ index ] ]; } }
	}
}
