/*
 * Uploads XML data and downloads files for a client through a Listener service. Each manager keeps
 * one transfer Guid and builds its credentials lazily, so every call made during its lifetime is
 * tagged alike. Uploads and downloads both read the client id from settings, build the credentials
 * once, then call the listener. Each download is resolved to a folder from the document settings
 * and checked to stay inside it. It is skipped when the timestamps match, and otherwise written
 * with the offered time. Disposing after a successful upload logs the end of the transfer.
 */
using System;
using System.Collections.Generic;
using Calrinix.Ado;
using Calrinix.Data;
using System.IO;
using Calrinix.DataTransfer.DataTransferService;
using Calrinix.Utils;
using System.Security.Authentication.ExtendedProtection;
using System.ComponentModel;
using Calrinix.Data.Enums;
using System.Reflection;

namespace Calrinix.DataTransfer
{
	/// <summary>
	/// Carries the outcome of a transfer together with the exceptions gathered during it.
	/// </summary>
	public class DataTransferCompleteEventArgs : EventArgs
	{
		public bool Success;
		public List<Exception> Exceptions;

		public DataTransferCompleteEventArgs(bool success, List<Exception> exceptions)
		{
			Success = success;
			Exceptions = exceptions;
		}
	}

	public class DownloadEventArgs : EventArgs
	{
		/// <summary>
		/// Whole-number percentage, truncated toward zero by OnFileDownloaded.
		/// </summary>
		public int PercentComplete;

		public string Message;

		public DownloadEventArgs(int percentComplete, string message)
		{
			PercentComplete = percentComplete;
			Message = message;
		}
	}

	public class DataTransferManager : IDisposable
	{
		/// <summary>
		/// Created once per manager and passed with every send, download and end-of-transfer log,
		/// so all calls from one instance share it.
		/// </summary>
		private Guid transferGuid;
		/// <summary>
		/// Built on first use and reused afterwards, so later calls do not re-derive it even if the
		/// stored client id changes.
		/// </summary>
		private Credentials creds;
		/// <summary>
		/// Set only after a send succeeds; Dispose uses it to decide whether to log the end of the
		/// transfer.
		/// </summary>
		private bool HaveUploadedSomething;
		private Listener listener;

		public DataTransferManager()
		{
			transferGuid = System.Guid.NewGuid();
			listener = new Listener();
			listener.Proxy = ProxyOptions.GetCredentialsFromRegistry();
		}

		/// <summary>
		/// Traces the exception when the inner overload reports one. With throwException true the
		/// inner call rethrows before setting its out value, so nothing is traced here and the
		/// exception reaches the caller.
		/// </summary>
		public bool AttemptSend(AdoConnectionManager ado, CalrinixDataTransferType transferType, string xmlData, bool throwException)
		{
			Exception exception = null;
			try
			{
				return AttemptSend(ado, transferType, xmlData, throwException, out exception);
			}
			finally
			{
				if (exception != null)
				{
					System.Diagnostics.Trace.WriteLine("Exception while transferring data: " + System.Environment.NewLine + exception);
				}
			}
		}
		public bool AttemptSend(AdoConnectionManager ado, CalrinixDataTransferType transferType, string xmlData, bool throwException, out Exception exception)
		{
			exception = null;
			try
			{
				// Read and parsed on every call, so an unparsable stored id fails every send even
				// after credentials exist.
				int iClientId = GetIntClientID(ado);

				if (creds == null)
					creds = GetCredentials(iClientId);

				listener.SendToCalrinix(creds, GetClientData(), transferType, transferGuid, xmlData);
				HaveUploadedSomething = true;
			}
			catch (Exception ex)
			{
				if (throwException)
				{
					throw;
				}
				else
				{
					exception = ex;
					return false;
				}
			}
			return true;
		}


		/// <summary>
		/// Throws ApplicationException when the stored id does not parse as an int, such as an
		/// empty value or one containing letters.
		/// </summary>
		private static int GetIntClientID(AdoConnectionManager ado)
		{
			string s = FtpSettingsManagerData.GetClientId(ado);
			int iClientId;
			if (!int.TryParse(s, out iClientId))
			{
				throw new System.ApplicationException("Invalid client id: " + s);
			}
			return iClientId;
		}
		private static ClientData GetClientData()
		{
			return new ClientData()
			{
				ComputerName = Environment.MachineName,
				WindowsLogonName = Environment.UserName + "@" + Environment.UserDomainName
			};
		}
		/// <summary>
		/// ClientValidationCode is computed from the id by fixed arithmetic, made non-negative with
		/// Math.Abs.
		/// </summary>
		private static Credentials GetCredentials(int iClientId)
		{
			int iClientIdEncoded = System.Math.Abs(95386 - 3 * iClientId);
			Credentials creds = new Credentials()
			{ ClientID = iClientId.ToString(), 
			  ClientValidationCode = iClientIdEncoded,
			  ServiceSecurityKey = new System.Guid("{00000000-0000-0000-0000-000000000000}")
			};
			return creds;
		}




	
		/// <summary>
		/// Uses its own Listener with Timeout set to 10000, and catches every exception and only
		/// traces it, so Dispose does not throw from here.
		/// </summary>
		private void SafelyFlagEndTransfer()
		{
			try
			{
				Listener listener = new Listener();
				listener.Proxy = ProxyOptions.GetCredentialsFromRegistry();
				listener.Timeout = 10000;
				listener.LogTransferEnd(creds, transferGuid);
			}
			catch(Exception exc)
			{
				System.Diagnostics.Trace.WriteLine("Exception swallowed during SafelyFlagEndTransfer: " + exc.Message);
			}
		}

		public event EventHandler<DownloadEventArgs> FileDownloaded;
		/// <summary>
		/// The percentage is computed in double, then truncated: 3 of 8 files gives 300/8 = 37.5,
		/// reported as 37. The handler is copied first so that a subscriber removed in between does
		/// not cause a null call.
		/// </summary>
		protected void OnFileDownloaded(int numComplete, int numFiles, string Message)
		{
			// Copy to a temporary variable to be thread-safe.
			EventHandler<DownloadEventArgs> fileDownloadedEvent = FileDownloaded;
			if (fileDownloadedEvent != null)
			{
				var args = new DownloadEventArgs((int)((double)(numComplete * 100) / numFiles), Message);
				fileDownloadedEvent(this, args);
			}
		}
		public bool AttemptDownload(AdoConnectionManager ado, BackgroundWorker sender, DataTransferType transferType)
		{
			int iClientId = GetIntClientID(ado);
			var cdec = GetClientData();
			if (creds == null)
				creds = GetCredentials(iClientId);
			
			// Reports 0% before the file list arrives; 0 of 100 is simply a way to pass zero.
			OnFileDownloaded(0, 100, "Fetching file list");
			// Any DataTransferType other than Downloads or GRATemplates requests CalrinixDefault.
			var downloads = new List<Download>(listener.GetFileDownloadList(creds, cdec, transferType == DataTransferType.Downloads ? CalrinixDataTransferType.StationeryPackDownloads : (transferType == DataTransferType.GRATemplates ? CalrinixDataTransferType.GRATemplateDownload : CalrinixDataTransferType.CalrinixDefault), transferGuid));
			int i = 0;
			foreach (var download in downloads)
			{
				// Cancellation is checked before each file; returning false leaves the files
				// already saved in place.
				if (sender != null && sender.CancellationPending)
				{
					return false;
				}

				// Progress is raised before the index advances, so it counts only finished files
				// and stays below 100 inside the loop.
				OnFileDownloaded(i, downloads.Count, string.Format("Downloading {0} ({1} bytes)", download.Filename, download.Bytes));
				++i;
				var targetFile = GetTargetFile(download, ado);
				if (File.Exists(targetFile))
				{
					var fi = new FileInfo(targetFile);
					// A local copy within the tolerance of 60, which the trace calls one minute,
					// is kept. SaveFileWithOverwrite stamps files with the offered time, so this
					// check can match on later runs.
					if (DateTimeUtils.AreAlmostTheSame(fi.LastWriteTimeUtc, download.ModifiedUtc, 60))
					{
						System.Diagnostics.Trace.WriteLine(string.Format("Skipping {0} because it was last modified within 1 minute of the file CALRINIX are offering", download.Filename));
						continue;
					}
				}

				System.Diagnostics.Trace.WriteLine(string.Format("Downloading {0}", download.Filename));
				byte[] fileContents = listener.GetFile(creds, cdec, download, transferGuid);
				SaveFileWithOverwrite(download, fileContents, ado);
			}
			return true;
		}
		private static string GetTargetDir(Download download, AdoConnectionManager ado)
		{
			// Relative settings paths are resolved against the entry assembly's folder, not the
			// working directory.
			var assembly = Assembly.GetEntryAssembly();
			string currentFolder = Path.GetDirectoryName(assembly.Location);

			DocumentSettingsManagerData dsm = new DocumentSettingsManagerData();
			dsm.setDocumentSettingsManagerAdo(ado.getDocumentSettingsManagerAdo());

			var docSettings = dsm.getDocumentSettings(0);
			var stationeryPath = docSettings.getStationeryLocation();
			var gravePath = docSettings.getRiskAssessmentsLocation();
			if (!Path.IsPathRooted(stationeryPath))
			{
				stationeryPath = Path.Combine(currentFolder, stationeryPath);
			}
			if (!Path.IsPathRooted(gravePath))
			{
				gravePath = Path.Combine(currentFolder, gravePath);
			}

			if(download.DownloadType == DownloadType.StationeryPack)
			{
				//need to remove leading backslash which would otherwise have previous folder ripped off:
				return EnsureWithinFolder(stationeryPath, Path.Combine(stationeryPath,
					download.TargetPath.StartsWith("\\")
					? download.TargetPath.Substring(1)
					: download.TargetPath));
			}
			else if(download.DownloadType == DownloadType.GRA)
			{
				//download file into existing GRA folder:
				return gravePath;
			}
			else if (download.DownloadType == DownloadType.EHSManifest)
			{
				// GRA and EHS manifest folders are used as returned; only the file name is checked
				// against them, in GetTargetFile.
				return gravePath + "\\xml";
			}
			else
			{
				// Other types go under the application folder and are rejected if TargetPath
				// climbs out of it.
				return EnsureWithinFolder(currentFolder, Path.Combine(currentFolder, download.TargetPath));
			}
		}
		private static string GetTargetFile(Download download, AdoConnectionManager ado)
		{
			string dir = GetTargetDir(download, ado);
			return EnsureWithinFolder(dir, Path.Combine(dir, download.Filename));
		}
		/// <summary>
		/// Compares full, normalised paths with a trailing separator, so a sibling such as
		/// C:\AppData does not pass for base C:\App. The second test accepts the base folder
		/// itself, and the original path is returned. Example: base C:\App with path
		/// C:\App\..\Other\a.txt resolves to C:\Other\a.txt and throws.
		/// </summary>
		private static string EnsureWithinFolder(string baseFolder, string path)
		{
			string fullBase = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(path);
			if (!fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase)
				&& !string.Equals(fullPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar, fullBase, StringComparison.OrdinalIgnoreCase))
			{
				throw new System.ApplicationException("Download path is outside the target folder: " + path);
			}
			return path;
		}
		/// <summary>
		/// The directory is created first, since download folders may not exist yet;
		/// FileMode.Create then truncates any existing file.
		/// </summary>
		private void SaveFileWithOverwrite(Download download, byte[] content, AdoConnectionManager ado)
		{
			string dir = GetTargetDir(download, ado);
			string targetPath = GetTargetFile(download, ado);

			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}

			using (FileStream fs = File.Open(targetPath, FileMode.Create, FileAccess.Write, FileShare.None))
			{
				fs.Write(content, 0, content.Length);
			}

			// MinValue means no time was offered, so the file keeps the time at which it was
			// written.
			if (download.ModifiedUtc != DateTime.MinValue)
			{
				File.SetLastWriteTimeUtc(targetPath, download.ModifiedUtc);
			}
		}
		/// <summary>
		/// Traces the message of any exception from the download, including a failed path check,
		/// and reports it through the out value with false.
		/// </summary>
		public bool AttemptDownload(AdoConnectionManager ado, BackgroundWorker sender, DataTransferType transferType, out Exception exception)
		{
			exception = null;
			try
			{
				return AttemptDownload(ado, sender, transferType);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Exception caught in AttemptDownload(): " + ex.Message);
				exception = ex;
				return false;
			}
		}


		/// <summary>
		/// Logs the end of the transfer only when something was uploaded; sessions that only
		/// download make no end call.
		/// </summary>
		public void Dispose()
		{
			if (HaveUploadedSomething)
				SafelyFlagEndTransfer();
		}
	}
}
