using System;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
	/// <summary>
	/// A DocumentSettingsManagerAdoOdbc object encapsulates Ado.Net data access through an Ado.Net odbc provider.
	/// </summary>
	/// <pattern>Adapter</pattern>
	public class DocumentSettingsManagerAdoOdbc : AdoOdbc, IDocumentSettingsManagerAdo
	{
		/// <summary>Sql to select a DocumentSettingsData object by Id from database.</summary>
		protected string SELECT_DOCUMENT_SETTINGS_SQL = "SELECT * FROM [documentSettings] WHERE [id] = ?";
		/// <summary>Sql to select the first DocumentSettingsData object from database.</summary>
		protected string SELECT_SINGLE_DOCUMENT_SETTINGS_SQL = "SELECT TOP 1 * FROM [documentSettings]";
		/// <summary>Sql to update a DocumentSettingsData object in database.</summary>
		protected string UPDATE_DOCUMENT_SETTINGS_SQL = "UPDATE [documentSettings] " +
			"SET [stationeryLocation] = ?, [savedDocumentsLocation] = ?, " +
			"[riskAssessmentsLocation] = ?, [savedPhotosLocation] = ? WHERE [id] = ?";
		/// <summary>Sql to insert a DocumentSettingsData object into database.</summary>
		protected string INSERT_DOCUMENT_SETTINGS_SQL = "INSERT INTO [documentSettings] (" +
			"[id], [stationeryLocation], [savedDocumentsLocation], " +
			"[riskAssessmentsLocation], [savedPhotosLocation] ) " +
			"VALUES (?, ?, ?, ?, ?)";
		
		/// <summary>
		/// Default Contructor.
		/// </summary>
		public DocumentSettingsManagerAdoOdbc()
		{
		}
		/// <summary>
		/// Maps a DocumentSettingsData object from a reader. 
		/// </summary>
		/// <method name="mapData">mapData</method>
		/// <param name="reader">the OdbcDataReader</param>
		/// <returns>the DocumentSettingsData object</returns>
		protected DocumentSettingsData mapData(OdbcDataReader reader)
		{
			DocumentSettingsData data = new DocumentSettingsData();
			try
			{
				// Columns are read by position, so the table must keep the order id, stationery,
				// saved documents, risk assessments, saved photos. A failure part-way is only
				// traced, and the partly filled object is still returned.
				data.setID(reader.GetInt64(0));
				// A NULL folder column becomes an empty string, so the location getters never
				// return null from a database read.
				data.setStationeryLocation(reader.IsDBNull(1)?String.Empty:reader.GetString(1));
				data.setSavedDocumentsLocation(reader.IsDBNull(2)?String.Empty:reader.GetString(2));
				data.setRiskAssessmentsLocation(reader.IsDBNull(3)?String.Empty:reader.GetString(3));
				data.setSavedPhotosLocation(reader.IsDBNull(4)?String.Empty:reader.GetString(4));
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
			}
			return data;
		}
		/// <summary>
		/// Maps a DocumentSettingsData object to a OdbcCommand. 
		/// </summary>
		/// <method name="mapData">mapData</method>
		/// <param name="cmd">the OdbcCommand</param>
		/// <param name="data">the DocumentSettingsData object</param>
		protected void mapData(ref OdbcCommand cmd, DocumentSettingsData data)
		{
			// The markers are positional "?" placeholders. These four follow the id in the INSERT
			// and come before it in the UPDATE, which is why save adds id first and update adds it
			// last.
			cmd.Parameters.Add("stationeryLocation", OdbcType.VarChar).Value = data.getStationeryLocation();
			cmd.Parameters.Add("savedDocumentsLocation", OdbcType.VarChar).Value = data.getSavedDocumentsLocation();;
			cmd.Parameters.Add("riskAssessmentsLocation", OdbcType.VarChar).Value = data.getRiskAssessmentsLocation();;
			cmd.Parameters.Add("savedPhotosLocation", OdbcType.VarChar).Value = data.getSavedPhotosLocation();;
		}
		/// <summary>
		/// Gets a DocumentSettingsData object by id from database. 
		/// </summary>
		/// <method name="getDocumentSettings">getDocumentSettings</method>
		/// <param name="id">the id</param>
		/// <returns>the DocumentSettingsData object</returns>
		public DocumentSettingsData getDocumentSettings(long id)
		{
			DocumentSettingsData data = null;
			OdbcDataReader reader = null;
			try
			{
				OdbcCommand cmd = getCommand();
				if(id == 0)
				{
					// An id of 0 reads the first row of the table rather than a specific one.
					cmd.CommandText = SELECT_SINGLE_DOCUMENT_SETTINGS_SQL;
				}
				else
				{
					cmd.CommandText = SELECT_DOCUMENT_SETTINGS_SQL;
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				}
				// CloseConnection makes the reader's Close in the finally block also close the
				// connection.
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				if(reader.Read())
				{
					data = mapData(reader);
				}
			}
			catch(Exception e)
			{
				// Any failure is only traced and comes back as null, the same as when no row is
				// found.
				Trace.WriteLine(e.Message);
			}
			finally
			{
				if(reader != null)
				{
					reader.Close();
				}
			}
			return data;
		}
		/// <summary>
		/// Saves a DocumentSettingsData object to database. 
		/// </summary>
		/// <method name="save">save</method>
		/// <param name="data">the DocumentSettingsData object</param>
		/// <returns>true if save successful</returns>
		public bool save(ref DocumentSettingsData data)
		{
			bool done = false;
			OdbcCommand cmd = null;
			Exception error = null;
			try
			{
				// The new id is the current maximum plus one. It is written into data before the
				// insert, so the caller's object carries it even if the insert then fails.
				long id = getMaxID("[documentSettings]")+1;
				cmd = getCommand();
				// A null argument writes nothing, and save returns false.
				if(data != null)
				{
					cmd.CommandText = INSERT_DOCUMENT_SETTINGS_SQL;
					data.setID(id);
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData(ref cmd, data);
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					done = true;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
				error = e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if(error != null)
			{
				// The exception is held and rethrown only after the connection has been closed.
				throw error;
			}
			return done;
		}
		/// <summary>
		/// Updates a DocumentSettingsData object in database. 
		/// </summary>
		/// <method name="update">update</method>
		/// <param name="data">the DocumentSettingsData object</param>
		/// <returns>true if update successful</returns>
		public bool update(DocumentSettingsData data)
		{
			bool done = false;
			OdbcCommand cmd = null;
			Exception error = null;
			try
			{
				cmd = getCommand();
				if(data != null)
				{
					cmd.CommandText = UPDATE_DOCUMENT_SETTINGS_SQL;
					mapData(ref cmd, data);
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					done = true;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
				error = e;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if(error != null)
			{
				throw error;
			}
			return done;
		}

		/// <summary>
		/// Deletes a DocumentSettingsData object in database. 
		/// </summary>
		/// <method name="delete">delete</method>
		/// <param name="id">the document setting id</param>
		/// <returns>true if delete successful</returns>
		public bool delete(long id)
		{
			return delete(id, "DELETE FROM [documentSettings] WHERE [id] = ?");
		}
	}
}
