using System;

namespace Calrinix.Data {
	/// <summary>
	/// Base of the data objects: holds the [id] of the row the object was read from
	/// (0 until the object is saved).
	/// </summary>
	public abstract class BaseData {

		protected long id;

		/// <summary>
		/// public constructor
		/// </summary>
		public BaseData() {}

		public long getID() { return this.id; }
		public void setID(long id) { this.id = id; }

		public long ID {
			get { return this.id; }
			set { this.id = value; }
		}

		/// <summary>
		/// returns true if obj is of the same type with the same id
		/// </summary>
		public override bool Equals(object obj) {
			BaseData myObj = obj as BaseData;
			return (myObj != null && myObj.GetType() == this.GetType() && myObj.getID() == this.getID());
		}

		/// <summary>
		/// get hash code
		/// </summary>
		public override int GetHashCode() {
			return (int) this.id ^ (int)(this.id >> 0x20);
		}

		/// <summary>
		/// transfers data into passed object
		/// </summary>
		public void CopyTo(BaseData data) {
			if (data != null) {
				data.setID(this.getID());
			}
		}
	}
}
