using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;

using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace Calrinix.Ado
{
    /// <summary>
    ///  Class <code>EmailTemplatesManagerAdoOdbc</code> handles all data base interaction
    ///   for <code>EmailTemplatesData</code>
    /// </summary>
    public class EmailTemplatesManagerAdoOdbc : AdoOdbc, IEmailTemplatesManagerAdo
    {
        private const string TABLE_NAME = "[EmailTemplates]";

        /// <summary>
        /// id is the first placeholder, so Save binds it before mapData adds the other five values.
        /// </summary>
        private readonly string INSERT_EMAIL_TEMPLATE_SQL =
          "INSERT INTO [EmailTemplates] ( " +
                "[id], [requestCategoryID], [emailType], [subjectText], [bodyText], [showChangeDetails]" +
          ")VALUES (" +
                "?, ?, ?, ?, ?, ?" +
          ")";

        /// <summary>
        /// The five SET placeholders take mapData's values in order. id is bound last for the WHERE
        /// clause.
        /// </summary>
        private readonly string UPDATE_EMAIL_TEMPLATE_SQL =
          "UPDATE [EmailTemplates] SET " +
                "[requestCategoryID] = ?, " +
                "[emailType] = ?, " +
                "[subjectText] = ?, " +
                "[bodyText] = ?, " +
                "[showChangeDetails] = ? " +
          "WHERE id= ?";
        
        private readonly string SELECT_SINGLE_EMAIL_TEMPLATE_SQL =
            "SELECT * FROM [EmailTemplates] WHERE id= ?";
        
        private readonly string SELECT_ALL_EMAIL_TEMPLATES_SQL =
            "SELECT * FROM [EmailTemplates]";
        
        /// <summary>
        ///  Simple constructor.
        /// </summary>
        public EmailTemplatesManagerAdoOdbc()
        {
        }

        /// <summary>
        ///  Marshals an instance of an EmailTemplatesData object.
        /// </summary>
        /// <param name="cmd">
        ///  The <code>OdbcCommand</code> to add these fields to.
        /// </param>
        /// <param name="data">
        ///  The <code>EmailTemplatesData</code> object to marshal.
        /// </param>
        private void mapData(ref OdbcCommand cmd, EmailTemplatesData data)
        {
            // The Add order must match the column order of both statements, since ODBC binds
            // parameters by position.
            cmd.Parameters.Add("requestCategoryID", OdbcType.Int).Value = data.RequestCategoryID;

            cmd.Parameters.Add("emailType", OdbcType.Int).Value = data.EmailType;

            cmd.Parameters.Add("subjectText", OdbcType.Text).Value = data.SubjectText;

            cmd.Parameters.Add("bodyText", OdbcType.Text).Value = data.BodyText;

            cmd.Parameters.Add("showChangeDetails", OdbcType.Bit).Value = data.ShowChangeDetails;
        }

        /// <summary>
        ///  Creates a new EmailTemplatesData object and marshalls the data in 
        ///   the reader to the instance variables of this EmailTemplatesData object.
        /// </summary>
        /// <param name="reader">
        ///  The database reader to marshall data from.
        /// </param>
        private EmailTemplatesData mapData(OdbcDataReader reader)
        {
            EmailTemplatesData data = new EmailTemplatesData();

            // Columns are found by name, so their order in the table does not matter here. These
            // lookups sit outside the try, so a missing column throws to the caller instead of
            // being traced here.
            int orderIndex = reader.GetOrdinal("id");
            int emailTypeIndex = reader.GetOrdinal("emailType");
            int requestCategoryIndex = reader.GetOrdinal("requestCategoryID");
            int subjectTextIndex = reader.GetOrdinal("subjectText");
            int bodyTextIndex = reader.GetOrdinal("bodyText");
            int showChangeIndex = reader.GetOrdinal("showChangeDetails");
            try
            {
                // A NULL becomes 0, an empty string or false. On a read failure the partly filled
                // object is returned.
                data.setID(reader.IsDBNull(orderIndex) ? 0 : reader.GetInt32(orderIndex));
                data.EmailType = reader.IsDBNull(emailTypeIndex) ? 0 : reader.GetInt32(emailTypeIndex);
                data.RequestCategoryID = reader.IsDBNull(requestCategoryIndex) ? 0 : reader.GetInt32(requestCategoryIndex);
                data.SubjectText = reader.IsDBNull(subjectTextIndex) ? String.Empty : reader.GetString(subjectTextIndex);
                data.BodyText = reader.IsDBNull(bodyTextIndex) ? String.Empty : reader.GetString(bodyTextIndex);
                data.ShowChangeDetails = !reader.IsDBNull(showChangeIndex) && reader.GetBoolean(showChangeIndex);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }

            return data;
        }

        /// <summary>
        ///  Creates the <code> EmailTemplatesData </code> in the data base.
        /// </summary>
        /// <param name="data">
        ///  The reference to the <code> EmailTemplatesData </code> information to save.
        /// </param>
        /// <return>
        ///  Returns true if the <code> EmailTemplatesData </code> was created.
        /// </return>
        public bool Save(ref EmailTemplatesData data)
        {
            bool saved = false;

            OdbcCommand cmd = null;
            Exception e = null;

            // The id is the table's current maximum plus one, e.g. 7 becomes 8. The table name
            // comes from EmailTemplatesManagerData.TableName.
            try
            {
                // get the Odbc connection and build the query
                long id = this.getMaxID(EmailTemplatesManagerData.TableName) + 1;

                cmd = this.getCommand();
                // Null data inserts nothing and returns false; the connection is still closed in
                // finally.
                if (data != null)
                {
                    cmd.CommandText = this.INSERT_EMAIL_TEMPLATE_SQL;

                    // add the current count as the id
                    data.setID(id);

                    cmd.Parameters.Add("id", OdbcType.Int).Value = id;

                    // marshall the attributes to be saved.
                    this.mapData(ref cmd, data);

                    // Committed only after ExecuteNonQuery returns without an exception. Any
                    // exception is rethrown once the connection is closed.
                    cmd.Transaction = cmd.Connection.BeginTransaction();

                    cmd.ExecuteNonQuery();

                    // commit the sql transactions
                    cmd.Transaction.Commit();
                    saved = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is traced and kept, then rethrown after finally closes the
                // connection.
                Trace.WriteLine(ex.Message);
                e = ex;
            }
            finally
            {
                //done with the connection, close it
                cmd.Connection.Close();
            }

            // send sql exception back up to caller
            if (e != null)
            {
                throw e;
            }

            return saved;
        }

        /// <summary>
        ///  Updates a EmailTemplates details data to the data base.
        /// </summary>
        /// <param name="data">
        ///  The reference to the <code> EmailTemplatesData</code> to be updated.
        /// </param>
        /// <returns>
        ///  <code>true</code> if the <code> EmailTemplatesData</code> is updated.
        /// </returns>
        public bool Update(EmailTemplatesData data)
        {
            bool updated = false;

            OdbcCommand cmd = null;
            Exception e = null;
            try
            {
                // get the Odbc connection and build the query
                cmd = this.getCommand();
                if (data != null)
                {
                    cmd.CommandText = this.UPDATE_EMAIL_TEMPLATE_SQL;

                    // marshall the attributes to be saved.
                    this.mapData(ref cmd, data);

                    // where clause
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();

                    cmd.Transaction = cmd.Connection.BeginTransaction();

                    cmd.ExecuteNonQuery();

                    // commit the sql transactions
                    cmd.Transaction.Commit();

                    updated = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                e = ex;
            }
            finally
            {
                //done with the connection, close it
                cmd.Connection.Close();
            }

            // send sql exception back up to caller
            if (e != null)
            {
                throw e;
            }

            return updated;
        }

        /// <summary>
        ///  Gets a list of all the <code>EmailTemplatesData</code> items from the data base.
        /// </summary>
        /// <returns>
        ///  A <code>List</code> containing a reference to <code>EmailTemplatesData</code>
        ///   object for each record retrieved from the data base.
        /// </returns>
        public List<EmailTemplatesData> GetList()
        {
            // There is no ORDER BY, so rows arrive in whatever order the database returns them. On
            // an error the rows read so far are returned without an exception.
            List<EmailTemplatesData> list = new List<EmailTemplatesData>();
            OdbcDataReader reader = null;
            OdbcCommand cmd = null;

            try
            {
                // get the Odbc connection and build the query
                cmd = this.getCommand();
                cmd.CommandText = SELECT_ALL_EMAIL_TEMPLATES_SQL;

                // execute the query, getting the reader for results
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                // marshall the attribute data from the result set.
                while (reader.Read())
                {
                    list.Add(this.mapData(reader));
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {
                // done with reader, close
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return list;
        }

        /// <summary>
        ///  Gets a reference to an <code> EmailTemplatesData </code> from the data base for the
        ///   given ID.
        /// </summary>
        /// <param name="id">
        ///  the unique id for the <code>EmailTemplatesData</code>.
        /// </param>
        /// <returns>
        ///  A reference to the <code> EmailTemplatesData </code> object for the given ID.
        /// </returns>
        public EmailTemplatesData GetEmailTemplate(long id)
        {
            // Returns null when no row matches or when the query fails.
            EmailTemplatesData data = null;
            OdbcDataReader reader = null;

            try
            {
                // get the connection and build the query
                OdbcCommand cmd = this.getCommand();

                cmd.CommandText = this.SELECT_SINGLE_EMAIL_TEMPLATE_SQL;

                cmd.Parameters.Add("id", OdbcType.Int).Value = id;

                // execute the query, getting the reader for results
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);

                // make sure we got results, marshall the data
                if (reader.Read())
                {
                    data = this.mapData(reader);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {
                // CommandBehavior.CloseConnection means closing the reader also closes the
                // connection.
                if (reader != null)
                {
                    // done with reader, close
                    reader.Close();
                }
            }

            return data;
        }
    }
}
