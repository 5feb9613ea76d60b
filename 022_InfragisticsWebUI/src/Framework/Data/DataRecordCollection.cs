/*
 * Presents the rows of a data-source adapter as DataRecords. Records come from an underlying
 * enumerator installed by SetOriginalEnumerator. GetNextRecord walks it forward and wraps each raw
 * item, and a single shared DataRecordsEnumerator drives that walk for foreach. On postback the
 * records are rebuilt from view state into InnerList, which becomes the underlying enumerator; the
 * internal key helpers find, add and remove records there by DataKey.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework.Data
{
	public class DataRecordCollection: IEnumerable<DataRecord>, IStateManager
	{
		public DataRecordCollection(DataSourceAdapter owner)
		{
			this.owner = owner;
		}

		public DataSourceAdapter OwnerAdapter
		{
			get { return owner; }
		}

		internal List<DataRecord> InnerList
		{
			get { return _innerList; }
		}

		/// <summary>
		/// Finds the position of the first record whose DataKey matches. An object[] key must have
		/// the same length and match element by element with Equals; any other key matches a record
		/// with a one-part key. Example: key {1, "A"} matches DataKey {1, "A"} but not {1}, and key
		/// 5 matches DataKey {5}.
		/// </summary>
		private int InnerKeyIndex(object key)
		{
			if (InnerList == null)
				return -1;

			int index = -1;
			foreach (DataRecord record in InnerList)
			{
				index++;
				object[] possibleKeys = record.DataKey;
				if (key is object[])
				{
					object[] innerKeys = (object[]) key;
					if (possibleKeys == null || possibleKeys.Length != innerKeys.Length)
						continue;

					int j=0;
					for (; j<possibleKeys.Length; j++)
					{
						if (!possibleKeys[j].Equals(innerKeys[j]))
							break;
					}
					if (j != possibleKeys.Length)
						continue;
					
					return index;
				}

				if (possibleKeys.Length == 1 && possibleKeys[0].Equals(key))
					return index;
			}

			return -1;
		}

		internal DataRecord FromKeyInner(object key)
		{
			if (InnerList == null) return null;

			int index = InnerKeyIndex(key);
			if (index >= 0)
				return InnerList[index];
			else
				return null;
		}

		internal DataRecord AddNewInner()
		{
			if (InnerList == null) return null;

			DataRecord rec = new DataRecord(this);
			
			// A record added while the adapter tracks view state starts tracking too, so its
			// values are included when saved.
			if (((IStateManager)this).IsTrackingViewState)
				((IStateManager)rec).TrackViewState();

			InnerList.Add(rec);
			return rec;
		}
		internal void RemoveInner(object key)
		{
			int index = InnerKeyIndex(key);
			if (index >= 0)
				InnerList.RemoveAt(index);
		}

		public virtual int Count
		{
			get 
			{
				// This is the total reported by the select, which can be larger than the number of
				// records held for one page; SelectArguments must be set before it is read.
				return SelectArguments.TotalRowCount;                
			}
		}

		public virtual DataSourceSelectArguments SelectArguments
		{
			get { return selectArguments; }
			set { selectArguments = value; }
		}

		protected DataRecord Current
		{
			get { return current; }
			set { current = value; }
		}

		public virtual IEnumerator GetOriginalEnumerator()
		{
			return enumerator;
		}

		protected internal virtual void SetOriginalEnumerator(IEnumerator enumerator)
		{
			this.enumerator = enumerator;
			// Each new source gets a fresh records enumerator. GetEnumerator hands out that same
			// instance every time, so it needs this method to have run, and concurrent loops share
			// one position.
			this.recordsEnum = new DataRecordsEnumerator(this);
		}

		public virtual DataRecord GetNextRecord(DataRecord record)
		{
			if (enumerator == null)
				return null;

			// A null record restarts the walk, and a Reset that throws is ignored. Passing any
			// record other than the last one returned ends the walk, because the underlying
			// enumerator only moves forward.
			if (record == null)
			{
				try { enumerator.Reset(); }
				catch (Exception) { } 
			}
			else if (Current != record)
			{
				return null;
			}

			if (enumerator.MoveNext())
				return Current = (enumerator.Current is DataRecord) ? (DataRecord) enumerator.Current : new DataRecord(this, enumerator.Current);

			return null;
		}

		public virtual IEnumerator<DataRecord> GetEnumerator()
		{
			this.recordsEnum.Reset();
			return this.recordsEnum;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			this.recordsEnum.Reset();
			return this.recordsEnum;
		}

		#region IStateManager implementation
		bool IStateManager.IsTrackingViewState
		{
			get { return (OwnerAdapter != null && ((IStateManager)this.OwnerAdapter).IsTrackingViewState); }
		}

		void IStateManager.LoadViewState(object state)
		{
			// State is a two-slot array: slot 0 holds the per-record states or null, and slot 1
			// holds the serialized select arguments.
			object[] viewStateManagers = (object[]) state;
			if (viewStateManagers[0] != null)
			{
				ArrayList list = viewStateManagers[0] as ArrayList;

				this._innerList = new List<DataRecord>(list.Count);
				foreach (object o in list)
				{
					DataRecord record = new DataRecord(this);
					if (((IStateManager)this).IsTrackingViewState)
						((IStateManager)record).TrackViewState();

					InnerList.Add(record);
					((IStateManager)record).LoadViewState(o);
				}
				SetOriginalEnumerator(InnerList.GetEnumerator());
			}
			SelectArguments = ViewStateSerializer.DeserializeSimple(viewStateManagers[1]) as DataSourceSelectArguments;
		}

		object IStateManager.SaveViewState()
		{
			object[] viewStateManagers = new object[2];
			// Records are saved only while the adapter tracks view state and the reported total is
			// positive. Each record starts tracking first, so the values it copies in are marked
			// dirty and actually saved.
			if (((IStateManager)this).IsTrackingViewState && Count > 0)
			{
				ArrayList list = new ArrayList(this.Count);
				foreach (DataRecord record in this)
				{
					((IStateManager)record).TrackViewState();
					list.Add( ((IStateManager)record).SaveViewState() );
				}
				viewStateManagers[0] = list;
			}
			viewStateManagers[1] = ViewStateSerializer.SerializeSimple(SelectArguments);
			return viewStateManagers;
		}

		void IStateManager.TrackViewState()
		{
		}
		#endregion

		private DataSourceAdapter owner;

		private List<DataRecord> _innerList;
		private DataSourceSelectArguments selectArguments;
		private DataRecord current;
		private IEnumerator enumerator;
		private IEnumerator<DataRecord> recordsEnum;
	}
}
