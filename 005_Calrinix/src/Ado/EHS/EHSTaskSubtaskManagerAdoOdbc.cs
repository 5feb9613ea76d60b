/*
 * Reads and writes rows of the [EHSTaskSubtask] table over ODBC, turning each row into an
 * EHSTaskSubtaskData and back. Queries go through the reader form of mapData, which depends on the
 * column order of SELECT *. Writes go through the command form of mapData, which fills positional
 * ? placeholders. Each public method gets its own command from getCommand. Readers close the
 * connection by closing the reader, and writers close it in finally. The list save replaces a
 * task's whole set of subtasks in one transaction: it deletes rows missing from the list, then
 * inserts or updates the rest.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;

using Calrinix.Data;
using Calrinix.Data.EHS;
using Calrinix.Ado;
using System.Data.Odbc;

namespace Calrinix.Ado.EHS {
    public class EHSTaskSubtaskManagerAdoOdbc : AdoOdbc, Calrinix.Data.Interfaces.EHS.IEHSTaskSubtaskManagerAdo {
        protected string SELECT_EHSTASKSUBTASK_SQL = "SELECT * FROM [EHSTaskSubtask] WHERE [id] = ?";
        protected string SELECT_EHSTASKSUBTASK_LIST_SQL = "SELECT * FROM [EHSTaskSubtask]";
        /// <summary>
        /// The placeholders are positional. mapData fills the first three, so the caller must add
        /// the id parameter afterwards for the WHERE clause.
        /// </summary>
        protected string UPDATE_EHSTASKSUBTASK_SQL = "UPDATE [EHSTaskSubtask] SET [taskID] = ?, [description] = ?, [completed] = ? WHERE [id] = ?";
        /// <summary>
        /// Here id is the first column, so callers add the id parameter before calling mapData.
        /// </summary>
        protected string INSERT_EHSTASKSUBTASK_SQL = "INSERT INTO [EHSTaskSubtask] ([id], [taskID], [description], [completed]) VALUES (?,?,?,?)";

        public EHSTaskSubtaskManagerAdoOdbc() {
        }


        /// <summary>
        /// Reads columns 0 to 3 by position, so it depends on the table's columns being in the
        /// order id, taskID, description, completed. A NULL description becomes an empty string.
        /// Any read error is only traced, and the partly filled object is still returned.
        /// </summary>
        protected EHSTaskSubtaskData mapData(OdbcDataReader reader) {
            EHSTaskSubtaskData data = new EHSTaskSubtaskData();
            try {
                // ID
                data.setID(reader.GetInt64(0));
                // taskID
                data.setTaskID(reader.GetInt64(1));
                // description
                data.setDescription(reader.IsDBNull(2) ? string.Empty : reader.GetString(2));
                // completed
                data.setCompleted(reader.GetBoolean(3));

            }
            catch (Exception e) {
                Trace.WriteLine(e.Message);
            }
            return data;
        }


        /// <summary>
        /// Adds parameters in the same order as the taskID, description and completed placeholders.
        /// ODBC binds ? by position rather than by name, so reordering these lines would shift
        /// values into the wrong columns.
        /// </summary>
        protected void mapData(ref OdbcCommand cmd, EHSTaskSubtaskData data) {
            // taskID
            cmd.Parameters.Add("taskID", OdbcType.Int).Value = data.getTaskID();
            // description
            cmd.Parameters.Add("description", OdbcType.VarChar).Value = data.getDescription();
            // completed
            cmd.Parameters.Add("completed", OdbcType.Bit).Value = data.getCompleted();
        }



        // Get EHS TaskSubtask for ID
        public EHSTaskSubtaskData getEHSTaskSubtask(long id) {
            // Stays null when no row matches or the query fails, so callers must check for null.
            EHSTaskSubtaskData data = null;
            OdbcDataReader reader = null;
            try {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = this.SELECT_EHSTASKSUBTASK_SQL;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                // CloseConnection ties the connection to the reader, so closing the reader in
                // finally also closes the connection.
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                if (reader.Read())
                    data = mapData(reader);
            }
            catch (Exception e) {
                Trace.WriteLine(e.Message);
            }
            finally {
                if (reader != null) reader.Close();
            }

            return data;
        }


        /// <summary>
        /// Runs the prepared command and maps each row in turn. If reading fails partway, the error
        /// is traced and the rows read so far are returned.
        /// </summary>
        private ArrayList getList(OdbcCommand cmd) {
            ArrayList list = new ArrayList();
            OdbcDataReader reader = null;
            try {
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (reader.Read()) {
                    list.Add(mapData(reader));
                }
            }
            catch (Exception e) {
                Trace.WriteLine(e.Message);
            }
            finally {
                if (reader != null) reader.Close();
            }
            return list;
        }

        // Get EHS TaskSubtask List
        public ArrayList getEHSTaskSubtaskList() {
            ArrayList list = new ArrayList();
            try {
                OdbcCommand cmd = getCommand();
                // Sorts by task, then description, then id, so the subtasks of one task sit
                // together.
                cmd.CommandText = this.SELECT_EHSTASKSUBTASK_LIST_SQL
                        + " ORDER BY [taskID], [description], [id]";
                list = getList(cmd);
            }
            catch (Exception e) {
                Trace.WriteLine(e.Message);
            }
            return list;
        }


        // Get EHS TaskSubtask List
        public ArrayList getEHSTaskSubtaskList(long taskID) {
            ArrayList list = new ArrayList();
            try {
                OdbcCommand cmd = getCommand();
                // Appending WHERE to the base SELECT works because that string has no clause of
                // its own.
                cmd.CommandText = this.SELECT_EHSTASKSUBTASK_LIST_SQL + " WHERE [taskID] = ? " +
                        "ORDER BY [taskID], [description], [id]";
                cmd.Parameters.Add("taskID", OdbcType.Int).Value = taskID;
                list = getList(cmd);
            }
            catch (Exception e) {
                Trace.WriteLine(e.Message);
            }
            return list;
        }


        // Save
        public bool save(long taskID, ArrayList list) {
            // Makes the rows for taskID match the list. Rows whose id is absent from the list are
            // deleted, items with id 0 are inserted with new ids, and other items are updated, all
            // in one transaction. Returns false without touching the database when list is null or
            // taskID is not positive. Any database error is rethrown after the connection is
            // closed.
            bool result = false;
            if ((null != list) && (taskID > 0)) {
                OdbcCommand cmd = null;
                Exception ex = null;
                try
                {
                    // Worked example: if the highest id in the table is 10, id starts at 11.
                    // Because it is incremented before use, the first new subtask gets 12 and the
                    // next gets 13.
                    long id = this.getMaxID("[EHSTaskSubtask]") + 1;
                    cmd = getCommand();
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    {
                        // Build Delete command
                        string strIDs = "";
                        // Collects the ids of items already stored; for example, ids 5 and 7 give
                        // ",5,7". New items with id 0 are skipped.
                        foreach (EHSTaskSubtaskData data in list) {
                            if (data.getID() > 0) {
                                strIDs += "," + data.getID().ToString();

                            }
                        }
                        // we will need to delete something that was in the table but
                        // isn't in our list
                        if (((strIDs.Length > 1) || (list.Count == 0)) || ((strIDs.Length == 0) && (list.Count > 0))) {
                            // We will need to remove the first comma, and put in NOT IN
                            if ((strIDs.Length > 1) && (list.Count > 0)) {
                                // Turns ",5,7" into " AND [id] NOT IN (5,7)", so rows 5 and 7 are
                                // kept and the task's other rows are removed.
                                strIDs = " AND [id] NOT IN (" + strIDs.Substring(1) + ")";
                            }
                            // The test above holds in every case, because strIDs is either empty
                            // or a comma followed by digits, so this delete always runs. Without
                            // the NOT IN clause, as with an empty list or a list of only new
                            // items, every row of the task is deleted.
                            strIDs = "DELETE FROM [EHSTaskSubtask] WHERE [taskID] = " + taskID.ToString() + strIDs;
                            cmd.CommandText = strIDs;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // Build command text - this is what we will pass to the statement object
                    foreach (EHSTaskSubtaskData data in list) {
                        // The one command is reused for every item, so the previous statement's
                        // parameters must be cleared first.
                        cmd.Parameters.Clear();

                        // If save a new record (where the ID == 0)
                        if (data.getID() == 0) {
                            // add in the parent ID
                            if (data.getTaskID() == 0) {
                                // New items with no parent id are attached to the task being
                                // saved. A non-zero taskID already on the item is kept.
                                data.setTaskID(taskID);
                            }
                            cmd.CommandText = this.INSERT_EHSTASKSUBTASK_SQL;
                            id++;
                            // The new id is written back to the caller's object, so after a
                            // successful save the list holds the stored ids.
                            data.setID(id);
                            cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                            mapData(ref cmd, data);
                        }
                        else {	// this is already in the table - update
                            cmd.CommandText = this.UPDATE_EHSTASKSUBTASK_SQL;
                            mapData(ref cmd, data);
                            // id goes last here because it fills the WHERE placeholder at the end
                            // of the UPDATE.
                            cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
                        }
                        // Insert statement 
                        cmd.ExecuteNonQuery();
                    }
                    // Transaction
                    cmd.Transaction.Commit();
                    // Result
                    result = true;
                }
                catch (Exception e) {
                    Trace.WriteLine(e.Message);
                    ex = e;
                }
                finally
                {
                    // Runs on success and on failure alike, closing the connection the transaction
                    // used.
                    cmd.Connection.Close();
                }

                // The error is rethrown only after the connection is closed, so callers see
                // failures as exceptions rather than a false return.
                if (ex != null) throw ex;
            }
            return result;
        }

        // Save with ref argument used by programs to be able to get ID value
        public bool save(ref EHSTaskSubtaskData data) {
            // Always inserts a new row, whatever id data held before, and gives it the next id
            // after the current maximum. The ref parameter lets the caller read that id back. A
            // null data returns false.
            bool result = false;
            OdbcCommand cmd = null;
            Exception ex = null;
            try
            {
                long id = getMaxID("[EHSTaskSubtask]") + 1;
                cmd = getCommand();
                if (null != data) {
                    // Build command text
                    cmd.CommandText = this.INSERT_EHSTASKSUBTASK_SQL;
                    data.setID(id);
                    cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                    mapData(ref cmd, data);
                    // Update
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();

                    cmd.Transaction.Commit();
                    result = true;
                }
            }
            catch (Exception e) {
                Trace.WriteLine(e.Message);
                ex = e;
            }
            finally
            {
                cmd.Connection.Close();
            }

            if (ex != null) throw ex;
            
            return result;
        }


        // Update
        public bool update(EHSTaskSubtaskData data) {
            // Writes every column of the row whose id is data's id. Returns false for null data
            // and rethrows database errors after closing the connection.
            bool result = false;
            OdbcCommand cmd = null;
            Exception ex = null;
            try
            {
                cmd = getCommand();
                if (data != null) {
                    // Build command text
                    cmd.CommandText = this.UPDATE_EHSTASKSUBTASK_SQL;
                    mapData(ref cmd, data);
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
                    // Update
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();

                    cmd.Transaction.Commit();
                    result = true;
                }
            }
            catch (Exception e) {
                Trace.WriteLine(e.Message);
                ex = e;
            }
            finally
            {
                cmd.Connection.Close();
            }
            if (ex != null) throw ex;

             return result;
        }

        // Delete
        public bool delete(long id) {
            // Passes the id and this table's DELETE statement to the two-argument delete inherited
            // from AdoOdbc.
            return delete(id, "DELETE FROM [EHSTaskSubtask] WHERE [id] = ?");
        }


    }
}
