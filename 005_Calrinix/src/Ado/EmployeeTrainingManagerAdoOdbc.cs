/*
 * Stores and queries training records in the [employeeTraining] table over ODBC, mapping each row
 * to an EmployeeTrainingData object. Lookups add positional parameters to a command from the
 * AdoOdbc base class and pass it to getList, which maps rows with mapData(reader); getTraining
 * reads its single row inline. Writes fill their parameters through mapData(command, data) and run
 * in a transaction on the command's connection, tracing and then rethrowing any error. The
 * follow-up queries filter on the followUp flag, and the task-count methods hand a cutoff date to
 * the base class.
 */
using System;
using System.Data.Odbc;
using System.Collections;
using System.Diagnostics;
using System.Data;
using System.Text;
using Calrinix.Data.Interfaces;
using Calrinix.Data;

namespace Calrinix.Ado{
	public class EmployeeTrainingManagerAdoOdbc : AdoOdbc, Calrinix.Data.Interfaces.IEmployeeTrainingManagerAdo
	{
		protected string SELECT_TRAINING_SQL = "SELECT * FROM [employeeTraining] WHERE [id] = ?";
		protected string SELECT_TRAINING_LIST_SQL = "SELECT * FROM [employeeTraining]";
		protected string SELECT_EMPLOYEE_TRAINING_SQL = "SELECT * FROM [employeeTraining] WHERE [calrinixID] = ?";
		
		/// <summary>
		/// Sorts by employee, then course, then newest startDate first. It is appended last because
		/// ORDER BY must follow every WHERE condition.
		/// </summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [courseID], [startDate] DESC";
		protected string UPDATE_TRAINING_SQL = "UPDATE [employeeTraining] SET [calrinixID] = ?, [startDate] = ?, [endDate] = ?, [courseID] = ?, [duration] = ?, [notes] = ?, [followUp] = ?, [followUpDate] = ?, [followUpNotes] = ?, [courseCost] = ?, [passed] = ? WHERE [id] = ?" ;
		protected string INSERT_TRAINING_SQL = "INSERT INTO [employeeTraining] ([id], [calrinixID], [startDate], [endDate], [courseID], [duration], [notes], [followUp], [followUpDate], [followUpNotes], [courseCost], [passed]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

		public EmployeeTrainingManagerAdoOdbc(){
		}

		/// <summary>
		/// Columns are read by position, so SELECT * must return id, calrinixID, startDate,
		/// endDate, courseID, duration, notes, followUp, followUpDate, followUpNotes, courseCost
		/// and passed in that order. Nullable dates become DateTime.MinValue and nullable text
		/// becomes an empty string. The numeric and flag columns have no NULL check, so a NULL
		/// there throws; the error is traced and the remaining fields keep their defaults.
		/// </summary>
		protected EmployeeTrainingData mapData(OdbcDataReader reader){
			EmployeeTrainingData data = new EmployeeTrainingData();
			try{
				data.setID(reader.GetInt64(0));
				data.setCalrinixID(reader.GetInt64(1));
				data.setStartDate(reader.IsDBNull(2) ? DateTime.MinValue : reader.GetDateTime(2));
				data.setEndDate(reader.IsDBNull(3) ? DateTime.MinValue : reader.GetDateTime(3));
				data.setCourseID(reader.GetInt64(4));
				data.setDuration(reader.GetDouble(5));
				data.setNotes(reader.IsDBNull(6) ? string.Empty : reader.GetString(6));
				data.setFollowUp(reader.GetBoolean(7));
				data.setFollowUpDate(reader.IsDBNull(8) ? DateTime.MinValue : reader.GetDateTime(8));
				data.setFollowUpNotes(reader.IsDBNull(9) ? string.Empty : reader.GetString(9));
				data.setCourseCost(reader.GetDouble(10));
				data.setPassed(reader.GetBoolean(11));
			}catch(Exception e){
				Trace.WriteLine(e.Message);
			}

			return data;
		}

		/// <summary>
		/// Parameters follow the order of the SET and VALUES column lists because ODBC matches ? by
		/// position. save adds id before this call and update adds it after, matching where [id]
		/// sits in each statement. Each DateTime.MinValue date is sent as DBNull, the reverse of
		/// mapData(reader).
		/// </summary>
		protected void mapData(ref OdbcCommand cmd, EmployeeTrainingData data){
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
			
			OdbcParameter param = new OdbcParameter("startDate", OdbcType.DateTime);
			if(data.getStartDate() == DateTime.MinValue){
				param.Value = DBNull.Value;
			}else{
				param.Value = data.getStartDate();
			}
			cmd.Parameters.Add(param);
			
			param = new OdbcParameter("endDate", OdbcType.DateTime);
			if(data.getEndDate() == DateTime.MinValue){
				param.Value = DBNull.Value;
			}else{
				param.Value = data.getEndDate();
			}
			cmd.Parameters.Add(param);

			cmd.Parameters.Add("courseID", OdbcType.Int).Value = data.getCourseID();
			cmd.Parameters.Add("duration", OdbcType.Double).Value = data.getDuration();
			cmd.Parameters.Add("notes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getNotes();
			cmd.Parameters.Add("followUp", OdbcType.Bit).Value = data.getFollowUp();
			
			param = new OdbcParameter("followUpDate", OdbcType.DateTime);
			if(data.getFollowUpDate() == DateTime.MinValue){
				param.Value = DBNull.Value;
			}else{
				param.Value = data.getFollowUpDate();
			}
			cmd.Parameters.Add(param);
			
			cmd.Parameters.Add("followUpNotes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getFollowUpNotes();
			cmd.Parameters.Add("courseCost", OdbcType.Double).Value = data.getCourseCost();
			cmd.Parameters.Add("passed", OdbcType.Bit).Value = data.getPassed();
		}

		public EmployeeTrainingData getTraining(long id){
			EmployeeTrainingData data = null;
			OdbcDataReader dataReader = null;
			try{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_TRAINING_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				// Because of CloseConnection, closing the reader in finally also closes the
				// connection. Null comes back when no row matches or the query fails.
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

		public ArrayList getTrainingList(){
			ArrayList list = new ArrayList();
			try{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_TRAINING_LIST_SQL + DEFAULT_ORDER_SQL;
				list = getList(cmd);				
			}catch(Exception e){
				Trace.WriteLine(e.Message);
			}

			return list;			
		}

		/// <summary>
		/// Passing courseID 0 means no course filter, since the overload below adds the course
		/// condition only for values above zero.
		/// </summary>
		public ArrayList getEmployeeTrainingList(long calrinixID){
			return getEmployeeTrainingList(calrinixID, 0);
		}

		public ArrayList getEmployeeTrainingList(long calrinixID, long courseID){
			ArrayList list = new ArrayList();
			try{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_EMPLOYEE_TRAINING_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				if(courseID > 0){
					// Added before ORDER BY and after the calrinixID parameter so the placeholders
					// line up.
					cmd.CommandText += " AND [courseID] = ?";
					cmd.Parameters.Add("courseID", OdbcType.Int).Value = courseID;
				}
				cmd.CommandText += DEFAULT_ORDER_SQL;
				list = getList(cmd);
			}catch(Exception e){
				Trace.WriteLine(e.Message);
			}
			return list;
		}

		public ArrayList getFollowUpList(){
			ArrayList list = new ArrayList();
			try{
				OdbcCommand cmd = getCommand();
				// Every row returned has followUp = 1, so the first sort key has no effect. Rows
				// are in effect ordered by newest followUpDate, then by id.
				cmd.CommandText = SELECT_TRAINING_LIST_SQL + " WHERE [followUp] = 1 ORDER BY [followUp] DESC, [followUpDate] DESC, [id]";
				list = getList(cmd);
			}catch(Exception e){
				Trace.WriteLine(e.Message);
			}
			return list;		
		}

		public ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate){
			ArrayList list = new ArrayList();
			try{
				OdbcCommand cmd = getCommand();
				// The three parameters must be added in the order calrinixID, startDate, endDate
				// to match the placeholders. BETWEEN includes both end dates. Unlike mapData,
				// these dates are sent as given, with no DBNull for DateTime.MinValue.
				cmd.CommandText = SELECT_EMPLOYEE_TRAINING_SQL + " AND [followUp] = 1 AND [followUpDate] BETWEEN ? AND ? " + DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;
				cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = startDate;
				cmd.Parameters.Add("endDate", OdbcType.DateTime).Value = endDate;
				
				list = getList(cmd);
			}catch(Exception e){
				Trace.WriteLine(e.Message);
			}
			
			return list;
		}

		private ArrayList getList(OdbcCommand cmd){
			ArrayList list = new ArrayList();
			OdbcDataReader dataReader = null;
			try{
				dataReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				while(dataReader.Read()){
					list.Add(mapData(dataReader));
				}
			}catch(Exception e){
				Trace.WriteLine(e.Message);
			}finally{
				// If ExecuteReader failed, there is no reader whose closing would close the
				// connection, so the connection is closed directly instead.
				if(dataReader != null)
					dataReader.Close();
				else if(cmd.Connection != null)
					cmd.Connection.Close();
			}

			return list;
		}

		/// <summary>
		/// Both counts pass the training table and a cutoff date to the base class countTasks:
		/// today for the red count and 14 days after today for the yellow count.
		/// </summary>
		public int getRedTaskCount(long employeeID){
			return countTasks(employeeID, DateTime.Today, "[employeeTraining]");
		}

		public int getYellowTaskCount(long employeeID){
			return countTasks(employeeID, DateTime.Today + new TimeSpan(14, 0, 0, 0, 0), "[employeeTraining]");
		}

		public bool save(ref EmployeeTrainingData data){
			bool success = false;
			Exception tracedExcdeption = null;
			OdbcCommand cmd = null;
			try{
				// The next ID is the highest existing ID plus one. It is set on data before the
				// insert so the caller gets it back through ref, and getMaxID runs even when data
				// is null.
				long id = getMaxID("[employeeTraining]") + 1;
				cmd = getCommand();
				if(data != null){
					cmd.CommandText = INSERT_TRAINING_SQL;
					data.setID(id);
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData(ref cmd, data);
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					success = true;
				}
			}catch(Exception e){
				// The error is held until the finally block has closed the connection, then
				// rethrown; false is returned only when data is null.
				Trace.WriteLine(e.Message);
				tracedExcdeption = e;
			}finally{
				cmd.Connection.Close();
			}

			if(tracedExcdeption != null)
				throw tracedExcdeption;

			return success;
		}

		public bool update(EmployeeTrainingData data){
			bool success = false;
			Exception tracedExcdeption = null;
			OdbcCommand cmd = null;
			try{
				cmd = getCommand();
				if(data != null){
					cmd.CommandText = UPDATE_TRAINING_SQL;
					mapData(ref cmd, data);
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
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

		/// <summary>
		/// Uses the base class delete, with the row's ID bound to the statement's single
		/// placeholder.
		/// </summary>
		public bool delete(long id){
			return delete(id, "DELETE FROM [employeeTraining] WHERE [id] = ?");
		}
	}
}
