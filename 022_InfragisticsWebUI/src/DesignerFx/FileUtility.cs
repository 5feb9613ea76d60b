using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;


namespace Infragistics.Web.UI.DesignerFx
{
	/// <summary>
	/// Utilities for working with directories and files.
	/// </summary>
	public class FileUtility 
	{

		/// <summary>
		/// Copies contents of source directory from "from" to destination directory "to".
		/// </summary>
		/// <param name="from">Source directory</param>
		/// <param name="to">Destination directory</param>
		public static void CopyDirectory(string from, string to) 
		{
			CopyDirectory(from, to, null, null);
		}

		/// <summary>
		/// confirmMethod is asked only once, and only for an existing destination; declining copies
		/// nothing. A null confirmReadOnly lets read-only destination files be overwritten without
		/// asking.
		/// </summary>
		public static void CopyDirectory(string from, string to, ConfirmMethod confirmMethod, ConfirmMethod confirmReadOnly) 
		{
			if ( !Directory.Exists(from) ) 
			{
				// A missing source only shows a message; nothing is thrown or created.
				MessageBox.Show( string.Format( SR.GetString("AS_DirectoryNotExist"), from ) );
				return;
			}

			// existing directory -> confirm
			if ( Directory.Exists(to) ) 
			{
				if ( confirmMethod != null && !confirmMethod(to)) return;
			} 
			else 
			{
				Directory.CreateDirectory(to);
			}

			// copy files ...
			string[] froms = Directory.GetFiles(from);
			foreach ( string filePath in froms ) 
			{
				string fileName = Path.GetFileName(filePath);
				string destFilePath = to + "\\" + fileName;
				bool isCopy = true;
				if ( File.Exists(destFilePath) ) 
				{
					FileAttributes attributes = File.GetAttributes ( destFilePath );
					if ( ( attributes & FileAttributes.ReadOnly ) == FileAttributes.ReadOnly ) 
					{ 
						// ... and remove the read-only attribute, if ...
						if ( confirmReadOnly == null || confirmReadOnly(destFilePath) ) 
						{
							RemoveReadOnlyFromFile(destFilePath);
						} 
						else 
						{
							isCopy = false;
						}
					}
				}
				// Declining the read-only prompt skips only that file, and the rest still copy.
				if ( isCopy ) File.Copy(filePath, destFilePath, true);
			}

			// recursive call to subdirectories
			string[] dirs = Directory.GetDirectories(from);
			foreach ( string dirPath in dirs ) 
			{
				string dirName = Path.GetFileName(dirPath);
				// The recursive call passes no existence confirm method, so subfolders overwrite
				// existing files without asking; read-only files still go through confirmReadOnly.
				Directory.CreateDirectory(to + "\\" + dirName);
				//Call CopyDirectory recursively to create all subfolders.
				CopyDirectory(dirPath, to + "\\" + dirName, null, confirmReadOnly);
			}
		}

		/// <summary>
		/// Removes ReadOnly-attribute from all files of the directory dir.
		/// </summary>
		/// <param name="dir">Directory with read only files</param>
		public static void RemoveReadOnlyFromDirectory(string dir) 
		{
			// remove readonly attributes from files ...
			string[] filePaths = Directory.GetFiles(dir);
			foreach ( string filePath in filePaths ) 
			{
				RemoveReadOnlyFromFile(filePath);
			}
	  
			// .. and from subdirectories recursively
			string[] dirs = Directory.GetDirectories(dir);

			foreach ( string dirPath in dirs ) 
			{
				RemoveReadOnlyFromDirectory(dirPath);
			}
		}

		/// <summary>
		/// Removes ReadOnly and Hidden -attributes from the file
		/// </summary>
		/// <param name="file">File which may be read only</param>
		public static void RemoveReadOnlyFromFile(string file) 
		{
			try 
			{
				FileInfo finfo = new FileInfo(file);
				finfo.Attributes = finfo.Attributes & ~FileAttributes.ReadOnly;
				finfo.Attributes = finfo.Attributes & ~FileAttributes.Hidden;
				// The file ends with only Normal set, whatever attributes it had before. Any
				// failure is swallowed.
				finfo.Attributes = FileAttributes.Normal;
			} 
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// Shortens the path given as parameter with "..."
		/// </summary>
		/// <param name="filePath">Path to shorten</param>
		/// <param name="lengthToDisplay">Lenght of the shortened path </param>
		/// <returns>Shortened path</returns>
		public static string GetShortPath(string filePath, int lengthToDisplay) 
		{
			// Example: "C:\abc\defgh\file.txt" (21 chars) with 15 keeps "\file.txt" (9 chars),
			// leaving 6. Three of those go to "...", giving "C:\...\file.txt".
			if ( filePath.Length != 0 && filePath.Length > lengthToDisplay ) 
			{
				string fileName = "\\" + Path.GetFileName(filePath);
				lengthToDisplay -= fileName.Length;
				// With three or fewer characters left, only the backslash and file name are
				// returned, even if that is longer than lengthToDisplay.
				if (lengthToDisplay <= 3) 
				{
					return fileName;
				}
				string dirName = filePath.Remove(filePath.Length - fileName.Length, fileName.Length);
				dirName = dirName.Substring(0, lengthToDisplay - 3);
				return dirName + "..." + fileName;
			}
			return filePath;
		}

		/// <summary>
		/// Deletes the directory with all its files and subdirectories.
		/// </summary>
		/// <param name="folderPath">Directory to be deleted</param>
		public static void DeleteDirectory(string folderPath) 
		{
			// if directory exists
			if ( Directory.Exists(folderPath) ) 
			{
				// delete all the files
				string[] filePaths = Directory.GetFiles(folderPath);
				foreach ( string filePath in filePaths ) 
				{
					// Failures are swallowed, so a file that cannot be removed leaves its folder
					// in place and nothing is reported.
					try 
					{
						DeleteFile(filePath);
					} 
					catch (Exception) 
					{
					}
				}
				// recurse on all subdirectories
				string[] dirs = Directory.GetDirectories(folderPath);
				foreach ( string dirPath in dirs ) 
				{
					DeleteDirectory(dirPath);
				}
				// finally remove the directory
				try 
				{
					Directory.Delete(folderPath);
				} 
				catch (Exception) 
				{
				}
			}
		}

		/// <summary>
		/// Deletes the directory and it's files, where files can be Read Only, Hidden.
		/// </summary>
		/// <param name="folderPath">Directory to be deleted</param>
		public static void DeleteFolder(string folderPath) 
		{
			if ( Directory.Exists(folderPath) ) 
			{
				// Read-only flags are cleared first so the recursive delete isn't stopped by them.
				// Unlike DeleteDirectory, errors here propagate.
				RemoveReadOnlyFromDirectory(folderPath);
				Directory.Delete(folderPath, true);
			}
		}

		/// <summary>
		/// Creates a new directory if the directory doesn't exist.
		/// </summary>
		/// <param name="folderPath">The directory to be created</param>
		/// <returns>Null, if the directory already exists. Otherwise, it returns DirectoryInfo.</returns>
		public static DirectoryInfo CreateDirectory(string folderPath) 
		{
			return Directory.Exists(folderPath) ? null : Directory.CreateDirectory(folderPath);
		}

		/// <summary>
		/// Gets the name of the file.
		/// </summary>
		/// <param name="path">Path to file</param>
		/// <returns>Name of the file</returns>
		public static string GetFileNameFromPath(string path) 
		{
			return Path.GetFileName(path);
		}

		/// <summary>
		/// Gets the directory of the file with given path.
		/// </summary>
		/// <param name="path">Path to file</param>
		/// <returns>Directory of the file</returns>
		public static string GetDirectoryFromFilePath(string path) 
		{
			return Path.GetDirectoryName(path);
		}

			/// <summary>
			/// Deletes the file with given path and warns that the file can be ReadOnly.
			/// </summary>
			/// <param name="filePath">Full path to the file</param>
			public static void DeleteFile(string filePath) 
			{
				if ( File.Exists(filePath) ) 
				{
					RemoveReadOnlyFromFile(filePath);
					File.Delete(filePath);
				}
			}
			
		/// <summary>
		/// Compares two file path.
		/// </summary>
		/// <param name="dir1">Path to file 1.</param>
		/// <param name="dir2">Path to file 2.</param>
		/// <returns>True, of the file equal; false, if the file is not equal.</returns>
		public static bool DirectoryPathsEqual(string dir1, string dir2) 
		{
			// The comparison ignores case and trailing slashes or backslashes, but "/" and "\"
			// inside the path still count as different. Each path must hold a character other than
			// a separator, otherwise the index before the start is read and an exception is
			// thrown.
			dir1 = dir1.ToLower();
			dir2 = dir2.ToLower();
			while (dir1[dir1.Length - 1] == '\\' || dir1[dir1.Length - 1] == '/') 
			{
				dir1 = dir1.Remove(dir1.Length - 1, 1);
			}

			while (dir2[dir2.Length - 1] == '\\' || dir2[dir2.Length - 1] == '/') 
			{
				dir2 = dir2.Remove(dir2.Length - 1, 1);
			}

			return (dir1 == dir2);
		}

		public static string GetAppStylePath() 
		{
			// The path to the MyDocument folder might be localized, so don't use hard codecs.
			// Read the location out of the registry.
			string path = "";
			string productFolderName = "";

			productFolderName = "CLR2x";

			RegistryKey key = Registry.ClassesRoot.OpenSubKey( "Infragistics\\NetAdvantage\\Net\\Full\\" + productFolderName +
				"\\Version8.3\\AssetsLocation" );

			RegistryKey keyProductFolder =  Registry.ClassesRoot.OpenSubKey("Infragistics\\NetAdvantage\\Net\\Full\\" + productFolderName + 
				"\\Version8.3\\ProductFolderName");

			if (key != null) 
			{
				// The path is the AssetsLocation default value, followed by the ProductFolderName
				// default value and the fixed library file path.
				path = (string)key.GetValue("");
				path = path + keyProductFolder.GetValue("");
				path = path + @"\ASP.NET\StyleLibraries\InfragisticsStyleLibrary.wsl";
			}
				
			if (File.Exists(path)) 
			{
				return path;
			}
			
			// This is also reached when the AssetsLocation key is absent; the message then shows
			// an empty path and "" is returned.
			MessageBox.Show(string.Format(SR.GetString("AS_CommonDocumentsPathNotExist"),path));

			return "";
		}
		
		public static string NetAdvantageInstallDir(ConfigSettings configSettings) 
		{
			string styleLibPath = string.Empty;

			// A saved, non-empty library path wins. Otherwise the installed library is looked up,
			// which may show a message and return "".
			if ( configSettings.Load() && configSettings.DefaultStyleLibraryPath.Length > 0 )
			{
				styleLibPath = configSettings.DefaultStyleLibraryPath;
			} 
			else 
			{
				styleLibPath = FileUtility.GetAppStylePath();
			}
			
			return styleLibPath;
		}	
	}
}
