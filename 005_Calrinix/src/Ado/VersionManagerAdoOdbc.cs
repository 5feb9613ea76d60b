/*
 * Fetches the stored application version. getVersion reads the [version] row whose description is
 * 'Employersafe', and mapData keeps its first column as a string. Errors are logged and swallowed,
 * and null is returned when no row matches or the query fails.
 */
namespace Calrinix.Ado
{
	using System;
	using System.Data;
	using System.Data.Odbc;

	using Calrinix.Data;
	using Calrinix.Data.Interfaces;

	public class VersionManagerAdoOdbc : AdoOdbc, IVersionManagerAdo
	{
		protected string SELECT_VERSION_SQL =
			"SELECT * FROM [version] WHERE description = 'Employersafe'";

		#region Mapper methods

		protected VersionData mapData(OdbcDataReader reader)
		{
			VersionData result = new VersionData();

			try
			{
				// Column 0 is taken as the version through ToString, so a numeric value is stored
				// in its text form.
				result.SetVersionNumber(reader[0].ToString());
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.Message);
			}

			return result;
		}

		#endregion

		public VersionData getVersion()
		{
			VersionData result = null;
			OdbcDataReader reader = null;

			try
			{
				OdbcCommand cmd = this.getCommand();
				cmd.CommandText = SELECT_VERSION_SQL;
				reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

				if (reader.Read())
				{
					result = this.mapData(reader);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.Message);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}

			return result;

		}
	}
}
