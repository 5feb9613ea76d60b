/*
 * Adds sorting to filtered paging. SortableRecordsCollection reads every source row once into a
 * SortableRecordsList, sorts it when a sort expression was given, and then pages through that
 * buffer while applying the adapter's FilterRecord. SortedRecord holds one field name and
 * direction parsed from the sort expression. GetNextRecord reuses the list's single enumerator
 * from call to call, so each call after the first must pass the record the previous call returned.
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
    public class SortedRecord
    {
        string _fieldName;
        SortDirection _sortDirection;

        public SortedRecord(string fieldName, SortDirection sortDirection)
        {
            this._fieldName = fieldName;
            this._sortDirection = sortDirection;
        }

        public string FieldName
        {
            get { return this._fieldName; }
            set { this._fieldName = value; }
        }

        public SortDirection SortDirection
        {
            get { return this._sortDirection; }
            set { this._sortDirection = value; }
        }
    }

    public class SortableRecordsCollection : FilterableRecordsCollection
    {
        #region Private Members
        /// <summary>
        /// Raw sort expression. Setting it through the property also rebuilds _sortedRecords.
        /// </summary>
        string _sortExpression;
        /// <summary>
        /// Buffer of all source rows. In this class it is assigned only on the first GetNextRecord
        /// call and reused afterwards.
        /// </summary>
        SortableRecordsList recordsList;
        /// <summary>
        /// Parsed form of the sort expression, or null when the expression is null or empty.
        /// SortableRecordsList.Sort checks it to decide whether to sort.
        /// </summary>
        SortedRecord[] _sortedRecords;
        /// <summary>
        /// Position among matching rows, used for paging the same way as in the base class.
        /// </summary>
        int currentIndex;
        #endregion
        public SortableRecordsCollection(DataSourceAdapter adapter, string sortExpression)
            : base(adapter)
        {
            this.SortExpression = sortExpression;
        }
        #region Properties
        private SortableRecordsList RecordsList
        {
            get { return this.recordsList; }
            set { this.recordsList = value; }
        }
        public string SortExpression
        {
            get {
                return _sortExpression;
            }
            set {
                // Clears the old parse first, so an empty expression leaves SortedRecords null.
                _sortExpression = value;
                _sortedRecords = null;
                if (!String.IsNullOrEmpty(_sortExpression))
                {
                    // For example, "Name,Age DESC" gives Name ascending and Age descending. Only
                    // an exact " DESC" suffix marks a field as descending, and all other entries
                    // are ascending.
                    string[] sortDirection = _sortExpression.Split(',');
                    _sortedRecords = new SortedRecord[sortDirection.Length];
                    for (int i = 0; i < sortDirection.Length; i++)
                    {
                        string fieldName = sortDirection[i];
                        SortDirection direction = SortDirection.Ascending;
                        
                        if (fieldName.EndsWith(" DESC"))
                        {
                            // Five characters is the length of " DESC".
                            fieldName = fieldName.Substring(0, fieldName.Length - 5);
                            direction = SortDirection.Descending;
                        }
                        _sortedRecords[i] = new SortedRecord(fieldName, direction);
                    }
                }
            }
        }

        public SortedRecord[] SortedRecords
        {
            get { return this._sortedRecords; }
        }
        #endregion

        /// <summary>
        /// Returns the next record in sorted order that passes the filter. Paging works as in
        /// FilterableRecordsCollection, but it reads from the sorted buffer instead of the live
        /// source.
        /// </summary>
        public override DataRecord GetNextRecord(DataRecord record)
        {
            IEnumerator etor;

            // First call only: copies every source row into the buffer and sorts it once.
            if (this.RecordsList == null)
            {
                etor = this.GetOriginalEnumerator();
                if (etor == null)
                    return null;

                this.RecordsList = new SortableRecordsList(this);

                if (record == null)
                {
                    // Reset is allowed to throw on some enumerators, and a failure here is ignored
                    // so that reading goes on from the current position.
                    try
                    {
                        etor.Reset();
                    }
                    catch (Exception)
                    {
                        
                    }
                }

                while(etor.MoveNext())
                {
                    this.RecordsList.Add(new DataRecord(this, etor.Current));
                }

                // Sorting happens before any filtering, so all rows are sorted even though only
                // matching ones are returned.
                this.RecordsList.Sort();
                
            }

            // This is always the same enumerator object, so its position carries over from the
            // previous call.
            IEnumerator<DataRecord> recordsEtor = this.RecordsList.GetEnumerator();
            if (record == null)
            {
                this.currentIndex = 0;
                recordsEtor.Reset();
                // Skips StartRowIndex matching rows, as in the base class.
                if (this.SelectArguments.StartRowIndex > 0)
                {
                    this.currentIndex = this.SelectArguments.StartRowIndex;
                    int start = this.currentIndex;
                    while(start > 0 && recordsEtor.MoveNext())
                    {
                        Current = recordsEtor.Current;
                        if (OwnerAdapter.FilterRecord == null || OwnerAdapter.FilterRecord.CompareTo(Current) == 0)
                        {
                            start--;
                        }
                    }
                }
            }
            else
                if (Current != record)
                    return null;

            // Stops once MaximumRows records have been returned from StartRowIndex on. When
            // MaximumRows is zero or less there is no limit.
            if (this.SelectArguments.MaximumRows > 0 &&
                this.currentIndex - this.SelectArguments.StartRowIndex >=
                this.SelectArguments.MaximumRows)
                return null;

            // Moves forward until a row passes the filter or the buffer ends.
            if (recordsEtor.MoveNext())
            {
                bool result = true;
                do
                {
                    Current = recordsEtor.Current;
                    if (OwnerAdapter.FilterRecord == null || OwnerAdapter.FilterRecord.CompareTo(Current) == 0)
                        break;
                    result = recordsEtor.MoveNext();
                } while (result);

                if (result)
                {
                    this.currentIndex++;
                    // Current already equals this record, so the next call can check that it was
                    // passed back.
                    return recordsEtor.Current;
                }
            }
            return null;
        }
    }
}
