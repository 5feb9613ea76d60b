/*
 * Seeds the EmailTemplates table with six rejection templates, one for each pair of three request
 * categories (data option type 25) and email types 7 and 8. Any pair that already has a row is
 * skipped, so the method can be run again. Callers set the shared static DatabaseConnection first;
 * InsertRejectedRequestEmailTemplates opens it if it is closed, and every helper reuses it. For
 * each missing pair, InsertEmailTemplate rewrites the SQL text: the #DATAOPTION[type,name]
 * directive becomes the matching dataOption id, and the #PARSE[...] body goes through
 * StringUtils.ParseLineBreaks. The ? placeholder is then bound to MAX(id)+1 before the statement
 * runs.
 */
using System;
using System.Data.Odbc;
using System.Diagnostics;

namespace Calrinix.Utils.Patching.DatabasePatching
{
    public static class InsertPatches
    {
        /// <summary>
        /// One connection is shared by every method here; InsertEmailTemplate passes this same
        /// field by ref to the helpers, so they all act on the connection the property exposes.
        /// </summary>
        private static OdbcConnection databaseConnection;
        public static OdbcConnection DatabaseConnection
        {
            get { return databaseConnection; }
            set { databaseConnection = value; }
        }

        /// <summary>
        /// Inserts the rejected request email templates.
        /// Contact/Details change and deletion rejection,
        /// Emergency Contact change and deletion rejection
        /// </summary>
        public static void InsertRejectedRequestEmailTemplates()
        {
            Trace.WriteLine("Starting to insert rejected request email templates");

            // Checked before any query because each helper calls CreateCommand on this connection
            // without a null check of its own.
            if (DatabaseConnection == null)
                throw new ApplicationException("A database connection has not been set");

            // Only a Closed connection is opened; a connection in any other state is used as it
            // is, and this method does not close it when done.
            if (DatabaseConnection.State == System.Data.ConnectionState.Closed)
            {
                Trace.WriteLine("Database connection closed... Opening the database connection");
                DatabaseConnection.Open();
                Trace.WriteLine("Database connection open");
            }

            // The category is looked up again for each check; if the data option is missing it
            // comes back as 0, so the check runs against category 0, and when no template has that
            // category the insert below throws ArgumentException while resolving #DATAOPTION.
            if (!EmailTemplateExists(GetRequestCategoryID(25, "Employee Contact Details"), 7))
            {
                Trace.WriteLine("Email Template does not exist.. creating...");

                // The ? is the template ID bound in InsertEmailTemplate, and the #DATAOPTION and
                // #PARSE directives are rewritten there before the text reaches the driver; the
                // category named in #DATAOPTION is the same one checked above.
                InsertEmailTemplate
                    ("INSERT INTO [EmailTemplates] ([ID], [RequestCategoryID], [EmailType], [SubjectText], [BodyText], [ShowChangeDetails]) "
                    + "VALUES (?, #DATAOPTION[25,Employee Contact Details], 7, 'Contact details change request rejected', "
                    + "#PARSE['Employersafe Self Service\r\n\r\nA request to change your employee contact details has been rejected by an authorised indivual.'], -1);");
            }

            // In these blocks type 7 goes with the change-rejected subject and type 8 with the
            // deletion-rejected subject; all six blocks follow the same check-then-insert shape
            // with their own category and type.
            if (!EmailTemplateExists(GetRequestCategoryID(25, "Employee Contact Details"), 8))
            {
                Trace.WriteLine("Email Template does not exist.. creating...");

                InsertEmailTemplate
                    ("INSERT INTO [EmailTemplates] ([ID], [RequestCategoryID], [EmailType], [SubjectText], [BodyText], [ShowChangeDetails]) "
                    + "VALUES (?, #DATAOPTION[25,Employee Contact Details], 8, 'Contact details deletion request rejected', "
                    + "#PARSE['Employersafe Self Service\r\n\r\nA request to remove your employee contact details has been rejected by an authorised indivual.'], -1);");
            }

            if (!EmailTemplateExists(GetRequestCategoryID(25, "Employee Details"), 7))
            {
                Trace.WriteLine("Email Template does not exist.. creating...");

                InsertEmailTemplate
                    ("INSERT INTO [EmailTemplates] ([ID], [RequestCategoryID], [EmailType], [SubjectText], [BodyText], [ShowChangeDetails]) "
                    + "VALUES (?, #DATAOPTION[25,Employee Details], 7, 'Employee details change request rejected', "
                    + "#PARSE['Employersafe Self Service\r\n\r\nA request to change your employee details has been rejected by an authorised indivual.'], -1);");
            }

            if (!EmailTemplateExists(GetRequestCategoryID(25, "Employee Details"), 8))
            {
                Trace.WriteLine("Email Template does not exist.. creating...");

                InsertEmailTemplate
                    ("INSERT INTO [EmailTemplates] ([ID], [RequestCategoryID], [EmailType], [SubjectText], [BodyText], [ShowChangeDetails]) "
                    + "VALUES (?, #DATAOPTION[25,Employee Details], 8, 'Employee details deletion request rejected', "
                    + "#PARSE['Employersafe Self Service\r\n\r\nA request to remove your employee contact details has been rejected by an authorised indivual.'], -1);");
            }

            if (!EmailTemplateExists(GetRequestCategoryID(25, "Emergency Contact"), 7))
            {
                Trace.WriteLine("Email Template does not exist.. creating...");

                InsertEmailTemplate
                    ("INSERT INTO [EmailTemplates] ([ID], [RequestCategoryID], [EmailType], [SubjectText], [BodyText], [ShowChangeDetails]) "
                    + "VALUES (?, #DATAOPTION[25,Emergency Contact], 7, 'Emergency contact details change request rejected', "
                    + "#PARSE['Employersafe Self Service\r\n\r\nA request to change your employee emergency contact details has been rejected by an authorised indivual.'], -1);");
            }

            if (!EmailTemplateExists(GetRequestCategoryID(25, "Emergency Contact"), 8))
            {
                Trace.WriteLine("Email Template does not exist.. creating...");

                InsertEmailTemplate
                    ("INSERT INTO [EmailTemplates] ([ID], [RequestCategoryID], [EmailType], [SubjectText], [BodyText], [ShowChangeDetails]) "
                    + "VALUES (?, #DATAOPTION[25,Emergency Contact], 8, 'Emergency contact details deletion request rejected', "
                    + "#PARSE['Employersafe Self Service\r\n\r\nA request to remove your employee emergency contact details has been rejected by an authorised indivual.'], -1);");
            }
        }

        /// <summary>
        /// Inserts the email template from a given sql statement
        /// </summary>
        private static void InsertEmailTemplate(string sqlText)
        {
            // The command is created first, but its CommandText is only set once both directives
            // have been replaced in sqlText.
            OdbcCommand cmdInsertEmailTemplate = DatabaseConnection.CreateCommand();

            //fix up dataOption directives
            if (sqlText.Contains("#DATAOPTION"))
                FixUpDataOptionValue(ref sqlText, ref databaseConnection);

            //fix up parse directives
            if (sqlText.Contains("#PARSE"))
                FixEmailTemplate(ref sqlText);


            cmdInsertEmailTemplate.CommandText = sqlText;
            // OdbcCommand binds parameters by position, so the name "id" is only a label and this
            // value fills the single ? left in the text; the ID is computed per insert and cast
            // from long to int, so successive inserts into a table whose MAX(id) is 10 get 11,
            // then 12, and so on.
            cmdInsertEmailTemplate.Parameters.AddWithValue("id", (int)GetNextID("EmailTemplates", ref databaseConnection));
            cmdInsertEmailTemplate.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns MAX(id)+1 for the named table, or 1 when the table is empty. Example: MAX(id) of
        /// 41 gives 42; an empty table yields DBNull, id stays 0 and is raised to 1.
        /// </summary>
        private static long GetNextID(string tableName, ref OdbcConnection dbConn)
        {
            long id = 0;
            OdbcCommand cmdGetID = dbConn.CreateCommand();
            // The table name is concatenated into the SQL with each ']' doubled, which keeps the
            // name inside the bracketed identifier.
            cmdGetID.CommandText = "SELECT MAX([id]) FROM [" + tableName.Replace("]", "]]") + "]";

            object oID = cmdGetID.ExecuteScalar();
            if (oID != DBNull.Value)
            {
                // The scalar is parsed through its string form, so whatever numeric type the
                // driver returns is accepted as long as its text parses as a long.
                id = long.Parse(oID.ToString()) + 1;
            }
            // Besides the empty-table case, this also turns a MAX(id) of -1 into 1 rather than 0.
            if (id == 0)
                id++;

            return id;
        }

        /// <summary>
        /// Parse the text format line-breaks to insert html
        /// </summary>
        /// <param name="line"></param>
        private static void FixEmailTemplate(ref string line)
        {
            int startPos = line.IndexOf("#PARSE");
            // Only the first #PARSE is handled, and its end is the first "]," after it; for text
            // shaped like #PARSE['body'], -1 that is the bracket closing the body.
            int endPos = line.IndexOf("],", startPos);

            // The +1 keeps the closing ']' but not the comma, so sOriginal is exactly
            // #PARSE['body'] and can be replaced as one piece.
            int length = endPos - startPos + 1;

            //isolate the input data
            string sOriginal = line.Substring(startPos,
                length);

            // Removes the prefix and every ']' in the span; the single quotes around the body stay
            // in sInput.
            string sInput = sOriginal.Replace("#PARSE[", "").Replace("]", "");

            // The result replaces the whole directive, brackets included, so whatever
            // ParseLineBreaks returns lands in the SQL as the BodyText value, quotes and all.
            string replacement = Utils.StringUtils.ParseLineBreaks(sInput);

            //replace with the edited replacement
            line = line.Replace(sOriginal, replacement);
        }

		

        /// <summary>
        /// Fix up the using DataOption directive
        /// </summary>
        /// <param name="line">Line to modify</param>
        /// <param name="conn">database connection</param>
        private static void FixUpDataOptionValue(ref string line, ref OdbcConnection conn)
        {
            // Uses the same span rule as FixEmailTemplate: from #DATAOPTION to the first "],"
            // after it, with the closing ']' kept.
            int startPos = line.IndexOf("#DATAOPTION");
            int endPos = line.IndexOf("],", startPos);

            int length = endPos - startPos + 1;

            //isolate the input data
            string sOriginal = line.Substring(startPos,
                length);

            // Example: #DATAOPTION[25,Employee Contact Details] leaves sInput as 25,Employee
            // Contact Details.
            string sInput = sOriginal.Replace("#DATAOPTION[", "").Replace("]", "");

            string idxDependantTypeVal = sInput;

            // Splits on every comma, so an option name that itself contains a comma yields more
            // than two parts and is rejected below.
            string[] sValues = idxDependantTypeVal.Split(',');

            // Split never returns null, so the Length test is what rejects input like
            // #DATAOPTION[25] or one with extra commas.
            if (sValues == null || sValues.Length != 2)
                throw new System.ArgumentException("#DATAOPTION directive was invalid. Expected #DATAOPTION[typeID,optionName]");

            int typeID = 0;
            // The type must parse as an int, while the name is taken verbatim with no trimming, so
            // a space after the comma becomes part of the name being looked up.
            if (!int.TryParse(sValues[0], out typeID))
                throw new System.ArgumentException("First argument of #DATAOPTION directive was not an integer");

            string optionName = sValues[1];

            OdbcCommand cmd = conn.CreateCommand();
            // The placeholders are positional, so name has to be added before typeid;
            // ExecuteScalar returns the first column of the first row if several rows match.
            cmd.CommandText = "SELECT id FROM dataOption WHERE name=? AND typeid=?";
            cmd.Parameters.AddWithValue("name", optionName);
            cmd.Parameters.AddWithValue("typeid", typeID);
            object dataOptionID = cmd.ExecuteScalar();

            // A missing option stops the insert with ArgumentException before the insert command
            // has any text, so nothing is written for that template.
            if (dataOptionID == null || dataOptionID == DBNull.Value)
                throw new System.ArgumentException("DataOption '" + optionName + "' of type " + typeID + " not found in dataOption table.");

            cmd.Parameters.Clear();

            //replace the parsed value 
            long value = Convert.ToInt64(dataOptionID);
            // Replaces every occurrence of the exact directive text with the id; if the row's id
            // is 42, the SQL reads VALUES (?, 42, 7, ...).
            line = line.Replace(sOriginal, value.ToString());
        }

        
        /// <summary>
        /// Checks if the email template already exists.
        /// This is done by matching the request category id and the email type
        /// </summary>
        private static bool EmailTemplateExists(int requestCategoryID, int emailType)
        {
            OdbcCommand cmd = DatabaseConnection.CreateCommand();
            // Counts templates with this category and email type; the two ? are bound in the order
            // of the two AddWithValue calls below.
            cmd.CommandText = "SELECT COUNT(*) FROM EmailTemplates WHERE [RequestCategoryID] = ? AND [EmailType] = ?";
            cmd.Parameters.AddWithValue("requestCategoryID", requestCategoryID);
            cmd.Parameters.AddWithValue("emailType", emailType);

            object o = cmd.ExecuteScalar();

            // Zero, null or DBNull all mean no template exists; any other count is logged and
            // treated as existing, so the caller skips that insert.
            if (o == null || o == DBNull.Value || Convert.ToInt32(o) == 0)
            {
                return false;
            }
            else
            {
                Trace.WriteLine("Email Template with request category id " + requestCategoryID + " and email type " + emailType + " already exists.. it will not be created");
                return true;
            }
        }

        /// <summary>
        /// Get the reqest category id by the data option type and name
        /// </summary>
        private static int GetRequestCategoryID(int typeID, string name)
        {
            // Looks up the dataOption id by type and name; a missing row gives 0 instead of an
            // exception, which leaves the failure to the later #DATAOPTION lookup.
            OdbcCommand cmd = DatabaseConnection.CreateCommand();
            cmd.CommandText = "SELECT id FROM DataOption WHERE [typeID] = ? AND [name] = ?";
            // The parameter names differ from the column names, but only their order matters:
            // typeID is bound first to match the first ?, then name.
            cmd.Parameters.AddWithValue("type", typeID);
            cmd.Parameters.AddWithValue("name", name);

            object o = cmd.ExecuteScalar();

            if (o == null || o == DBNull.Value)
            {
                return 0;
            }
            else
            {
                Trace.WriteLine("Data option with name " + name + " has id " + Convert.ToInt32(o));
                return Convert.ToInt32(o);
            }
        }
    }
}
