using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
	/// <summary>
	/// This class manipulates the [employeeDocument] table (the employee's documents) in the database.
	/// </summary>
	public class EmployeeDocumentManagerAdoOdbc : AdoOdbc, IEmployeeDocumentManagerAdo
	{
		protected string SELECT_DOCUMENT_SQL = "SELECT * FROM [employeeDocument] WHERE [id] = ?";
		protected string SELECT_EMPLOYEE_DOCUMENT_SQL = "SELECT * FROM [employeeDocument] WHERE [calrinixID] = ? ORDER BY [dateCreated] DESC, [id]";
		protected string SELECT_DOCUMENT_LIST_SQL = "SELECT * FROM [employeeDocument] ORDER BY [calrinixID], [dateCreated] DESC, [id]";
		protected string UPDATE_DOCUMENT_SQL = "UPDATE [employeeDocument] SET [calrinixID] = ?, [filename] = ?, [documentType] = ?, [documentTemplate] = ?, [description] = ?, [dateCreated] = ? WHERE [id] = ?";
		protected string INSERT_DOCUMENT_SQL = "INSERT INTO [employeeDocument] ([id], [calrinixID], [filename], [documentType], [documentTemplate], [description], [dateCreated]) VALUES (?,?,?,?,?,?,?)";
		protected string UPDATE_DOCUMENT_PATH_SQL = "UPDATE [employeeDocument] SET [filename] = ? WHERE [filename] = ?";
		/// <summary>
		/// Current employees (no leaver record, or not marked as a leaver) whose contract is valid.
		/// </summary>
		protected string COUNT_VALID_CONTRACTS_SQL = "SELECT COUNT(*) FROM [employee] WHERE [validContract] = 1 AND [id] NOT IN (SELECT [calrinixID] FROM [employeeLeaver] WHERE [leaver] = 1)";
		protected string COUNT_DOCUMENT_TYPE_SQL = "SELECT COUNT(*) FROM (SELECT DISTINCT [calrinixID] FROM [employeeDocument] WHERE [documentType] = ?) AS documents";

		public EmployeeDocumentManagerAdoOdbc() : base() {}

		/// <summary>
		/// Columns are read by position: id, calrinixID, filename, documentType, documentTemplate,
		/// description, dateCreated.
		/// </summary>
		protected EmployeeDocumentData mapData(OdbcDataReader reader)
		{
			EmployeeDocumentData data = new EmployeeDocumentData();
			try
			{
				data.setID(reader.GetInt64(0));
				data.setCalrinixID(reader.GetInt64(1));
				data.setFilename(reader.IsDBNull(2) ? "" : reader.GetString(2));
				data.setDocumentType(reader.IsDBNull(3) ? "" : reader.GetString(3));
				data.setDocumentTemplate(reader.IsDBNull(4) ? "" : reader.GetString(4));
				data.setDescription(reader.IsDBNull(5) ? "" : reader.GetString(5));
				data.setDateCreated(reader.IsDBNull(6) ? DateTime.MinValue : reader.GetDateTime(6));
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			return data;
		}

		protected void mapData(ref OdbcCommand cmd, EmployeeDocumentData data)
		{
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
			cmd.Parameters.Add("filename", OdbcType.VarChar).Value = data.getFilename();
			cmd.Parameters.Add("documentType", OdbcType.VarChar).Value = data.getDocumentType();
			cmd.Parameters.Add("documentTemplate", OdbcType.VarChar).Value = data.getDocumentTemplate();
			cmd.Parameters.Add("description", OdbcType.VarChar).Value = data.getDescription();
			cmd.Parameters.Add("dateCreated", OdbcType.DateTime).Value = data.getDateCreated();
		}

		private ArrayList getList(OdbcCommand cmd)
		{
			ArrayList list = new ArrayList();
			OdbcDataReader reader = null;
			try
			{
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				while(reader.Read())
					list.Add(mapData(reader));
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			finally
			{
				if(reader != null)
					reader.Close();
			}
			return list;
		}

		public EmployeeDocumentData getDocument(long id)
		{
			OdbcCommand cmd = getCommand();
			cmd.CommandText = SELECT_DOCUMENT_SQL;
			cmd.Parameters.Add("id", OdbcType.Int).Value = id;
			ArrayList list = getList(cmd);
			return (list.Count > 0) ? (EmployeeDocumentData)list[0] : null;
		}

		public ArrayList getEmployeeDocumentList(long calrinixID)
		{
			OdbcCommand cmd = getCommand();
			cmd.CommandText = SELECT_EMPLOYEE_DOCUMENT_SQL;
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
			return getList(cmd);
		}

		public ArrayList getDocumentList()
		{
			OdbcCommand cmd = getCommand();
			cmd.CommandText = SELECT_DOCUMENT_LIST_SQL;
			return getList(cmd);
		}

		public int countEmployeesWithValidContracts()
		{
			return count(COUNT_VALID_CONTRACTS_SQL, null);
		}

		/// <summary>
		/// Number of employees with at least one document of the given type.
		/// </summary>
		public int countEmployeesWithDocumentType(string documentType)
		{
			return count(COUNT_DOCUMENT_TYPE_SQL, documentType);
		}

		private int count(string sql, string documentType)
		{
			int result = 0;
			OdbcCommand cmd = null;
			try
			{
				cmd = getCommand();
				cmd.CommandText = sql;
				if(documentType != null)
					cmd.Parameters.Add("documentType", OdbcType.VarChar).Value = documentType;
				result = Int32.Parse(cmd.ExecuteScalar().ToString());
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			finally
			{
				if(cmd != null)
					cmd.Connection.Close();
			}
			return result;
		}

		public bool save(ref EmployeeDocumentData data)
		{
			bool bReturn = false;
			Exception exc = null;
			OdbcCommand cmd = null;
			try
			{
				long lNewID = getMaxID("[employeeDocument]") + 1;
				cmd = getCommand();
				if(data != null)
				{
					cmd.CommandText = INSERT_DOCUMENT_SQL;
					data.setID(lNewID);
					cmd.Parameters.Add("id", OdbcType.Int).Value = lNewID;
					mapData(ref cmd, data);
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					bReturn = true;
				}
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
				exc = x;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if(exc != null) throw exc;
			return bReturn;
		}

		public bool update(EmployeeDocumentData data)
		{
			bool bReturn = false;
			Exception exc = null;
			OdbcCommand cmd = null;
			try
			{
				cmd = getCommand();
				if(data != null)
				{
					cmd.CommandText = UPDATE_DOCUMENT_SQL;
					mapData(ref cmd, data);
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					bReturn = true;
				}
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
				exc = x;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if(exc != null) throw exc;
			return bReturn;
		}

		public bool delete(long id)
		{
			return (delete(id, "DELETE FROM [employeeDocument] WHERE [id] = ?"));
		}

		/// <summary>
		/// Points every row holding oldFilename at newFilename. Errors are returned in sqlErrors
		/// rather than thrown; true when there were none.
		/// </summary>
		public bool updateDocumentPath(string newFilename, string oldFilename, out ArrayList sqlErrors)
		{
			sqlErrors = new ArrayList();
			OdbcCommand cmd = null;
			try
			{
				cmd = getCommand();
				cmd.CommandText = UPDATE_DOCUMENT_PATH_SQL;
				cmd.Parameters.Add("newFilename", OdbcType.VarChar).Value = newFilename;
				cmd.Parameters.Add("oldFilename", OdbcType.VarChar).Value = oldFilename;
				cmd.ExecuteNonQuery();
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
				sqlErrors.Add(x.Message);
			}
			finally
			{
				if(cmd != null)
					cmd.Connection.Close();
			}
			return (sqlErrors.Count == 0);
		}
	}
}
