/*
 * Extends BaseData with a calrinix id, start and end dates and notes, and folds these into
 * equality, hashing and copying on top of the base class's own. A new instance starts with today's
 * date as its start date, DateTime.MinValue as its end date and empty notes.
 */
using System;

namespace Calrinix.Data {
	public abstract class BaseExtendedData : BaseData {

		/// <summary>
		/// public constructor
		/// </summary>
		public BaseExtendedData() : base() {}

        /// <summary>
        /// returns true if both objects are equivalent
        /// </summary>
        public override bool Equals(object obj) 
        {
            // Returns true only when base.Equals agrees and obj is a BaseExtendedData with the
            // same four values; notes compare by string content.
            bool equal = false;
            if (base.Equals(obj))
            {
                BaseExtendedData myObj = obj as BaseExtendedData;
                if (myObj != null) 
                {
                    equal = (this.getCalrinixID() == myObj.getCalrinixID() &&
                        this.getStartDate() == myObj.getStartDate() && 
                        this.getEndDate() == myObj.getEndDate() &&
                        this.getNotes() == myObj.getNotes());
                }
            }
            return equal;
        }
        /// <summary>
        /// get hash code
        /// </summary>
        /// <returns></returns>
        public override  int GetHashCode() 
        {
            // Folds the 64-bit calrinixID into 32 bits by XORing its low and high halves; for
            // 0x100000002 that gives 2 ^ 1 = 3.
            return base.GetHashCode() ^
                (int) this.calrinixID ^
                (int)(this.calrinixID >> 0x20) ^
                this.startDate.GetHashCode() ^
                this.endDate.GetHashCode() ^
                this.notes.Length;
        }


        /// <summary>
		/// transfers data into passed object
		/// </summary>
		public void CopyTo(BaseExtendedData data) {
			// Copies the base fields first, then the four added here; a null target is left alone.
			if (data != null) {
				base.CopyTo(data);

				data.setCalrinixID(this.getCalrinixID());
				data.setStartDate(this.getStartDate());
				data.setEndDate(this.getEndDate());
				data.setNotes(this.getNotes());
			}
		}

		private long calrinixID;
		public long getCalrinixID() { return this.calrinixID; }
		public void setCalrinixID(long id) { this.calrinixID = id; }

		private DateTime startDate = DateTime.Today;
		public DateTime getStartDate() { return this.startDate; }
		public void setStartDate(DateTime date) { this.startDate = date; }

		private DateTime endDate = DateTime.MinValue;
		public DateTime getEndDate() { return this.endDate; }
		public void setEndDate(DateTime date) { this.endDate = date; }

		private string notes = string.Empty;
		public string getNotes() { return this.notes; }
		public void setNotes(string txt) { this.notes = txt; }
	}
}
