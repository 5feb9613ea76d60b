using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Text;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
	/// <summary>
	/// This class manipulates the [dataOption] table (the entries of the drop-down lists) in the
	/// database.
	/// </summary>
	public class OptionManagerAdoOdbc : AdoOdbc, IOptionManagerAdo
	{
		protected string SELECT_OPTION_SQL = "SELECT * FROM [dataOption] WHERE [id] = ?";
		protected string SELECT_OPTION_BY_NAME_SQL = "SELECT * FROM [dataOption] WHERE [name] = ? ORDER BY [id]";
		protected string SELECT_OPTION_LIST_SQL = "SELECT * FROM [dataOption]";
		protected string DEFAULT_ORDER_SQL = " ORDER BY [typeID], [name]";
		protected string IN_USE_SQL = " AND [inUse] = 1";
		/// <summary>
		/// Absence reasons whose properties mark them as holiday ([holiday] = 1).
		/// </summary>
		protected string SELECT_HOLIDAY_REASON_SQL = "SELECT * FROM [dataOption] WHERE [typeID] = ? AND [id] IN (SELECT [dataOptionID] FROM [dataOptionProperties] WHERE [holiday] = 1)";
		protected string SELECT_ABSENCE_REASON_SQL = "SELECT * FROM [dataOption] WHERE [typeID] = ? AND [id] NOT IN (SELECT [dataOptionID] FROM [dataOptionProperties] WHERE [holiday] = 1)";
		protected string EXISTS_FOR_TYPE_SQL = "SELECT COUNT(*) FROM [dataOption] WHERE [typeID] = ? AND [name] = ? AND [id] <> ?";
		protected string UPDATE_OPTION_SQL = "UPDATE [dataOption] SET [typeID] = ?, [name] = ?, [inUse] = ?, [canDelete] = ? WHERE [id] = ?";
		protected string INSERT_OPTION_SQL = "INSERT INTO [dataOption] ([id], [typeID], [name], [inUse], [canDelete]) VALUES (?,?,?,?,?)";

		/// <summary>
		/// The columns that hold a [dataOption] id; an option named in any of them is in use.
		/// </summary>
		protected string[,] OPTION_COLUMNS = new string[,] {
			{ "employee", "titleID" }, { "employee", "maritalStatusID" }, { "employee", "nationalityID" },
			{ "employee", "ethnicOriginID" }, { "employee", "religionID" }, { "employee", "noticePeriodID" },
			{ "employeeAttendance", "categoryID" }, { "employeeAttendance", "reasonID" },
			{ "employeeJob", "jobID" }, { "employeeJob", "departmentID" }, { "employeeJob", "locationID" },
			{ "employeeJob", "reasonID" }, { "employeeJob", "payPeriodID" },
			{ "employeeNote", "noteTypeID" }, { "employeeContactDetails", "contactTypeID" },
			{ "employeeEmergencyContact", "relationID" }, { "employeeMedicalContact", "medicalTypeID" },
			{ "employeeLeaver", "reasonID" }, { "employeeBenefit", "benefitID" }, { "employeeTraining", "courseID" },
			{ "employeeDisciplinary", "outcomeID" }, { "absenceEvent", "eventTypeID" }, { "EHSRiskAssessment", "categoryID" } };

		public OptionManagerAdoOdbc() : base() {}

		/// <summary>
		/// Columns are read by position: id, typeID, name, inUse, canDelete.
		/// </summary>
		protected OptionData mapData(OdbcDataReader reader)
		{
			OptionData data = new OptionData();
			try
			{
				data.setID(reader.GetInt64(0));
				data.setTypeID(reader.GetInt64(1));
				data.setName(reader.IsDBNull(2) ? "" : reader.GetString(2));
				data.setInUse(reader.GetBoolean(3));
				data.setCanDelete(reader.GetBoolean(4));
			}
			catch(Exception x)
			{
				Trace.WriteLine(x.Message);
			}
			return data;
		}

		protected void mapData(ref OdbcCommand cmd, OptionData data)
		{
			cmd.Parameters.Add("typeID", OdbcType.Int).Value = data.getTypeID();
			cmd.Parameters.Add("name", OdbcType.VarChar).Value = data.getName();
			cmd.Parameters.Add("inUse", OdbcType.Bit).Value = data.getInUse();
			cmd.Parameters.Add("canDelete", OdbcType.Bit).Value = data.getCanDelete();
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

		public OptionData getOption(long id)
		{
			OdbcCommand cmd = getCommand();
			cmd.CommandText = SELECT_OPTION_SQL;
			cmd.Parameters.Add("id", OdbcType.Int).Value = id;
			ArrayList list = getList(cmd);
			return (list.Count > 0) ? (OptionData)list[0] : null;
		}

		/// <summary>
		/// The first option with the name, of any type, or null.
		/// </summary>
		public OptionData getOptionFromName(string name)
		{
			OdbcCommand cmd = getCommand();
			cmd.CommandText = SELECT_OPTION_BY_NAME_SQL;
			cmd.Parameters.Add("name", OdbcType.VarChar).Value = name;
			ArrayList list = getList(cmd);
			return (list.Count > 0) ? (OptionData)list[0] : null;
		}

		/// <summary>
		/// Absence reasons that are not holiday reasons; only those in use unless all is set.
		/// </summary>
		public ArrayList getAbsenceOptionList(bool all)
		{
			return getReasonList(SELECT_ABSENCE_REASON_SQL, all);
		}

		/// <summary>
		/// Absence reasons marked as holiday; only those in use unless all is set.
		/// </summary>
		public ArrayList getHolidayOptionList(bool all)
		{
			return getReasonList(SELECT_HOLIDAY_REASON_SQL, all);
		}

		private ArrayList getReasonList(string sql, bool all)
		{
			OdbcCommand cmd = getCommand();
			cmd.CommandText = sql + (all ? "" : IN_USE_SQL) + " ORDER BY [name]";
			cmd.Parameters.Add("typeID", OdbcType.Int).Value = (long)DataOptionType.ABSENCE_REASON;
			return getList(cmd);
		}

		public ArrayList getOptionList()
		{
			OdbcCommand cmd = getCommand();
			cmd.CommandText = SELECT_OPTION_LIST_SQL + DEFAULT_ORDER_SQL;
			return getList(cmd);
		}

		/// <summary>
		/// Options of any of the given types; only those in use unless all is set.
		/// </summary>
		public ArrayList getOptionList(DataOptionType[] types, bool all)
		{
			OdbcCommand cmd = getCommand();
			StringBuilder sb = new StringBuilder(SELECT_OPTION_LIST_SQL + " WHERE [typeID] IN (");
			for(int i = 0; i < types.Length; i++)
			{
				sb.Append(i == 0 ? "?" : ", ?");
				cmd.Parameters.Add("typeID" + i, OdbcType.Int).Value = (long)types[i];
			}
			sb.Append(")");
			if(!all)
				sb.Append(IN_USE_SQL);
			cmd.CommandText = sb.ToString() + DEFAULT_ORDER_SQL;
			return getList(cmd);
		}

		/// <summary>
		/// Options of one type, by name or by id; only those in use unless all is set.
		/// </summary>
		public ArrayList getOptionList(DataOptionType typeID, bool all, bool nameOrder)
		{
			OdbcCommand cmd = getCommand();
			cmd.CommandText = SELECT_OPTION_LIST_SQL + " WHERE [typeID] = ?" + (all ? "" : IN_USE_SQL) +
				(nameOrder ? " ORDER BY [name]" : " ORDER BY [id]");
			cmd.Parameters.Add("typeID", OdbcType.Int).Value = (long)typeID;
			return getList(cmd);
		}

		/// <summary>
		/// True when any record names the option.
		/// </summary>
		public bool isOptionBeingUsed(long id)
		{
			bool used = false;
			OdbcCommand cmd = null;
			try
			{
				cmd = getCommand();
				for(int i = 0; (i < OPTION_COLUMNS.GetLength(0)) && !used; i++)
				{
					cmd.Parameters.Clear();
					cmd.CommandText = "SELECT COUNT(*) FROM [" + OPTION_COLUMNS[i, 0] + "] WHERE [" + OPTION_COLUMNS[i, 1] + "] = ?";
					cmd.Parameters.Add("id", OdbcType.Int).Value = id;
					used = (Int32.Parse(cmd.ExecuteScalar().ToString()) > 0);
				}
			}
			finally
			{
				if(cmd != null)
					cmd.Connection.Close();
			}
			return used;
		}

		/// <summary>
		/// True when another option of the same type has the same name.
		/// </summary>
		public bool existsForType(OptionData data)
		{
			bool exists = false;
			OdbcCommand cmd = null;
			try
			{
				cmd = getCommand();
				cmd.CommandText = EXISTS_FOR_TYPE_SQL;
				cmd.Parameters.Add("typeID", OdbcType.Int).Value = data.getTypeID();
				cmd.Parameters.Add("name", OdbcType.VarChar).Value = data.getName();
				cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
				exists = (Int32.Parse(cmd.ExecuteScalar().ToString()) > 0);
			}
			finally
			{
				if(cmd != null)
					cmd.Connection.Close();
			}
			return exists;
		}

		public bool save(ref OptionData data)
		{
			bool bReturn = false;
			Exception exc = null;
			OdbcCommand cmd = null;
			try
			{
				long lNewID = getMaxID("[dataOption]") + 1;
				cmd = getCommand();
				if(data != null)
				{
					cmd.CommandText = INSERT_OPTION_SQL;
					data.setID(lNewID);
					cmd.Parameters.Add("id", OdbcType.Int).Value = lNewID;
					mapData(ref cmd, data);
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
				if (cmd != null)
					cmd.Connection.Close();
			}
			if(exc != null) throw exc;
			return bReturn;
		}

		public bool update(OptionData data)
		{
			bool bReturn = false;
			Exception exc = null;
			OdbcCommand cmd = null;
			try
			{
				cmd = getCommand();
				if(data != null)
				{
					cmd.CommandText = UPDATE_OPTION_SQL;
					mapData(ref cmd, data);
					cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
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
				if (cmd != null)
					cmd.Connection.Close();
			}
			if(exc != null) throw exc;
			return bReturn;
		}

		public bool delete(long id)
		{
			return (delete(id, "DELETE FROM [dataOption] WHERE [id] = ?"));
		}
	}
}
