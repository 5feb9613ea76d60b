/*
 * Wraps an FTP document store reached with FtpWebRequest: it creates and recursively deletes
 * directories, uploads and downloads files as raw bytes or as UTF-8 text, and turns directory
 * listings into FtpFileStruct records. Every operation gets its request from getFtpWebRequest,
 * which builds the URL from the configured host and reads the port and passive-mode switches from
 * appSettings on each call. Most operations close the response in a finally block and hand it
 * back, so callers can only inspect its status. When a download cannot open its data connection,
 * it retries once in the opposite connection mode and, on success, writes that mode back to the
 * executable's configuration file. That way every later request uses the mode that worked.
 */
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Text;

namespace Calrinix.Document
{
    /// <summary>
    /// One instance holds one host, one credential pair and one timeout, and every request it
    /// builds uses those values.
    /// </summary>
    public class FTPDocument
    {
        /// <summary>
        /// appSettings key read by getFtpWebRequest and rewritten by SwitchFtpModeConfig. A missing
        /// or unparseable value means active mode.
        /// </summary>
        private const string FTPPASSIVEMODE = "UseFtpPassiveMode"; 
        /// <summary>
        /// Attached to every request. It is replaced, not edited, by setCredentials.
        /// </summary>
        private NetworkCredential credentials;
        private string ftpSite = string.Empty;
        /// <summary>
        /// Milliseconds applied to FtpWebRequest.Timeout on each request, so 300000 is five
        /// minutes.
        /// </summary>
        private int timeout = 300000;

        /// <summary>
        /// Reads the host once at construction, so later changes to the FtpSite setting only take
        /// effect through setFTPSite.
        /// </summary>
        public FTPDocument()
        {
            // The document store's host (with ":port" if not 21) comes from the appSetting "FtpSite";
            // without it, this machine.
            this.setFTPSite(ConfigurationManager.AppSettings["FtpSite"] ?? "127.0.0.1");
            // Every instance starts with this fixed user. Calling setCredentials before the first
            // request replaces it.
            this.setCredentials("ftpuser", "FTP_PASSWORD_PLACEHOLDER");
        }

        /// <summary>
        /// Only affects requests built after the call, because getFtpWebRequest reads the field
        /// each time.
        /// </summary>
        public void setFTPSite(string site)
        {
            ftpSite = site;
        }

        /// <summary>
        /// Builds a new NetworkCredential that all later requests share.
        /// </summary>
        public void setCredentials(string username, string password)
        {
            credentials = new NetworkCredential(username, password);
        }

        public int getTimeout()
        {
            return timeout;
        }

        /// <summary>
        /// Takes effect for requests created afterwards, not for one already in progress.
        /// </summary>
        public void setTimeout(int time)
        {
            timeout = time;
        }

        private FtpWebRequest getFtpWebRequest(string directory)
        {
            string url;
            string alternativeFtpPort = ConfigurationManager.AppSettings["UseAlternativeFtpPort"];
            // Alternative FTP ports can be used.
            bool useAlternativeFtpPort;
            // Only a value that parses as a boolean true switches the port. Empty, "false" or text
            // that isn't a boolean keeps the plain host.
            if (!string.IsNullOrEmpty(alternativeFtpPort) && bool.TryParse(alternativeFtpPort, out useAlternativeFtpPort) && useAlternativeFtpPort)
            {
                url = "ftp://" + ftpSite + ":210" + directory;
            }
            else
            {
                url = "ftp://" + ftpSite + directory;
            }

            // WebRequest.Create returns an FtpWebRequest for an ftp: URL, which is why the cast
            // holds.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
            request.Timeout = timeout;
            request.Credentials = credentials;

            // FTP Connection mode ie Active or Passive can be changed as configured in app config (App.config)
            bool useFtpPassiveMode;
            // When the key is missing or not a boolean, the fallback below chooses active mode.
            if (bool.TryParse(ConfigurationManager.AppSettings[FTPPASSIVEMODE], out useFtpPassiveMode))
            {
                request.UsePassive = useFtpPassiveMode;
            }
            else
            {
                request.UsePassive = false;
            }
            return request;
        }

        /// <summary>
        /// Returns an already-closed response. Only the two "action not taken" status codes are
        /// traced and returned; any other failure is rethrown.
        /// </summary>
        public FtpWebResponse makeDirectory(string directory)
        {
            FtpWebResponse response = null;
            try
            {
                FtpWebRequest request = getFtpWebRequest(directory);

                request.Method = WebRequestMethods.Ftp.MakeDirectory;
                response = (FtpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                response = (FtpWebResponse)ex.Response;
                // These two codes are tolerated so that a refused create doesn't abort the caller.
                // A WebException without a response, such as a timeout, falls to the rethrow.
                if (response != null && (response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable || response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailableOrBusy))
                {
                    System.Diagnostics.Trace.WriteLine(response.StatusDescription);
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closing here means the returned object is already closed when the caller gets
                // it.
                if (response != null) 
                    response.Close();
            }
            return response;
        }

        /// <summary>
        /// Empties the directory depth-first before removing it. Each subdirectory recurses through
        /// this method, and each file goes through deleteFile. A listing failure raised by
        /// getDirectoryDetails arrives in the catch below like any other request failure.
        /// </summary>
        public FtpWebResponse deleteDirectory(string directory)
        {
            FtpWebResponse response = null;
            try
            {
                // Get the details for the directory - and each item within it.
                //  When deleting an item we must be empty

                // First get the list of items
                FtpFileStruct[] items = getDirectoryDetails(directory);

                // Now loop around the items
                if (items != null)
                {
                    //Delete each item
                    foreach (FtpFileStruct item in items)
                    {
                        // Child paths are built as directory + "/" + name. The listing parser
                        // drops "." and ".." entries, which keeps this recursion from revisiting
                        // the same directory.
                        if (item.IsDirectory)
                            this.deleteDirectory(directory + "/" + item.Name);
                        else
                            this.deleteFile(directory + "/" + item.Name);
                    }
                }

                // Process the FTP Request
                {
                    // Runs only after every child delete has returned, because the remove request
                    // would not succeed while the directory still holds entries.
                    FtpWebRequest request = getFtpWebRequest(directory);

                    request.Method = WebRequestMethods.Ftp.RemoveDirectory;
                    response = (FtpWebResponse)request.GetResponse();
                }
            }
            catch (WebException ex)
            {
                // A tolerated status here can come from the remove request or from an inner
                // listing or delete. In both cases it is traced and the directory is left as it
                // is.
                response = (FtpWebResponse)ex.Response;
                if (response != null && (response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable || response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailableOrBusy))
                {
                    System.Diagnostics.Trace.WriteLine(response.StatusDescription);
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (response != null)
                    response.Close();
            }
            return response;
        }

        /// <summary>
        /// Same error rule as makeDirectory: the two "action not taken" codes are traced and
        /// returned, and everything else is rethrown.
        /// </summary>
        private FtpWebResponse deleteFile(string file)
        {
            FtpWebResponse response = null;
            try
            {
                FtpWebRequest request = getFtpWebRequest(file);

                request.Method = WebRequestMethods.Ftp.DeleteFile;
                response = (FtpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                response = (FtpWebResponse)ex.Response;
                if (response != null && (response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable || response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailableOrBusy))
                {
                    System.Diagnostics.Trace.WriteLine(response.StatusDescription);
                }
                else
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (response != null) 
                    response.Close();
            }
            return response;
        }

        /// <summary>
        /// Copies the local file byte for byte. Any WebException that carries a response is
        /// returned rather than thrown, so the StatusCode of the result is the only failure signal.
        /// Only a WebException with no response, or another exception, propagates.
        /// </summary>
        public FtpWebResponse uploadBinaryFile(string source, string destination)
        {
            FtpWebResponse response = null;
            try
            {
                FtpWebRequest request = getFtpWebRequest(destination);

                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.UseBinary = true;

                // filestream to read file
                using (BinaryReader reader = new BinaryReader(File.Open(source, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    // stream to write file
                    using (Stream writer = request.GetRequestStream())
                    {
                        // Copies the file in 2048-byte chunks until Read returns 0. For example, a
                        // 5000-byte file is sent as 2048, 2048 and 904 bytes.
                        Byte[] buffer = new Byte[2048];
                        // read from file stream to buffer
                        int count = reader.Read(buffer, 0, buffer.Length);

                        while (count != 0)
                        {
                            // write to stream from buffer
                            writer.Write(buffer, 0, count);
                            count = reader.Read(buffer, 0, buffer.Length);
                        }
                    }
                }

                // Called after both using blocks have closed the request stream, so the server
                // sees the upload finish before the final status is read.
                response = (FtpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                // On upload, a WebException that carries a response is traced and its response
                // returned instead of thrown. Callers must check StatusCode to detect failure.
                response = (FtpWebResponse)ex.Response;
                if (response == null)
                    throw;
                System.Diagnostics.Trace.WriteLine(response.StatusDescription);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (response != null)
                    response.Close();
            }
            return response;
        }

        /// <summary>
        /// Sends the file as text. StreamReader decodes it, consuming a UTF-8 byte-order mark if
        /// there is one, and the text is re-encoded as UTF-8 without a mark. The bytes sent
        /// therefore differ from the file whenever it isn't BOM-less UTF-8.
        /// </summary>
        public FtpWebResponse uploadFile(string source, string destination)
        {
            FtpWebResponse response = null;
            try
            {
                FtpWebRequest request = getFtpWebRequest(destination);

                request.Method = WebRequestMethods.Ftp.UploadFile;

                // read data from file
                using (StreamReader strDownloadStream = new StreamReader(source))
                {
                    byte[] fileContents = Encoding.UTF8.GetBytes(strDownloadStream.ReadToEnd());
                    // Set to the re-encoded byte count, not the file's size on disk, because those
                    // two can differ.
                    request.ContentLength = fileContents.Length;

                    using (Stream requestStream = request.GetRequestStream())
                    {
                        // Write data into Stram
                        requestStream.Write(fileContents, 0, fileContents.Length);
                        requestStream.Close();
                    }
                }


                // Error handling matches uploadBinaryFile: a status-bearing WebException is traced
                // and returned.
                response = (FtpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                response = (FtpWebResponse)ex.Response;
                if (response == null)
                    throw;
                System.Diagnostics.Trace.WriteLine(response.StatusDescription);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (response != null)
                    response.Close();
            }
            return response;
        }


        /// <summary>
        /// Writes the remote file to destination byte for byte, retrying once in the other
        /// connection mode when the data connection can't be opened. Errors from the retry or from
        /// the copy reach the outer catch, which returns any response that has a status.
        /// </summary>
        public FtpWebResponse downloadBinaryFile(string source, string destination)
        {
            FtpWebResponse response = null;
            try
            {
                FtpWebRequest request = getFtpWebRequest(source);

                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.UseBinary = true;

                // first we try to download the file with the configured ftp connection mode.

                // if the data connection cannot be opened we retry in the other connection mode and,
                // once that succeeds, store the switched mode in the configuration.

                try
                {
                    response = (FtpWebResponse)request.GetResponse();
                }
                catch (WebException ex)
                {
                    response = (FtpWebResponse)ex.Response;
                    // Only CantOpenData triggers the retry. Any other failure of the first attempt
                    // is rethrown to the outer handler.
                    if (response != null && response.StatusCode == FtpStatusCode.CantOpenData)
                    {
                        request = getFtpWebRequest(source);
                        request.Method = WebRequestMethods.Ftp.DownloadFile;
                        request.UseBinary = true;
                        // A fresh request is needed because a request can't be sent twice. It gets
                        // the configured mode and then inverts it, so if the configuration says
                        // active, the retry uses passive.
                        request.UsePassive = !request.UsePassive;
                        response = (FtpWebResponse)request.GetResponse();

                        // Runs only if the retry returned a response, and before the body is read.
                        // A copy that fails afterwards still leaves the switched mode saved.
                        this.SwitchFtpModeConfig();
                    }
                    else
                    {
                        throw ex;
                    }
                }

                using (BinaryReader reader = new BinaryReader(response.GetResponseStream()))
                {
                    // FileMode.Create truncates an existing destination, so an earlier file there
                    // is overwritten.
                    using (BinaryWriter writer = new BinaryWriter(File.Open(destination, FileMode.Create)))
                    {
                        Byte[] buffer = new Byte[2048];
                        int count = reader.Read(buffer, 0, buffer.Length);
                        while (count != 0)
                        {
                            writer.Write(buffer, 0, count);
                            count = reader.Read(buffer, 0, buffer.Length);
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                // Also catches WebExceptions that the inner block rethrows. Those with a response
                // are traced and returned, and the rest propagate.
                response = (FtpWebResponse)ex.Response;
                if (response == null)
                    throw;
                System.Diagnostics.Trace.WriteLine(response.StatusDescription);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (response != null)
                    response.Close();
            }
            return response;
        }

        /// <summary>
        /// Text counterpart of downloadBinaryFile, with the same mode-switch retry. The body is
        /// decoded by StreamReader and written back with StreamWriter's UTF-8 encoding, so the
        /// result is text rather than an exact byte copy.
        /// </summary>
        public FtpWebResponse downloadFile(string source, string destination)
        {
            FtpWebResponse response = null;
            try
            {
                FtpWebRequest request = getFtpWebRequest(source);

                request.Method = WebRequestMethods.Ftp.DownloadFile;

                // first we try to download the file with the configured ftp connection mode.

                // if the data connection cannot be opened we retry in the other connection mode and,
                // once that succeeds, store the switched mode in the configuration.

                try
                {
                    response = (FtpWebResponse)request.GetResponse();
                }
                catch (WebException ex)
                {
                    response = (FtpWebResponse)ex.Response;
                    if (response != null && response.StatusCode == FtpStatusCode.CantOpenData)
                    {
                        request = getFtpWebRequest(source);
                        request.Method = WebRequestMethods.Ftp.DownloadFile;
                        request.UsePassive = !request.UsePassive;
                        response = (FtpWebResponse)request.GetResponse();

                        this.SwitchFtpModeConfig();
                    }
                    else
                    {
                        throw ex;
                    }
                }

                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // The false argument overwrites any existing destination instead of appending
                    // to it.
                    using (StreamWriter writer = new StreamWriter(destination, false))
                    {
                        string downloadStream = reader.ReadToEnd();
                        writer.Write(downloadStream);
                    }
                }
            }
            catch (WebException ex)
            {
                response = (FtpWebResponse)ex.Response;
                if (response == null)
                    throw;
                Trace.WriteLine(response.StatusDescription);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (response != null)
                    response.Close();
            }
            return response;
        }

        /// <summary>
        /// Saves the mode that just succeeded. When the key is missing or not a boolean,
        /// getFtpWebRequest used active mode, the retry used passive, and so "true" is written.
        /// When it parsed, the opposite value is written. RefreshSection makes the next read of
        /// appSettings see the new value.
        /// </summary>
        private void SwitchFtpModeConfig()
        {
            try
            {
                // Toggle the FTP passive mode
                if (string.IsNullOrEmpty(ConfigurationManager.AppSettings[FTPPASSIVEMODE]))
                {   // Set the default value to true
                    // OpenExeConfiguration writes to the running executable's config file, so the
                    // change also applies the next time the program starts.
                    Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                    config.AppSettings.Settings.Add(FTPPASSIVEMODE, "true");
                    config.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                }
                else
                {
                    bool useFtpPassiveMode;
                    if (bool.TryParse(ConfigurationManager.AppSettings[FTPPASSIVEMODE], out useFtpPassiveMode))
                    {
                        Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                        // Inverts the stored mode: "true" becomes "false" and the reverse,
                        // matching the inverted UsePassive the retry just used.
                        config.AppSettings.Settings[FTPPASSIVEMODE].Value = (useFtpPassiveMode ? "false" : "true");
                        config.Save(ConfigurationSaveMode.Modified);
                        ConfigurationManager.RefreshSection("appSettings");
                    }
                    else
                    {
                        // An unparseable value is replaced with "true", because getFtpWebRequest
                        // treated it as active and the retry used passive.
                        Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                        config.AppSettings.Settings[FTPPASSIVEMODE].Value = "true";
                        config.Save(ConfigurationSaveMode.Modified);
                        ConfigurationManager.RefreshSection("appSettings");
                    }
                }
            }
            catch (System.IO.IOException)
            {
                // Ignore any errors
            }
        }

        /// <summary>
        /// Fetches the detailed listing and parses it into records. Any exception propagates to the
        /// caller after the response is closed. When the listing's format isn't recognised, the
        /// result is an empty array, not null.
        /// </summary>
        public FtpFileStruct[] getDirectoryDetails(string directory)
        {
            FtpFileStruct[] details = null;
            FtpWebResponse response = null;
            try
            {
                FtpWebRequest request = getFtpWebRequest(directory);

                request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;

                response = (FtpWebResponse)request.GetResponse();

                // The listing is decoded as ASCII, so non-ASCII characters in names are not kept.
                StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.ASCII);
                string downloadDataString = reader.ReadToEnd();
                reader.Close();

                details = this.getFtpFileStructs(downloadDataString);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (response != null)
                    response.Close();
            }

            return details;
        }

        /// <summary>
        /// Guesses one format for the whole listing and then parses each non-empty line with the
        /// matching parser. Splitting on '\n' leaves any trailing '\r' on a line, and both parsers
        /// trim it away. If the format is Unknown, nothing is added.
        /// </summary>
        private FtpFileStruct[] getFtpFileStructs(string datastring)
        {
            List<FtpFileStruct> ftpFileStructs = new List<FtpFileStruct>();

            string[] recordList = datastring.Split('\n');
            FtpFileListStyle recordStyle = this.guessFtpFileListStyle(recordList);

            foreach (string record in recordList)
            {
                if (recordStyle != FtpFileListStyle.Unknown && record.Length != 0)
                {
                    FtpFileStruct item = new FtpFileStruct();
                    // Starts each line as "..", so a line the switch doesn't parse, such as a Unix
                    // "total N" line, is dropped by the name filter below.
                    item.Name = "..";

                    switch (recordStyle)
                    {
                        case FtpFileListStyle.UnixStyle:
                            // Skips the "total N" summary line that Unix listings begin with,
                            // because the Unix parser would fail on it.
                            if (!Regex.IsMatch(record.Trim(), @"^total\s+\d+$"))
                                item = this.parseFtpFileStructFromUnixStyleRecord(record);
                            break;
                        case FtpFileListStyle.WindowsStyle:
                            item = this.parseFtpFileStructFromWindowsStyleRecord(record);
                            break;
                    }

                    // Drops the "." and ".." entries, which deleteDirectory relies on to avoid
                    // recursing into itself or its parent.
                    if (item.Name != "." && item.Name != "..")
                    {
                        ftpFileStructs.Add(item);
                    }
                }
            }
            return ftpFileStructs.ToArray();
        }

        /// <summary>
        /// Checks every line, and the last line that matches either pattern decides the style. A
        /// listing with no matching line is Unknown.
        /// </summary>
        private FtpFileListStyle guessFtpFileListStyle(string[] recordList)
        {
            FtpFileListStyle ret = FtpFileListStyle.Unknown;
            foreach (string s in recordList)
            {
                // The first of the ten permission characters must be '-' or 'd'. A line starting
                // with another type letter, such as 'l', doesn't count as Unix style.
                if (s.Length > 10 && (Regex.IsMatch(s.Substring(0, 10), "(-|d)(-|r)(-|w)(-|x)(-|r)(-|w)(-|x)(-|r)(-|w)(-|x)")))
                {
                    ret = FtpFileListStyle.UnixStyle;
                }
                else if (s.Length > 8 && Regex.IsMatch(s.Substring(0, 8), "[0-9][0-9]-[0-9][0-9]-[0-9][0-9]"))
                {
                    // Looks for the two-digit "nn-nn-nn" date that begins each line of a DOS-style
                    // listing.
                    ret = FtpFileListStyle.WindowsStyle;
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads fixed-width fields: 8 date characters, then 7 time characters in the "HH:mmtt"
        /// layout. What remains is "&lt;DIR&gt; name" or "size name". DateTime.Parse uses the
        /// current culture. Owner, Group and Flags stay null.
        /// </summary>
        private FtpFileStruct parseFtpFileStructFromWindowsStyleRecord(string Record)
        {
            /*
			 * Assuming the record style as
			 * MM-dd-yy  HH:mmtt [<DIR>]         FileName
			 * */

            FtpFileStruct result = new FtpFileStruct();
            // parse & cut the date/time string
            string line = Record.Trim();
            string datestr = line.Substring(0, 8);
            line = line.Substring(8, line.Length - 8).Trim();
            // parse & cut the time string
            string timestr = line.Substring(0, 7);
            line = line.Substring(7, line.Length - 7).Trim();

            // combine date & time and set as .CreateTime
            result.CreateTime = DateTime.Parse(datestr + " " + timestr);
            // When the remainder is shorter than five characters, Substring throws, and the
            // exception propagates through getDirectoryDetails.
            if (line.Substring(0, 5) == "<DIR>")
            {
                result.IsDirectory = true;
                line = line.Substring(5, line.Length - 5).Trim();
            }
            else
            {
                // For a file the remainder is "<size> <name>", for example "7842 report.txt", so
                // the name is everything after the first token.
                string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Cuts off only the first token, so a name containing spaces is kept whole.
                line = line.Substring(parts[0].Length).Trim();
                result.IsDirectory = false;
            }
            result.Name = line;
            return result;
        }

        /// <summary>
        /// Cuts whitespace-separated fields from the front of the line: permissions, link count,
        /// owner, group, size and the date. Whatever is left, spaces included, becomes Name. If a
        /// field has no space after it, _cutSubstringFromStringWithTrim throws, and the exception
        /// propagates.
        /// </summary>
        private FtpFileStruct parseFtpFileStructFromUnixStyleRecord(string Record)
        {
            /*
			 * Assuming the record style as 
			 * rw-rw-rw-   1 user     group            7842 May 25 22:10 FileName
			 * */
            FtpFileStruct result = new FtpFileStruct();
            string processstr = Record.Trim();

            // get the first part - the flags
            result.Flags = processstr.Substring(0, 9);
            // Flags keeps the first nine characters, including the type character, which is how a
            // leading 'd' marks a directory.
            result.IsDirectory = (result.Flags[0] == 'd');
            // Skips the ten-character permission field and one more character. The Trim then
            // removes the remaining spacing before the link count.
            processstr = (processstr.Substring(11)).Trim();

            // 3 columns that we don't care
            _cutSubstringFromStringWithTrim(ref processstr, ' ', 0);	//skip one part
            // The cut just before this dropped the link count. Owner and group are the next two
            // fields, and the size is cut and discarded after them.
            result.Owner = _cutSubstringFromStringWithTrim(ref processstr, ' ', 0);
            result.Group = _cutSubstringFromStringWithTrim(ref processstr, ' ', 0);

            // 4rd column, file length
            _cutSubstringFromStringWithTrim(ref processstr, ' ', 0);

            // 5, 6, 7 combined for date
            string dateString = string.Empty;
            try
            {
                // Searching for a space from index 8 spans the three date fields. For "Mon dd
                // HH:mm name", the first space at or after index 8 is at 12, which gives "Mon dd
                // HH:mm". The year form "Mon dd  yyyy" ends at the same place.
                dateString = _cutSubstringFromStringWithTrim(ref processstr, ' ', 8);
                result.CreateTime = DateTime.Parse(dateString);
            }
            catch (FormatException e)
            {
                Trace.WriteLine(e.Message);
                // Fallback for the "Mon dd HH:mm" form. With ':' at index 9, this builds "Mon dd "
                // + " " + the current year + " " + "HH:mm" and parses that. When there is no ':',
                // CreateTime stays at its default.
                int foundPos = dateString.IndexOf(':');
                if (foundPos >= 0)
                {
                    // Insert the current year before the time part before parse
                    dateString = String.Format("{0} {1} {2}", dateString.Substring(0, foundPos - 2), DateTime.Today.Year, dateString.Substring(foundPos - 2));
                    result.CreateTime = DateTime.Parse(dateString);
                }
            }
            // The rest is name
            result.Name = processstr;

            return result;
        }

        /// <summary>
        /// Returns the text before the first c found at or after startIndex, and leaves s holding
        /// the trimmed rest. If c isn't found, IndexOf returns -1 and Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string _cutSubstringFromStringWithTrim(ref string s, char c, int startIndex) // There are files with spaces in their filenames... be careful
        {
            int pos1 = s.IndexOf(c, startIndex);
            string retString = s.Substring(0, pos1);
            s = (s.Substring(pos1)).Trim();
            return retString;
        }
    }

    /// <summary>
    /// Unknown is what guessFtpFileListStyle returns when no line matched either pattern, and it
    /// makes getFtpFileStructs return no records.
    /// </summary>
    public enum FtpFileListStyle
    {
        UnixStyle,			// Unix ls -l format
        WindowsStyle,		// DOS dir format
        Unknown				// Unknown
    };

    /// <summary>
    /// One listing entry. Owner, Group and Flags are filled only from Unix-style lines. CreateTime
    /// is the timestamp shown in the listing.
    /// </summary>
    public struct FtpFileStruct
    {
        /// <summary>
        /// First nine characters of the Unix permission field, with the type character included.
        /// </summary>
        public string Flags;
        public string Owner;
        public string Group;
        public bool IsDirectory;
        public DateTime CreateTime;
        public string Name;
    }
}
