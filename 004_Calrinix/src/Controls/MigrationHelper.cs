/*
 * Migrates each employee's stored files into a folder named after the CalrinixID. It runs three
 * passes in a fixed order: documents are moved, photos are copied, and workflow task paths are
 * rewritten in the workflow engine. Each pass reads its rows through a data manager that the
 * constructor wires to the shared ADO connection. The passes share the workDone flag and the
 * migrationErrors list. The static NewDocumentLocation and NewPhotoLocation roots must be set
 * before PerformMigration is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Calrinix.Data;
using System.Diagnostics;

namespace Calrinix.Controls
{
    /// <summary>
    /// Moves employee documents and photos into per-employee folders named by CalrinixID, updates
    /// their stored paths, rewrites workflow task paths and collects error messages.
    /// </summary>
    public class MigrationHelper
    {
        /// <summary>
        /// Supplies the ADO accessors for the three managers and the DSN that
        /// MigrateWorkflowDocuments uses to get the workflow engine.
        /// </summary>
        private Calrinix.Ado.AdoConnectionManager ado;
        /// <summary>
        /// Starts true and is cleared by any recorded failure. Nothing sets it back, so once a pass
        /// fails, every later call on this instance returns false.
        /// </summary>
        private bool workDone = true;
        private EmployeeDocumentManagerData documentManager = new EmployeeDocumentManagerData();
        private EmployeeMediaManagerData mediaManager = new EmployeeMediaManagerData();
        private WFTaskManagerData workflowManager = new WFTaskManagerData();
        /// <summary>
        /// Holds plain message strings, both from caught exceptions and from the error lists that
        /// the managers and the directory cleanup hand back.
        /// </summary>
        private ArrayList migrationErrors;

        /// <summary>
        /// Static, so every instance shares it. If it is still null, Path.Combine throws
        /// ArgumentNullException, and that is recorded as a per-document error.
        /// </summary>
        private static string newDocumentLocation;

        public static string NewDocumentLocation 
        {
            get { return MigrationHelper.newDocumentLocation; }
            set { MigrationHelper.newDocumentLocation = value; }
        }

        /// <summary>
        /// Static root for photo folders, shared by every instance in the same way as the document
        /// root.
        /// </summary>
        private static string newPhotoLocation;

        public static string NewPhotoLocation
        {
            get { return MigrationHelper.newPhotoLocation; }
            set { MigrationHelper.newPhotoLocation = value; }
        }

        public ArrayList MigrationErrors
        {
            get { return migrationErrors; }
            set { migrationErrors = value; }
        }

        public MigrationHelper(Calrinix.Ado.AdoConnectionManager adoManager)
        {
            ado = adoManager;
            setManagers(ado);
            migrationErrors = new ArrayList();
        }

        /// <summary>
        /// Must run before any pass, because the get*List calls go through these ADO accessors.
        /// </summary>
        private void setManagers(Calrinix.Ado.AdoConnectionManager ado)
        {
            documentManager.setEmployeeDocumentManagerAdo(ado.getEmployeeDocumentManagerAdo());
            mediaManager.setEmployeeMediaManagerAdo(ado.getEmployeeMediaManagerAdo());
            workflowManager.setWFTaskManagerAdo(ado.getWFTaskManagerAdo());
        }


        /// <summary>
        /// The &amp;&amp; short-circuits: if documents fail, photos and workflow tasks are never
        /// attempted. The result is true only when all three passes succeed.
        /// </summary>
        public bool PerformMigration()
        {
            if (MigrateDocuments() && MigratePhotos() && MigrateWorkflowDocuments())
                return true;
            return false;
        }

        private bool MigrateDocuments()
        {
            ArrayList documentList = documentManager.getDocumentList(); //Get all documents from database
            ArrayList dbErrors = new ArrayList();
            ArrayList deleteDirectoryErrors = new ArrayList();
            if (documentList != null && documentList.Count > 0)
            {

                string newFileName;
                foreach (EmployeeDocumentData document in documentList)
                {
                    try
                    {
                        // The stored path is relative, CalrinixID\filename, e.g. 42\contract.pdf;
                        // files with the same name for the same employee collide.
                        newFileName = Path.Combine(document.getCalrinixID().ToString(), Path.GetFileName(document.getFilename()));
                        // CreateDirectory also creates any missing parent folders of the target
                        // path.
                        if (!Directory.Exists(Path.Combine(newDocumentLocation, document.getCalrinixID().ToString())))
                            Directory.CreateDirectory(Path.Combine(newDocumentLocation, document.getCalrinixID().ToString()));

                        // When the target already exists, the document is left where it is and no
                        // error is recorded.
                        if (!File.Exists(Path.Combine(newDocumentLocation, newFileName)))
                        {
                            File.Move(document.getFilename(), Path.Combine(newDocumentLocation, newFileName));
                              
                            // The stored path is updated only once the source file is confirmed
                            // gone, so a row is never pointed at a file that did not move.
                            if (!File.Exists(document.getFilename()))
                            {
                                //Update the feature DB with the new document path
                                documentManager.updateDocumentPath(newFileName, document.getFilename(), out dbErrors);
                                if (dbErrors.Count > 0) //To report database migration errors
                                {
                                    migrationErrors.AddRange(dbErrors);
                                    workDone = false;
                                }
                                //Delete the old document directory if empty
                                CheckIfDirectoryEmptyAndDelete(Path.GetDirectoryName(document.getFilename()), out deleteDirectoryErrors);
                                // A cleanup error ends the whole loop, so the remaining documents
                                // are not processed. A database error only clears workDone and
                                // lets the loop go on.
                                if (deleteDirectoryErrors.Count > 0)
                                {
                                    migrationErrors.AddRange(deleteDirectoryErrors);
                                    workDone = false;
                                    break;
                                }
                            }
                        }
                    }
                    catch (ArgumentNullException ganEx)
                    {
                        // Exception types other than these two are not caught and escape from
                        // PerformMigration.
                        workDone = false;
                        migrationErrors.Add(ganEx.Message);
                    }
                    catch (IOException ioEx)
                    {
                        workDone = false;
                        migrationErrors.Add(ioEx.Message);
                    }
                }
            }
            return workDone;
        }

        /// <summary>
        /// Photos are copied rather than moved, so the original file remains in its old folder.
        /// There is no null check on mediaList, unlike the document list.
        /// </summary>
        private bool MigratePhotos()
        {
            ArrayList dbErrors = new ArrayList();
            ArrayList deleteFileErrors = new ArrayList();
            ArrayList mediaList = mediaManager.getMediaList();
            string oldFileName = string.Empty, newDirectory = string.Empty;
            foreach (EmployeeMediaData media in mediaList)
            {
                oldFileName = media.getPictureFilename();
                try
                {
                    // The employee folder is created for every media row, even one that has no
                    // picture file.
                    if (!Directory.Exists(Path.Combine(newPhotoLocation, media.getCalrinixID().ToString())))
                        Directory.CreateDirectory(Path.Combine(newPhotoLocation, media.getCalrinixID().ToString()));

                    // Rows whose picture name is empty, or whose file is missing, are skipped
                    // without an error.
                    if (!string.IsNullOrEmpty(oldFileName) && File.Exists(oldFileName))
                    {
                        newDirectory = media.getCalrinixID().ToString();
                        // File.Copy without overwrite throws IOException if the target already
                        // exists, and the catch below records it.
                        File.Copy(oldFileName, (Path.Combine(newPhotoLocation, newDirectory) + "\\" + Path.GetFileName(oldFileName)));

                        if (File.Exists(Path.Combine(newPhotoLocation, newDirectory) + "\\" + Path.GetFileName(oldFileName)))
                        {
                            //Update the feature DB with the new photo location
                            mediaManager.getEmployeeMediaManagerAdo().updatePicturePath((Path.Combine(newDirectory, Path.GetFileName(oldFileName))), oldFileName, out dbErrors);
                            if (dbErrors.Count > 0) //To report database migration errors
                            {
                                migrationErrors.AddRange(dbErrors);
                                workDone = false;
                            }
                                //Delete the old document directory if empty
                                CheckIfDirectoryEmptyAndDelete(Path.GetDirectoryName(oldFileName), out deleteFileErrors);
                                // As with documents, a cleanup error stops the loop over the
                                // remaining photos.
                                if (deleteFileErrors.Count > 0)
                                {
                                    migrationErrors.AddRange(deleteFileErrors);
                                    workDone = false;
                                    break;
                                }
                        }
                    }
                }
                catch (IOException ioEx)
                {
                    MigrationErrors.Add(ioEx.Message);
                    workDone = false;
                }
                catch (ArgumentNullException ganEx)
                {
                    MigrationErrors.Add(ganEx.Message);
                    workDone = false;
                }
            }

            return workDone;
        }

        /// <summary>
        /// Takes the folder name from between the first '(' and the next ')' in the task GUID, then
        /// appends the GUID's file name. For example, X(42)\a.pdf gives '(' at 1 and ')' at 4, so
        /// Substring(2, 2) is "42" and the new path is 42\a.pdf.
        /// </summary>
        private bool MigrateWorkflowDocuments()
        {

            Calrinix.WorkflowEngine.IWEngine we = Calrinix.WorkflowEngine.WEngineFactory.GetWEngineInstance(ado.getDSN());

            //Get the GUID from calrinix_task_data table
            ArrayList taskList = workflowManager.getWorkflowTaskList();
            if (taskList != null && taskList.Count > 0)
            {
                string oldPath = string.Empty, newPath = string.Empty;
                foreach (WFTaskData task in taskList)
                {
                    // A path that cannot be rewritten marks only this task; the next one is still
                    // rewritten.
                    try
                    {
                        // Tasks with a null or empty GUID are skipped.
                        if (!string.IsNullOrEmpty(task.GUID))
                        {
                            oldPath = task.GUID;

                            char[] charac = new char[] { '(' };
                            int index_1 = oldPath.IndexOfAny(charac, 0);
                            int index_2 = 0;
                            // With no '(', index_2 stays 0 and the substring is Substring(0, 0),
                            // which is empty. The new path is then the bare file name.
                            if (index_1 > -1)
                                index_2 = oldPath.IndexOf(')', index_1);

                            string str_1 = oldPath.Substring(index_1 + 1, (index_2 - 1) - index_1);
                            newPath = Path.Combine(
                                (str_1),
                                Path.GetFileName(oldPath)
                                );


                            // The call is logged before it is made, so a failing SET_GUID still
                            // leaves the arguments in the trace.
                            Trace.WriteLine(string.Format("Calling we.SET_GUID(\"{0}\",\"{1}\",{2},{3},\"{4}\")", "", task.InstanceID, task.StageID, task.TaskID, newPath));
                            we.SET_GUID("", task.InstanceID, task.StageID, task.TaskID, newPath);
                        }
                    }
                    catch (ArgumentException argEx)
                    {
                        // A '(' with no later ')' gives a negative length. Substring then throws
                        // ArgumentOutOfRangeException, which is an ArgumentException and lands
                        // here.
                        MigrationErrors.Add(argEx.Message);
                        workDone = false;
                    }
                }
            }


            return workDone;
        }

        /// <summary>
        /// Always hands back a new list. An empty list means the directory was deleted or was kept
        /// because it still held files.
        /// </summary>
        private void CheckIfDirectoryEmptyAndDelete(string directoryName, out ArrayList deleteDirectoryErrors)
        {
            deleteDirectoryErrors = new ArrayList();
            try
            {
                // GetFiles counts only files. A folder holding just subfolders counts as empty,
                // the non-recursive Delete then throws IOException, and that message is recorded.
                string[] files = Directory.GetFiles(directoryName);
                if (files.Length == 0)
                {
                    try
                    {
                        Directory.Delete(directoryName);
                    }
                    catch (IOException ioEx)
                    {
                        deleteDirectoryErrors.Add(ioEx.Message);
                    }
                }
                else if (files.Length == 1) //If the only remaining file is a thumbs.db for images, delete it along with the directory
                {
                    // This is an exact, case-sensitive comparison of full paths, so a file named
                    // thumbs.db in lower case keeps the folder.
                    if (files[0].Equals(Path.Combine(directoryName, "Thumbs.db")))
                    {
                        try
                        {
                            // The file is deleted first because Directory.Delete only removes an
                            // empty directory.
                            File.Delete(files[0]);
                            Directory.Delete(directoryName);
                        }
                        catch (IOException ioEx)
                        {
                            deleteDirectoryErrors.Add(ioEx.Message);
                        }
                        catch (ArgumentNullException ganEx)
                        {
                            deleteDirectoryErrors.Add(ganEx.Message);
                        }
                    }
                }
            }
            catch (IOException ioEx)
            {
                deleteDirectoryErrors.Add(ioEx.Message);
            }
            catch (ArgumentNullException ganEx)
            {
                deleteDirectoryErrors.Add(ganEx.Message);
            }
        }


        
    }
}
