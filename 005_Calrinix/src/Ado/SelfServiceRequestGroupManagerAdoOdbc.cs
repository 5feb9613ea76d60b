/*
 * Reads, inserts, updates and deletes rows of the selfServiceRequestGroup table over ODBC,
 * converting them to and from SelfServiceRequestGroupData. It follows the same command pattern as
 * the other ADO managers. A fresh command comes from getCommand, reads use
 * CommandBehavior.CloseConnection so closing the reader closes the connection, and writes run in a
 * transaction. Write errors are traced and rethrown after the connection closes. Read errors are
 * traced and yield null or a partial list. Row mapping reads id by ordinal and the other columns
 * by name.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Data.Odbc;
using System.Collections.Generic;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{

	/// <summary>
	/// Manager class for interfacing with the self service request group data source.
	/// </summary>
	public class SelfServiceRequestGroupManagerAdoOdbc : AdoOdbc, ISelfServiceRequestGroupManagerAdo
	{
		/// <summary>
		/// The column lists are explicit so that id is always ordinal 0, which the reader overload
		/// of mapData depends on.
		/// </summary>
		protected readonly string SELECT_SELF_SERVICE_REQUEST_GROUP_SQL = "SELECT id, groupName, groupOwnerEmail, authoriserID FROM [selfServiceRequestGroup] WHERE id=?";
		protected readonly string SELECT_SELF_SERVICE_REQUEST_GROUP_LIST_SQL = "SELECT id, groupName, groupOwnerEmail, authoriserID FROM [selfServiceRequestGroup]";
		protected readonly string INSERT_SELF_SERVICE_REQUEST_GROUP_SQL = "INSERT INTO [selfServiceRequestGroup] (id, groupname, groupowneremail, authoriserID) VALUES (?, ?, ?, ?)";
		protected readonly string UPDATE_SELF_SERVICE_REQUEST_GROUP_SQL = "UPDATE [selfServiceRequestGroup] SET groupname=?, groupowneremail=?, authoriserID=? WHERE id=?";
	    protected const string TABLE_NAME = "[selfServiceRequestGroup]";

		/// <summary>
		/// Maps only the first matching row. With no row, or on any error, the method returns null.
		/// </summary>
		public Data.SelfServiceRequestGroupData getSelfServiceRequest(long id)
		{
			Data.SelfServiceRequestGroupData data = null;
			OdbcDataReader reader = null;
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_SELF_SERVICE_REQUEST_GROUP_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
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
			return (data);
		}

		/// <summary>
		/// The new id is getMaxID for this table plus one, and it is written back into data. The id
		/// parameter is added before mapData because id is the first column of the INSERT. A null
		/// object returns false.
		/// </summary>
		public bool save(ref Data.SelfServiceRequestGroupData data)
		{
			bool rc = false;
			OdbcCommand cmd = null;
			Exception error = null;
			try
			{
				long id = (getMaxID(TABLE_NAME) + 1);
				cmd = getCommand();
				if (data != null)
				{
					cmd.CommandText = INSERT_SELF_SERVICE_REQUEST_GROUP_SQL;
					data.setID(id);
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData(ref cmd, data);
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					rc = true;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
				error = ex;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (error != null)
				throw error;
			return (rc);
		}

		public bool update(Data.SelfServiceRequestGroupData data)
		{
			bool rc = false;
			OdbcCommand cmd = null;
			Exception error = null;
			try
			{
				cmd = getCommand();
				if (data != null)
				{
					// mapData binds groupName, groupOwnerEmail and authoriserID in the SET order.
					// The id is added afterwards to match the final WHERE placeholder.
					cmd.CommandText = UPDATE_SELF_SERVICE_REQUEST_GROUP_SQL;
					mapData(ref cmd, data);
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					rc = true;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.Message);
				error = ex;
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			if (error != null)
				throw error;
			return (rc);
		}
		
		public bool delete(long id)
		{
		    return (delete(id, "DELETE FROM [selfServiceRequestGroup] WHERE [id] = ?"));
		}

		/// <summary>
		/// The SQL has no ORDER BY, so the order of the list is whatever the data source returns.
		/// If an error occurs partway through, the rows read so far are returned.
		/// </summary>
		public List<SelfServiceRequestGroupData> getList()
		{
			List<SelfServiceRequestGroupData> list = new List<SelfServiceRequestGroupData>();
			OdbcDataReader reader = null;
            OdbcCommand cmd = null;
			try
			{
                cmd = getCommand();
				cmd.CommandText = SELECT_SELF_SERVICE_REQUEST_GROUP_LIST_SQL;
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (reader.Read())
                {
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
			return (list);
		}

		private void mapData(ref OdbcCommand cmd, Data.SelfServiceRequestGroupData data)
		{
			cmd.Parameters.Add("groupName", OdbcType.VarChar).Value = data.groupName;
			cmd.Parameters.Add("groupOwnerEmail", OdbcType.VarChar).Value = data.groupOwnerEmail;
			// Convert.ToInt32 brings authoriserID to the int that the OdbcType.Int parameter
			// expects.
			cmd.Parameters.Add("authoriserID", OdbcType.Int).Value = Convert.ToInt32(data.authoriserID);
		}
		/// <summary>
		/// Reads groupName and groupOwnerEmail by name, turning DBNull into an empty string. A null
		/// authoriserID becomes 0. On a read error the partly filled object is returned after
		/// tracing.
		/// </summary>
		private SelfServiceRequestGroupData mapData(OdbcDataReader reader)
		{
			SelfServiceRequestGroupData data = new SelfServiceRequestGroupData();
			try
			{
				data.setID(reader.GetInt64(0));
				data.groupName = ((reader["groupName"] is System.DBNull) ? string.Empty : reader["groupName"] as string);
				data.groupOwnerEmail = ((reader["groupOwnerEmail"] is System.DBNull) ? string.Empty : reader["groupOwnerEmail"] as string);
				data.authoriserID = (reader["authoriserID"] is System.DBNull ? 0 : Convert.ToInt32(reader["authoriserID"]));
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
			return (data);
		}
	}
}
