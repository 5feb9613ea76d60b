/*
 * Enumerates a DataRecordCollection by asking it for the record after the current one. Records
 * without a DataSourceIndex are numbered consecutively, counting from the select arguments' start
 * row.
 */
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Web.UI.Framework.Data
{
	public class DataRecordsEnumerator: IEnumerator<DataRecord>
	{
		private DataRecordCollection owner;
		private DataRecord _current;

		public DataRecordsEnumerator(DataRecordCollection owner)
		{
			this.owner = owner;
		}

		public DataRecordCollection OwnerCollection
		{
			get { return this.owner; }
		}

		public DataRecord Current
		{
			get { return this._current; }
		}

		public void Dispose()
		{
		}

		object IEnumerator.Current
		{
			get
			{
				return _current;
			}
		}

		public bool MoveNext()
		{
			int sourceIndex = -1;
			// Example: with StartRowIndex 20 the first record gets index 20 and the next 21; if a
			// record already carries an index, numbering continues from it.
			if (Current != null)
				sourceIndex = Current.DataSourceIndex;

			else
				sourceIndex = ( OwnerCollection.SelectArguments.StartRowIndex - 1 );

			_current = OwnerCollection.GetNextRecord(Current);
			if (Current != null && Current.DataSourceIndex == -1)
				Current.DataSourceIndex = (++sourceIndex);

			return (Current != null);
		}

		public void Reset()
		{
			this._current = null;
		}
	}
}
