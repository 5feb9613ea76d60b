/*
 * Reads and writes rows of the absenceEvent table over ODBC, turning each row into an
 * AbsenceEventData and back. Reads go through getDataRecord for one row or getList for many rows.
 * Both map each row with the reader overload of mapData and close the reader, which also closes
 * the connection. Read errors are only traced, so callers get null or whatever list was built
 * rather than an exception. Save and Update bind positional parameters with the command overload
 * of mapData, run inside a transaction, close the connection in finally, and then rethrow any
 * error they caught. Save gives the new row the table's maximum id plus one.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{

	public class AbsenceEventManagerAdoOdbc : AdoOdbc, IAbsenceEventManagerAdo
	{

		/// <summary>
		/// The single placeholder is filled by getDataRecord with the requested id.
		/// </summary>
		protected string SELECT_ABSENCE_EVENT_SQL = "SELECT * FROM [absenceEvent] WHERE [id] = ?"; 

		//Default select statement for all absence events
		protected string SELECT_ABSENCE_EVENT_LIST_SQL = "SELECT * FROM [absenceEvent]";

		//Default select statement for the absence event for defined period
		protected string SELECT_ABSENCE_EVENT_LIST_PERIOD_SQL = "SELECT * FROM [absenceEvent]" +
			" WHERE [expectedabsencedate] >= ? AND [expectedabsencedate] <= ?";

		//Default ORDER statement
		protected string DEFAULT_ORDER_SQL = " ORDER BY [inUse], [id]";

		//Default insert SQL statement
		protected string INSERT_ABSENCE_EVENT_SQL = "INSERT INTO [absenceEvent] ([id], [absencenotetemplate], [candelete], " +
			"[createdby], [datecreated], [dateDownloaded], [eventcomment], [eventdate], [eventname], [eventthreshold], " +
			"[eventtypeid], [expectedabsencedate], [inuse], [eventGuid]) " +
			"VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

		//Default UPDATE statement
		protected string UPDATE_ABSENCE_EVENT_SQL = "UPDATE [absenceEvent] SET [absencenotetemplate] = ?, [candelete] = ?, " +
			"[createdby] = ?, [datecreated] = ?, [dateDownloaded] = ?, [eventcomment] = ?, [eventdate] = ?, [eventname] = ?, " +
			"[eventthreshold] = ?, [eventtypeid] = ?, [expectedabsencedate] = ?, [inuse] = ?, [eventGuid] = ? WHERE [id] = ?";

		public AbsenceEventManagerAdoOdbc()
		{
		}

		/// <summary>
		/// Reads one row into an AbsenceEventData. Null text columns are read as null and null date
		/// columns as the default date. If any other cast fails, the error is only traced and the
		/// partly filled object is still returned.
		/// </summary>
		protected AbsenceEventData mapData(OdbcDataReader reader)
		{

			AbsenceEventData myData = new AbsenceEventData();

			try
			{

				myData.id = (int)reader["id"];
				myData.AbsenceNoteTemplate = reader["absenceNoteTemplate"] as string;
				myData.CanDelete = (bool)reader["canDelete"];
				myData.CreatedBy = reader["createdBy"] as string;
				myData.DateCreated = readDate(reader, "dateCreated");
				myData.DateDownloaded = readDate(reader, "dateDownloaded");
				myData.EventComment = reader["eventComment"] as string;
				// Only the day part is kept, so a stored 14:30 becomes midnight of that day; a
				// null column stays at DateTime.MinValue.
				myData.EventDate = readDate(reader, "eventDate").Date;
				myData.EventName = reader["eventName"] as string;
				myData.EventThreshold = (int)reader["eventThreshold"];
				myData.EventTypeID = (int)reader["eventTypeID"];
				myData.ExpectedAbsenceDate = readDate(reader, "expectedAbsenceDate").Date;
				myData.InUse = (bool)reader["inUse"];
				myData.EventGuid = reader["eventGuid"] as string;

			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}

			return myData;

		}//mapData


		/// <summary>
		/// A DBNull column gives default(DateTime), which is DateTime.MinValue; any other
		/// non-DateTime value makes the cast throw, and the caller's catch then stops mapping.
		/// </summary>
		private static DateTime readDate(OdbcDataReader reader, string column)
		{
			object value = reader[column];
			return (value is DBNull) ? default(DateTime) : (DateTime)value;
		}


		/// <summary>
		/// ODBC binds parameters by position and ignores their names, so these 13 additions must
		/// keep the same order as the columns after [id] in the INSERT and the SET list in the
		/// UPDATE; reordering them would write values into the wrong columns.
		/// </summary>
		protected void mapData(ref OdbcCommand cmd, AbsenceEventData data)
		{

			cmd.Parameters.Add("absenceNoteTemplate", OdbcType.Text).Value = data.AbsenceNoteTemplate;
			cmd.Parameters.Add("canDelete", OdbcType.Bit).Value = data.CanDelete;
			cmd.Parameters.Add("createdBy", OdbcType.Text).Value = (data.CreatedBy == null) ? "" : data.CreatedBy;
			cmd.Parameters.Add("dateCreated", OdbcType.DateTime).Value = data.DateCreated;
			cmd.Parameters.Add("dateDownloaded", OdbcType.DateTime).Value = data.DateDownloaded;
			cmd.Parameters.Add("eventComment", OdbcType.Text).Value = data.EventComment;
			cmd.Parameters.Add("eventDate", OdbcType.DateTime).Value = data.EventDate.Date;
			cmd.Parameters.Add("eventName", OdbcType.Text).Value = data.EventName;
			// A null creator, and the null guid of an event made here (not downloaded), are stored as
			// empty strings: ODBC takes a null value as a request for the column default.
			cmd.Parameters.Add("eventThreshold", OdbcType.Int).Value = (long)data.EventThreshold;
			cmd.Parameters.Add("eventTypeID", OdbcType.Int).Value = data.EventTypeID;
			cmd.Parameters.Add("expectedAbsenceDate", OdbcType.DateTime).Value = data.ExpectedAbsenceDate;
			cmd.Parameters.Add("inUse", OdbcType.Bit).Value = data.InUse;
			cmd.Parameters.Add("eventGuid", OdbcType.Text).Value = (data.EventGuid == null) ? "" : data.EventGuid;

		}//mapData


		public AbsenceEventData GetAbsenceEvent(long id)
		{


			return this.getDataRecord(id, SELECT_ABSENCE_EVENT_SQL);
			
		}
		/// <summary>
		/// Returns null both when no row matches and when the query fails; if several rows came
		/// back, only the first would be mapped.
		/// </summary>
		private AbsenceEventData getDataRecord(long id, string sql)
		{

			AbsenceEventData myData = null;

			OdbcDataReader reader = null;

			try
			{
				OdbcCommand cmd = this.getCommand();

				cmd.CommandText = sql;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;

				// CloseConnection ties the connection's life to the reader, so the reader.Close in
				// finally is what releases the connection.
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                
				if (reader.Read())
				{

					myData = this.mapData(reader);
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
            
			return myData;
            
		}//getDataRecord


		public ArrayList GetAbsenceEventList()
		{

			//Get absence list for all absences

			ArrayList mylist = new ArrayList();

			try
			{
				OdbcCommand cmd = this.getCommand();

				// Rows come back grouped by inUse and then ordered by id within each group.
				cmd.CommandText = SELECT_ABSENCE_EVENT_LIST_SQL + DEFAULT_ORDER_SQL;

				mylist = this.getList(cmd);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}

			return mylist;
		}//GetAbsenceEventList


		private ArrayList getList(OdbcCommand cmd)
		{
			return this.getList(cmd, null);
		}


		/// <summary>
		/// Builds one AbsenceEventData per row; if reading fails partway, the rows mapped so far
		/// are still returned after the error is traced.
		/// </summary>
		private ArrayList getList(OdbcCommand cmd, Dictionary<String, Object> namedParameters)
		{
			ArrayList list = new ArrayList();

			OdbcDataReader reader = null;

			try
			{
				if (namedParameters != null && namedParameters.Count > 0) 
				{
					foreach (string key in namedParameters.Keys) 
					{
						// Entries are added in the dictionary's enumeration order, and since ODBC
						// binds by position, that order must match the order of the ? placeholders
						// in the command text.
						cmd.Parameters.AddWithValue(key, namedParameters[key]);
					}
				}


				//Go ahead and execute
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				while(reader.Read())
				{
					list.Add(this.mapData(reader));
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
		}//getList


		public bool Save(ref AbsenceEventData data)
		{

			bool saved = false;

			OdbcCommand adoCmd = null;

			Exception savedException = null;

			try
			{

				// A table whose highest id is 41 gives the new row the key 42.
				long myKey = this.getMaxID("[absenceEvent]") + 1;

				adoCmd = this.getCommand();

				if (data != null)
				{

					adoCmd.CommandText = INSERT_ABSENCE_EVENT_SQL;

					// Data is passed by ref, and the new key is written into it so the caller can
					// see the assigned id.
					data.setID(myKey);

					// The id goes first because [id] is the first column in the INSERT list;
					// mapData then adds the remaining 13 parameters.
					adoCmd.Parameters.Add("id", OdbcType.Int).Value = myKey;

					this.mapData(ref adoCmd, data);

					//Begin Transaction using Adovb ... different
					adoCmd.Transaction = adoCmd.Connection.BeginTransaction();

					// With null data nothing runs, saved stays false, and the connection is still
					// closed in finally.
					adoCmd.ExecuteNonQuery();
					
					// Commit the transaction.
					adoCmd.Transaction.Commit();

					saved = true;

				}

			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
				savedException = ex;
			}
			finally
			{

				adoCmd.Connection.Close();

			}

			// The error is rethrown only after finally has closed the connection, so a failed
			// insert never leaves the connection open.
			if (savedException != null)
			{
				throw savedException;
			}

			return saved;

		}//save


		public bool Update(AbsenceEventData data)
		{

			bool saved = false;

			OdbcCommand adoCmd = null;

			Exception savedException = null;

			try
			{
				adoCmd = this.getCommand();

				if (data != null)
				{

					adoCmd.CommandText = UPDATE_ABSENCE_EVENT_SQL;

					this.mapData(ref adoCmd, data);

					// Here the id goes last because it fills the ? in WHERE [id] = ?, which comes
					// after all the SET placeholders that mapData bound.
					adoCmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();

					//Begin Transaction using Adovb ... different
					adoCmd.Transaction = adoCmd.Connection.BeginTransaction();

					adoCmd.ExecuteNonQuery();

					// Commit the transaction.
					adoCmd.Transaction.Commit();

					saved = true;

				}

			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
				savedException = ex;
			}
			finally
			{

				adoCmd.Connection.Close();

			}

			if (savedException != null)
			{
				throw savedException;
			}

			return saved;
		}//Update


		/// <summary>
		/// Delegates to the inherited delete, which binds the id to the single placeholder.
		/// </summary>
		public bool Delete(long id)
		{
			return this.delete(id, "DELETE FROM [absenceEvent] WHERE [id] = ?");
		}


		/// <summary>
		/// Both bounds are inclusive on expectedabsencedate; a failure is traced and an empty or
		/// partial list is returned.
		/// </summary>
		public ArrayList GetAbsenceEventList(DateTime startDate, DateTime endDate)
		{

			//Get list of absence events for the specified period

			ArrayList mylist = new ArrayList();

			try
			{
				OdbcCommand cmd = this.getCommand();

				cmd.CommandText = SELECT_ABSENCE_EVENT_LIST_PERIOD_SQL + DEFAULT_ORDER_SQL;

				Dictionary<String, Object> namedParameters = new Dictionary<string, object>();
				// The names are only labels: startDate fills the first ? and endDate the second,
				// following the insertion order.
				namedParameters.Add("startPeriod", startDate);
				namedParameters.Add("endPeriod", endDate);

				mylist = this.getList(cmd, namedParameters);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}

			return mylist;
		}//GetAbsenceEventList

	}//class
}
