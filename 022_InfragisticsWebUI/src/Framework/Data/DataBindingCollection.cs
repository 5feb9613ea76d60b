namespace Infragistics.Web.UI.Framework.Data
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Web.UI;

	/// <summary>
	/// A collection of <see cref="DataBinding"/> objects.
	/// </summary>
	public class DataBindingCollection : CollectionBase
	{
		public DataBindingCollection( )
		{
		}

		public void Add(DataBinding binding)
		{
			// No null or duplicate check, so the same binding can appear twice and Remove drops
			// only the first match.
			this.InnerList.Add(binding);
		}

		public void Remove(DataBinding binding)
		{
			this.InnerList.Remove(binding);
		}

		/// <summary>
		/// Provides direct access to the individual DataBindings items by index
		/// </summary>
		public DataBinding this[int index]
		{
			// The cast throws if a non-DataBinding entry was added through the IList view of
			// CollectionBase.
			get { return (DataBinding)this.InnerList[index]; }
			set { this.InnerList[index] = value; }
		}
	}
}
