/*
 * Helper methods for database access: opening connections, running readers, and building text or
 * stored-procedure commands for OleDb or SqlClient connections. It also applies fixed column names
 * to a resource binding. ExecuteDataReader opens the command's connection if it is not open, and
 * ties that connection's lifetime to the returned reader. Both command factories choose the
 * provider from the connection's runtime type and throw DataProviderException for any other type,
 * including null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.Data
{	
	internal class DBHelper
	{
		/// <summary>
		/// Opens the connection and returns the same instance, so a caller can open it and pass it
		/// on in one expression.
		/// </summary>
		internal static IDbConnection OpenConnection(IDbConnection connection)
		{
			connection.Open();
			return connection;
		}

		internal static IDataReader ExecuteDataReader(IDbCommand command)
		{
			// Open is called for any state other than Open, not only for Closed.
			if (command.Connection.State != ConnectionState.Open)
				command.Connection.Open();
			
			// With CloseConnection, closing the reader also closes the connection, even one the
			// caller had opened before this call.
			return command.ExecuteReader(CommandBehavior.CloseConnection);
		}

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Ignore")]
		internal static IDbCommand CreateTextCommand(IDbConnection connection)
		{
            // A null connection matches neither type check, because the is operator is false for
            // null, so it reaches the exception below.
            IDbCommand cmd = null;

            if (connection is OleDbConnection)
            {
                cmd = new OleDbCommand();
            }
            else if (connection is SqlConnection)
            {
                cmd = new SqlCommand();
            }

            if (null == cmd)
            {
                // The message names the assembly-qualified type, or "(null)" when no connection
                // was given.
                string message = string.Format("Connection is of an unexpected Type: {0}", null == connection ? "(null)" : connection.GetType().AssemblyQualifiedName);
                throw new DataProviderException(message);
            }

            // The command is bound to the connection but does not open it, and CommandText is left
            // for the caller to set.
            cmd.Connection = connection;         
			cmd.CommandType = CommandType.Text;

			return cmd;
		}
		
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Ignore")]
        internal static IDbCommand CreateStoredProcedureCommand(IDbConnection connection, string storedProcName)
		{
            IDbCommand cmd = null;

            if (connection is OleDbConnection)
            {
                cmd = new OleDbCommand();
            }
            else if (connection is SqlConnection)
            {
                cmd = new SqlCommand();
            }

            if (null == cmd)
            {
                string message = string.Format("Connection is of an unexpected Type: {0}", null == connection ? "(null)" : connection.GetType().AssemblyQualifiedName);
                throw new DataProviderException(message);
            }

            cmd.Connection = connection;         
            cmd.CommandText = storedProcName;
			cmd.CommandType = CommandType.StoredProcedure;

			return cmd;
		}

		internal static void SetDBResourceBinding(ResourceBinding resourceBinding)
		{
			// These fixed column names overwrite any members the binding already had.
			resourceBinding.NameMember = "Name";
			resourceBinding.DataKeyMember = "ID";
			resourceBinding.EmailAddressMember = "EmailAddress";
			resourceBinding.DescriptionMember = "Description";
		}	
	}
}
