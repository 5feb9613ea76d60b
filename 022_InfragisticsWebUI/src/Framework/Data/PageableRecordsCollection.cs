/*
 * Returns one page of records. A fresh walk skips StartRowIndex items, then hands out at most
 * MaximumRows records, wrapping each raw item in a new DataRecord.
 */
using System.Collections;

namespace Infragistics.Web.UI.Framework.Data
{
	public class PageableRecordsCollection: DataRecordCollection
	{
		private int currentIndex;

		public PageableRecordsCollection(DataSourceAdapter adapter)
			: base( adapter )
		{
		}

		public override DataRecord GetNextRecord(DataRecord record)
		{
			IEnumerator enumerator = GetOriginalEnumerator();
			if (enumerator == null)
				return null;

			if (record == null)
			{
				enumerator.Reset();

				currentIndex = 0;
				if (SelectArguments.MaximumRows > 0 && SelectArguments.StartRowIndex > 0)
				{
					currentIndex = SelectArguments.StartRowIndex;
					// Example: StartRowIndex 20 with MaximumRows 10 skips items 0 to 19 and
					// returns items 20 to 29. With MaximumRows 0, nothing is skipped or limited.
					for (int i = currentIndex; (i-- > 0) && enumerator.MoveNext(););
				}
			}
			else if (Current != record)
			{
				return null;
			}

			if (SelectArguments.MaximumRows > 0 && (currentIndex - SelectArguments.StartRowIndex) >= SelectArguments.MaximumRows)
				return null;

			if (enumerator.MoveNext())
			{
				currentIndex++;
				return Current = new DataRecord(this, enumerator.Current);
			}
			return null;
		}
	}
}
