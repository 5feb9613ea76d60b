/*
 * Reads and writes rows of the employeeMedicalContact table over ODBC, turning each row into an
 * EmployeeMedicalContactsData and back. Queries take a command from getCommand and bind positional
 * parameters. They pass the reader to the reader-side mapData, once for a single row or in a loop
 * through getList. Writes bind fields through the command-side mapData, run inside a transaction
 * and close the connection afterwards. Read failures are traced and yield null or an empty list,
 * while write failures are traced and then rethrown.
 */
using System;
using System.Collections;
using System.Data.Odbc;
using System.Diagnostics;
using Calrinix.Data;

namespace Calrinix.Ado
{
	public class EmployeeMedicalContactsManagerAdoOdbc : AdoOdbc, Calrinix.Data.Interfaces.IEmployeeMedicalContactsManagerAdo
	{
		protected string SELECT_MEDICAL_CONTACTS_SQL = "SELECT * FROM [employeeMedicalContact] WHERE [id] = ?";
		protected string SELECT_MEDICAL_CONTACTS_LIST_SQL = "SELECT * FROM [employeeMedicalContact]";
		protected string SELECT_EMPLOYEE_MEDICAL_CONTACTS_SQL = "SELECT * FROM [employeeMedicalContact] WHERE [calrinixID] = ?";
		/// <summary>
		/// Appended to both list queries, so rows come grouped by calrinixID, then by medical type,
		/// then by id.
		/// </summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [medicalTypeID], [id]";

		/// <summary>
		/// Placeholders are positional, with the nine fields first and id last, which is why update
		/// adds the id parameter after mapData.
		/// </summary>
		protected string UPDATE_MEDICAL_CONTACT_SQL = "UPDATE [employeeMedicalContact] SET [calrinixID] = ?, [medicalTypeID] = ?, [name] = ?, [address1] = ?, [address2] = ?, [address3] = ?, [address4] = ?, [postcode] = ?, [telephone] = ? WHERE [id] = ?";
		/// <summary>
		/// Here id comes first, so save adds the id parameter before mapData, and the other nine
		/// follow the same order in which mapData adds them.
		/// </summary>
		protected string INSERT_MEDICAL_CONTACT_SQL = "INSERT INTO [employeeMedicalContact] ([id], [calrinixID], [medicalTypeID], [name], [address1], [address2], [address3], [address4], [postcode], [telephone]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

		/// <summary>
		/// Static, so it is shared by every instance and serializes the read-max-then-insert step
		/// in save within this process.
		/// </summary>
		private static readonly object saveLock = new object();

		public EmployeeMedicalContactsManagerAdoOdbc() : base()
		{
		}

		/// <summary>
		/// Depends on SELECT * returning columns in the order id, calrinixID, medicalTypeID, name,
		/// address1 to address4, postcode, telephone.
		/// </summary>
		protected EmployeeMedicalContactsData mapData(OdbcDataReader reader)
		{
			EmployeeMedicalContactsData data = new EmployeeMedicalContactsData();
			// If a getter throws, the error is traced and the partly filled object is still
			// returned, with unread fields left at their defaults.
			try
			{
				// The three ids are read without a null check, while the text columns below turn
				// database NULL into an empty string.
				data.setID(reader.GetInt64(0));
				data.setCalrinixID(reader.GetInt64(1));
				data.setMedicalTypeID(reader.GetInt64(2));
				data.setName(reader.IsDBNull(3) ? "" : reader.GetString(3));
				data.setAddress1(reader.IsDBNull(4) ? "" : reader.GetString(4));
				data.setAddress2(reader.IsDBNull(5) ? "" : reader.GetString(5));
				data.setAddress3(reader.IsDBNull(6) ? "" : reader.GetString(6));
				data.setAddress4(reader.IsDBNull(7) ? "" : reader.GetString(7));
				data.setPostcode(reader.IsDBNull(8) ? "" : reader.GetString(8));
				data.setTelephone(reader.IsDBNull(9) ? "" : reader.GetString(9));
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			return data;
		}

		protected void mapData(ref OdbcCommand cmd, EmployeeMedicalContactsData data)
		{
			// Adds nine parameters in column order but not the id, leaving each caller to place it
			// where its SQL expects.
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
			cmd.Parameters.Add("medicalTypeID", OdbcType.Int).Value = data.getMedicalTypeID();
			cmd.Parameters.Add("name", OdbcType.VarChar).Value = data.getName();
			cmd.Parameters.Add("address1", OdbcType.VarChar).Value = data.getAddress1();
			cmd.Parameters.Add("address2", OdbcType.VarChar).Value = data.getAddress2();
			cmd.Parameters.Add("address3", OdbcType.VarChar).Value = data.getAddress3();
			cmd.Parameters.Add("address4", OdbcType.VarChar).Value = data.getAddress4();
			cmd.Parameters.Add("postcode", OdbcType.VarChar).Value = data.getPostcode();
			cmd.Parameters.Add("telephone", OdbcType.VarChar).Value = data.getTelephone();
		}

		public EmployeeMedicalContactsData getMedicalContact(long id)
		{
			EmployeeMedicalContactsData data = null;
			OdbcDataReader reader = null;
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_MEDICAL_CONTACTS_SQL;
                    cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				// CloseConnection ties the connection to the reader, so closing the reader in
				// finally also closes the connection.
				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				// Only the first row is mapped, and with no match or on any error the method
				// returns null.
				if (reader.Read())
				{
					data = mapData(reader);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return data;
		}

		public ArrayList getMedicalContactsList()
		{
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_MEDICAL_CONTACTS_LIST_SQL + DEFAULT_ORDER_SQL;
				list = getList(cmd);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			// Errors are traced and an empty list is returned, which looks the same as a table
			// with no matching rows.
			return list;
		}

		public ArrayList getEmployeeMedicalContactsList(long calrinixID)
		{
			ArrayList list = new ArrayList();
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_EMPLOYEE_MEDICAL_CONTACTS_SQL + DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				list = getList(cmd);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			return list;
		}

		private ArrayList getList(OdbcCommand cmd)
		{
			ArrayList list = new ArrayList();
			OdbcDataReader reader = null;
			try
			{
				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				while (reader.Read())
				{
					// Each row becomes a new data object, so the list keeps the ORDER BY sequence
					// of the caller's SQL.
					list.Add(mapData(reader));
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return list;
		}

		public bool save(ref EmployeeMedicalContactsData data)
		{
			bool b = false;
			OdbcCommand cmd = null;
			Exception ex = null;
			try
			{
				lock (saveLock)
				{
				// The new id is one more than the current maximum, so a maximum of 41 gives 42,
				// and the lock keeps two saves here from taking the same value.
				long id = getMaxID("[employeeMedicalContact]") + 1;
				cmd = getCommand();
				// A null data argument skips the insert and returns false.
				if (data != null)
				{
					cmd.CommandText = INSERT_MEDICAL_CONTACT_SQL;
					// Written back into the caller's object so it carries its new key after the
					// insert.
					data.setID(id);
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData(ref cmd, data);
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					b = true;
				}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				ex = e;
			}
			finally
			{
				// Runs on success and failure, so the connection is closed before any captured
				// exception is rethrown below.
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (ex != null)
			{
				throw ex;
			}
			return b;
		}

		public bool update(EmployeeMedicalContactsData data)
		{
			bool b = false;
			OdbcCommand cmd = null;
			Exception ex = null;
			try
			{
				cmd = getCommand();
				if (data != null)
				{
					cmd.CommandText = UPDATE_MEDICAL_CONTACT_SQL;
					mapData(ref cmd, data);
					// Added after the nine field parameters to match the WHERE placeholder at the
					// end of the UPDATE.
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					b = true;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				ex = e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (ex != null)
			{
				throw ex;
			}
			return b;	
		}

		public bool delete(long id)
		{
			// Hands the table-specific statement to the base class delete.
			return delete(id, "DELETE FROM [employeeMedicalContact] WHERE [id] = ?");
		}
	}
}
