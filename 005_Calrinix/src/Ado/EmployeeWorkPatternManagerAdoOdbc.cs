using System;
using System.Collections;
using System.Diagnostics;
using System.Data;
using System.Data.Odbc;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
	/// <summary>
	/// ADO to be used for employee work pattern functions
	/// </summary>
	public class EmployeeWorkPatternManagerAdoOdbc : AdoOdbc, IEmployeeWorkPatternManagerAdo
	{	
		/// <summary>
		/// All statements use positional "?" markers, so every parameter list built below must
		/// follow the column order written here.
		/// </summary>
		protected string SELECT_WORK_PATTERN_SQL = "SELECT * FROM [employeeWorkPattern] WHERE [id] = ?";
		protected string SELECT_WORK_PATTERN_LIST_SQL = "SELECT * FROM [employeeWorkPattern]";
		protected string SELECT_EMPLOYEE_WORK_PATTERN_SQL = "SELECT * FROM [employeeWorkPattern] WHERE [calrinixID] = ?";
		/// <summary>
		/// This starts with a space so it can be appended straight onto a SELECT. It sorts by
		/// employee, then by id.
		/// </summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [calrinixID], [id]";
		/// <summary>
		/// The placeholders follow mapData's order: calrinixID, then the fourteen day flags from
		/// Monday AM to Sunday PM, then the id for WHERE. The INSERT puts the id first instead.
		/// </summary>
		protected string UPDATE_WORK_PATTERN_SQL = "UPDATE [employeeWorkPattern] SET [calrinixID] = ?, [mondayAM] = ?, [mondayPM] = ?, [tuesdayAM] = ?, [tuesdayPM] = ?, [wednesdayAM] = ?, [wednesdayPM] = ?, [thursdayAM] = ?, [thursdayPM] = ?, [fridayAM] = ?, [fridayPM] = ?, [saturdayAM] = ?, [saturdayPM] = ?, [sundayAM] = ?, [sundayPM] = ? WHERE [id] = ?";
		protected string INSERT_WORK_PATTERN_SQL = "INSERT INTO [employeeWorkPattern] ([id], [calrinixID], [mondayAM], [mondayPM], [tuesdayAM], [tuesdayPM], [wednesdayAM], [wednesdayPM], [thursdayAM], [thursdayPM], [fridayAM], [fridayPM], [saturdayAM], [saturdayPM], [sundayAM], [sundayPM]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

		/// <summary>
		/// Maps an ADO record to a data object
		/// </summary>
		/// <param name="reader">Reader with values mapped to object</param>
		/// <returns>EmployeeWorkPatternData mapped data object</returns>
		protected EmployeeWorkPatternData mapData( OdbcDataReader reader)
		{
			EmployeeWorkPatternData data = new EmployeeWorkPatternData();
			try
			{
				// SELECT * is read by position: 0 is the id, 1 is calrinixID, and 2 to 15 are the
				// AM/PM pairs from Monday. A null or wrong-typed column stops mapping there, so
				// later fields keep their defaults and the object is still returned.
				data.setID(reader.GetInt64(0));
				data.setCalrinixID(reader.GetInt64(1));
				data.setMondayAM(reader.GetBoolean(2));
				data.setMondayPM(reader.GetBoolean(3));
				data.setTuesdayAM(reader.GetBoolean(4));
				data.setTuesdayPM(reader.GetBoolean(5));
				data.setWednesdayAM(reader.GetBoolean(6));
				data.setWednesdayPM(reader.GetBoolean(7));
				data.setThursdayAM(reader.GetBoolean(8));
				data.setThursdayPM(reader.GetBoolean(9));
				data.setFridayAM(reader.GetBoolean(10));
				data.setFridayPM(reader.GetBoolean(11));
				data.setSaturdayAM(reader.GetBoolean(12));
				data.setSaturdayPM(reader.GetBoolean(13));
				data.setSundayAM(reader.GetBoolean(14));
				data.setSundayPM(reader.GetBoolean(15));
			}
			catch( Exception ex )
			{
				Trace.WriteLine( ex.Message );
			}

			return data;
		}

		/// <summary>
		/// Maps from an EmployeeWorkPatternData object to parameters in an OdbcCommand object
		/// </summary>
		/// <param name="cmd">OdbcCommand object with EmployeeWorkPatternData values mapped to parameters</param>
		/// <param name="data">EmployeeWorkPatternData object to map</param>
		protected void mapData( ref OdbcCommand cmd, EmployeeWorkPatternData data )
		{
			// This adds fifteen parameters, calrinixID plus fourteen Bit flags. Callers add the id
			// before this call for an insert and after it for an update.
			cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = data.getCalrinixID();
			cmd.Parameters.Add("mondayAM", OdbcType.Bit).Value = data.getMondayAM();
			cmd.Parameters.Add("mondayPM", OdbcType.Bit).Value = data.getMondayPM();
			cmd.Parameters.Add("tuesdayAM", OdbcType.Bit).Value = data.getTuesdayAM();
			cmd.Parameters.Add("tuesdayPM", OdbcType.Bit).Value = data.getTuesdayPM();
			cmd.Parameters.Add("wednesdayAM", OdbcType.Bit).Value = data.getWednesdayAM();
			cmd.Parameters.Add("wednesdayPM", OdbcType.Bit).Value = data.getWednesdayPM();
			cmd.Parameters.Add("thursdayAM", OdbcType.Bit).Value = data.getThursdayAM();
            cmd.Parameters.Add("thursdayPM", OdbcType.Bit).Value = data.getThursdayPM();
            cmd.Parameters.Add("fridayAM", OdbcType.Bit).Value = data.getFridayAM();
			cmd.Parameters.Add("fridayPM", OdbcType.Bit).Value = data.getFridayPM();
			cmd.Parameters.Add("saturdayAM", OdbcType.Bit).Value = data.getSaturdayAM();
			cmd.Parameters.Add("saturdayPM", OdbcType.Bit).Value = data.getSaturdayPM();
			cmd.Parameters.Add("sundayAM", OdbcType.Bit).Value = data.getSundayAM();
			cmd.Parameters.Add("sundayPM", OdbcType.Bit).Value = data.getSundayPM();
		}
        #region Constructor
		public EmployeeWorkPatternManagerAdoOdbc()
		{
		}
		#endregion
		#region IEmployeeWorkPatternManagerAdo Members
		/// <summary>
		/// Retrieves EmployeeWorkPatternData for a specified id
		/// </summary>
		/// <param name="id">ID of EmployeeWorkPatternData to retrieve</param>
		/// <returns>EmployeeWorkPatternData</returns>
		public EmployeeWorkPatternData getWorkPattern( long id )
		{
			EmployeeWorkPatternData data = null;
			OdbcDataReader reader = null;

			try
			{
				OdbcCommand cmd = getCommand();

				cmd.CommandText = SELECT_WORK_PATTERN_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;

				// CloseConnection ties the connection's lifetime to the reader, so closing the
				// reader in finally also releases the connection.
				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				// A missing id returns null, and so does any logged error.
				if( reader.Read())
					data = mapData(reader);
			}
			catch( Exception ex )
			{
				Trace.WriteLine( ex.Message );
			}
			finally
			{
				if( reader != null )
					reader.Close();
			}

			return data;
		}

		/// <summary>
		/// Retrieves a list of EmployeeWorkPatternData
		/// </summary>
		/// <returns>List of EmployeeWorkPatternData</returns>
		public ArrayList getWorkPatternList()
		{
			ArrayList list = new ArrayList();
			OdbcDataReader reader = null;

			try
			{
				OdbcCommand cmd = getCommand();

				// Without the appended ORDER BY, rows would come back in whatever order the
				// database returns them.
				cmd.CommandText = SELECT_WORK_PATTERN_LIST_SQL + DEFAULT_ORDER_SQL;

				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				while( reader.Read())
					list.Add(mapData(reader));
			}
			catch( Exception ex )
			{
				Trace.WriteLine( ex.Message );
			}
			finally
			{
				if( reader != null )
					reader.Close();
			}

			return list;
		}

		/// <summary>
		/// Retrieves EmployeeWorkPatternData for a specified employee
		/// </summary>
		/// <param name="calrinixID">id of employee</param>
		/// <returns>EmployeeWorkPatternData</returns>
		public EmployeeWorkPatternData getEmployeeWorkPattern( long calrinixID )
		{
			EmployeeWorkPatternData data = null;
			OdbcDataReader reader = null;

			try
			{
				OdbcCommand cmd = getCommand();

				cmd.CommandText = SELECT_EMPLOYEE_WORK_PATTERN_SQL;
				cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = calrinixID;

				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				// When an employee has several pattern rows, only the first row returned is used.
				// This query has no ORDER BY, so which row comes first is not fixed here.
				if( reader.Read())
					data = mapData(reader);
			}
			catch( Exception ex )
			{
				Trace.WriteLine( ex.Message );
			}
			finally
			{
				if( reader != null )
					reader.Close();
			}

			return data;
		}

		/// <summary>
		/// Saves EmployeeWorkPatternData
		/// </summary>
		/// <param name="data">EmployeeWorkPatternData to save</param>
		/// <returns>True if successful, false otherwise</returns>
		public bool save(ref EmployeeWorkPatternData data)
		{		
			bool success = false;
			OdbcCommand cmd = null;
			Exception delayedException = null;

			try
			{
				// The new id is the current maximum plus one, so 41 gives 42. setID writes it into
				// the caller's object, which the ref parameter makes visible to the caller.
				long id = this.getMaxID("[employeeWorkPattern]") +1;

				cmd = getCommand();
				// A null data object inserts nothing and the method returns false.
				if( data != null )
				{
					cmd.CommandText = INSERT_WORK_PATTERN_SQL;
					data.setID(id);
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData( ref cmd, data );				
					
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					success = true;
				}
			}
			catch( Exception ex )
			{
				Trace.WriteLine( ex.Message );
				delayedException = ex;
			}
			finally
			{
				// The connection is closed on every path before any caught exception is rethrown
				// below.
				cmd.Connection.Close();
			}

			if( delayedException != null )
				throw delayedException;

			return success;
		}

		/// <summary>
		/// Updates EmployeeWorkPatternData
		/// </summary>
		/// <param name="data">EmployeeWorkPatternData to update</param>
		/// <returns>True if successful</returns>
		public bool update(EmployeeWorkPatternData data)
		{
			bool success = false;
			OdbcCommand cmd = null;

			Exception delayedException = null;

			try
			{
				cmd = getCommand();
				if( data != null )
				{
					cmd.CommandText = UPDATE_WORK_PATTERN_SQL;
					mapData( ref cmd, data );
					// The id is added last because it fills the WHERE marker at the end of the
					// UPDATE.
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					success = true;
				}
			}
			catch( Exception ex )
			{
				Trace.WriteLine( ex.Message );
				delayedException = ex;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			
			if( delayedException != null )
				throw delayedException;

			return success;
		}

		/// <summary>
		/// Deletes EmployeeWorkPatternData
		/// </summary>
		/// <param name="id">ID of EmployeeWorkPatternData to delete</param>
		/// <returns>True if successful</returns>
		public bool delete(long id)
		{
			return delete( id, "DELETE FROM [employeeWorkPattern] WHERE [id] = ?");			
		}
		#endregion
	}
}
