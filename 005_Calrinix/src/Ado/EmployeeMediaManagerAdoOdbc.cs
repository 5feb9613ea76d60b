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
	/// This class manipulates the [employeeMedia] table (the employee's photo) in the database.
	/// </summary>
	public class EmployeeMediaManagerAdoOdbc : AdoOdbc, IEmployeeMediaManagerAdo
	{
		protected string SELECT_MEDIA_SQL = "SELECT * FROM [employeeMedia] WHERE [id] = ?";
		protected string SELECT_EMPLOYEE_MEDIA_SQL = "SELECT * FROM [employeeMedia] WHERE [calrinixID] = ? ORDER BY [id]";
		protected string SELECT_MEDIA_LIST_SQL = "SELECT * FROM [employeeMedia] ORDER BY [calrinixID], [id]";
		protected string UPDATE_MEDIA_SQL = "UPDATE [employeeMedia] SET [calrinixID] = ?, [pictureFilename] = ? WHERE [id] = ?";
		protected string INSERT_MEDIA_SQL = "INSERT INTO [employeeMedia] ([id], [calrinixID], [pictureFilename]) VALUES (?,?,?)";
		protected string UPDATE_PICTURE_PATH_SQL = "UPDATE [employeeMedia] SET [pictureFilename] = ? WHERE [pictureFilename] = ?";

		public EmployeeMediaManagerAdoOdbc() : base() {}

		/// <summary>
		/// Columns are read by position: id, calrinixID, pictureFilename.
		/// </summary>
		protected EmployeeMediaData mapData(OdbcDataReader reader)
		{
			EmployeeMediaData data = new EmployeeMediaData();
			try
			{
				data.setID(reader.GetInt64(0));
				data.setCalrinixID(reader.GetInt64(1));
				data.setPictureFilename(reader.IsDBNull(2) ? "" : reader.GetString(2));
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			return data;
		}

		protected void mapData(ref OdbcCommand cmd, EmployeeMediaData data)
		{
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
			cmd.Parameters.Add("pictureFilename", OdbcType.VarChar).Value = data.getPictureFilename();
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

		public EmployeeMediaData getMedia(long id)
		{
			OdbcCommand cmd = getCommand();
			cmd.CommandText = SELECT_MEDIA_SQL;
			cmd.Parameters.Add("id", OdbcType.Int).Value = id;
			ArrayList list = getList(cmd);
			return (list.Count > 0) ? (EmployeeMediaData)list[0] : null;
		}

		/// <summary>
		/// The first media row of the employee, or null when there is none.
		/// </summary>
		public EmployeeMediaData getEmployeeMedia(long calrinixID)
		{
			OdbcCommand cmd = getCommand();
			cmd.CommandText = SELECT_EMPLOYEE_MEDIA_SQL;
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
			ArrayList list = getList(cmd);
			return (list.Count > 0) ? (EmployeeMediaData)list[0] : null;
		}

		public ArrayList getMediaList()
		{
			OdbcCommand cmd = getCommand();
			cmd.CommandText = SELECT_MEDIA_LIST_SQL;
			return getList(cmd);
		}

		public bool save(ref EmployeeMediaData data)
		{
			bool bReturn = false;
			Exception exc = null;
			OdbcCommand cmd = null;
			try
			{
				long lNewID = getMaxID("[employeeMedia]") + 1;
				cmd = getCommand();
				if(data != null)
				{
					cmd.CommandText = INSERT_MEDIA_SQL;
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

		public bool update(EmployeeMediaData data)
		{
			bool bReturn = false;
			Exception exc = null;
			OdbcCommand cmd = null;
			try
			{
				cmd = getCommand();
				if(data != null)
				{
					cmd.CommandText = UPDATE_MEDIA_SQL;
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

		/// <summary>
		/// Points every row holding oldFilename at newFilename. Errors are returned in sqlErrors
		/// rather than thrown; true when there were none.
		/// </summary>
		public bool updatePicturePath(string newFilename, string oldFilename, out ArrayList sqlErrors)
		{
			sqlErrors = new ArrayList();
			OdbcCommand cmd = null;
			try
			{
				cmd = getCommand();
				cmd.CommandText = UPDATE_PICTURE_PATH_SQL;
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
