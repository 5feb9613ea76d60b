using System;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;

namespace Calrinix.Tests
{
	/// <summary>
	/// A fresh database made by database/make-db.sh in a folder of its own, behind DSN CALRINIX: ODBCSYSINI is pointed
	/// at that folder before the process makes its first ODBC connection (unixODBC keeps the first ini folder it reads).
	/// </summary>
	public class TestDatabase : IDisposable
	{
		public string Folder { get; private set; }

		public string ConnectionString { get { return "DSN=CALRINIX;"; } }

		public TestDatabase()
		{
			string root = Path.GetDirectoryName( new Uri( typeof( TestDatabase ).Assembly.CodeBase ).LocalPath );
			while ( !string.IsNullOrEmpty( root ) && !File.Exists( Path.Combine( root, "database", "make-db.sh" ) ) )
				root = Path.GetDirectoryName( root );
			if ( string.IsNullOrEmpty( root ) )
				throw new InvalidOperationException( "database/make-db.sh not found" );

			// a short path: the driver cuts longer database paths
			Folder = Path.Combine( Path.GetTempPath(), "cdb" + Guid.NewGuid().ToString( "N" ).Substring( 0, 8 ) );
			ProcessStartInfo info = new ProcessStartInfo( "bash", "\"" + Path.Combine( root, "database", "make-db.sh" ) + "\" \"" + Folder + "\"" );
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			using ( Process p = Process.Start( info ) )
			{
				string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
				p.WaitForExit();
				if ( p.ExitCode != 0 )
					throw new InvalidOperationException( "make-db.sh failed: " + output );
			}
			Environment.SetEnvironmentVariable( "ODBCSYSINI", Folder );
		}

		public object Scalar( string sql, params object[] values )
		{
			using ( OdbcConnection connection = new OdbcConnection( ConnectionString ) )
			{
				connection.Open();
				return Command( connection, sql, values ).ExecuteScalar();
			}
		}

		public void Execute( string sql, params object[] values )
		{
			using ( OdbcConnection connection = new OdbcConnection( ConnectionString ) )
			{
				connection.Open();
				Command( connection, sql, values ).ExecuteNonQuery();
			}
		}

		private static OdbcCommand Command( OdbcConnection connection, string sql, object[] values )
		{
			OdbcCommand command = new OdbcCommand( sql, connection );
			foreach ( object value in values )
				command.Parameters.AddWithValue( "p" + command.Parameters.Count, value );
			return command;
		}

		public void Dispose()
		{
			try { Directory.Delete( Folder, true ); } catch ( Exception ) { }
		}
	}
}
