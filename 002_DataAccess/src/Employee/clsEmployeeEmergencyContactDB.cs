/*
 * Writes and reads emergency contact rows in EmployeeEmergencyContact, where calrinixID holds the
 * employee id. Every statement uses positional ? placeholders, so values bind in the order they
 * are added and the names passed to AddParameter serve only as labels. Add inserts a row marked as
 * main contact, Update rewrites one row's details by id, and GetAllEmergencyContacts returns a
 * reader over all contacts of one employee.
 */
using System;
using System.Data;
using DataAccess.Common;

namespace DataAccess.Employee 
{
	public class clsEmployeeEmergencyContactDB : clsBaseDB
	{
		public const string _TableName = "EmployeeEmergencyContact";

        /// <summary>
        /// The caller supplies the row id, and nothing here generates one. telephone1 fills the
        /// telephone column and telephone2 fills workPhone.
        /// </summary>
        public void Add(Int64 id, Int64 empid, string name, Int64 relationship, string address1, string address2, string address3, string address4, string postcode, string telephone1, string telephone2, string mobilePhone)
		{
			string sql = "INSERT INTO EmployeeEmergencyContact([id], [calrinixID], [name], [relationID], [address1], [address2], [address3], [address4], [postcode], [telephone], [workPhone], [mobilePhone], [mainContact])\r\n\t\t\t\tVALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)" ;

			IDbCommand dbcom = CreateCommand(sql) ;
			// Keep these calls in the same order as the column list, one per placeholder, thirteen
			// in all.
			AddParameter(dbcom,"id",DbType.Int32, id);
			AddParameter(dbcom,"calrinixID",DbType.Int32, empid);
			AddParameter(dbcom,"name",DbType.String, name);
			AddParameter(dbcom,"relationID",DbType.Int32, relationship);
			AddParameter(dbcom,"address1",DbType.String, address1);
			AddParameter(dbcom,"address2",DbType.String, address2);
			AddParameter(dbcom,"address3",DbType.String, address3);
			AddParameter(dbcom,"address4",DbType.String, address4);
			AddParameter(dbcom,"postcode",DbType.String, postcode);
			AddParameter(dbcom,"telephone1",DbType.String, telephone1);
			AddParameter(dbcom,"telephone2",DbType.String, telephone2);
			AddParameter(dbcom,"mobilePhone",DbType.String, mobilePhone);
			// This is the thirteenth placeholder, and every contact added here is stored with
			// mainContact set from true.
			AddParameter(dbcom,"mainContact",DbType.Int32, true);
			

			try
			{
				// The affected-row count from ExecuteNonQuery is discarded, so an insert that
				// changes no rows is not reported.
				dbcom.ExecuteNonQuery();
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}

        public void Update(Int64 id, Int64 empid, string type, string name, Int64 relationship, string address1, string address2, string address3, string address4, string postcode, string telephone1, string telephone2, string mobilePhone, string notes)
		{
			// Only the contact row matched by id changes; calrinixID and mainContact keep their stored
			// values.
			string sql =	"UPDATE EmployeeEmergencyContact \r\n                SET [name]=?, \r\n                    [relationID]=?,\r\n                    [address1]=?,\r\n                    [address2]=?,\r\n                    [address3]=?,\r\n                    [address4]=?,\r\n                    [postcode]=?,\r\n                    [telephone]=?,\r\n                    [workPhone]=?,\r\n                    [mobilePhone]=?\r\n                WHERE\r\n                    [id]=? ";

			
	
			IDbCommand dbcom = CreateCommand(sql) ;

			// Parameters follow the SET list and then the WHERE key, eleven in all, with id added
			// last to match the final placeholder. The label "relationship" differs from the
			// relationID column, but only the order counts.
			AddParameter(dbcom,"name",DbType.String, name);
			AddParameter(dbcom,"relationship",DbType.Int32, relationship);
			AddParameter(dbcom,"address1",DbType.String, address1);
			AddParameter(dbcom,"address2",DbType.String, address2);
			AddParameter(dbcom,"address3",DbType.String, address3);
			AddParameter(dbcom,"address4",DbType.String, address4);
			AddParameter(dbcom,"postcode",DbType.String, postcode);
			AddParameter(dbcom,"telephone1",DbType.String, telephone1);
			AddParameter(dbcom,"telephone2",DbType.String, telephone2);
			AddParameter(dbcom,"mobilePhone",DbType.String, mobilePhone);
			AddParameter(dbcom,"id",DbType.Int32, id);

			try
			{
				// If no row has this id, the update changes zero rows and returns without error.
				dbcom.ExecuteNonQuery();
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}

        public IDataReader GetAllEmergencyContacts(Int64 empId)
		{
			// SELECT * returns every column in table order, so callers that read by ordinal depend
			// on the table layout.
			string sql = "SELECT *\r\n\t\t\t\tFROM\tEmployeeEmergencyContact\r\n\t\t\t\tWHERE\t[calrinixID]=?";

			IDbCommand dbcom = CreateCommand(sql) ;
			
			AddParameter(dbcom,"EmpId",DbType.Int32, empId);
			
			return ExecuteReader(dbcom);
		}
	}
}
