// Stand-in for the ADODB COM interop library: a Command that runs its text on the ODBC connection
// of its ActiveConnection.
using System;
using System.Data.Odbc;

namespace ADODB
{
	public class Command
	{
		private string commandText = String.Empty;
		private Connection activeConnection;
		private CommandTypeEnum commandType = CommandTypeEnum.adCmdText;

		public string CommandText
		{
			get { return commandText; }
			set { commandText = value; }
		}

		public Connection ActiveConnection
		{
			get { return activeConnection; }
			set { activeConnection = value; }
		}

		public CommandTypeEnum CommandType
		{
			get { return commandType; }
			set { commandType = value; }
		}

		/// <summary>
		/// Runs the command text. RecordsAffected gets the number of rows changed; a statement
		/// that returns rows gives an open Recordset, any other a closed one.
		/// </summary>
		public Recordset Execute(out object RecordsAffected, ref object Parameters, int Options)
		{
			if(activeConnection == null)
			{
				throw new InvalidOperationException("The connection cannot be used to perform this operation. It is either closed or invalid in this context.");
			}

			Recordset recordset = new RecordsetClass();
			using(OdbcCommand command = new OdbcCommand(commandText, activeConnection.getOpenConnection()))
			using(OdbcDataReader reader = command.ExecuteReader())
			{
				if(reader.FieldCount > 0)
				{
					recordset.load(reader);
				}
				RecordsAffected = reader.RecordsAffected;
			}
			return recordset;
		}
	}

	public class CommandClass : Command
	{
	}
}
