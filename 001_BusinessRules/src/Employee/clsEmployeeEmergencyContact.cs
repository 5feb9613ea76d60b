/*
 * Holds one emergency contact in plain fields, filled by setters or from a data reader row, and
 * passes them to clsEmployeeEmergencyContactDB to insert, update or list. The values live in the
 * object itself, not in a data row. Every string starts as "", so a read returns null only if a
 * setter stored null. Add and Update each create their own data-access object and pass the fields
 * by position. GetAllEmergencyContacts reads each row for an employee into a list and closes the
 * reader in finally.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DataAccess.Employee;

namespace BusinessRules.Employee
{
	public class clsEmployeeEmergencyContact : BusinessRules.Common.clsBusinessBase
	{
		#region Variables
		/// <summary>
		/// Numeric fields default to 0 until set or read from a reader.
		/// </summary>
		long l_Id;
		long l_Empid;
		long l_Relationship;
		
		/// <summary>
		/// Neither the reader constructor nor Add touches Type, and only Update sends it; Notes
		/// works the same way.
		/// </summary>
		string l_Type = "";
		string l_Name = "";
		string l_Address1 = "";
		string l_Address2 = "";
		string l_Address3 = "";
		string l_Address4 = "";
		string l_Postcode = "";
		string l_Telephone1 = "";
		string l_Telephone2 = "";
		string l_MobilePhone = "";
		string l_Notes = "";

		#endregion

		#region Properties
		public long Id
		{
			get
			{
				return l_Id;
			}
			set
			{
				l_Id = value;
			}
		}
		public long Empid
		{
			get
			{
				return l_Empid;
			}
			set
			{
				l_Empid = value;
			}
		}
		public string Type
		{
			get
			{
				return l_Type;
			}
			set
			{
				l_Type = value;
			}
		}
		public string Name
		{
			get
			{
				return l_Name;
			}
			set
			{
				l_Name = value;
			}
		}
		public long Relationship
		{
			get
			{
				return l_Relationship;
			}
			set
			{
				l_Relationship = value;
			}
		}
		public string Address1
		{
			get
			{
				return l_Address1;
			}
			set
			{
				l_Address1 = value;
			}
		}
		public string Address2
		{
			get
			{
				return l_Address2;
			}
			set
			{
				l_Address2 = value;
			}
		}
		public string Address3
		{
			get
			{
				return l_Address3;
			}
			set
			{
				l_Address3 = value;
			}
		}
		public string Address4
		{
			get
			{
				return l_Address4;
			}
			set
			{
				l_Address4 = value;
			}
		}
		public string Postcode
		{
			get
			{
				return l_Postcode;
			}
			set
			{
				l_Postcode = value;
			}
		}
		public string Telephone1
		{
			get
			{
				return l_Telephone1;
			}
			set
			{
				l_Telephone1 = value;
			}
		}
		public string Telephone2
		{
			get
			{
				return l_Telephone2;
			}
			set
			{
				l_Telephone2 = value;
			}
		}
		public string MobilePhone
		{
			get
			{
				return l_MobilePhone;
			}
			set
			{
				l_MobilePhone = value;
			}
		}
		public string Notes
		{
			get
			{
				return l_Notes;
			}
			set
			{
				l_Notes = value;
			}
		}
		/// <summary>
		/// Joins with a bare comma and keeps empty parts, e.g. "A,,C," when Address2 and Address4
		/// are empty.
		/// </summary>
		public string CompleteAddress
		{
			get
			{
				return string.Format("{0},{1},{2},{3}", this.Address1, this.Address2, this.Address3, this.Address4);
			}
		}
		#endregion

		#region Constructors
		public clsEmployeeEmergencyContact(IDataReader dr)
		{
			// id and calrinixID are read with no null check, so these columns must be non-null
			// integers; they are widened to long.
			l_Id = dr.GetInt32(dr.GetOrdinal("id"));
			l_Empid = dr.GetInt32(dr.GetOrdinal("calrinixID"));

			// Every other column is optional: a null leaves the field at its default of "" or 0.
			if (!dr.IsDBNull(dr.GetOrdinal("Name")))
			{
				l_Name = dr.GetString(dr.GetOrdinal("Name"));
			}
			if (!dr.IsDBNull(dr.GetOrdinal("RelationID")))
			{
				// Read through the indexer and Convert.ToInt32, so any numeric column type that
				// converts is accepted.
				l_Relationship = Convert.ToInt32(dr["RelationID"]);
			}
			if (!dr.IsDBNull(dr.GetOrdinal("Address1")))
			{
				l_Address1 = dr.GetString(dr.GetOrdinal("Address1"));
			}
			if (!dr.IsDBNull(dr.GetOrdinal("Address2")))
			{
				l_Address2 = dr.GetString(dr.GetOrdinal("Address2"));
			}
			if (!dr.IsDBNull(dr.GetOrdinal("Address3")))
			{
				l_Address3 = dr.GetString(dr.GetOrdinal("Address3"));
			}
			if (!dr.IsDBNull(dr.GetOrdinal("Address4")))
			{
				l_Address4 = dr.GetString(dr.GetOrdinal("Address4"));
			}
			if (!dr.IsDBNull(dr.GetOrdinal("Postcode")))
			{
				l_Postcode = dr.GetString(dr.GetOrdinal("Postcode"));
			}
			// The Telephone and WorkPhone columns fill Telephone1 and Telephone2.
			if (!dr.IsDBNull(dr.GetOrdinal("Telephone")))
			{
				l_Telephone1 = dr.GetString(dr.GetOrdinal("Telephone"));
			}
			if (!dr.IsDBNull(dr.GetOrdinal("WorkPhone")))
			{
				l_Telephone2 = dr.GetString(dr.GetOrdinal("WorkPhone"));
			}
			if (!dr.IsDBNull(dr.GetOrdinal("MobilePhone")))
			{
				l_MobilePhone = dr.GetString(dr.GetOrdinal("MobilePhone"));
			}
		}

		public clsEmployeeEmergencyContact()
		{

		}

		#endregion

		#region Methods

		public void Add(bool firstContact)
		{
			DataAccess.Employee.clsEmployeeEmergencyContactDB pcon = new clsEmployeeEmergencyContactDB();

            //Generate Next ID
			int new_Id = 0;
			// The id comes from GetNextId, and when firstContact is false one is added, e.g. 10
			// becomes 11.
			if (firstContact)
			{
				new_Id = pcon.GetNextId("EmployeeEmergencyContact");
			}
            
			else
			{
				new_Id = pcon.GetNextId("EmployeeEmergencyContact") + 1;
			}
			// Type and Notes are not passed, so a new contact is added without them.
			pcon.Add(new_Id, this.l_Empid, this.l_Name, l_Relationship,
				this.l_Address1, this.l_Address2, this.l_Address3, this.l_Address4,
				this.l_Postcode, this.l_Telephone1, l_Telephone2, l_MobilePhone);

		}
		/// <summary>
		/// Update
		/// </summary>
		/// <param name="contactId"></param>
		public void Update(Int64 contactId)
		{
			// Uses the contactId argument rather than this object's Id, and, unlike Add, also
			// sends Type and Notes.
			DataAccess.Employee.clsEmployeeEmergencyContactDB pcon = new clsEmployeeEmergencyContactDB();
			pcon.Update(contactId, this.l_Empid, this.l_Type, this.l_Name, l_Relationship,
				this.l_Address1, this.l_Address2, this.l_Address3, this.l_Address4,
				this.l_Postcode, this.l_Telephone1, l_Telephone2, l_MobilePhone, l_Notes);
		}

		/// <summary>
		/// Returns an empty list when the employee has no rows; if a read fails, the reader is
		/// closed before the exception passes on.
		/// </summary>
		public static List<clsEmployeeEmergencyContact> GetAllEmergencyContacts(long empId)
		{
			clsEmployeeEmergencyContactDB pCDB = new clsEmployeeEmergencyContactDB();
			IDataReader dr = null;
			List<clsEmployeeEmergencyContact> list = new List<clsEmployeeEmergencyContact>();
			try
			{
				dr = pCDB.GetAllEmergencyContacts(empId);
				while (dr.Read())
				{
					list.Add(new clsEmployeeEmergencyContact(dr));
				}
				return list;
			}
			finally
			{
				if (dr != null)
				{
					// Closes the reader only if it is still open.
					if (!dr.IsClosed)
					{
						dr.Close();
					}
					dr = null;
				}
			}
		}
		#endregion
    }
}
