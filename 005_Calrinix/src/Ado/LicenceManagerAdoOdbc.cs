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
	/// This class manipulates the [licence] table in the database.
	/// </summary>
	public class LicenceManagerAdoOdbc : AdoOdbc, ILicenceManagerAdo
	{
		protected string SELECT_LICENCE_SQL = "SELECT * FROM [licence] WHERE [id] = ?";
		protected string SELECT_LICENCE_LIST_SQL = "SELECT * FROM [licence] ORDER BY [id]";
		protected string INSERT_LICENCE_SQL = "INSERT INTO [licence] ([id]) VALUES (?)";

		public LicenceManagerAdoOdbc() : base() {}

		protected LicenceData mapData(OdbcDataReader reader)
		{
			LicenceData data = new LicenceData();
			data.setID(reader.GetInt64(0));
			return data;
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

		public LicenceData getLicence(long id)
		{
			OdbcCommand cmd = getCommand();
			cmd.CommandText = SELECT_LICENCE_SQL;
			cmd.Parameters.Add("id", OdbcType.Int).Value = id;
			ArrayList list = getList(cmd);
			return (list.Count > 0) ? (LicenceData)list[0] : null;
		}

		public ArrayList getLicenceList()
		{
			OdbcCommand cmd = getCommand();
			cmd.CommandText = SELECT_LICENCE_LIST_SQL;
			return getList(cmd);
		}

		public bool save(ref LicenceData data)
		{
			bool bReturn = false;
			Exception exc = null;
			OdbcCommand cmd = null;
			try
			{
				long lNewID = getMaxID("[licence]") + 1;
				cmd = getCommand();
				if(data != null)
				{
					cmd.CommandText = INSERT_LICENCE_SQL;
					data.setID(lNewID);
					cmd.Parameters.Add("id", OdbcType.Int).Value = lNewID;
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
				cmd.Connection.Close();
			}
			if(exc != null) throw exc;
			return bReturn;
		}

		/// <summary>
		/// The table holds nothing but the id, so there is nothing to write.
		/// </summary>
		public bool update(LicenceData data)
		{
			return (data != null);
		}

		public bool delete(long id)
		{
			return (delete(id, "DELETE FROM [licence] WHERE [id] = ?"));
		}
	}
}
