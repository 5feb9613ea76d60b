using System;
using System.Data;
using System.Data.Odbc;
using Calrinix.Data;
using Calrinix.Data.Interfaces;
using Calrinix.Data.Enums;

namespace Calrinix.Ado
{
	/// <summary>
	/// A RestrictionsManagerAdoOdbc object encapsulates Ado.Net data access through an Ado.Net odbc provider.
	/// </summary>
    /// <pattern>Adapter</pattern>
	public class RestrictionsManagerAdoOdbc : AdoOdbc, IRestrictionsManagerAdo
	{
		#region statements

		#region select
		/// <summary>Sql to select a RestrictionsData object by Id from database.</summary>
		protected string SELECT_RESTRICTIONS_SQL = "SELECT * FROM [Restrictions] WHERE [id] = ?";
		/// <summary>Sql to select all RestrictionsData objects from database.</summary>
		protected string SELECT_RESTRICTIONS_LIST_SQL = "SELECT * FROM [Restrictions]";

		/// <summary>default order sql clause</summary>
		protected string DEFAULT_ORDER_SQL = " ORDER BY [id]";
		#endregion select

		#region insert
		/// <summary>Sql to update a RestrictionsData object in database.</summary>
		protected string UPDATE_RESTRICTIONS_SQL = "UPDATE [Restrictions] " +
			"SET [name]=?, [description]=?, [displayName]=? WHERE [id] = ?";
		/// <summary>Sql to insert a RestrictionsData object into database.</summary>
		protected string INSERT_RESTRICTIONS_SQL = "INSERT INTO [Restrictions] (" +
			"[id], [name], [description], [displayName]) " +
			"VALUES (?, ?, ?, ?)";
        #endregion insert

		#endregion statements

		/// <summary>
		/// A RestrictionsManagerAdoOdbc constructor.
		/// </summary>
		public RestrictionsManagerAdoOdbc()
		{
		}

        /// <summary>
        /// Gets a List of restrictions for a given product
        /// </summary>
        /// <param name="product">the product</param>
        /// <returns></returns>
        public System.Collections.Generic.List<RestrictionsData> getRestrictionsList(CalrinixProduct product)
        {
            System.Collections.Generic.List<RestrictionsData> list = new System.Collections.Generic.List<RestrictionsData>();
            System.Collections.Generic.List<RestrictionsData> tempList = getRestrictionsList();
            foreach (RestrictionsData restriction in tempList)
            {
                // For HealthAndSafety only the four Legacy.* restrictions are kept, matched by
                // name ignoring case. Every other product gets the whole list.
                if (product == CalrinixProduct.HealthAndSafety)
                {
                    if (restriction.Name.Equals("Legacy.EmployeeDetails", StringComparison.InvariantCultureIgnoreCase) ||
                        restriction.Name.Equals("Legacy.DeleteEmployee", StringComparison.InvariantCultureIgnoreCase) ||
                        restriction.Name.Equals("Legacy.NewEmployee", StringComparison.InvariantCultureIgnoreCase) ||
                        restriction.Name.Equals("Legacy.SystemMaintenance", StringComparison.InvariantCultureIgnoreCase))
                    {
                        list.Add(restriction);
                    }
                }
                else
                {
                    list.Add(restriction);
                }
            }
            return list;
        }

        public RestrictionsData getRestrictionsDetails(string restrictionKey)
        {
            // Loads the whole table on every call. Returns the first name match ignoring case, or
            // null when nothing matches.
            return getRestrictionsList().Find(delegate(RestrictionsData r)
            {
                // Name is never null here, because mapData turns a NULL name into an empty string.
                return r.Name.Equals(restrictionKey, StringComparison.InvariantCultureIgnoreCase);
            });
        }

        /// <summary>
        /// Maps a RestrictionsData object from a OdbcDataReader. 
        /// </summary>
        /// <method name="mapData">mapData</method>
        /// <param name="reader">the OdbcDataReader</param>
        /// <returns>the RestrictionsData object</returns>
        protected RestrictionsData mapData(OdbcDataReader reader)
        {
            RestrictionsData data = new RestrictionsData();
            // Columns are read by name, so the table's column order does not matter. NULL becomes
            // 0 or an empty string.
            data.ID = (reader["id"] == System.DBNull.Value ? 0 : System.Convert.ToInt64(reader["id"]));
            data.Name = (reader["name"] == System.DBNull.Value ? String.Empty : System.Convert.ToString(reader["name"]));
            data.Description = (reader["description"] == System.DBNull.Value ? String.Empty : System.Convert.ToString(reader["description"]));
            data.DisplayName = (reader["displayName"] == System.DBNull.Value ? String.Empty : System.Convert.ToString(reader["displayName"]));
            return data;
        }
		/// <summary>
		/// Maps a RestrictionsData object to a OdbcCommand. 
		/// </summary>
		/// <method name="mapData">mapData</method>
		/// <param name="cmd">the OdbcCommand</param>
		/// <param name="data">the RestrictionsData object</param>
		protected void mapData(ref OdbcCommand cmd, RestrictionsData data)
		{
			// The order matters for the positional "?" markers. These three follow the id in the
			// INSERT and come before it in the UPDATE.
			cmd.Parameters.Add("name", OdbcType.VarChar).Value = data.Name;
			cmd.Parameters.Add("description", OdbcType.VarChar).Value = data.Description;
			cmd.Parameters.Add("displayName", OdbcType.VarChar).Value = data.DisplayName;
		}

		/// <summary>
		/// Gets a RestrictionsData object by id from database. 
		/// </summary>
		/// <method name="getRestrictionsDetails">getRestrictionsDetails</method>
		/// <param name="id">the id</param>
		/// <returns>the RestrictionsData object</returns>
		public RestrictionsData getRestrictionsDetails(long id)
		{
			RestrictionsData data = null;
			OdbcDataReader reader = null;
			try
			{
				// There is no catch here, so a database error reaches the caller. The finally
				// block still closes the reader and, through CloseConnection, the connection.
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_RESTRICTIONS_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				if(reader.Read())
				{
					data = mapData(reader);
				}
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
		/// Gets a list of RestrictionsData objects. 
		/// </summary>
		/// <mehtod>getList</method>
		/// <param name="cmd">the OdbcCommand object</param>
		/// <returns>the list of RestrictionsData objects</returns>
		private System.Collections.Generic.List<RestrictionsData> getList(OdbcCommand cmd)
		{
			System.Collections.Generic.List<RestrictionsData> list = new System.Collections.Generic.List<RestrictionsData>();
		  
		  OdbcDataReader reader = null;
		  try
		  {
			reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
			while(reader.Read())
			{
			  list.Add(mapData(reader));
			}
		  }
		  finally
		  {
			if(reader != null)
			{
			  reader.Close();
			}
		  }
		  return list;
		}
		/// <summary>
		/// Gets a list of all RestrictionsData objects from database. 
		/// </summary>
		/// <method name="getRestrictionsList">getRestrictionsList</method>
		/// <returns> a list of RestrictionsData objects</returns>
		public System.Collections.Generic.List<RestrictionsData> getRestrictionsList()
		{
			System.Collections.Generic.List<RestrictionsData> list = new System.Collections.Generic.List<RestrictionsData>();
			OdbcCommand cmd = getCommand();

			// Rows come back ordered by id, so getRestrictionsList and the product filter keep
			// that order.
			cmd.CommandText = SELECT_RESTRICTIONS_LIST_SQL + DEFAULT_ORDER_SQL;
			list = getList(cmd);
			return list;
		}

		/// <summary>
		/// Saves a RestrictionsData object to database. 
		/// </summary>
		/// <method name="save">save</method>
		/// <param name="data">the RestrictionsData object</param>
		/// <returns>true if save successful</returns>
		public bool save(ref RestrictionsData data)
		{
			bool done = false;
			OdbcCommand cmd = null;
			try
			{
				// The new id is the current maximum plus one, and it is set on data before the
				// insert runs.
				long id = getMaxID("[Restrictions]")+1;
				cmd = getCommand();
				if(data != null)
				{
					cmd.CommandText = INSERT_RESTRICTIONS_SQL;
					data.setID(id);
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData(ref cmd, data);
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					done = true;
				}
			}
			finally
			{
				// Errors are not caught. They propagate to the caller after the connection is
				// closed.
				cmd.Connection.Close();
			}
			return done;
		}

		/// <summary>
		/// Updates a RestrictionsData object in database. 
		/// </summary>
		/// <method name="update">update</method>
		/// <param name="data">the RestrictionsData object</param>
		/// <returns>true if update successful</returns>
		public bool update(RestrictionsData data)
		{
			bool done = false;
			OdbcCommand cmd = null;
			try
			{
				cmd = getCommand();
				if(data != null)
				{
					cmd.CommandText = UPDATE_RESTRICTIONS_SQL;
					mapData(ref cmd, data);
					// The id goes last to match the WHERE placeholder in UPDATE_RESTRICTIONS_SQL.
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					done = true;
				}
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}
			return done;
		}

		/// <summary>
		/// Deletes a RestrictionsData object in database. 
		/// </summary>
		/// <method name="delete">delete</method>
		/// <param name="id">the restriction id</param>
		/// <returns>true if delete successful</returns>
		public bool delete(long id)
		{
			return delete(id, "DELETE FROM [Restrictions] WHERE [id] = ?");
		}
	}
}
