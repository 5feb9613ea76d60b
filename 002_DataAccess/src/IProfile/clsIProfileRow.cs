/*
 * Holds one profile row as plain fields: an id, a profile type id with its own null flag, a page
 * string and a set of permission flags. The concrete row class only adds a public constructor over
 * the abstract base.
 */
using System.Data.OleDb;
using DataAccess.Common;
using SystemSettings;

namespace DataAccess.IProfile
{
	public abstract class clsIProfileRow_Base
	{
		private long _id;
		private int _profileTypeId;
		private string _page;
		private bool _allowDirectUpdate;
		private bool _allowRequest;
		private bool _allowDelete;
		private bool _allowPersonalUpdate;
		private bool _allowEmergencyUpdate;
		private bool _allowContactsUpdate;
		private bool _allowAbsencesUpdate;
		private bool _allowHolidaysUpdate;
		/// <summary>
		/// Starts true so a new row reports no profile type until the setter runs, because the int
		/// field alone defaults to 0 and cannot show absence.
		/// </summary>
		private bool _profileTypeIdNull = true;
		
		public clsIProfileRow_Base() { }

		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public int ProfileTypeId
		{
			get { return _profileTypeId; }
			set
			{
				// Setting any value, including 0, clears the null flag.
				_profileTypeIdNull = false;
				_profileTypeId = value;
			}
		}

		public bool IsProfileTypeIdNull
		{
			get { return _profileTypeIdNull; }
			// Setting this back to true marks the type as null but keeps the last stored id in
			// place.
			set { _profileTypeIdNull = value; }
		}

		public string Page
		{
			get { return _page; }
			set { _page = value; }
		}

		public bool AllowDirectUpdate
		{
			get { return _allowDirectUpdate; }
			set { _allowDirectUpdate = value; }
		}

		public bool AllowRequest
		{
			get { return _allowRequest; }
			set { _allowRequest = value; }
		}

		public bool AllowDelete
		{
			get { return _allowDelete; }
			set { _allowDelete = value; }
		}

		public bool AllowPersonalUpdate
		{
			get { return _allowPersonalUpdate; }
			set { _allowPersonalUpdate = value; }
		}

		public bool AllowEmergencyUpdate
		{
			get { return _allowEmergencyUpdate; }
			set { _allowEmergencyUpdate = value; }
		}

		public bool AllowContactsUpdate
		{
			get { return _allowContactsUpdate; }
			set { _allowContactsUpdate = value; }
		}

		public bool AllowAbsencesUpdate
		{
			get { return _allowAbsencesUpdate; }
			set { _allowAbsencesUpdate = value; }
		}

		public bool AllowHolidaysUpdate
		{
			get { return _allowHolidaysUpdate; }
			set { _allowHolidaysUpdate = value; }
		}
	}

	public class clsIProfileRow : clsIProfileRow_Base
	{
		public clsIProfileRow() : base() { }
	}



}
