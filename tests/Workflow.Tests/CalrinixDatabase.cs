using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Workflow.Tests
{
	/// <summary>
	/// A fresh database from database/make-db.sh (schema and first rows), reached through the
	/// DSN CALRINIX: ODBCSYSINI is pointed at the folder the script fills.
	/// </summary>
	public class CalrinixDatabase : IDisposable
	{
		private string run;

		public CalrinixDatabase()
		{
			string root = Path.GetDirectoryName(Path.GetDirectoryName(new Uri(typeof(CalrinixDatabase).Assembly.CodeBase).LocalPath));
			run = Path.Combine(Path.GetTempPath(), "workflow-tests-" + Guid.NewGuid().ToString("N"));

			ProcessStartInfo info = new ProcessStartInfo("bash", "\"" + Path.Combine(root, "database/make-db.sh") + "\" \"" + run + "\"");
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			using(Process process = Process.Start(info))
			{
				string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
				process.WaitForExit();
				if(process.ExitCode != 0)
				{
					throw new InvalidOperationException("make-db.sh failed: " + output);
				}
			}

			Environment.SetEnvironmentVariable("ODBCSYSINI", run);
		}

		public void Dispose()
		{
			try { Directory.Delete(run, true); } catch(IOException) { }
		}
	}

	[CollectionDefinition("CALRINIX database")]
	public class CalrinixDatabaseCollection : ICollectionFixture<CalrinixDatabase>
	{
	}
}
