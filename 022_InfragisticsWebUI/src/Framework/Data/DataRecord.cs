/*
 * Wraps one row of a data source for a DataRecordCollection. Values are read and written by
 * property name through TypeDescriptor on the live DataItem. When there is no DataItem but view
 * state exists, the StateBag stands in for it, so a record restored on postback still answers
 * GetValue. SaveViewState copies every DataItem property into that bag. DataKey takes its values
 * from the owner adapter's primary-key fields, and CompareTo orders records by their items or by
 * the owner's sort fields.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Data.Common;
using System.Reflection;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework.Data
{
	public class DataRecord: IComparable, IStateManager
	{
		private DataRecordCollection owner;
		private object dataItem;
		private object[] _dataKey;
		private StateBag _viewState;
		private int _dataSourceIndex = -1;

		public DataRecord( DataRecordCollection owner )
		{
			this.owner = owner;
		}

		public DataRecord(DataRecordCollection owner, object dataItem)
		{
			this.owner = owner;
			// A DataRecord passed as the item is ignored, so records do not nest and DataItem
			// stays null.
			if (dataItem != null && !(dataItem is DataRecord))
				this.dataItem = dataItem;
		}

		public DataRecordCollection OwnerCollection
		{
			get { return this.owner; }
		}

		public virtual object DataItem
		{
			get { return this.dataItem; }
			set
			{
				dataItem = value;
				// Dropping the view state makes later reads go to the new item instead of stale
				// saved values.
				_viewState = null;
			}
		}

		public virtual object[] DataKey
		{
			get
			{
				DataField[] primaryKeys = OwnerCollection.OwnerAdapter.PrimaryKey;
				if (primaryKeys != null)
				{
					// The array is reused when its length still matches the primary key and
					// reallocated otherwise; either way every entry is refreshed from current
					// values. With no primary key, the last assigned array is returned unchanged.
					if (_dataKey == null || _dataKey.Length != primaryKeys.Length)
					{
						_dataKey = new object[primaryKeys.Length];
						for (int i = 0; i < primaryKeys.Length; i++)
							_dataKey[i] = GetValue(primaryKeys[i]);
					}
					else
					{
						for (int i = 0; i < primaryKeys.Length; i++)
							_dataKey[i] = GetValue(primaryKeys[i]);
					}
				}
				return _dataKey;
			}
			set
			{
				_dataKey = value;
			}
		}

		public virtual int DataSourceIndex
		{
			get { return _dataSourceIndex; }
			set { _dataSourceIndex = value; }
		}

		public virtual object GetValue(DataField field)
		{
			return GetValue(field.Name);
		}

		public virtual object GetValue(string fieldName)
		{
			if (DataItem == null && HasViewState)
				return ViewState[fieldName];

			// An unknown field name returns null rather than raising an error.
			PropertyDescriptor prop = TypeDescriptor.GetProperties(DataItem)[fieldName];
			if (prop == null)
				return null;
			return prop.GetValue(DataItem);
		}

		internal void SetValue(string fieldName, object value)
		{
			if (DataItem == null && HasViewState)
			{
				ViewState[fieldName] = value;
				return;
			}

			if (DataItem != null)
			{
				PropertyDescriptorCollection propCollection = TypeDescriptor.GetProperties(DataItem);
				propCollection[fieldName].SetValue(DataItem, value);
			}
		}

		public virtual object[] GetValues(string[] fieldNames)
		{
			object[] values = new object[fieldNames.Length];
			for (int i = 0; i < fieldNames.Length; i++)
				values[i] = GetValue(fieldNames[i]);

			return values;
		}

		public int CompareTo(object obj)
		{
			DataRecord comparableRecord = obj as DataRecord;

			// When both items are IComparable, they decide the order directly and the sort fields
			// are not consulted.
			if (this.DataItem is IComparable && comparableRecord.DataItem is IComparable)
				return ((IComparable)this.DataItem).CompareTo(comparableRecord.DataItem);

			SortableRecordsCollection collec = OwnerCollection as SortableRecordsCollection;
			if (collec == null || collec.SortedRecords == null)
				return 0;

			int result = 0;
			int i = 0;
			// Sort fields are tried in order until one differs, and a descending field negates its
			// result. Example: fields (City ascending, Age descending) and records (Oslo, 30) and
			// (Oslo, 40). City compares 0 and Age compares -1, which is negated to 1, so the first
			// record sorts after the second.
			while (result == 0 && i < collec.SortedRecords.Length)
			{
				SortedRecord sortedRecord = collec.SortedRecords[i++];
				object leftObj = GetValue(sortedRecord.FieldName);
				object rightObj = comparableRecord.GetValue(sortedRecord.FieldName);
				result = Comparer.Default.Compare(leftObj, rightObj);

				if (sortedRecord.SortDirection == SortDirection.Descending)
					result = - result;
			}

			return result;
		}

		#region Viewstate
		protected StateBag ViewState
		{
			get
			{
				if (this._viewState == null)
					this._viewState = new StateBag();
				return this._viewState;
			}
		}

		protected bool HasViewState
		{
			// Becomes true the first time the ViewState getter runs, including through
			// TrackViewState or IsTrackingViewState; setting DataItem makes it false again.
			get { return _viewState != null; }
		}

		protected virtual void LoadViewState(object state)
		{
			((IStateManager)ViewState).LoadViewState(state);
		}

		protected virtual object SaveViewState()
		{
			if (DataItem != null)
			{
				// The bag is cleared and refilled from the live item, so the saved state mirrors
				// the item's current property values.
				ViewState.Clear();
				PropertyDescriptorCollection props = TypeDescriptor.GetProperties(DataItem);
				foreach (PropertyDescriptor prop in props)
				{
					ViewState[prop.Name] = prop.GetValue(DataItem);
				}
			}

			return ((IStateManager)ViewState).SaveViewState();
		}

		protected virtual void TrackViewState()
		{
			((IStateManager)ViewState).TrackViewState();
		}
		#endregion

		#region IStateManager implementation
		bool IStateManager.IsTrackingViewState
		{
			get { return ((IStateManager)ViewState).IsTrackingViewState; }
		}

		void IStateManager.LoadViewState(object state)
		{
			LoadViewState(state);
		}

		object IStateManager.SaveViewState()
		{
			return SaveViewState();
		}

		void IStateManager.TrackViewState()
		{
			TrackViewState();
		}
		#endregion
	}
}
