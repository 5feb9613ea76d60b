/*
 * Holds the buffered DataRecords for SortableRecordsCollection. An ArrayList keeps their order,
 * and a Hashtable maps each record's DataKey to the record. Add, Insert, RemoveAt and the integer
 * indexer update both stores together, while records with a null DataKey live only in the
 * ArrayList. Sort reorders the ArrayList when the owner has a sort expression. A single nested
 * SortableRecordsEnumerator reads the ArrayList by index, so it sees the current order and
 * contents.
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
    internal class SortableRecordsList : IList<DataRecord>, IDictionary<object[], DataRecord>
    {
        #region Private Members
        SortableRecordsCollection owner;
        /// <summary>
        /// Keys are object[] arrays, which Hashtable compares by reference, so a lookup finds a
        /// record only through the same array instance as its DataKey.
        /// </summary>
        Hashtable _hastable = new Hashtable();
        /// <summary>
        /// Holds every record in order, including those without a DataKey. Count and the integer
        /// indexer read from it.
        /// </summary>
        ArrayList _arrayList = new ArrayList();
        #endregion

        public SortableRecordsList(SortableRecordsCollection owner)
        {
            this.owner = owner;
        }

        public SortableRecordsCollection Owner
        {
            get { return this.owner; }
        }

        /// <summary>
        /// Created on first use and then returned by every GetEnumerator call.
        /// </summary>
        SortableRecordsEnumerator enumerator;
        public void Sort()
        {
            // ArrayList.Sort with no comparer orders the DataRecord items by how they compare to
            // each other. With no sort expression, source order is kept.
            if (Owner.SortedRecords != null)
                _arrayList.Sort();
        }

        public int IndexOf(DataRecord item)
        {
            return this._arrayList.IndexOf(item);
        }

        public void Insert(int index, DataRecord item)
        {
            this._arrayList.Insert(index, item);
            // Hashtable.Add throws when the key is already present, so two records sharing one
            // DataKey array cannot both be inserted. In that case the list insert has already
            // happened.
            if (item.DataKey != null)
                this._hastable.Add(item.DataKey, item); 
        }

        public void RemoveAt(int index)
        {
            // Removes the key mapping before the list entry, while the record can still be read at
            // that index.
            if (this[index].DataKey != null)
                this._hastable.Remove(this[index].DataKey);
            this._arrayList.RemoveAt(index);
        }

        public DataRecord this[int index]
        {
            get
            {
                return this._arrayList[index] as DataRecord;
            }
            set
            {
                object[] keyValue;
                // Drops the old record's key mapping before the new record takes its slot and adds
                // its own key.
                keyValue = this[index].DataKey;
                if (keyValue != null)
                    this._hastable.Remove(keyValue);

                this._arrayList[index] = value;
                keyValue = value.DataKey;
                if (keyValue != null)
                    this._hastable.Add(keyValue, value);
            }
        }

        public void Add(DataRecord item)
        {
            this._arrayList.Add(item);
            if (item.DataKey != null)
                this._hastable.Add(item.DataKey, item);
        }

        public void  Clear()
        {
            this._arrayList.Clear();
            this._hastable.Clear();
        }

        public bool Contains(DataRecord item)
        {
            // Looks the record up by DataKey only, so it reports true for any record sharing that
            // key. A record with a null DataKey is looked up in the list instead.
            if (item.DataKey == null)
                return this._arrayList.Contains(item);
            return this._hastable.Contains(item.DataKey);
        }

        public void CopyTo(DataRecord[] array, int arrayIndex)
        {
        }

        public int Count
        {
            get { return this._arrayList.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(DataRecord item)
        {
            // Returns true whether or not the item was in the list.
            this._arrayList.Remove(item);
            if (item.DataKey != null)
                this._hastable.Remove(item.DataKey);
            return true;
        }

        /// <summary>
        /// Always returns the same enumerator object. Callers share its position and must call
        /// Reset to start over; SortableRecordsCollection.GetNextRecord relies on this to go on
        /// from the record it returned last.
        /// </summary>
        public IEnumerator<DataRecord> GetEnumerator()
        {
            if (this.enumerator == null)
                this.enumerator = new SortableRecordsEnumerator(this);
            return this.enumerator;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator comes from the owning collection, not from this list.
            return this.Owner.GetEnumerator();
        }
        #region IDictionary<object[],DataRecord> Members

        public void Add(object[] key, DataRecord value)
        {
        }

        public bool ContainsKey(object[] key)
        {
            // Succeeds only for the same array instance that was stored, because of reference
            // comparison.
            return this._hastable.ContainsKey(key);
        }

        public ICollection<object[]> Keys
        {
            get { return null; }
        }

        public bool Remove(object[] key)
        {
            // Looks up the record before removing its key. It then removes that record from the
            // ordered list and returns true in every case.
            DataRecord dr = this[key];
            if (key != null)
                this._hastable.Remove(key);
            this._arrayList.Remove(dr);
            return true;
        }

        public bool TryGetValue(object[] key, out DataRecord value)
        {
            value = null;

            return false;
        }

        public ICollection<DataRecord> Values
        {
            get { return null; }
        }

        public DataRecord this[object[] key]
        {
            get
            {
                return this._hastable[key] as DataRecord;
            }
            set
            {
                // Replaces the record already mapped to key at the same list position, so the
                // order is kept.
                int index = this._arrayList.IndexOf(this._hastable[key]);
                this._hastable[key] = value;
                this._arrayList[index] = value;
            }
        }

        #endregion

        #region ICollection<KeyValuePair<object[],DataRecord>> Members

        public void Add(KeyValuePair<object[], DataRecord> item)
        {
            
        }

        public bool Contains(KeyValuePair<object[], DataRecord> item)
        {
            return false;
        }

        public void CopyTo(KeyValuePair<object[], DataRecord>[] array, int arrayIndex)
        {
            
        }

        public bool Remove(KeyValuePair<object[], DataRecord> item)
        {
            return false;
        }

        #endregion

        #region IEnumerable<KeyValuePair<object[],DataRecord>> Members

        IEnumerator<KeyValuePair<object[], DataRecord>> IEnumerable<KeyValuePair<object[], DataRecord>>.GetEnumerator()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Walks the owner list by index. Because it reads the list on each MoveNext, records added
        /// after enumeration starts still appear.
        /// </summary>
        private class SortableRecordsEnumerator : System.Collections.Generic.IEnumerator<DataRecord>
        {
            SortableRecordsList owner;
            /// <summary>
            /// -1 means before the first record. Reset returns here.
            /// </summary>
            int index = -1;
            DataRecord current;

            public SortableRecordsEnumerator(SortableRecordsList owner)
            {
                this.owner = owner;
            }

            public object Current
            {
                get { return this.current; }
            }

            public bool MoveNext()
            {
                // Advances only while a further item exists. At the end, index and current stay on
                // the last record.
                if (this.index < this.owner.Count - 1)
                {
                    this.current = this.owner[++this.index];
                    return true;
                }
                return false;
            }

            public void Reset()
            {
                // Clears current as well, so Current reads null until the next MoveNext.
                this.index = -1;
                this.current = null;
            }

            DataRecord IEnumerator<DataRecord>.Current
            {
                get { return this.current; }
            }

            void IDisposable.Dispose()
            {
            
            }
        }
   }
}
