/*
 * Stores hazard and risk lines for EHS risk assessments in the EHSHazardRisk table over ODBC, and
 * each call takes a fresh command from getCommand. Readers close their connection when they close.
 * Reads trace and swallow errors, while writes close the connection and then rethrow. Rows are
 * mapped by column position, and the two list queries share getList for execution. Deleting
 * hazards also resets EHSTask.sraHazardID links inside the same transaction, so no task keeps
 * pointing at a removed row.
 */
using System;
using System.Collections;
using System.Data.Odbc;
using System.Diagnostics;

using Calrinix.Data.EHS;
using Calrinix.Data.Interfaces.EHS;

namespace Calrinix.Ado.EHS
{
    /// <summary>
    /// Summary description for EHSHazardRiskManagerAdoOdbc.
    /// </summary>
    public class EHSHazardRiskManagerAdoOdbc : AdoOdbc, IEHSHazardRiskManagerAdo
    {
        protected string SELECT_EHSHAZARDRISK_SQL                   = "SELECT * FROM [EHSHazardRisk] WHERE [id] = ?";
        protected string SELECT_EHSHAZARDRISK_LIST_SQL              = "SELECT * FROM [EHSHazardRisk]";
        /// <summary>
        /// There are five SET markers and then the id marker, so update binds mapData's five values
        /// first and the id last.
        /// </summary>
        protected string UPDATE_EHSHAZARDRISK_SQL                   = "UPDATE [EHSHazardRisk] SET [riskAssessmentID] = ?, [orderNumber] = ?, [hazard] = ?, [risk] = ?, [document] = ? WHERE [id] = ?";
        /// <summary>
        /// [id] comes first here, so save adds the id parameter before mapData's five values.
        /// </summary>
        protected string INSERT_EHSHAZARDRISK_SQL                   = "INSERT INTO [EHSHazardRisk] ([id], [riskAssessmentID], [orderNumber], [hazard], [risk], [document]) VALUES (?, ?, ?, ?, ?, ?)";
       
        public EHSHazardRiskManagerAdoOdbc()
        {
        }

        //##################################################
        //#
        //#			mapping functions
        //#
        //##################################################
        protected EHSHazardRiskData mapData(OdbcDataReader reader)
        {
            // Reads by ordinal, so it relies on SELECT * returning id, riskAssessmentID,
            // orderNumber, hazard, risk and document in that order; a different column order in
            // the table would shift every field. NULL text columns become empty strings, while the
            // three numeric columns have no NULL check.
            EHSHazardRiskData tmp = new EHSHazardRiskData();

			// A failed read traces the message and returns the object with the fields set so far.
			try
			{
                tmp.setID(reader.GetInt64(0));
                tmp.setRiskAssessmentID(reader.GetInt32(1));
                tmp.setOrderNumber(reader.GetInt32(2));
                tmp.setHazard(reader.IsDBNull(3) ? string.Empty : reader.GetString(3));
                tmp.setRisk(reader.IsDBNull(4) ? String.Empty : reader.GetString(4));
                tmp.setDocument(reader.IsDBNull(5) ? string.Empty : reader.GetString(5));
			}
			catch (Exception lex)
			{
				Trace.WriteLine(lex.Message);
			}

			return tmp;
        }

        /// <summary>
        /// Adds riskAssessmentID, orderNumber, hazard, risk and document in that order, which
        /// matches both the UPDATE SET list and the INSERT columns after [id]. ODBC binds markers
        /// by position, so this order must stay in step with the SQL texts.
        /// </summary>
        protected void mapData(ref OdbcCommand cmd, EHSHazardRiskData data)
        {
            cmd.Parameters.Add("riskAssessmentID", OdbcType.Int).Value = data.getRiskAssessmentID();
            cmd.Parameters.Add("orderNumber", OdbcType.Int).Value = data.getOrderNumber();
            cmd.Parameters.Add("hazard", OdbcType.VarChar).Value = data.getHazard();
            cmd.Parameters.Add("risk", OdbcType.VarChar).Value = data.getRisk();
            cmd.Parameters.Add("document", OdbcType.VarChar).Value = data.getDocument();
        }

        //##################################################
        //#
        //#			standard retrieval functions
        //#
        //##################################################
		public EHSHazardRiskData getEHSHazardRisk(long id)
		{
			// Stays null when no row has this id or the query fails.
			EHSHazardRiskData data				= null;
			OdbcDataReader reader				= null;

			try
			{
				OdbcCommand cmd					= getCommand();
                cmd.CommandText					= SELECT_EHSHAZARDRISK_SQL;
				cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                // CloseConnection makes the reader's Close in finally also close the connection.
                reader							= cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

				if (reader.Read())
                    data = mapData(reader);
			}
			catch (Exception lex)
			{
				Trace.WriteLine(lex.Message);
			}
			finally
			{
				if (reader != null) { reader.Close(); }
			}

			return data;
		}

        /// <summary>
        /// Executes a command the caller has already prepared with its text and parameters, and
        /// maps every row. Errors are traced, and the rows read before the failure are returned.
        /// </summary>
        private ArrayList getList(OdbcCommand cmd)
        {
            ArrayList array = new ArrayList();
            OdbcDataReader reader = null;

            try
            {
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                while (reader.Read())
                {
                    array.Add(mapData(reader));
                }
            }
            catch (Exception lEx)
            {
                Trace.WriteLine(lEx.Message);
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }

            return array;
        }

        public ArrayList getEHSHazardRiskList()
        {
            ArrayList array = new ArrayList();

            try
            {
                OdbcCommand cmd = getCommand();
                // The ORDER BY groups rows by assessment and then sorts them by orderNumber within
                // each group.
                cmd.CommandText = SELECT_EHSHAZARDRISK_LIST_SQL + " ORDER BY [riskAssessmentID], [orderNumber]";
                array = getList(cmd);
            }
            catch (Exception lEx)
            {
                Trace.WriteLine(lEx.Message);
            }

            return array;
        }

        public ArrayList getEHSHazardRiskList(long riskAssessmentID)
        {
            ArrayList array = new ArrayList();

            try
            {
                OdbcCommand cmd = getCommand();
                // The WHERE clause is placed between the base SELECT text and the ORDER BY, and
                // its one marker takes the riskAssessmentID parameter.
                cmd.CommandText = SELECT_EHSHAZARDRISK_LIST_SQL + " WHERE [riskAssessmentID] = ? "
                                  + " ORDER BY [riskAssessmentID], [orderNumber]";
                cmd.Parameters.Add("riskAssessmentID", OdbcType.Int).Value = riskAssessmentID;
                array = getList(cmd);
            }
            catch (Exception lEx)
            {
                Trace.WriteLine(lEx.Message);
            }

            return array;
        }

        //##################################################
        //#
        //#			validation functions
        //#
        //##################################################
        public bool isUnique(long id, long riskAssessmentID, string hazard, string risk)
        {
            // True only when no other row in the same assessment has the same hazard and risk
            // pair. The row's own id is excluded, so an unchanged record still passes, and any
            // error leaves the result false.
            bool isUnique = false;
            OdbcDataReader reader = null;
            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = "SELECT COUNT(*) FROM [EHSHazardRisk] WHERE [hazard] = ? AND [risk] = ? AND [riskAssessmentID] = ? AND [id] <> ?";
                // Parameters are added in the WHERE clause's marker order: hazard, risk,
                // riskAssessmentID, id.
                cmd.Parameters.Add("hazard", OdbcType.VarChar).Value = hazard;
                cmd.Parameters.Add("risk", OdbcType.VarChar).Value = risk;
                cmd.Parameters.Add("riskAssessmentID", OdbcType.Int).Value = riskAssessmentID;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                if ((reader.Read()) && (reader.GetInt32(0) == 0)) { isUnique = true; }
            }
            catch (Exception lEx)
            {
                Trace.WriteLine(lEx.Message);
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return isUnique;
        }

        public bool isUnique(long id, long riskAssessmentID, long orderNumber)
        {
            // The same check applied to orderNumber. For example, if two rows in assessment 4 are
            // both numbered 2, this returns false for either of them, while a row that is alone
            // with number 2 gets true.
            bool isUnique = false;
            OdbcDataReader reader = null;
            try
            {
                OdbcCommand cmd = getCommand();
                cmd.CommandText = "SELECT COUNT(*) FROM [EHSHazardRisk] WHERE [riskAssessmentID] = ? AND [orderNumber] = ? AND [id] <> ?";
                cmd.Parameters.Add("riskAssessmentID", OdbcType.Int).Value = riskAssessmentID;
                cmd.Parameters.Add("orderNumber", OdbcType.Int).Value = orderNumber;
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                if ((reader.Read()) && (reader.GetInt32(0) == 0)) { isUnique = true; }
            }
            catch (Exception lEx)
            {
                Trace.WriteLine(lEx.Message);
            }
            finally
            {
                if (reader != null) { reader.Close(); }
            }
            return isUnique;
        }

        //##################################################
        //#
        //#			standard manipulation functions
        //#
        //##################################################
        public bool deleteHazards(long riskAssessmentID)
        {
            // Removes every hazard row of one assessment. It then resets to 0 the sraHazardID of
            // any EHSTask whose value no longer matches an existing EHSHazardRisk id. Both
            // statements run in one transaction, so a failure commits neither.
            bool success            = false;
            OdbcCommand cmd         = null;
            Exception exception     = null;

            try
            {
                cmd                                 = getCommand();
                cmd.Parameters.Add("riskAssessmentID", OdbcType.Int).Value = riskAssessmentID;

                cmd.Transaction                     = cmd.Connection.BeginTransaction();
                cmd.CommandText                     = "DELETE FROM [EHSHazardRisk] WHERE [riskAssessmentID] = ?";
                cmd.ExecuteNonQuery();

                // The parameters are cleared because the second statement has no markers.
                cmd.Parameters.Clear();
                cmd.Parameters.Clear();
                // The NOT IN test covers every task pointing at a missing id, not only the tasks
                // of this assessment.
                cmd.CommandText                     = "UPDATE [EHSTask] SET [sraHazardID] = 0 WHERE [sraHazardID] NOT IN (SELECT [id] FROM [EHSHazardRisk])";
                cmd.ExecuteNonQuery();

                cmd.Transaction.Commit();

                success                             = true;
            }
            catch (Exception lEx)
            {
                Trace.WriteLine(lEx.Message);
                exception                           = lEx;
            }
            finally
            {
                cmd.Connection.Close();
            }
            
            if (exception != null) { throw exception; }
            return success;
        }

        public bool save(ref EHSHazardRiskData data)
        {
            bool success            = false;
            OdbcCommand cmd         = null;
            Exception exception     = null;

            try
            {
                // The new id is the table's highest id plus one; for example, 41 gives 42. It is
                // written back into data so the caller sees it.
                long id             = getMaxID("[EHSHazardRisk]") + 1;
                cmd                 = getCommand();

                if (data != null)
                {
                    cmd.CommandText                     = INSERT_EHSHAZARDRISK_SQL;
                    data.setID(id);
                    // Bound before mapData so it fills the leading [id] marker.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                    mapData(ref cmd, data);

                    cmd.Transaction                     = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();

                    success                             = true;
                }
            }
            catch (Exception lEx)
            {
                Trace.WriteLine(lEx.Message);
                // The exception is held so finally can close the connection before it is rethrown
                // to the caller.
                exception                           = lEx;
            }
            finally
            {
                cmd.Connection.Close();
            }

            if (exception != null) { throw exception; }
            return success;
        }

        public bool update(EHSHazardRiskData data)
        {
            // Rewrites the row with the id from data.getID(). It returns false when data is null,
            // and rethrows any database error after closing the connection.
            bool success            = false;
            OdbcCommand cmd         = null;
            Exception exception     = null;

            try
            {
                cmd                 = getCommand();

                if (data != null)
                {
                    cmd.CommandText                     = UPDATE_EHSHAZARDRISK_SQL;
                    mapData(ref cmd, data);

                    // Added after mapData so it fills the final WHERE marker.
                    cmd.Parameters.Add("id", OdbcType.Int).Value = data.getID();
                    cmd.Transaction                     = cmd.Connection.BeginTransaction();
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();
 
                    success                             = true;
                }
            }
            catch (Exception lEx)
            {
                Trace.WriteLine(lEx.Message);
                exception                           = lEx;
            }
            finally
            {
                cmd.Connection.Close();
            }

            if (exception != null) { throw exception; }
            return success;
        }

        public bool delete(long id)
        {
            // Deletes one hazard row and unlinks the tasks that referenced it, committing both
            // changes together.
            bool success            = false;
            OdbcCommand cmd         = null;
            Exception exception     = null;

            try
            {
                cmd                                 = getCommand();
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;

                cmd.Transaction                     = cmd.Connection.BeginTransaction();
                cmd.CommandText                     = "DELETE FROM [EHSHazardRisk] WHERE [id] = ?";
                cmd.ExecuteNonQuery();

                // The id parameter added earlier is still on the command, so this statement's one
                // marker receives the same id and only tasks linked to the deleted hazard are
                // reset to 0.
                cmd.CommandText                     = "UPDATE [EHSTask] SET [sraHazardID] = 0 WHERE [sraHazardID] = ?";
                cmd.ExecuteNonQuery();

                cmd.Transaction.Commit();

                success                             = true;
            }
            catch (Exception lEx)
            {
                Trace.WriteLine(lEx.Message);
                exception                           = lEx;
            }
            finally
            {
                cmd.Connection.Close();
            }
            
            if (exception != null) { throw exception; }
            return success;
        }
    }
}
