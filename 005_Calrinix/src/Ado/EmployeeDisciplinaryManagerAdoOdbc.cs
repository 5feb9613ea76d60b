/*
 * Reads and writes rows of the [employeeDisciplinary] table over ODBC, converting each row to and
 * from an EmployeeDisciplinaryData object. Queries are built from the SQL string fields and given
 * positional ? parameters. A private helper runs them for a single row and another for a list, and
 * both map rows with mapData(reader). Inserts and updates fill their parameters through
 * mapData(command, data) and run inside a transaction on the command's own connection. Command
 * creation, the new-ID lookup, TEXT_LENGTH and the delete routine come from the AdoOdbc base
 * class. Lookups only trace errors and return null or the rows read so far, while save and update
 * rethrow them.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Data;
using System.Diagnostics;
using System.Text;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
	/// <summary>
	/// Implements all operations pertaining to EmployeeDisciplinaryManager.
	/// </summary>
	public class EmployeeDisciplinaryManagerAdoOdbc : AdoOdbc, IEmployeeDisciplinaryManagerAdo
	{
		/// <summary>
		/// Columns are read by position, so SELECT * must return id, calrinixID, startDate,
		/// outcomeID, expiryDate, instanceID, maximumOutcomeID, appealOutcomeID and allegation in
		/// that order. A NULL date becomes DateTime.MinValue and a NULL string becomes an empty
		/// string. The ID columns have no NULL check, so a NULL there throws; the error is only
		/// traced, and the object comes back holding just the fields set before it.
		/// </summary>
		protected EmployeeDisciplinaryData mapData(System.Data.Odbc.OdbcDataReader reader)
		{
			EmployeeDisciplinaryData tmp = new EmployeeDisciplinaryData();

			try{
				tmp.setID(reader.GetInt64(0));
				tmp.setCalrinixID(reader.GetInt64(1));
				tmp.setStartDate(reader.IsDBNull(2) ? DateTime.MinValue : reader.GetDateTime(2));
				tmp.setOutcomeID(reader.GetInt64(3));
				tmp.setExpiryDate(reader.IsDBNull(4) ? DateTime.MinValue : reader.GetDateTime(4));
				tmp.setInstanceID(reader.IsDBNull(5) ? "" : reader.GetString(5));
				tmp.setMaximumOutcomeID(reader.GetInt64(6));
				tmp.setAppealOutcomeID(reader.GetInt64(7));
				tmp.setAllegation(reader.IsDBNull(8) ? "" : reader.GetString(8));
			}catch(Exception e){
				Trace.WriteLine(e.Message);
			}

			return tmp;
		}

		/// <summary>
		/// ODBC matches ? placeholders by position, not by name, so parameters are added in the
		/// order the SET and VALUES lists name these columns. save adds id before this call and
		/// update adds it after, matching where [id] sits in each statement. DateTime.MinValue, the
		/// NULL marker used by mapData(reader), is written back as DBNull so a missing date
		/// survives a round trip.
		/// </summary>
		protected void mapData(ref System.Data.Odbc.OdbcCommand cmd, EmployeeDisciplinaryData data)
		{
			cmd.Parameters.Add("calrinixID", System.Data.Odbc.OdbcType.Int).Value = data.getCalrinixID();
			System.Data.Odbc.OdbcParameter param = new System.Data.Odbc.OdbcParameter("startDate", System.Data.Odbc.OdbcType.DateTime);
			if(data.getStartDate() == DateTime.MinValue){
				param.Value = DBNull.Value;
			}else{
				param.Value = data.getStartDate();
			}
			cmd.Parameters.Add(param);
			cmd.Parameters.Add("outcomeID", System.Data.Odbc.OdbcType.Int).Value = data.getOutcomeID();
			param = new System.Data.Odbc.OdbcParameter("expiryDate", System.Data.Odbc.OdbcType.DateTime);
			if(data.getExpiryDate() == DateTime.MinValue){
				param.Value = DBNull.Value;
			}else{
				param.Value = data.getExpiryDate();
			}
			cmd.Parameters.Add(param);
			cmd.Parameters.Add("instanceID", System.Data.Odbc.OdbcType.VarChar).Value = data.getInstanceID();
			cmd.Parameters.Add("maximumOutcomeID", System.Data.Odbc.OdbcType.Int).Value = data.getMaximumOutcomeID();
			cmd.Parameters.Add("appealOutcomeID", System.Data.Odbc.OdbcType.Int).Value = data.getAppealOutcomeID();
			cmd.Parameters.Add("allegation", System.Data.Odbc.OdbcType.VarChar, TEXT_LENGTH).Value = data.getAllegation();
		}

		protected string SELECT_DISCIPLINARY_SQL = "SELECT * FROM [employeeDisciplinary] WHERE [id] = ?";
		protected string SELECT_DISCIPLINARY_LIST_SQL = "SELECT * FROM [employeeDisciplinary]";
		protected string SELECT_EMPLOYEE_DISCIPLINARY_SQL = "SELECT * FROM [employeeDisciplinary] WHERE [calrinixID] = ?";
		/// <summary>
		/// Appended after any WHERE clause; sorts by employee, then newest startDate first, with id
		/// breaking ties.
		/// </summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [startDate] DESC, [id]";
		protected string UPDATE_DISCIPLINARY_SQL = "UPDATE [employeeDisciplinary] SET [calrinixID] = ?, [startDate] = ?, [outcomeID] = ?, [expiryDate] = ?, [instanceID] = ?, [maximumOutcomeID] = ?, [appealOutcomeID] = ?, [allegation] = ? WHERE [id] = ?" ;
		protected string INSERT_DISCIPLINARY_SQL = "INSERT INTO [employeeDisciplinary] ([id], [calrinixID], [startDate], [outcomeID], [expiryDate], [instanceID], [maximumOutcomeID], [appealOutcomeID], [allegation]) VALUES (?,?,?,?,?,?,?,?,?)";
		
		public EmployeeDisciplinaryManagerAdoOdbc(){
		}

		private EmployeeDisciplinaryData getDisciplinary(System.Data.Odbc.OdbcCommand cmd)
		{
			EmployeeDisciplinaryData data = null;

			System.Data.Odbc.OdbcDataReader dataReader = null;
			try{
				// CloseConnection ties the connection to the reader, so closing the reader in
				// finally also releases the connection. Only the first row is mapped, and null is
				// returned when no row matches or the query fails.
				dataReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				if(dataReader.Read()){
					data = mapData(dataReader);
				}
			}catch(Exception e){
				Trace.WriteLine(e.Message);
			}finally{
				if(dataReader != null)
					dataReader.Close();
			}

			return data;
		}

		public EmployeeDisciplinaryData getDisciplinary(long id)
		{
			EmployeeDisciplinaryData data = null;
			try{
				System.Data.Odbc.OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_DISCIPLINARY_SQL;
				cmd.Parameters.Add("id", System.Data.Odbc.OdbcType.Int).Value = id;

				data = getDisciplinary(cmd);
			}catch(Exception e){
				Trace.WriteLine(e.Message);
			}

			return data;
		}

		/// <summary>
		/// Looks up by instanceID instead of the numeric key through the same single-row helper; if
		/// several rows share an instanceID, only the first one returned is used.
		/// </summary>
		public EmployeeDisciplinaryData getDisciplinary(string instanceID)
		{
			EmployeeDisciplinaryData data = null;
			try{
				System.Data.Odbc.OdbcCommand cmd = getCommand();
				cmd.CommandText = "SELECT * FROM [employeeDisciplinary] WHERE [instanceID] = ?";
				cmd.Parameters.Add("instanceID", System.Data.Odbc.OdbcType.VarChar).Value = instanceID;

				data = getDisciplinary(cmd);
			}catch(Exception e){
				Trace.WriteLine(e.Message);
			}

			return data;
		}

		public ArrayList getDisciplinaryList()
		{
			ArrayList list = new ArrayList();
			try{
				System.Data.Odbc.OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_DISCIPLINARY_LIST_SQL + DEFAULT_ORDER_SQL;

				list = getList(cmd);
			}catch(Exception e){
				Trace.WriteLine(e.Message);
			}

			return list;
		}
		public ArrayList getEmployeeDisciplinaryList(long calrinixID)
		{
			ArrayList list = new ArrayList();
			try{
				System.Data.Odbc.OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_EMPLOYEE_DISCIPLINARY_SQL + DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("calrinixID", System.Data.Odbc.OdbcType.Int).Value = calrinixID;

				list =  getList(cmd);
			}catch(Exception e){
				Trace.WriteLine(e.Message);
			}

			return list;
		}

		/// <summary>
		/// Maps every row in query order; if reading fails partway, the rows mapped so far are
		/// returned instead of an error.
		/// </summary>
		private ArrayList getList(System.Data.Odbc.OdbcCommand cmd)
		{
			ArrayList list = new ArrayList();

			System.Data.Odbc.OdbcDataReader dataReader = null;
			try{
				dataReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				while(dataReader.Read()){
					list.Add(mapData(dataReader));
				}
			}catch(Exception e){
				Trace.WriteLine(e.Message);
			}finally{
				if(dataReader != null)
					dataReader.Close();
			}

			return list;
		}

		public bool save(ref EmployeeDisciplinaryData data)
		{
			bool success = false;
			Exception tracedExcdeption = null;
			System.Data.Odbc.OdbcCommand cmd = null;
			try{
				// The new key is the table's highest current ID plus one. It is written into data
				// so the caller sees it through the ref argument.
				long id = getMaxID("[employeeDisciplinary]") + 1;
				cmd = getCommand();
				if(data != null){
					cmd.CommandText = INSERT_DISCIPLINARY_SQL;
					data.setID(id);
					cmd.Parameters.Add("id", System.Data.Odbc.OdbcType.Int).Value = id;
					mapData(ref cmd, data);
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					success = true;
				}
			}catch(Exception e){
				// The exception is held rather than thrown here so the finally block closes the
				// connection first, then rethrown. Callers therefore get either true or an
				// exception, and false only when data is null.
				Trace.WriteLine(e.Message);
				tracedExcdeption = e;
			}finally{
				cmd.Connection.Close();
			}

			if(tracedExcdeption != null)
				throw tracedExcdeption;

			return success;
		}

		public bool update(EmployeeDisciplinaryData data)
		{
			bool success = false;
			Exception tracedExcdeption = null;
			System.Data.Odbc.OdbcCommand cmd = null;
			try{
				cmd = getCommand();
				if(data != null){
					cmd.CommandText = UPDATE_DISCIPLINARY_SQL;
					mapData(ref cmd, data);
					cmd.Parameters.Add("id", System.Data.Odbc.OdbcType.Int).Value = data.getID();
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					success = true;
				}
			}catch(Exception e){
				Trace.WriteLine(e.Message);
				tracedExcdeption = e;
			}finally{
				cmd.Connection.Close();
			}

			if(tracedExcdeption != null)
				throw tracedExcdeption;

			return success;
		}

		public bool delete(EmployeeDisciplinaryData data)
		{
			bool success = false;
			if(data != null){
				// Removal goes through the base class routine with the table name, the row's ID
				// and its instanceID.
				success = deleteProcedureData("employeeDisciplinary", data.getID(), data.getInstanceID());
			}
			return success;
		}

		public bool delete(string instanceID)
		{
			// Passes 0 in place of a row ID, leaving instanceID as the only identifying value
			// given.
			return deleteProcedureData("employeeDisciplinary", 0, instanceID);
		}
	}
}
