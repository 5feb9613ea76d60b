/*
 * Pages through the adapter's source rows and skips any row that fails the adapter's FilterRecord.
 * The first GetNextRecord call passes null, which starts the collection at
 * SelectArguments.StartRowIndex. Each later call passes the record returned last, and paging stops
 * after MaximumRows. Both GetNextRecord and Count use the enumerator from GetOriginalEnumerator.
 * MoveSource counts each advance in sourcePosition so that Count, which must scan that same
 * enumerator, can put it back afterwards.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Infragistics.Web.UI.Framework.Data;
using System.Collections;



namespace Infragistics.Web.UI.Framework.Data
{
    public class FilterableRecordsCollection : PageableRecordsCollection
    {
        #region Private Members
        /// <summary>
        /// Position among matching rows. It starts at StartRowIndex and rises by one for each
        /// returned record, and the MaximumRows check uses it.
        /// </summary>
        int currentIndex;
        /// <summary>
        /// Number of MoveNext calls made on the source enumerator since the last reset, counting
        /// rows that were filtered out.
        /// </summary>
        int sourcePosition;
        #endregion

        public FilterableRecordsCollection(DataSourceAdapter adapter)
            : base(adapter)
        { }

        public override int Count
        {
            get
            {
                // With no filter the base count is used unchanged. With a filter, every source row
                // is scanned and tested.
                if (this.OwnerAdapter.FilterRecord == null)
                    return base.Count;

                int count = 0;

                IEnumerator etor = this.GetOriginalEnumerator();
                etor.Reset();
                while (etor.MoveNext())
                {
                    DataRecord record = new DataRecord(this, etor.Current);
                    if (this.OwnerAdapter.FilterRecord.CompareTo(record) == 0)
                        count++;
                }
                // Put the shared enumerator back where GetNextRecord left it.
                etor.Reset();
                for (int i = 0; i < this.sourcePosition; i++)
                    etor.MoveNext();
                return count;
            }
        }

        /// <summary>
        /// Returns the next matching record, or null at the end, when the page is full, or when
        /// record is not the one returned last.
        /// </summary>
        public override DataRecord GetNextRecord(DataRecord record)
        {
            IEnumerator etor = this.GetOriginalEnumerator();
            if (etor == null)
                return null;

            
            // A null record restarts from the beginning and skips StartRowIndex matching rows.
            // Rows that fail the filter do not count toward that skip.
            if (record == null)
            {
                etor.Reset();
                this.sourcePosition = 0;
                this.currentIndex = 0;
                if (this.SelectArguments.StartRowIndex > 0)
                {
                    this.currentIndex = this.SelectArguments.StartRowIndex;
                    int start = this.currentIndex;
                    // For example, with StartRowIndex 3, the loop advances until three matching
                    // rows have been passed, so the fourth match is the first one returned.
                    while(start > 0 && this.MoveSource(etor))
                    {
                        if (OwnerAdapter.FilterRecord != null)
                        {
                            Current = new DataRecord(this, etor.Current);
                            if (OwnerAdapter.FilterRecord.CompareTo(Current) != 0)
                            {
                                continue;
                            }
                        }
                        start--;
                    }
                }
            }
            else
                if (Current != record)
                    return null;

            // Page limit. With StartRowIndex 10 and MaximumRows 5, currentIndex runs from 10 to 15
            // and the sixth call returns null. A non-null record that differs from Current has
            // already returned null just above.
            if (this.SelectArguments.MaximumRows > 0 &&
                this.currentIndex - this.SelectArguments.StartRowIndex >=
                this.SelectArguments.MaximumRows)
                return null;

            // Advances at least once and then keeps going until a row matches or the source runs
            // out.
            if (this.MoveSource(etor))
            {
                bool result = true;
                do
                {
                    Current = new DataRecord(this, etor.Current);
                    if (OwnerAdapter.FilterRecord == null || OwnerAdapter.FilterRecord.CompareTo(Current) == 0)
                        break;
                    result = this.MoveSource(etor);
                } while (result);
                
                // result is false only when the source ended without a match.
                if (result)
                {
                    this.currentIndex++;
                    return Current;
                }

            }
            return null;
        }

        /// <summary>
        /// Every advance of the source goes through here so that sourcePosition stays equal to the
        /// enumerator's real position.
        /// </summary>
        private bool MoveSource(IEnumerator etor)
        {
            this.sourcePosition++;
            return etor.MoveNext();
        }
    }
}
