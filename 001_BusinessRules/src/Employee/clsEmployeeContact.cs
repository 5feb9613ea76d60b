/*
 * Wraps one employee contact row from the data layer in typed properties, saves it to the
 * database, and adds a separate filter class for listing contacts. clsEmployeeContact keeps the
 * row in _DataRow. The id constructor loads that row, and LoadDataRow, Update and Delete each open
 * their own clsBaseDB and close it in finally. Getters turn a missing row or a null column into 0,
 * false, an empty string or null. Setters write straight to the row, so a row must exist before
 * any value is set. clsEmployeeContactSet builds a where clause from its two filter fields and
 * fetches a DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using BusinessRules.Common;
using DataAccess.Common;
using DataAccess.Employee;

namespace BusinessRules.Employee
{
	public class clsEmployeeContact : clsBusinessBase
	{
		#region Fields

		private DataAccess.Employee.clsEmployeeContactRow _DataRow;

		private bool _IsPersisted = true;

		#endregion

		#region Properties

		/// <summary>
		/// Returns _DataRow either way, so it is null after the id constructor finds no matching
		/// row.
		/// </summary>
		private DataAccess.Employee.clsEmployeeContactRow DataRow
		{
			get
			{
				if (_DataRow != null)
				{
					return _DataRow;
				}
				else
				{
					return null;
				}
			}
			set { _DataRow = value; }
		}

		public long Id
		{
			get
			{
				// With no loaded row this reads as 0, which Update also treats as "not yet
				// inserted".
				if (DataRow != null && ! Convert.IsDBNull(DataRow.Id))
				{
					return DataRow.Id;
				}
				else
				{
					return (long) 0;
				}
			}
			// value is a long, so IsDBNull is false for it and the value is always stored; with no
			// row this throws NullReferenceException.
			set
			{
				if (! Convert.IsDBNull(value))
				{
					DataRow.Id = value;
				}
				else
				{
					DataRow.Id = 0;
				}
			}
		}

		public BusinessRules.Employee.clsEmployee Employee
		{
			// Builds a new clsEmployee from Empid on every read, so two reads give two separate
			// objects.
			get
			{
				if (DataRow != null && ! Convert.IsDBNull(DataRow.Empid))
				{
					return new BusinessRules.Employee.clsEmployee(DataRow.Empid);
				}
				else
				{
					return null;
				}
			}
			// Stores only the employee's Id, so a null value throws here.
			set { DataRow.Empid = value.Id; }
		}

		public BusinessRules.SystemTables.clsValidTable ContactType
		{
			get
			{
				// Rebuilds the lookup from the ValidContactType table name and the stored key;
				// setting null clears the key.
				if (DataRow != null && DataRow.ContactType != null)
				{
					return new BusinessRules.SystemTables.clsValidTable(Common.clsValidTableName.Values.ValidContactType.ToString(), DataRow.ContactType);
				}
				else
				{
					return null;
				}
			}
			set
			{
				if (value == null)
				{
					DataRow.ContactType = null;
				}
				else
				{
					DataRow.ContactType = value.Keyfield;
				}
			}
		}

		public string Address1
		{
			get
			{
				if (DataRow != null && DataRow.Address1 != null)
				{
					return DataRow.Address1;
				}
				else
				{
					return string.Empty;
				}
			}
			set { DataRow.Address1 = value; }
		}

		public string Address2
		{
			get
			{
				if (DataRow != null && DataRow.Address2 != null)
				{
					return DataRow.Address2;
				}
				else
				{
					return string.Empty;
				}
			}
			set { DataRow.Address2 = value; }
		}

		public string Address3
		{
			get
			{
				if (DataRow != null && DataRow.Address3 != null)
				{
					return DataRow.Address3;
				}
				else
				{
					return string.Empty;
				}
			}
			set { DataRow.Address3 = value; }
		}

		public string Address4
		{
			get
			{
				if (DataRow != null && DataRow.Address4 != null)
				{
					return DataRow.Address4;
				}
				else
				{
					return string.Empty;
				}
			}
			set { DataRow.Address4 = value; }
		}

		public string CompleteAddress
		{
			// Joins the parts with ", " even when a part is empty, e.g. Address1 "1 High St",
			// Address3 "Town" and the others empty give "1 High St, , Town, ".
			get { return string.Format("{0}, {1}, {2}, {3}", Address1, Address2, Address3, Address4); }
		}

		public string Postcode
		{
			get
			{
				if (DataRow != null && DataRow.Postcode != null)
				{
					return DataRow.Postcode;
				}
				else
				{
					return string.Empty;
				}
			}
			set { DataRow.Postcode = value; }
		}

		public string Telephone
		{
			get
			{
				if (DataRow != null && DataRow.Telephone != null)
				{
					return DataRow.Telephone;
				}
				else
				{
					return string.Empty;
				}
			}
			set { DataRow.Telephone = value; }
		}

		public string MobilePhone
		{
			get
			{
				if (DataRow != null && DataRow.MobilePhone != null)
				{
					return DataRow.MobilePhone;
				}
				else
				{
					return string.Empty;
				}
			}
			set { DataRow.MobilePhone = value; }
		}

		public string Email
		{
			get
			{
				if (DataRow != null && DataRow.Email != null)
				{
					return DataRow.Email;
				}
				else
				{
					return string.Empty;
				}
			}
			set { DataRow.Email = value; }
		}

		public bool MainContact
		{
			get
			{
				if (DataRow != null && ! Convert.IsDBNull(DataRow.MainContact))
				{
					return DataRow.MainContact;
				}
				else
				{
					return false;
				}
			}
			set { DataRow.MainContact = value; }
		}

		/// <summary>
		/// Starts true; only the id constructor sets it to false, when no row matches the id.
		/// </summary>
		public bool IsPersisted
		{
			get { return _IsPersisted; }
			set { _IsPersisted = value; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Creates an empty row so the setters can be used before the first Update.
		/// </summary>
		public clsEmployeeContact()
		{
			try
			{
				_DataRow = new clsEmployeeContactRow();
			}
			catch (ApplicationException ex)
			{
				throw ex;
			}
		}

		public clsEmployeeContact(long InId)
		{
			try
			{
				_DataRow = LoadDataRow(InId);
				if (_DataRow == null)
				{
					_IsPersisted = false;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#endregion

		#region Methods

		#region  Data Access Methods
		/// <summary>
		/// Filters on " Id=" plus the id; a null result from GetRow is what the id constructor
		/// checks for.
		/// </summary>
		private clsEmployeeContactRow LoadDataRow(long InId)
		{
			clsBaseDB db = new clsBaseDB();

			try
			{
				return db.EmployeeContact.GetRow(" Id=" + InId);

			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if (db != null)
				{
					db.Close();
					db.Dispose();
				}
			}
		}

		public void Update(bool IsNew)
		{
			clsBaseDB db = new clsBaseDB();
			try
			{
				clsEmployeeContactRow dr;

				// An Id of 0 forces an insert even when IsNew is false.
				if (DataRow.Id == 0 || IsNew)
				{
					dr = db.EmployeeContact.Insert(DataRow);
				}
				else
				{
					dr = db.EmployeeContact.Update(DataRow);
				}

				// A null result from Insert or Update becomes an ApplicationException named
				// "clsEmployeeContact.Update".
				if (dr == null)
				{
					throw new ApplicationException(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
				}
				// Replaces the held row with the one returned by the data layer, so later reads
				// show the saved values.
				DataRow = dr;
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if (db != null)
				{
					db.Close();
					db.Dispose();
				}
			}
		}

		public void Delete()
		{
			clsBaseDB db = new clsBaseDB();
			try
			{
				// Deletes by the current Id; with no loaded row this is "Id=0". A false result
				// throws an ApplicationException.
				if (!db.EmployeeContact.Delete("Id=" + this.Id))
				{
					throw new ApplicationException(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
				}
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				if (db != null)
				{
					db.Close();
					db.Dispose();
				}
			}
		}

		#endregion

		#endregion

	}


	/// <summary>
	/// Holds list filters; the rows come back as a DataTable, not as clsEmployeeContact objects.
	/// </summary>
	public class clsEmployeeContactSet
	{
		
		#region Properties

		private long _EmployeeId;
		public long EmployeeId
		{
			get { return _EmployeeId; }
			set { _EmployeeId = value; }
		}

		private bool _MainContact;
		public bool MainContact
		{
			get { return _MainContact; }
			set { _MainContact = value; }
		}
		#endregion

		#region Constructors

		public clsEmployeeContactSet(){}
		#endregion

		#region Methods

		#region Data Access Methods

		/// <summary>
		/// GetOrderBy is always empty, so row order is left to the data layer.
		/// </summary>
		public DataTable CreateTable()
		{
			clsBaseDB db = new clsBaseDB();
			try
			{
				return db.EmployeeContact.GetAsDataTable(GetWhere(), GetOrderBy());
			}
			finally
			{
				if (db != null)
				{
					db.Close();
					db.Dispose();
				}
			}
		}
		#endregion

		#region  Private Methods
		private string GetOrderBy()
		{
			return string.Empty;
		}

		/// <summary>
		/// Joins the conditions with AND, e.g. EmployeeId 42 and MainContact true give "elasid=42
		/// AND active&lt;&gt; 0"; with neither set the result is empty.
		/// </summary>
		private string GetWhere()
		{
			string where = string.Empty;

			// IsDBNull is false for a long, so only EmployeeId 0 turns this filter off.
			if (!Convert.IsDBNull(_EmployeeId) && _EmployeeId != 0)
			{
				if(where.Length > 0)
				{
					where += " AND ";
				}
				where += string.Format("elasid={0}", _EmployeeId);
			}

			// When MainContact is true, the filter also requires a nonzero active column.
			if(_MainContact)
			{
				if(where.Length > 0)
				{
					where += " AND ";
				}
				where += "active<> 0";
			}

			return where;
		}

		#endregion

		#endregion
	}


}
