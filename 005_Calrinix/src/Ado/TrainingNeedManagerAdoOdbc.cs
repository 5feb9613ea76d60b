/*
 * Reads and writes rows of the trainingNeed table over ODBC, where each row links a
 * training-profile string to a course ID. Each method sets "?" SQL on a command from the base
 * class and runs it. Reads use CommandBehavior.CloseConnection, so closing the reader also closes
 * the connection, and each row becomes a TrainingNeedData through mapData. Query methods send
 * errors to Trace and return null, false or whatever list they had built. save and update close
 * the connection and then throw the error on. The class also lists the dataOption courses a
 * profile needs, lists distinct profiles and profiles not yet linked to a calrinixID, and checks
 * whether a profile/course pair is repeated.
 */
using System;
using System.Text;
using System.Collections;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.Odbc;
using System.Diagnostics;

using Calrinix.Data;

namespace Calrinix.Ado
{
    public class TrainingNeedManagerAdoOdbc : AdoOdbc, Calrinix.Data.Interfaces.ITrainingNeedManagerAdo
    {
        /// <summary>
        /// The SQL strings use ODBC "?" markers, which are bound in the order parameters are added,
        /// not by their names. Each method adds its parameters in the same order as the markers in
        /// its text.
        /// </summary>
        protected String SELECT_TRAINING_NEED_SQL = "SELECT * FROM [trainingNeed] WHERE [id] = ?";
        protected String SELECT_TRAINING_NEED_LIST_SQL  = "SELECT * FROM [trainingNeed]";
        /// <summary>
        /// Appended to the list queries so rows come back grouped by profile, then course, then id.
        /// </summary>
        protected String DEFAULT_ORDER_SQL = " ORDER BY [trainingProfile], [courseID], [id]";
        protected String UPDATE_TRAINING_NEED_SQL = "UPDATE [trainingNeed] SET [trainingProfile] = ?, [courseID] = ? WHERE [id] = ?";
        protected String INSERT_TRAINING_NEED_SQL = "INSERT INTO [trainingNeed] ([id], [trainingProfile], [courseID]) VALUES (?, ?, ?)";

        public TrainingNeedManagerAdoOdbc()
        {
        }

        /// <summary>
        /// Relies on SELECT * returning id, trainingProfile and courseID as columns 0, 1 and 2. A
        /// null profile becomes an empty string. If a read fails, the error goes to Trace and the
        /// partly filled object is still returned, with unread fields left at their defaults.
        /// </summary>
        protected TrainingNeedData mapData(OdbcDataReader reader)
        {
            TrainingNeedData data = new TrainingNeedData();

            try
            {
                data.setID(reader.GetInt64(0));
                data.setTrainingProfile(reader.IsDBNull(1) ? String.Empty : reader.GetString(1));
                data.setCourseID(reader.GetInt64(2));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            
            return data;
        }

        /// <summary>
        /// Adds the profile and then the course ID. Callers add the id parameter before this call
        /// for INSERT, where id is the first marker, and after it for UPDATE, where id is the last
        /// marker in the WHERE clause.
        /// </summary>
        protected void mapData(ref OdbcCommand cmd, TrainingNeedData data)
        {
            cmd.Parameters.Add("trainingProfile", OdbcType.VarChar).Value = data.getTrainingProfile();
            cmd.Parameters.Add("courseID", OdbcType.Int).Value = data.getCourseID();
        }

        /// <summary>
        /// Returns null when no row has the id or when the query fails; errors are written to
        /// Trace, not thrown.
        /// </summary>
        public TrainingNeedData getTrainingNeed(long id)
        {
            TrainingNeedData data = null;
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = SELECT_TRAINING_NEED_SQL;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                // CloseConnection ties the connection to the reader, so the reader.Close in
                // finally also releases the connection.
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                if (reader.Read())
                {
                    data = mapData(reader);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }

            return data;
        }

        /// <summary>
        /// Shared by both getTrainingNeedList overloads and reads every row through mapData. If
        /// reading fails partway, the rows mapped so far are still returned, so a short list does
        /// not prove the table is short.
        /// </summary>
        private ArrayList getList(OdbcCommand cmd)
        {
            ArrayList list = new ArrayList();
            OdbcDataReader reader = null;

            try
            {
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                while (reader.Read())
                {
                    list.Add(mapData(reader));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            
            return list;
        }

        /// <summary>
        /// Any error yields an empty list rather than an exception.
        /// </summary>
        public ArrayList getTrainingNeedList()
        {
            ArrayList list = new ArrayList();

            try
            {
                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = SELECT_TRAINING_NEED_LIST_SQL + DEFAULT_ORDER_SQL;
                list = getList(cmd);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            
            return list;
        }

        public ArrayList getTrainingNeedList(String profile)
        {
            ArrayList list = new ArrayList();

            try
            {
                OdbcCommand cmd = this.getCommand();
                // The WHERE clause sits between the base SELECT and the ORDER BY, so the profile
                // is the only bound parameter.
                cmd.CommandText = SELECT_TRAINING_NEED_LIST_SQL + "WHERE [trainingProfile] = ?" + DEFAULT_ORDER_SQL;
                cmd.Parameters.Add("trainingProfile", OdbcType.VarChar).Value = profile;
                list = getList(cmd);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return list;
        }

        /// <summary>
        /// Returns the dataOption rows whose ids appear as courseID for the profile, ordered by
        /// type and then name. Columns 0 to 4 are read as id, typeID, name, inUse and canDelete,
        /// and a null name becomes empty.
        /// </summary>
        public ArrayList getCourseList(String profile)
        {
            ArrayList list = new ArrayList();
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = "SELECT * from [dataOption] WHERE [id] IN (SELECT [courseID] FROM [trainingNeed] WHERE [trainingProfile] = ?) ORDER BY [typeID], [name]";
                cmd.Parameters.Add("trainingProfile", OdbcType.VarChar).Value = profile;
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                while (reader.Read())
                {
                    OptionData option = new OptionData();
                    option.setID(reader.GetInt64(0));
                    option.setTypeID(reader.GetInt64(1));
                    option.setName(reader.IsDBNull(2) ? String.Empty : reader.GetString(2));
                    option.setInUse(reader.GetBoolean(3));
                    option.setCanDelete(reader.GetBoolean(4));
                    list.Add(option);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }

            return list;
        }

        /// <summary>
        /// Lists each distinct profile once, in alphabetical order; a null profile row is skipped.
        /// An error gives the list built so far.
        /// </summary>
        public ArrayList getProfileList()
        {
            ArrayList list = new ArrayList();
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = "SELECT DISTINCT [trainingProfile] FROM [trainingNeed] ORDER BY [trainingProfile]";
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(0)) { list.Add(reader.GetString(0)); }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }

            return list;
        }

        /// <summary>
        /// Lists profiles that have training needs but are not yet in employeeTrainingNeed for this
        /// calrinixID. Null profiles are skipped.
        /// </summary>
        public ArrayList getNewProfileList(long calrinixID)
        {
            ArrayList list = new ArrayList();
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = "SELECT DISTINCT [trainingProfile] FROM [trainingNeed] WHERE " +
                    "[trainingProfile] NOT IN (SELECT [trainingProfile] FROM [employeeTrainingNeed] " +
                    "WHERE [calrinixID] = ?) ORDER BY [trainingProfile]";
                // The parameter name "id" has no effect; the value fills the only marker, which is
                // the calrinixID.
                cmd.Parameters.Add("id", OdbcType.Int).Value = calrinixID;
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(0)) { list.Add(reader.GetString(0)); }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }

            return list;
        }

        /// <summary>
        /// True only when no other row has this profile and course. The row with the given id is
        /// excluded, so checking a record that is being edited does not count the record itself.
        /// For example, if row 12 already holds profile "A" with course 5, id 12 gives true and id
        /// 13 gives false. A failed query also gives false.
        /// </summary>
        public bool isTrainingNeedUnique(String trainingProfile, long courseID, long id)
        {
            bool unique = false;
            OdbcDataReader reader = null;

            try
            {
                OdbcCommand cmd = this.getCommand();
                cmd.CommandText = "SELECT COUNT(*) FROM [trainingNeed] WHERE [trainingProfile] = ? AND [courseID] = ? AND [id] <> ?";
                cmd.Parameters.Add("trainingProfile", OdbcType.VarChar).Value = trainingProfile;
                cmd.Parameters.Add("courseID", OdbcType.Int).Value = courseID;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                if (reader.Read() && (reader.GetInt32(0) == 0))
                {
                    unique = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }

            return unique;
        }

        /// <summary>
        /// Inserts data as a new row and writes the new id back into data, where the caller sees it
        /// through ref. On an error the message is logged, the connection is closed, and the same
        /// exception is thrown on. A null data returns false without inserting.
        /// </summary>
        public bool save(ref TrainingNeedData data)
        {
            bool success = false;

            OdbcCommand cmd = null;
            Exception exception = null;

            try
            {
                // Calculate new ID number
                long id = this.getMaxID("[trainingNeed]") + 1;

                // Assign as new record
                cmd = this.getCommand();

                if (data != null)
                {
                    cmd.CommandText = INSERT_TRAINING_NEED_SQL;
                    // The id is the table's current maximum plus one, so a maximum of 41 gives 42.
                    // It is computed before the null check, so a null data still runs that query.
                    data.setID(id);
                    cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                    mapData(ref cmd, data);
                    // The transaction opens on the command's own connection and is assigned before
                    // execution, so the insert runs inside it and is committed only if
                    // ExecuteNonQuery succeeds.
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();

                    success = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                exception = ex;
            }
            finally
            {
                // Closes the connection on every path, including a null data and a failed insert,
                // before the rethrow below.
                if (cmd != null)
                    cmd.Connection.Close();
            }

            if (exception != null) { throw exception; }

            return success;
        }

        /// <summary>
        /// Follows the same flow as save but keeps the existing id, binding profile, course and
        /// then data's id. Returns false for null data, and errors are rethrown after the
        /// connection closes.
        /// </summary>
        public bool update(TrainingNeedData data)
        {
            bool success = false;

            OdbcCommand cmd = null;
            Exception exception = null;

            try
            {
                cmd = this.getCommand();

                if (data != null)
                {
                    cmd.CommandText = UPDATE_TRAINING_NEED_SQL;
                    mapData(ref cmd, data);
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
                    cmd.Transaction = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();

                    success = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                exception = ex;
            }
            finally
            {
                if (cmd != null)
                    cmd.Connection.Close();
            }

            if (exception != null) { throw exception; }
            
            return success;
        }

        /// <summary>
        /// Passes the id and the delete statement to the base class, which runs it.
        /// </summary>
        public bool delete(long id)
        {
            return this.delete(id, "DELETE FROM [trainingNeed] WHERE [id] = ?");
        }
    }
}
