using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Allows enumeration of items in a collection with support for mapping indices
	/// </summary>
	public class VisibleItemsEnumerator : IEnumerator
	{
		/// <summary>
		/// Source collection. Enumeration order is the "system" index, and each item must implement
		/// IVisibleItem for MapIndices and AdjustVisibleIndices.
		/// </summary>
		private IEnumerable _items;
		/// <summary>
		/// Position in this list is the display position. The value at that position is the item's
		/// index in enumeration order.
		/// </summary>
		private List<int> _mappedIndices;
		private object _currentObject;
		/// <summary>
		/// -1 means before the first item or past the last one.
		/// </summary>
		private int _currentIndex = -1;

		/// <summary>
		/// Creates a new instance of the <see cref="VisibleItemsEnumerator"/>
		/// </summary>
		/// <param name="items">A collection implementing <see cref="IVisibleItem"/> to enumerate</param>
		public VisibleItemsEnumerator(IEnumerable items)
		{
			_items = items;
		}

		/// <summary>
		/// Returns an <see cref="IEnumerable"/> object used to obtain the virtual index of an object
		/// </summary>
		public IEnumerable Items
		{
			get { return _items; }
		}

		private List<int> MappedIndices
		{
			get
			{
				if (_mappedIndices == null)
				{
					_mappedIndices = new List<int>();
				}

				// An empty list is the "not mapped" state, so Invalidate only has to clear it. An
				// empty collection therefore gets remapped on every access.
				if (_mappedIndices.Count == 0)
				{
					MapIndices();
				}

				return _mappedIndices;
			}
		}

		/// <summary>
		/// Builds display order from each item's VisibleIndex, using enumeration order to break
		/// ties. Example: VisibleIndex values 2, -1, 0 give [0], then [0,1], then [2,0,1], so the
		/// display order is item2, item0, item1.
		/// </summary>
		private void MapIndices()
		{
			// set up the mapped indexes now for faster looking up by currentindex
			int systemVisibleIndex = 0;
			int actualVisibleIndex;
			foreach (IVisibleItem item in _items)
			{
				actualVisibleIndex = item.VisibleIndex;
				// A negative VisibleIndex means unset, so the item keeps its enumeration position.
				if (actualVisibleIndex < 0)
				{
					actualVisibleIndex = systemVisibleIndex;
				}
	
				// An index at or beyond the current end appends, so a gap such as VisibleIndex 5
				// with three items mapped lands at position 3.
				if (actualVisibleIndex >= _mappedIndices.Count)
				{
					_mappedIndices.Add(systemVisibleIndex);
				}
				else
				{
					_mappedIndices.Insert(actualVisibleIndex, systemVisibleIndex);
				}

				systemVisibleIndex++;
			}
		}

		/// <summary>
		/// Invalidatess any previously calculated mappped indices
		/// </summary>
		public void Invalidate()
		{
			// Any cached current object refers to the old mapping, so the enumerator is rewound as
			// well.
			Reset();

			if (_mappedIndices != null)
			{
				_mappedIndices.Clear();
			}
		}
		/// <summary>
		/// Adjusts the index of the indicated item
		/// </summary>
		/// <param name="item">The item changing its index</param>
		/// <param name="newIndex">The new index for the item</param>
		public void AdjustVisibleIndices(IVisibleItem item, int newIndex)
		{
			// The item must belong to _items. If it is not found, oldIndex stays -1 and the
			// MappedIndices lookup throws.
			int oldIndex = item.VisibleIndex;

			// -1 as the target is ignored, so this method cannot unset a visible index.
			if (oldIndex == newIndex || newIndex == -1)
			{
				return;
			}

			// An item with no VisibleIndex is placed by its enumeration position, the same rule
			// MapIndices uses.
			if (oldIndex == -1)
			{
				int i = 0;
				foreach (IVisibleItem walk in _items)
				{
					if (walk == item)
					{
						oldIndex = MappedIndices.IndexOf(i);
						break;
					}

					i++;
				}
			}

			// update our list of indexes
			int value = MappedIndices[oldIndex];
			MappedIndices.RemoveAt(oldIndex);
			MappedIndices.Insert(newIndex, value);

			// Writes the new display position back into every item's VisibleIndex so that a later
			// MapIndices rebuilds the same order.
			value = 0;
			foreach (IVisibleItem walk in _items)
			{
				for (int i = 0; i < MappedIndices.Count; i++)
				{
					if (MappedIndices[i] == value)
					{
						walk.VisibleIndex = i;
						break;
					}
				}

				value++;
			}
		}

		/// <summary>
		/// Returns the current item
		/// </summary>
		public object Current
		{
			get
			{
				return this.CurrentObject;
			}
		}

		private object CurrentObject
		{
			get
			{
				// Current is null before the first MoveNext and after MoveNext has returned false.
				if (_currentIndex == -1)
				{
					return null;
				}
				else if (_currentObject == null)
				{
					int index = 0;
					int desiredIndex = this.MappedIndices[_currentIndex];

					foreach (object walk in _items)
					{
						_currentObject = walk;

						if (index++ == desiredIndex)
						{
							break;
						}
					}
				}

				return _currentObject;
			}
		}

		/// <summary>
		/// Advances the enumerator to the next item based on the virtual index of the object.
		/// </summary>
		/// <returns><b>True</b> if the next object was available; otherwise <b>false</b>.</returns>
		public bool MoveNext()
		{
			_currentIndex++;
			_currentObject = null;

			// Past the end the index falls back to -1, so a further MoveNext starts again at the
			// first item.
			if (_currentIndex >= this.MappedIndices.Count)
			{
				_currentIndex = -1;
			}

			return _currentIndex != -1;
		}

		/// <summary>
		/// Resets the enumerator to its beginning.
		/// </summary>
		public void Reset()
		{
			_currentIndex = -1;
			_currentObject = null;
		}
	}
}
