/*
 * Keeps witness records for accidents in the EHSAccidentWitness table, built on AdoOdbc's command,
 * connection and ID helpers. Single-row and list reads map rows through the positional
 * mapData(reader), and both list queries share getList and the accidentID, witnessName, id
 * ordering. save and update fill their command through mapData(cmd, data) and differ only in where
 * the id parameter sits. Read errors are traced and give null or an empty list, while save and
 * update trace, close the connection and rethrow.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Data.Odbc;
using Calrinix.Data.EHS;
using Calrinix.Data.Interfaces.EHS;

namespace Calrinix.Ado.EHS
{
	/// <summary>
	/// Summary description for EHSAccidentWitnessManagerAdoOdbc.
	/// </summary>
	public class EHSAccidentWitnessManagerAdoOdbc : AdoOdbc, IEHSAccidentWitnessManagerAdo
	{
		#region SQL Constants

		protected string SELECT_ACCIDENT_WITNESS_SQL =
			"SELECT * FROM [EHSAccidentWitness] WHERE [id] = ?";

		protected string SELECT_WITNESS_LIST_SQL =
			"SELECT * FROM [EHSAccidentWitness]";

		protected string SELECT_ACCIDENT_WITNESS_LIST_SQL =
			"SELECT * FROM [EHSAccidentWitness] WHERE [accidentID] = ?";

		protected string DEFAULT_ORDER_SQL =
			" ORDER BY [accidentID], [witnessName], [id]";

		protected string UPDATE_ACCIDENT_WITNESS_SQL =
			"UPDATE [EHSAccidentWitness] SET [accidentID] = ?, [witnessName] = ?, [address1] = ?, [address2] = ?, [address3] = ?, [address4] = ?, [postcode] = ?, [telephone] = ?, [notes] = ? WHERE [id] = ?";
			
		protected string INSERT_ACCIDENT_WITNESS_SQL = 
			"INSERT INTO [EHSAccidentWitness] ([id], [accidentID], [witnessName], [address1], [address2], [address3], [address4], [postcode], [telephone], [notes]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

		#endregion SQL Constants

		public EHSAccidentWitnessManagerAdoOdbc()
		{
		}

		/// <summary>
		/// Reads columns by position 0 to 9, so it relies on SELECT * returning id, accidentID,
		/// witnessName, the four address lines, postcode, telephone and notes in that order. NULL
		/// text becomes string.Empty. A NULL id or accidentID makes GetInt64 throw; that is traced
		/// and the later fields stay unset.
		/// </summary>
		protected EHSAccidentWitnessData mapData(OdbcDataReader reader)
		{
			EHSAccidentWitnessData data = new EHSAccidentWitnessData();

			try
			{
				data.setID(reader.GetInt64(0));
				data.setAccidentID(reader.GetInt64(1));
				data.setWitnessName(reader.IsDBNull(2) ? string.Empty : reader.GetString(2));
				data.setAddress1(reader.IsDBNull(3) ? string.Empty : reader.GetString(3));
				data.setAddress2(reader.IsDBNull(4) ? string.Empty : reader.GetString(4));
				data.setAddress3(reader.IsDBNull(5) ? string.Empty : reader.GetString(5));
				data.setAddress4(reader.IsDBNull(6) ? string.Empty : reader.GetString(6));
				data.setPostcode(reader.IsDBNull(7) ? string.Empty : reader.GetString(7));
				data.setTelephone(reader.IsDBNull(8) ? string.Empty : reader.GetString(8));
				data.setNotes(reader.IsDBNull(9) ? string.Empty : reader.GetString(9));
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
			}

			return data;
		}

		/// <summary>
		/// Adds nine parameters in the column order shared by the INSERT after id and the UPDATE
		/// before its WHERE; notes is sized by the inherited TEXT_LENGTH.
		/// </summary>
		protected void mapData(ref OdbcCommand cmd, EHSAccidentWitnessData data)
		{
			cmd.Parameters.Add("accidentID", OdbcType.Int).Value = data.getAccidentID();
			cmd.Parameters.Add("witnessName", OdbcType.VarChar).Value = data.getWitnessName();
			cmd.Parameters.Add("address1", OdbcType.VarChar).Value = data.getAddress1();
			cmd.Parameters.Add("address2", OdbcType.VarChar).Value = data.getAddress2();
			cmd.Parameters.Add("address3", OdbcType.VarChar).Value = data.getAddress3();
			cmd.Parameters.Add("address4", OdbcType.VarChar).Value = data.getAddress4();
			cmd.Parameters.Add("postcode", OdbcType.VarChar).Value = data.getPostcode();
			cmd.Parameters.Add("telephone", OdbcType.VarChar).Value = data.getTelephone();
			cmd.Parameters.Add("notes", OdbcType.VarChar, TEXT_LENGTH).Value = data.getNotes();
		}

		public EHSAccidentWitnessData getAccidentWitness(long id)
		{
			EHSAccidentWitnessData data = null;
			OdbcDataReader reader = null;
			
			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_ACCIDENT_WITNESS_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;

				// Because of CloseConnection, closing the reader in finally also closes the
				// connection.
				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

				if (reader.Read())
				{
					data = mapData(reader);
				}
			}
			catch(Exception ex)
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

			return data;
		}

		public ArrayList getAccidentWitnessList()
		{
			ArrayList list = new ArrayList();

			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_WITNESS_LIST_SQL + DEFAULT_ORDER_SQL;

				list = getList(cmd);
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
			}

			return list;
		}

		/// <summary>
		/// Binds the accident id to the single ? in the filtered query; the appended ORDER BY adds
		/// no parameters.
		/// </summary>
		public ArrayList getAccidentWitnessList(long accidentID)
		{
			ArrayList list = new ArrayList();

			try
			{
				OdbcCommand cmd = getCommand();
				cmd.CommandText = SELECT_ACCIDENT_WITNESS_LIST_SQL + DEFAULT_ORDER_SQL;
				cmd.Parameters.Add("accidentID", OdbcType.Int).Value = accidentID;

				list = getList(cmd);
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
			}

			return list;
		}

		/// <summary>
		/// Maps rows until Read returns false; if an error stops it early, the rows read so far are
		/// returned.
		/// </summary>
		private ArrayList getList(OdbcCommand cmd)
		{
			ArrayList list = new ArrayList();
			OdbcDataReader reader = null;

			try
			{
				reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

				while (reader.Read())
				{
					list.Add(mapData(reader));
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message);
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
		/// Gives the new record the current maximum id plus one and stores it on data before the
		/// INSERT. A null data returns false without inserting.
		/// </summary>
		public bool save(ref EHSAccidentWitnessData data)
		{
			bool success = false;
			OdbcCommand cmd = null;
			Exception ex = null;
			
			try
			{
				long id = getMaxID("[EHSAccidentWitness]") + 1;
				cmd = getCommand();

				if (data != null)
				{
					cmd.CommandText = INSERT_ACCIDENT_WITNESS_SQL;

					data.setID(id);
					// id is the first ? in the INSERT, so it must be added before mapData's nine.
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					mapData(ref cmd, data);

					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					success = true;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				ex = e;
			}
			finally
			{
				cmd.Connection.Close();
			}

			if (ex != null)
			{
				throw ex;
			}

			return success;
		}

		public bool update(EHSAccidentWitnessData data)
		{
			bool success = false;
			OdbcCommand cmd = null;
			Exception ex = null;
			
			try
			{
				cmd = getCommand();

				if (data != null)
				{
					cmd.CommandText = UPDATE_ACCIDENT_WITNESS_SQL;

					// Here id is added last because the UPDATE's WHERE [id] = ? is its tenth
					// marker.
					mapData(ref cmd, data);
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();

					cmd.Transaction = cmd.Connection.BeginTransaction();
					cmd.ExecuteNonQuery();
					cmd.Transaction.Commit();
					success = true;
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
				ex = e;
			}
			finally
			{
				cmd.Connection.Close();
			}

			if (ex != null)
			{
				throw ex;
			}

			return success;
		}

		/// <summary>
		/// Hands a one-parameter DELETE to the inherited delete helper.
		/// </summary>
		public bool delete(long id)
		{
			return delete(id, "DELETE FROM [EHSAccidentWitness] WHERE [id] = ?");
		}
	}
}
