/*
 * Serves an employee's photo as the HTTP response body, in one of two modes. With an integer
 * employeeID query value it looks up that employee's media record, resolves a relative picture
 * file name against the saved photos folder from document settings, and streams the file. Any
 * failure is answered with a placeholder image from embedded resources. Without employeeID it
 * takes a file path from the "f" parameter and re-encodes that file as JPEG, but only if it exists
 * and lies under the saved photos folder.
 */
namespace PelreRia.Employee
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;

    using BusinessRules.Employee;

    using Calrinix.Ado;
    using Calrinix.Data;

    using ResourceManager;

    using PelreRia.Common.Classes;

    /// <summary>
    /// The picture.
    /// </summary>
    public partial class Picture : clsBasePage
    {
        #region Methods

        /// <summary>
        /// The serve photo path not found image.
        /// </summary>
        private void ServePhotoPathNotFoundImage()
        {
            // Served when a relative file name cannot be resolved because the saved photos folder
            // is unset or missing, or when the resolved file does not exist.
            clsResourceMgr.ServeImageResource(
                "ResourceManager.Images.Misc", "silhouette-photopathnotfound.png");
        }

        /// <summary>
        /// The serve permissions issue image.
        /// </summary>
        private void ServePermissionsIssueImage()
        {
            // Served only when writing an existing file throws UnauthorizedAccessException.
            clsResourceMgr.ServeImageResource(
                "ResourceManager.Images.Misc", "silhouette-permissionsissue.png");
        }

        /// <summary>
        /// Served when employeeID is not an integer or no media record is returned for it.
        /// </summary>
        private void ServeNoPhotoAssignedImage()
        {
            clsResourceMgr.ServeImageResource(
                "ResourceManager.Images.Misc", "silhouette-nophotoassigned.png");
        }

        /// <summary>
        /// Returns true only when the full form of path lies below the saved photos folder
        /// configured in document settings; missing settings or an empty folder setting give false.
        /// </summary>
        private bool IsInSavedPhotosLocation(string path)
        {
            var adoConnectionManager = new AdoConnectionManager(
                DataAccess.Common.clsBaseDB.GetODBCConnectionString());
            var DocumentSettingsManager = new DocumentSettingsManagerData();
            DocumentSettingsManager.setDocumentSettingsManagerAdo(
                adoConnectionManager.getDocumentSettingsManagerAdo());
            // Reads the settings record with key 0, the same record OnLoad uses to resolve
            // relative picture names.
            var documentSettings = DocumentSettingsManager.getDocumentSettings(0);
            if (documentSettings == null)
            {
                return false;
            }

            string savedPhotosLocation = documentSettings.getSavedPhotosLocation();
            if (string.IsNullOrEmpty(savedPhotosLocation))
            {
                return false;
            }

            // The root is normalised to end in exactly one separator, so that a folder C:\Photos
            // becomes C:\Photos\ and a sibling such as C:\Photos2\a.jpg does not pass the prefix
            // test.
            string fullRoot = Path.GetFullPath(savedPhotosLocation)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath collapses segments such as "..", so a path that climbs out of the folder
            // is compared in its resolved form; the comparison ignores case.
            return Path.GetFullPath(path).StartsWith(fullRoot, StringComparison.OrdinalIgnoreCase);
        }

        private void ServeExistingImage(string FullValidPath)
        {
            Response.Clear();
            // The MIME subtype is taken from the extension: "me.png" gives "image/png". A file
            // with no extension gives a bare "image/".
            Response.ContentType = "image/" + Path.GetExtension(FullValidPath).TrimStart('.');
            Response.WriteFile(FullValidPath);
            // Response.End stops the request here, so nothing the page would render later is
            // appended to the image bytes.
            Response.End();
        }

        /// <summary>
        /// The on load.
        /// </summary>
        /// <param name="e">
        /// The e.
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Request.Params also covers form, cookie and server variables, not only the query
            // string.
            string empPhotoCode = Request.Params["f"];
            string employeeID = Request.QueryString["employeeID"];
            
            // if employee id is present don't even check for the empPhotoCode
            if (!string.IsNullOrEmpty(employeeID))
            {
                // Validate that the id is an integer, otherwise serve up the no photo image
                int employeeIDInt;
                // Any value that is not an integer falls through to the no-photo image rather than
                // to the "f" mode.
                if (int.TryParse(employeeID, out employeeIDInt))
                {
                    // Get all the necessary objects
                    var adoConnectionManager = new AdoConnectionManager(
                        DataAccess.Common.clsBaseDB.GetODBCConnectionString());
                    var EmployeeMediaManager = new EmployeeMediaManagerData();
                    var DocumentSettingsManager = new DocumentSettingsManagerData();
                    DocumentSettingsManager.setDocumentSettingsManagerAdo(
                        adoConnectionManager.getDocumentSettingsManagerAdo());
                    EmployeeMediaManager.setEmployeeMediaManagerAdo(
                        adoConnectionManager.getEmployeeMediaManagerAdo());
                    var documentSettings = DocumentSettingsManager.getDocumentSettings(0);
                    // Both lookups run before any branching. Settings are only needed when the
                    // stored file name is relative.
                    var employeeMedia = EmployeeMediaManager.getEmployeeMedia(employeeIDInt);
                    
                    // The EmployeeMedia object should never be null because one is created when the Employee Detail 
                    // table is created. But, the PictureFilename will be null if there is no picture for the employee.
                    if (employeeMedia != null)
                    {
                        // A rooted name is used as stored. A relative one is joined to the photos
                        // folder below. An empty one skips the join and then fails the File.Exists
                        // test.
                        string pictureFilename = employeeMedia.getPictureFilename();
                        
                        // Not a full path, need to prepend with savedPhotosFilename
                        // If the savedPhotosFilename is null then either the DocumentSettings object is null
                        // or the path was not entered. Serve the photo path not found image in that case
                        if (!string.IsNullOrEmpty(pictureFilename) && !Path.IsPathRooted(pictureFilename))
                        {
                            if (documentSettings != null)
                            {
                                string savedPhotosLocation = documentSettings.getSavedPhotosLocation();
                                if (!string.IsNullOrEmpty(savedPhotosLocation))
                                {
                                    // The folder must exist on disk before the join. Otherwise the
                                    // path-not-found image is served.
                                    if (Directory.Exists(savedPhotosLocation))
                                    {
                                        pictureFilename = Path.Combine(savedPhotosLocation, pictureFilename);
                                    }
                                    else
                                    {
                                        this.ServePhotoPathNotFoundImage();
                                        return;
                                    }
                                }
                                else
                                {
                                    this.ServePhotoPathNotFoundImage();
                                    return;
                                }
                            }
                            else
                            {
                                this.ServePhotoPathNotFoundImage();
                                return;
                            }
                        }
                        
                        if (File.Exists(pictureFilename))
                        {
                            try
                            {
                                // Only UnauthorizedAccessException is turned into the permissions
                                // image; other exceptions from writing the file propagate.
                                this.ServeExistingImage(pictureFilename);
                            }
                            catch (UnauthorizedAccessException)
                            {
                                this.ServePermissionsIssueImage();
                            }
                        }
                        else
                        {
                            this.ServePhotoPathNotFoundImage();
                        }

                        // Every employeeID path ends here, so the "f" mode below is never reached
                        // once employeeID is present.
                        return;
                    }
                    else
                    {
                        this.ServeNoPhotoAssignedImage();
                        return;
                    }
                }
                else
                {
                    this.ServeNoPhotoAssignedImage();
                    return;
                }
            }

            // Serve employee image based on "f" parameter
            if (empPhotoCode == null || empPhotoCode == string.Empty)
            {
                var currentEmployee = new clsEmployee(SessionManager.Instance.SelectedEmployeeId);
            }

            // File.Exists is false for a null or empty path, so a request without "f" ends with
            // nothing written. Both conditions must hold before the file is opened.
            if (!File.Exists(empPhotoCode) || !this.IsInSavedPhotosLocation(empPhotoCode))
            {
                return;
            }
            
            // The file is decoded and re-saved as JPEG whatever its original format, which is why
            // the content type is fixed to image/jpeg.
            Image img = Image.FromFile(empPhotoCode);
            Response.ContentType = "image/jpeg";
            img.Save(Response.OutputStream, ImageFormat.Jpeg);
            img.Dispose();
        }

        #endregion
    }
}
