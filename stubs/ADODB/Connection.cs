// Stand-in for the ADODB COM interop library: a Connection that opens the same ODBC data source
// through System.Data.Odbc.
using System;
using System.Data.Odbc;

namespace ADODB
{
	public class Connection
	{
		internal OdbcConnection odbcConnection;

		/// <summary>
		/// Opens an ODBC connection string such as "Dsn=calrinix"; a user and password are added as
		/// UID and PWD when given.
		/// </summary>
		public void Open(string ConnectionString, string UserID, string Password, int Options)
		{
			string connectionString = ConnectionString;
			if(!String.IsNullOrEmpty(UserID))
			{
				connectionString += ";UID=" + UserID;
			}
			if(!String.IsNullOrEmpty(Password))
			{
				connectionString += ";PWD=" + Password;
			}

			odbcConnection = new OdbcConnection(connectionString);
			odbcConnection.Open();
		}

		public void Close()
		{
			if(odbcConnection == null)
			{
				throw new InvalidOperationException("Operation is not allowed when the object is closed.");
			}
			odbcConnection.Close();
			odbcConnection = null;
		}

		internal OdbcConnection getOpenConnection()
		{
			if(odbcConnection == null)
			{
				throw new InvalidOperationException("Operation is not allowed when the object is closed.");
			}
			return odbcConnection;
		}
	}

	public class ConnectionClass : Connection
	{
	}
}
