/*
 * Maps rows of the ProfileRestrictions table, each linking a profile id to a restriction id and a
 * restriction type id, to ProfileRestrictionsData over ODBC. Reads fetch one row by id, all rows,
 * or the rows for one profileId, and all share getList and mapData. The list reads are ordered by
 * id. No method here catches exceptions: finally blocks close the reader or connection, and the
 * error reaches the caller.
 */
using System;
using System.Data.Odbc;
using System.Collections.Generic;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Data.EHS;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
	/// <summary>
	/// Summary description for ProfileRestrictionsManagerAdoOdbc.
	/// </summary>
	public class ProfileRestrictionsManagerAdoOdbc : AdoOdbc, IProfileRestrictionsManagerAdo
	{
		#region SQL Constants

		protected string SELECT_PROFILERESTRICTIONS_SQL =
			"SELECT * FROM [ProfileRestrictions] WHERE [id] = ?";

		protected string SELECT_PROFILERESTRICTIONS_LIST_SQL =
			"SELECT * FROM [ProfileRestrictions]";

		protected string DEFAULT_ORDER_SQL =
			" ORDER BY [id]";

		protected string UPDATE_PROFILERESTRICTIONS_SQL =
			"UPDATE [ProfileRestrictions] SET [profileId]=?, [restrictionId]=?, [restrictionTypeId]=? WHERE [id] = ?";

		protected string INSERT_PROFILERESTRICTIONS_SQL =
			"INSERT INTO [ProfileRestrictions] ([id], [profileId], [restrictionId], [restrictionTypeId]) VALUES (?, ?, ?, ?)";

        protected string SELECT_LOGINPROFILE_PROFILERESTRICTIONSS_LIST_SQL =
        "SELECT * FROM [ProfileRestrictions] WHERE [profileId] = ?";

		#endregion SQL Constants

		public ProfileRestrictionsManagerAdoOdbc()
		{
		}

		/// <summary>
		/// Reads columns by name, so column order does not matter. Each NULL becomes 0, and Convert
		/// turns whatever numeric type the driver returns into the property's type.
		/// </summary>
		protected ProfileRestrictionsData mapData(OdbcDataReader reader)
		{
			return new ProfileRestrictionsData()
			{
				ID = reader["id"] == DBNull.Value ? 0 : Convert.ToInt64(reader["id"]),
				ProfileID = reader["profileId"] == DBNull.Value ? 0 : Convert.ToInt64(reader["profileId"]),
				RestrictionID = reader["restrictionId"] == DBNull.Value ? 0 : Convert.ToInt64(reader["restrictionId"]),
				RestrictionTypeID = reader["restrictionTypeId"] == DBNull.Value ? 0 : Convert.ToInt32(reader["restrictionTypeId"])
			};
		}

		/// <summary>
		/// Adds the three non-id values in the order used by both the INSERT after id and the
		/// UPDATE before WHERE [id].
		/// </summary>
		protected void mapData(ref OdbcCommand cmd, ProfileRestrictionsData data)
		{
			cmd.Parameters.Add("profileId", OdbcType.Int).Value = data.ProfileID;
			cmd.Parameters.Add("restrictionId", OdbcType.Int).Value = data.RestrictionID;
			cmd.Parameters.Add("restrictionTypeId", OdbcType.Int).Value = data.RestrictionTypeID;
		}

		/// <summary>
		/// Returns null when no row matches; query errors propagate after the reader is closed.
		/// </summary>
		public ProfileRestrictionsData getProfileRestrictionsDetails(long id)
		{
			ProfileRestrictionsData data = null;
			OdbcDataReader reader = null;
			
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_PROFILERESTRICTIONS_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;

				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

				if (reader.Read())
				{
					data = mapData(reader);
				}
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

		private List<ProfileRestrictionsData> getList(OdbcCommand cmd)
		{
			List<ProfileRestrictionsData> list = new List<ProfileRestrictionsData>();
			OdbcDataReader reader = null;

			try
			{
				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

				while (reader.Read())
				{
					list.Add(mapData(reader));
				}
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

		/// <summary>
		/// Returns every row ordered by id; an empty table gives an empty list.
		/// </summary>
		public List<ProfileRestrictionsData> getProfileRestrictionsList()
		{
			List<ProfileRestrictionsData> list = new List<ProfileRestrictionsData>();

			OdbcCommand cmd = getCommand();
			cmd.CommandText = SELECT_PROFILERESTRICTIONS_LIST_SQL + DEFAULT_ORDER_SQL;

			list = getList(cmd);
			

			return list;
		}

		/// <summary>
		/// Uses the current maximum id plus one, so 7 becomes 8, and sets it on data before
		/// inserting; null data returns false. Failures propagate once the connection is closed.
		/// </summary>
		public bool save(ref ProfileRestrictionsData data)
		{
			bool success = false;
			OdbcCommand cmd = null;
			
			try
			{
				long id = getMaxID("[ProfileRestrictions]") + 1;
				cmd = getCommand();

				if (data != null)
				{
					cmd.CommandText = INSERT_PROFILERESTRICTIONS_SQL;

					data.setID(id);
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData(ref cmd, data);

					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					success = true;
				}
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}

			return success;
		}

		public bool update(ProfileRestrictionsData data)
		{
			bool success = false;
			OdbcCommand cmd = null;
			
			try
			{
				cmd = getCommand();

				if (data != null)
				{
					cmd.CommandText = UPDATE_PROFILERESTRICTIONS_SQL;

					mapData(ref cmd, data);
					// id binds to the last ? in the UPDATE, so it goes after mapData's three.
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();

					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					success = true;
				}
			}
			finally
			{
				if (cmd != null)
					cmd.Connection.Close();
			}

			return success;
		}

		public bool delete(long id)
		{
			return delete(id, "DELETE FROM [ProfileRestrictions] WHERE [id] = ?");
		}

        /// <summary>
        /// The parameter name LoginProfileId has no effect; the value binds by position to the one
        /// ? comparing profileId.
        /// </summary>
        public List<ProfileRestrictionsData> getLoginProfileProfileRestrictionsList(long LoginProfileId)
        {
            List<ProfileRestrictionsData> list = new List<ProfileRestrictionsData>();

            OdbcCommand cmd = getCommand();
            cmd.CommandText = SELECT_LOGINPROFILE_PROFILERESTRICTIONSS_LIST_SQL + DEFAULT_ORDER_SQL;
            cmd.Parameters.Add("LoginProfileId", OdbcType.Int).Value = LoginProfileId;

            list = getList(cmd);


            return list;
        }
    }
}
