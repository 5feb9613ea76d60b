/*
 * Implements the main window of a query builder. The user picks fields from a tree loaded from the
 * SimplyAnswersDefs table, and each pick edits the select list held in SQL and regenerates the
 * statement shown in textSQL through GenerateSQL. GenerateSQL looks up join keys in
 * simplyanswerskeys to build bracketed JOINs and adds DateTo filters for the history tables.
 * Search runs the text in textSQL over ODBC and copies rows into gridData, replacing valid-list
 * codes with option text, mapping Reports To IDs to names and zeroing restricted pay; when the
 * first column is EMPID it also drops leavers and rows outside the user's allowed departments and
 * locations. Menu handlers set the shared option fields these two methods read, and the remove
 * actions update the grid, the SQL and the tree together.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDataSource;

using Calrinix.Data;
using Calrinix.Utils;
using Calrinix.Utils.DefectHandling;

using Infragistics.Win;
using Infragistics.Win.Misc;

namespace Calrinix.QueryTool
{
    public class Main : System.Windows.Forms.Form
    {
        #region Private & Protected Members

        /// <summary>
        /// Working select list the builder edits. GenerateSQL cuts it down to the bare
        /// comma-separated field list, dropping a leading SELECT and everything from FROM on, and
        /// pulls the first join key field out of it. Right after a query is loaded from the
        /// database it holds the full saved statement.
        /// </summary>
        private string SQL = string.Empty;
        /// <summary>
        /// WHERE fragment built by setWhereClause, starting with a space, or empty when no history
        /// table is selected; GenerateSQL appends it last.
        /// </summary>
        private string SQLWhere = string.Empty;
        /// <summary>
        /// Identity and text of the loaded query. LoadQueryFromDatabase fills them, SaveQuery
        /// passes them to the save dialog, and Reset blanks them.
        /// </summary>
        public string queryID = string.Empty;
        public string queryName = string.Empty;
        public string queryDescription = string.Empty;

        /// <summary>
        /// Leaver handling chosen in the Query Options menu; Search and GetEmployeeSecurity read it
        /// through includeLeavers.
        /// </summary>
        private enum LEAVER_OPTIONS : short
        {
            EXCLUDE_LEAVERS,
            INCLUDE_ALL_LEAVERS,
            INCLUDE_FUTURE_LEAVERS
        }

        /// <summary>
        /// Starts as EXCLUDE_LEAVERS, the enum's zero value, which matches the Exclude Leavers tool
        /// that InitializeComponent checks; SetLeaver rewrites it from the option set.
        /// </summary>
        private LEAVER_OPTIONS includeLeavers;
        /// <summary>
        /// When a history flag is true, setWhereClause leaves out the DateTo IS NULL filter for
        /// that table, so every history row comes back instead of only rows with no DateTo.
        /// </summary>
        private bool showJobHistory = false;
        private bool showSalaryHistory = false;
        /// <summary>
        /// True shows Reports To values as names looked up by getReportsToName; false keeps the
        /// stored ID. The starting value matches the initially checked Show 'Reports To' Name tool.
        /// </summary>
        private bool showReportsToName = true;

        #endregion

        #region Private Controls
        /// <summary>
        /// Data source bound to resultsGrid. Search rebuilds its columns and rows, and both
        /// column-removal paths remove the column here rather than on the grid.
        /// </summary>
        private UltraDataSource gridData;
        private UltraToolbarsManager ultraToolbarsManagerMenu;
        private UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _MainAutoHideControl;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Infragistics.Win.UltraWinTree.UltraTree fieldsTree;
        private Infragistics.Win.UltraWinGrid.UltraGrid resultsGrid;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// Editable box holding the generated statement. Search and SaveQuery use its text, so any
        /// hand edits made here are what runs and what is saved.
        /// </summary>
        private System.Windows.Forms.TextBox textSQL;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem removeColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortAscToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupByToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip treeContextMenu;
        private System.Windows.Forms.ToolStripMenuItem addFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showFieldNamesToolStripMenuItem;

        #endregion

        #region Form Setup
        /// <summary>
        /// Creates the controls, then fills validListArray and simplyAnswersDefs from the database.
        /// The field tree is filled later, in Main_Load. Database errors in these loads are not
        /// caught, so they surface as exceptions from the constructor.
        /// </summary>
        public Main()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            getValidListData();
            getSimplyAnswersDefsData();
        }        

        /// <summary>
        /// Reads every validlists row into validListArray. Text columns map NULL to an empty
        /// string. InUse, SystemList, NumericOnly and DisplayOrder are read without a null check,
        /// so a NULL in any of them throws.
        /// </summary>
        private void getValidListData()
        {
            OdbcConnection conn = new OdbcConnection(Program.saController.GetConn());
            OdbcCommand cmd = new OdbcCommand("select * from validlists order by [keyfield], [option], [value]", conn);
            conn.Open();
            OdbcDataReader reader = cmd.ExecuteReader();

            // The list is cleared only after the query has opened, so a failure to connect leaves
            // the previous contents in place.
            validListArray.Clear();
            while (reader.Read())
            {
                DataValidLists data = new DataValidLists();

                int i = reader.GetOrdinal("KeyField"); data.setKeyField(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                i = reader.GetOrdinal("Option"); data.setOption(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                i = reader.GetOrdinal("Value"); data.setValue(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                data.setInUse(reader.GetBoolean(reader.GetOrdinal("InUse")));
                data.setSystemList(reader.GetBoolean(reader.GetOrdinal("SystemList")));
                data.setNumericOnly(reader.GetBoolean(reader.GetOrdinal("NumericOnly")));
                data.setDisplayOrder(reader.GetInt32(reader.GetOrdinal("DisplayOrder")));

                // Add to global validList...for speed!
                validListArray.Add(data);
            }

            reader.Close();

            conn.Close();
        }

        /// <summary>
        /// Reads simplyanswersdefs into simplyAnswersDefs, ordered by ItemID, using the same
        /// NULL-to-empty rule for text columns. Restricted is not set on these objects; LoadTree
        /// computes it only for the copies it adds to Program.saController.fieldList.
        /// </summary>
        private void getSimplyAnswersDefsData()
        {
            OdbcConnection conn = new OdbcConnection(Program.saController.GetConn());
            OdbcCommand cmd = new OdbcCommand("select * from simplyanswersdefs order by [ItemID]", conn);
            conn.Open();
            OdbcDataReader reader = cmd.ExecuteReader();

            simplyAnswersDefs.Clear();
            while (reader.Read())
            {
                DataSimplyAnswersDefs data = new DataSimplyAnswersDefs();

                int i = reader.GetOrdinal("ItemID"); data.setItemID(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                i = reader.GetOrdinal("ParentID"); data.setParentID(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                data.setDisplayOrder(reader.GetInt32(reader.GetOrdinal("DisplayOrder")));
                i = reader.GetOrdinal("DBName"); data.setDBName(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                i = reader.GetOrdinal("DisplayName"); data.setDisplayName(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                i = reader.GetOrdinal("ValidList"); data.setValidList(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                i = reader.GetOrdinal("Description"); data.setDescription(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                i = reader.GetOrdinal("KeyName"); data.setKeyName(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                data.setHidden(reader.GetBoolean(reader.GetOrdinal("Hidden")));
                data.setSystem(reader.GetBoolean(reader.GetOrdinal("System")));
                data.setReadOnly(reader.GetBoolean(reader.GetOrdinal("ReadOnly")));

                simplyAnswersDefs.Add(data);
            }

            reader.Close();

            conn.Close();
        }

        /// <summary>
        /// Returns the definition whose ItemID equals "TABLE.FIELD" ignoring case, searching
        /// Program.saController.fieldList, which LoadTree fills with every non-hidden definition.
        /// For example, Search passing "EmployeeJobs" and "Title" matches an ItemID of
        /// "employeejobs.title". Returns null when either name is empty or nothing matches.
        /// </summary>
        private DataSimplyAnswersDefs getSimplyAnswersDef(string tableName, string fieldName)
        {
            DataSimplyAnswersDefs saDef = null;
            if (tableName.Length > 0 && fieldName.Length > 0)
            {
                string tableField = tableName.ToUpper() + "." + fieldName.ToUpper();
                foreach (DataSimplyAnswersDefs saDataSimplyAnswersKeys in Program.saController.fieldList)
                {
                    if (saDataSimplyAnswersKeys != null)
                    {
                        if (saDataSimplyAnswersKeys.getItemID().ToUpper().CompareTo(tableField) == 0)
                        {
                            saDef = saDataSimplyAnswersKeys;
                            break;
                        }
                    }
                }
            }
            return saDef;
        }
        #endregion

        #region SQL Related Methods
        /// <summary>
        /// Join keyword that GenerateSQL writes between tables. GenerateSQL also searches for it to
        /// detect tables that are already joined, so a change of join type affects only SQL
        /// generated afterwards.
        /// </summary>
        string sqlJoinType = "INNER JOIN";
        /// <summary>
        /// In-memory copy of validlists that Search scans to replace stored values with option
        /// text.
        /// </summary>
        ArrayList validListArray = new ArrayList();
        ArrayList simplyAnswersDefs = new ArrayList();


        /// <summary>
        /// Turns the field list in SQL into a full statement. It splits the list on commas and
        /// takes the text before each item's first dot as its table. It moves the first key field
        /// it finds in simplyanswerskeys for those tables to the front of the select list, joins
        /// each later table to an earlier one through a key name they share, and appends the
        /// history WHERE clause. SQL is rewritten along the way, so later calls work from the
        /// reduced list. An empty SQL gives an empty string.
        /// </summary>
        private string GenerateSQL()
        {
            string Table = ""; string tables = ""; string tableconditions = "";
            string joinclause = ""; 
            string TargetField; string TargetTable = "";
            string tag = SQL;
            string FieldSQL = "";
            string openBrackets = "";
            string join = "";

            ArrayList tableArray = new ArrayList();

           
            if (tag == "")
            {
                return "";
            }
            // A full statement, such as one loaded from the database, is cut back to the text
            // between SELECT and FROM. Both checks are case-sensitive, so only upper-case keywords
            // are stripped.
            if (tag.Substring(0, 6) == "SELECT")
            {
                tag = tag.Substring(6, tag.Length - 6);
                int fromLoc = tag.IndexOf("FROM");
                if (fromLoc > 0)
                {
                    tag = tag.Substring(0, fromLoc);
                }
                SQL = tag.Trim();
            }

            // whereJob and whereSalary record which history tables appear. hireDateTo is set when
            // either appears and decides whether setWhereClause runs.
            bool whereJob = false;
            bool whereSalary = false;
            bool hireDateTo = false;

            // One connection serves the whole method. sqlcmd starts as the query for all key rows
            // and is later replaced by a query filtered on a single key name.
            OdbcConnection sqlConn = new OdbcConnection(Program.saController.GetConn());
            OdbcCommand sqlcmd = new OdbcCommand("select * from simplyanswerskeys order by [keyname], [seq], [dbfield]", sqlConn);
            sqlConn.Open();
            OdbcDataReader sqlreader;

            int marker; string colTable, sqlField; int loc, length;
            string test;
            string sqlTemp; string sqlTempTable; string colKeyName;
            string tableField;


            // Each pass takes one comma-separated item off tag. For example,
            // "EmployeeJobs.Title,EmployeePayHist.Pay" gives EMPLOYEEJOBS and leaves
            // "EmployeePayHist.Pay", then gives EMPLOYEEPAYHIST and leaves "", ending the loop
            // with both history flags set. Each item must contain a dot, because its table name is
            // the text before the first one.
            while (tag.Length > 0)
            {
                Table = tag.Substring(0, tag.IndexOf("."));
                Table = Table.ToUpper();
                Table = Table.Trim();
                // Check for history tables.
                if (Table == "EMPLOYEEPAYHIST")
                {
                    whereSalary = true;
                    hireDateTo = true;
                }
                if (Table == "EMPLOYEEJOBS")
                {
                    whereJob = true;
                    hireDateTo = true;
                }
                // With no comma left this is the last item, so marker moves to the end and tag
                // becomes empty.
                marker = tag.IndexOf(",") + 1;
                if (marker == 0)
                {
                    marker = tag.Length;
                }
                tag = tag.Substring(marker);
                Table = Table.ToUpper();
                Table = Table.Trim();
                // The first table found becomes the base of the FROM clause, and the joins built
                // below hang off it.
                if (tables == "")
                {
                    tables = Table;
                }
                // Addition of Tables
                if (tableconditions.IndexOf(Table) == -1 && !tableArray.Contains(Table))
                {
                    tableArray.Add(Table);
                }

                test = FieldSQL.ToUpper();
                // The key rows are scanned only while FieldSQL mentions neither this table nor the
                // whole current SQL.
                if (test.IndexOf(Table) == -1 && test.IndexOf(SQL.ToUpper()) == -1)
                {
                    sqlreader = sqlcmd.ExecuteReader();
                    while (sqlreader.Read())
                    {
                        sqlField = sqlreader.GetValue(sqlreader.GetOrdinal("dbfield")).ToString();
                        colTable = sqlField.Substring(0, sqlField.IndexOf("."));
                        colTable = colTable.ToUpper();
                        if (Table == colTable)
                        {
                            // A key row is used only while FieldSQL is still empty, so the select
                            // list gains at most one leading key column: the first key row whose
                            // table matches a selected table.
                            if (FieldSQL == string.Empty)
                            {
                                // Example: SQL "EmployeeJobs.EmpID,EmployeeJobs.Title" with key
                                // row "EmployeeJobs.EmpID" loses "EmployeeJobs.EmpID," (the field
                                // and its comma), leaving "EmployeeJobs.Title", and FieldSQL
                                // becomes "EmployeeJobs.EmpID". If the key is not in SQL it is
                                // only added to FieldSQL, so the key ends up in front either way.
                                loc = SQL.IndexOf(sqlField, 0, StringComparison.OrdinalIgnoreCase);
                                // Check to see if the select field exists first
                                if (loc >= 0)
                                {
                                    length = sqlField.Length;
                                    // Add one for the comma
                                    if (loc + length < SQL.Length && SQL.Substring(loc + length, 1) == ",")
                                    {
                                        length++;
                                    }
                                    if (SQL.Substring(loc, 1) == " ")
                                    {
                                        length++;
                                    }
                                    // Remove the field
                                    SQL = SQL.Remove(loc, length);
                                }
                                if (FieldSQL != string.Empty)
                                {
                                    FieldSQL += ", ";
                                }
                                FieldSQL += sqlField;
                            }
                        }
                    }
                    sqlreader.Close();
                }

            }

            TargetTable += Table;
            TargetField = "";
            // x is the outer position and newTable the inner one. Only pairs whose inner position
            // is greater than the outer one are examined, so each pair of distinct tables is tried
            // once, earlier table first. With tables [A, B, C] the pairs are (A,B), (A,C) and
            // (B,C).
            int x = 0;
            int newTable;
            foreach (string table in tableArray)
            {
                TargetTable = table;
                newTable = 0;

                // Find a common table.
                foreach (string content in tableArray)
                {
                    if (TargetTable.CompareTo(content) != 0 && newTable > x)
                    {
                        // For the pair, looks for a key row of the outer table whose KEYNAME,
                        // compared ignoring case, also appears on a row of the inner table. A
                        // second connection and reader rescan the keys while this reader stays
                        // open on the first. TargetField keeps the outer table's field for that
                        // key.
                        sqlreader = sqlcmd.ExecuteReader();
                        colKeyName = string.Empty;
                        while (sqlreader.Read())
                        {
                            sqlField = sqlreader.GetValue(sqlreader.GetOrdinal("dbfield")).ToString();
                            colTable = sqlField.Substring(0, sqlField.IndexOf("."));
                            colTable = colTable.ToUpper();

                            if (colTable == TargetTable)
                            {
                                OdbcConnection sqlConn2 = new OdbcConnection(Program.saController.GetConn());
                                OdbcCommand sqlcmd2 = new OdbcCommand("select * from simplyanswerskeys order by [keyname], [seq], [dbfield]", sqlConn2);
                                sqlConn2.Open();
                                OdbcDataReader sqlreader2 = sqlcmd2.ExecuteReader();
                                while (sqlreader2.Read())
                                {
                                    sqlTemp = sqlreader2.GetValue(sqlreader2.GetOrdinal("dbfield")).ToString();
                                    sqlTempTable = sqlTemp.Substring(0, sqlTemp.IndexOf("."));
                                    sqlTempTable = sqlTempTable.ToUpper();
                                    if (sqlTempTable == content && sqlreader.GetValue(sqlreader.GetOrdinal("KEYNAME")).ToString().ToUpper() == sqlreader2.GetValue(sqlreader2.GetOrdinal("KEYNAME")).ToString().ToUpper())
                                    {
                                        TargetField = sqlField;
                                        colKeyName = sqlreader.GetValue(sqlreader.GetOrdinal("KEYNAME")).ToString();
                                        break;
                                    }
                                }
                                sqlreader2.Close();
                                sqlConn2.Close();

                                // Check that we actually found a key name
                                if (colKeyName.Length > 0)
                                {
                                    break;
                                }
                            }
                        }
                        sqlreader.Close();

                        // With a shared key name, reads that key's rows and joins the inner table
                        // on its matching field. If the inner table is already joined, tableField
                        // switches to the outer table, which is joined only if it is not already
                        // joined itself. Each join adds one "(" to openBrackets and one ")" after
                        // its ON clause, so the brackets nest.
                        if (colKeyName.Length > 0)
                        {
                            // Get the valid fields from the SimplyAnswersKeys Table
                            sqlcmd = new OdbcCommand("select * from simplyanswerskeys where keyname = ? order by [keyname], [seq], [dbfield]", sqlConn);
                            sqlcmd.Parameters.AddWithValue("@keyname", colKeyName);
                            sqlreader = sqlcmd.ExecuteReader();
                            while (sqlreader.Read())
                            {
                                sqlField = sqlreader.GetValue(sqlreader.GetOrdinal("dbfield")).ToString();
                                colTable = sqlField.Substring(0, sqlField.IndexOf("."));
                                colTable = colTable.ToUpper();
                                tableField = content;
                                if (tableconditions.IndexOf(sqlJoinType + " " + tableField + " ") != -1)
                                {
                                    tableField = table;
                                }
                                if (colTable == content && tableconditions.IndexOf(sqlJoinType + " " + tableField + " ") == -1)
                                {
                                    joinclause = sqlField;
                                    openBrackets += "(";
                                    tableconditions = tableconditions + " " + sqlJoinType + " ";
                                    tableconditions += tableField;
                                    join = " ON " + TargetField + " = " + joinclause;
                                    tableconditions = tableconditions + join + ")";
                                    join = string.Empty;
                                    break;
                                }
                            }
                            sqlreader.Close();

                        }
                    }

                    newTable++;
                }
                x++;
            }

            // Add trailing comma if not the empty string.
            if (FieldSQL.Length > 0)
            {
                FieldSQL += ", ";
            }

            // Example: tables [A, B] sharing a key on A.k and B.k with INNER JOIN give
            // openBrackets "(" and tableconditions " INNER JOIN B ON A.k = B.k)", so the result
            // here is "(A  INNER JOIN B ON A.k = B.k)". A third joined table wraps another pair of
            // brackets around that.
            tableconditions = openBrackets + tables + " " + tableconditions;
            sqlConn.Close();

            // The WHERE clause is built only when a history table is selected; otherwise any
            // earlier clause is cleared, so removing the last history field also removes its
            // filter.
            if (hireDateTo)
            {
                setWhereClause(whereJob, whereSalary);
            }
            else
            {
                SQLWhere = string.Empty;
            }

            // Result shape: "SELECT " + key field + ", " + remaining list + " FROM " + joins + " "
            // + where clause. When no key is found, FieldSQL is empty and the list follows SELECT
            // directly.
            return "SELECT " + FieldSQL + SQL
                + " FROM " + tableconditions + " " + SQLWhere;

        }

        /// <summary>
        /// Adds the node under the mouse pointer. GetNodeFromPoint gives null when the pointer is
        /// not on a node, and addNodeToQuery ignores null.
        /// </summary>
        private void ultraTree1_DoubleClick_1(object sender, EventArgs e)
        {
            Point clientPoint = fieldsTree.PointToClient(Cursor.Position);
            UltraTreeNode node = fieldsTree.GetNodeFromPoint(clientPoint);
            addNodeToQuery(node);
        }

        /// <summary>
        /// Adds a tree field to the query. Only nodes tagged with a definition that has a non-empty
        /// DBName qualify, and the field is skipped when SQL already contains DBName followed by a
        /// space. If SQL contains " FROM ", as after a saved query is loaded, the field and an
        /// alias from parseNodeText go just before it; otherwise the field is appended to the bare
        /// list after a comma. The node then gets a checkmark and joins queryFieldList, which the
        /// remove paths and Reset use.
        /// </summary>
        private void addNodeToQuery(UltraTreeNode node)
        {
            if (node != null)
            {
                if (node.Tag != null)
                {
                    DataSimplyAnswersDefs saDef = node.Tag as DataSimplyAnswersDefs;
                    if (saDef != null)
                    {
                        string displayText = saDef.getDBName();
                        if (displayText.Length > 0)
                        {
                            if (SQL.IndexOf(displayText + " ") == -1)
                            {
                                int loc = SQL.IndexOf(" FROM ", 0, StringComparison.OrdinalIgnoreCase);
                                if (loc >= 0)
                                {
                                    SQL = SQL.Insert(loc, "," + displayText + " as \"" + parseNodeText(SQL, saDef.getDisplayName()) + "\"");
                                }
                                else
                                {
                                    if (SQL.Length > 0)
                                    {
                                        SQL += ",";
                                    }
                                    SQL += displayText;
                                }

                                textSQL.Text = GenerateSQL();

                                node.RightImages.Add(Calrinix.QueryTool.Properties.Resources.Green_Checkmark_24_h_g);

                                queryFieldList.Add(node);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds SQLWhere from scratch; hasWhere makes the first condition start with WHERE and
        /// the next with AND. For example, with both history tables selected and both history
        /// options off the result is " WHERE EmployeePayHist.DateTo IS NULL AND EmployeeJobs.DateTo
        /// IS NULL"; turning on Show Salary History leaves " WHERE EmployeeJobs.DateTo IS NULL".
        /// </summary>
        private void setWhereClause(bool whereJob, bool whereSalary)
        {
            SQLWhere = string.Empty;

            bool hasWhere = false;

            if (!showSalaryHistory)
            {
                if (whereSalary)
                {
                    SQLWhere += (hasWhere ? " AND" : " WHERE");
                    SQLWhere += " EmployeePayHist.DateTo IS NULL";
                    hasWhere = true;
                }
            }

            if (!showJobHistory)
            {
                if (whereJob)
                {
                    SQLWhere += (hasWhere ? " AND" : " WHERE");
                    SQLWhere += " EmployeeJobs.DateTo IS NULL";
                    hasWhere = true;
                }
            }
        }

        /// <summary>
        /// Picks a column alias by counting the occurrences of as "text" in sql, ignoring case,
        /// with the count starting at 1. If sql already contains as "Surname" once, cnt reaches 2
        /// and the result is "Surname 2"; with no match the text is returned unchanged.
        /// </summary>
        private string parseNodeText(string sql, string text)
        {
            string appendText = text;

            // Always search column as lower, since we convert the sql to lower when searching
            string search = "as \"" + text.ToLower() + "\"";
            int len = search.Length;
            string findText = sql.ToLower();
            int pos = findText.IndexOf(search);
            int cnt = 1;
            while (pos >= 0)
            {
                // Cutting findText past each match moves the search forward, so the loop ends
                // after the last occurrence.
                findText = findText.Substring(pos + len);
                pos = findText.IndexOf(search);
                cnt++;
            }

            // Add a number onto the end of the alias if it already exists.
            // Always adding a number on seem too harsh & confusing for the user.
            if (cnt > 1)
            {
                appendText = appendText + " " + cnt.ToString();
            }

            return appendText;
        }
        #endregion

        #region Event Handlers
        #region MenuEvent

        /// <summary>
        /// Dispatches toolbar and menu clicks by tool key; the keys must match those created in
        /// InitializeComponent. The join-type and Reports To options only set fields and take
        /// effect at the next GenerateSQL or Search. The two history toggles regenerate the SQL
        /// text at once because they change the WHERE clause.
        /// </summary>
        private void ultraToolbarsManagerMenu_ToolClick(System.Object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            StateButtonTool option = null;
            switch (e.Tool.Key)
            {
                case "Exit":
                    Application.Exit();
                    break;

                case "Search":
                    Search(true);
                    break;

                case "Print":
                    Print();
                    break;

                case "New Query":
                    NewQuery();
                    break;

                case "Export To Excel":
                    ExportToExcel();
                    break;

                case "Save Query":
                    SaveQuery();
                    break;

                case "Load Query From Database":
                    LoadQueryFromDatabase();
                    break;

                case "Load Query From Web":
                    LoadQueryFromWeb();
                    break;

                case "Delete Existing Query":
                    DeleteQuery();
                    break;

                // All three leaver tools belong to IncludeLeaversOptionSet; SetLeaver reads the
                // option set's selected tool rather than using the clicked key.
                case "optionIncludeAllLeavers":
                case "optionIncludeFutureLeavers":
                case "optionExcludeLeavers":
                    SetLeaver();
                    break;

                case "About":
                    this.About();
                    break;

                case "optionUseInnerJoin":
                    sqlJoinType = "INNER JOIN";
                    break;

                case "optionUseLeftJoin":
                    sqlJoinType = "LEFT JOIN";
                    break;

                case "optionReportsToName":
                    showReportsToName = true;
                    break;

                case "optionReportsToID":
                    showReportsToName = false;
                    break;

                case "optionShowJobHistory":
                    // The key belongs to a StateButtonTool created in InitializeComponent; its
                    // Checked value is copied into the flag before the SQL is regenerated.
                    option = e.Tool as StateButtonTool;
                    showJobHistory = option.Checked;
                    textSQL.Text = GenerateSQL();
                    break;

                case "optionShowSalaryHistory":
                    option = e.Tool as StateButtonTool;
                    showSalaryHistory = option.Checked;
                    textSQL.Text = GenerateSQL();
                    break;
            } // End switch
        } // End ultraToolbarsManagerMenu_ToolClick
        #endregion

        #region NextTool

        private void About()
        {
            About appAbout = new About();
            appAbout.ShowDialog();
        }

        /// <summary>
        /// Maps the selected tool of IncludeLeaversOptionSet to includeLeavers. Any key other than
        /// the two include options, Exclude Leavers among them, gives EXCLUDE_LEAVERS. The set has
        /// AllowAllUp false, so once a tool in it is selected one stays selected.
        /// </summary>
        private void SetLeaver()
        {
            if (ultraToolbarsManagerMenu.OptionSets["IncludeLeaversOptionSet"].SelectedTool.Key == "optionIncludeAllLeavers")
            {
                includeLeavers = LEAVER_OPTIONS.INCLUDE_ALL_LEAVERS;
            }
            else if (ultraToolbarsManagerMenu.OptionSets["IncludeLeaversOptionSet"].SelectedTool.Key == "optionIncludeFutureLeavers")
            {
                includeLeavers = LEAVER_OPTIONS.INCLUDE_FUTURE_LEAVERS;
            }
            else
            {
                includeLeavers = LEAVER_OPTIONS.EXCLUDE_LEAVERS;
            }
        }

        /// <summary>
        /// Clears the results, the SQL, the loaded query's identity and the tree checkmarks so the
        /// next query starts empty. The join, leaver, history and Reports To options are not
        /// changed.
        /// </summary>
        private void Reset()
        {
            gridData.Reset();

            textSQL.Text = "";
            SQL = "";
            queryID = "";
            queryName = "";
            queryDescription = "";

            foreach (UltraTreeNode queryNode in queryFieldList)
            {
                queryNode.RightImages.Clear();
            }
            queryFieldList.Clear();
        }

        /// <summary>
        /// Reset has to come before the loaded values are copied, because it blanks the same
        /// fields. Search has to run before LoadQueryFilters so the grid already has the columns
        /// the saved filters apply to. Fields in the loaded query get no checkmarks in the tree.
        /// </summary>
        private void LoadQueryFromDatabase()
        {
            Load loadQuery = new Load();

            // Only proceed if queries are saved in the database.
            if (loadQuery.QueriesExist == true)
            {
                if (loadQuery.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Reset();

                    SQL = loadQuery.SQL;
                    queryID = loadQuery.queryID;
                    queryName = loadQuery.queryName;
                    queryDescription = loadQuery.queryDescription;

                    textSQL.Text = SQL;

                    Search(true);

                    loadQuery.LoadQueryFilters(queryID, resultsGrid.DisplayLayout.Bands[0].ColumnFilters);
                }
            }
            else
            {
                MessageBox.Show("No queries are saved in the database.",
                    Application.ProductName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Shows the delete dialog only when saved queries exist; the query open in this form is
        /// not touched.
        /// </summary>
        private void DeleteQuery()
        {
            DeleteQ deleteQuery = new DeleteQ();

            // Only proceed if queries are saved in the database.
            if (deleteQuery.QueriesExist == true)
            {
                deleteQuery.ShowDialog();
            }
            else
            {
                MessageBox.Show("No queries are saved in the database",
                    Application.ProductName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Starts the target through the shell; any exception from starting the process is shown as
        /// a warning. The matching toolbar button is created disabled in InitializeComponent.
        /// </summary>
        private void LoadQueryFromWeb()
        {
            try
            {
                Process process = new Process();
                process.StartInfo.FileName = "www.queries-online.example";
                process.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Hands the save dialog the text in textSQL, hand edits included, rather than the working
        /// SQL field, together with the loaded query's identity and the grid's current column
        /// filters.
        /// </summary>
        private void SaveQuery()
        {
            Save saveQuery = new Save();
            saveQuery.SQL = textSQL.Text;
            saveQuery.queryID = queryID;
            saveQuery.query = queryName;
            saveQuery.queryDescription = queryDescription;
            saveQuery.filters = resultsGrid.DisplayLayout.Bands[0].ColumnFilters;
            saveQuery.ShowDialog();
        }
        #endregion
        #endregion

        /// <summary>
        /// Builds the tree on Load. This also fills Program.saController.fieldList, which
        /// getSimplyAnswersDef searches during Search.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            LoadTree();
        }

        /// <summary>
        /// Runs the text in textSQL and fills gridData. With showData false it stops once the
        /// columns have been built from the first row. The text must start with SELECT, in any
        /// case; empty or other text only brings up the prompt to select fields.
        /// </summary>
        private void Search(bool showData)
        {
            string strSQLOriginal = textSQL.Text.Trim();
            if (strSQLOriginal != "")
            {
                if (strSQLOriginal.StartsWith("SELECT", true, null))
                {
                    this.Cursor = Cursors.WaitCursor;

                    string sqlConn = Program.saController.GetConn();
                    OdbcConnection conn = new OdbcConnection(sqlConn);
                    OdbcCommand cmd = new OdbcCommand(strSQLOriginal, conn);
                    conn.Open();

                    gridData.Rows.Clear();
                    gridData.Band.Columns.Clear();

                    OdbcDataReader reader;
                    try
                    {
                        // CloseConnection makes closing the reader close conn as well; KeyInfo
                        // asks for key information in the schema table read just below.
                        reader = cmd.ExecuteReader(CommandBehavior.KeyInfo | CommandBehavior.CloseConnection);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("The SQL text is invalid for this query.", Application.ProductName);
                        conn.Close();
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    // Schema rows line up with result columns by index. Items 16 and 17 of each
                    // row are used as the table and field name for the definition lookup.
                    DataTable schemaTable = reader.GetSchemaTable();
                    int row = 0;
                    DataValidLists validList;
                    bool found;
                    bool addedColumns = false;
                    bool foundEmpRef = false;
                    string field;
                    object o;
                    string tableName;
                    string fieldName;
                    string currentTableName;
                    string currentFieldName;
                    string strValidList;
                    long empRef;

                    LoadEmployeeList();

                    OdbcConnection dblookupconn = new OdbcConnection(sqlConn);
                    dblookupconn.Open();

                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // Columns are built once, when the first row is read, so a result with
                            // no rows leaves the grid with no columns.
                            if (!addedColumns)
                            {
                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    field = reader.GetName(i);
                                    // Check if the table has empref, as we'll need 
                                    // to do a per person check for leavers & security.
                                    // Make as speedy as possible.
                                    if (i == 0)
                                    {
                                        if (field.ToUpper() == "EMPID")
                                        {
                                            foundEmpRef = true;
                                        }
                                    }

                                    tableName = schemaTable.Rows[i].ItemArray.GetValue(16).ToString();
                                    fieldName = schemaTable.Rows[i].ItemArray.GetValue(17).ToString();

                                    DataSimplyAnswersDefs saDataSA = getSimplyAnswersDef(tableName, fieldName);
                                    strValidList = saDataSA == null ? string.Empty : saDataSA.getValidList();

                                    found = false;
                                    // A column is typed string when its definition names a valid
                                    // list present in validListArray, since its cells will hold
                                    // option text. The Reports To column is typed string because
                                    // its IDs are turned into names. Every other column takes the
                                    // reader's field type.
                                    if (strValidList.Length > 0)
                                    {
                                        for (int vl = 0; vl < validListArray.Count; vl++)
                                        {
                                            validList = validListArray[vl] as DataValidLists;
                                            if (validList != null)
                                            {
                                                currentTableName = validList.getKeyField().ToUpper();
                                                currentFieldName = strValidList.ToUpper();

                                                // Use this (faster as direct compair)
                                                if (currentTableName == currentFieldName)
                                                {
                                                    found = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // Errors while adding a column are swallowed, and that column
                                    // is then missing from the grid.
                                    try
                                    {
                                        if (found == true)
                                        {
                                            gridData.Band.Columns.Add(field, typeof(string));
                                        }

                                        if (found == false)
                                        {
                                            if (field.ToUpper().CompareTo("REPORTS TO") == 0)
                                            {
                                                gridData.Band.Columns.Add(field, typeof(string));
                                            }
                                            else
                                            {
                                                gridData.Band.Columns.Add(field, reader.GetFieldType(i));
                                            }
                                        }
                                    }
                                    catch (SystemException)
                                    {
                                    }
                                }

                                addedColumns = true;
                            }

                            // With showData false the method returns here, once the columns exist.
                            if (showData == false)
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }

                            // ESecurity
                            bool employeeLeaver, accessGranted;
                            string department;
                            string location;

                            // When the first column is EMPID, each row is checked against the
                            // employee list. A row whose employee is not in the list skips both
                            // the leaver and the access check and is shown.
                            if (foundEmpRef)
                            {
                                // GetInt32 expects the empid value to be a non-null integer.
                                empRef = reader.GetInt32(reader.GetOrdinal("empid"));

                                // Check to see the employee still works for this organisation
                                employeeLeaver = false;
                                department = "*";
                                location = "*";
                                // GetEmployeeSecurity sets all three outputs itself. Leavers are
                                // then dropped unless Include All Leavers is chosen; with Include
                                // Future Leavers it has already cleared the flag for leave dates
                                // that have not yet passed.
                                if (GetEmployeeSecurity(empRef, ref employeeLeaver, ref department, ref location))
                                {
                                    // Leaver?...bypass for speed!

                                    if (employeeLeaver && includeLeavers != LEAVER_OPTIONS.INCLUDE_ALL_LEAVERS)
                                    {
                                        continue;
                                    }

                                    // Get employee access, to enable setting which row data vissible:
                                    accessGranted = false;
                                    // Access comes from the first validDLList entry that matches:
                                    // both parts "<<ALL>>", the same department and location, the
                                    // same department with location "<<ALL>>", or department
                                    // "<<ALL>>" with the same location. For example, an entry with
                                    // dept "Sales" and loc "<<ALL>>" admits a Sales employee at
                                    // any location. With no match the row is dropped.
                                    foreach (SAController.ValidDeptLoc dl in Program.saController.validDLList)
                                    {
                                        if (dl.loc == "<<ALL>>" && dl.dept == "<<ALL>>")
                                        {
                                            accessGranted = true;
                                            break;
                                        }
                                        else if (department == dl.dept && (location == dl.loc))
                                        {
                                            accessGranted = true;
                                            break;
                                        }
                                        else if (department == dl.dept && (dl.loc == "<<ALL>>"))
                                        {
                                            accessGranted = true;
                                            break;
                                        }
                                        else if (dl.dept == "<<ALL>>" && (location == dl.loc))
                                        {
                                            accessGranted = true;
                                            break;
                                        }
                                    }

                                    if (!accessGranted)
                                    {
                                        continue;
                                    }
                                }
                            }

                            // row counts only the rows actually added, so skipped rows leave no
                            // gaps and Rows[row] is the row just added.
                            gridData.Rows.Add();

                            UltraDataRow rdr = gridData.Rows[row];
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                o = reader.GetValue(i);

                                field = reader.GetName(i);
                                // Pay is set to 0 when the access profile restricts salary. A
                                // non-null Reports To value becomes "Forename Surname" from the
                                // employee list, or an empty string when the ID is not there;
                                // long.Parse needs the value's text to be an integer.
                                if (field.ToUpper() == "PAY" && Program.saController.accessProfile.isSalaryRestricted())
                                {
                                    o = 0;
                                }
                                else if (field.ToUpper().CompareTo("REPORTS TO") == 0 && showReportsToName == true && !(o is DBNull))
                                {
                                    o = getReportsToName(long.Parse(o.ToString()));
                                }

                                tableName = schemaTable.Rows[i].ItemArray.GetValue(16).ToString();
                                fieldName = schemaTable.Rows[i].ItemArray.GetValue(17).ToString();

                                DataSimplyAnswersDefs saDataSA2 = getSimplyAnswersDef(tableName, fieldName);
                                strValidList = saDataSA2 == null ? string.Empty : saDataSA2.getValidList();

                                // Replaces the value with option text when an entry's KeyField
                                // equals the column's valid list and its Value equals the raw
                                // reader value, both compared ignoring case. For example, an entry
                                // with Value "F" and Option "Full time" turns a stored "F" into
                                // "Full time".
                                if (strValidList.Length > 0)
                                {
                                    for (int vl = 0; vl < validListArray.Count; vl++)
                                    {
                                        validList = validListArray[vl] as DataValidLists;
                                        if (validList != null)
                                        {
                                            currentTableName = validList.getKeyField().ToUpper();
                                            currentFieldName = strValidList.ToUpper();
                                            string validListValue = validList.getValue().ToUpper();
                                            string validListOption = reader.GetValue(i).ToString().ToUpper();
                                            // Use this (faster as direct compair)
                                            if (currentTableName == currentFieldName &&
                                                validListValue == validListOption)
                                            {
                                                o = validList.getOption();
                                                break;
                                            }
                                        }
                                    }
                                }

                                try
                                {
                                    // Cells of restricted definitions are left empty, and errors
                                    // while writing a cell are swallowed.
                                    if (saDataSA2 == null || (saDataSA2 != null && !saDataSA2.getRestricted()))
                                        rdr[i] = o.ToString();
                                }
                                catch (SystemException)
                                {
                                }
                            }

                            row++;
                        }
                    }
                    else
                    {
                        // Shown only when the reader has no rows; the grid is then left with no
                        // columns.
                        MessageBox.Show("The current query returned no results." + "\n\n" +
                            "Please amend your query and try again.",
                            Application.ProductName, MessageBoxButtons.OK);
                    }

                    // Close connections as not further needed
                    dblookupconn.Close();
                    reader.Close();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    MessageBox.Show("Please select fields to query on.", Application.ProductName);
                }
            }
            else
            {
                MessageBox.Show("Please select fields to query on.", Application.ProductName);
            }
        }

        /// <summary>
        /// Employee records searched by ID in GetEmployeeSecurity and getReportsToName.
        /// </summary>
        ArrayList simplyAnswersEmployeeList = new ArrayList();

        private void LoadEmployeeList()
        {
        }

        /// <summary>
        /// Finds the employee by ID and returns true with their leaver flag, department and
        /// location. When the employee is absent it returns false with false, "*" and "*". With
        /// Include Future Leavers and a leave date set, leaver is true only if that date is before
        /// today, so an employee leaving next week still counts as current and stays in the
        /// results.
        /// </summary>
        private bool GetEmployeeSecurity(long employeeID, ref bool leaver, ref string department, ref string location)
        {
            bool result = false;
            leaver = false;
            department = "*";
            location = "*";

            for (int e = 0; e < simplyAnswersEmployeeList.Count; e++)
            {
                DataEmployeeSearch esec = simplyAnswersEmployeeList[e] as DataEmployeeSearch;
                if (esec != null)
                {
                    if (esec.getEmployeeID() == employeeID)
                    {
                        leaver = esec.getLeft();
                        if (includeLeavers == LEAVER_OPTIONS.INCLUDE_FUTURE_LEAVERS)
                        {
                            DateTime dateLeft = esec.getDateLeft();
                            if (dateLeft != DateTime.MinValue)
                            {
                                leaver = dateLeft < DateTime.Today;
                            }
                        }
                        department = esec.getDepartment();
                        location = esec.getLocation();
                        result = true;

                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the field tree from the non-hidden definitions, in DisplayOrder order. A
        /// definition with a ParentID goes under the node keyed by that ParentID, so the parent row
        /// must come earlier in that order or the child is left out of the tree. One without a
        /// ParentID becomes a top-level node with no Tag, which addNodeToQuery ignores. Restricted
        /// definitions stay out of the tree.
        /// </summary>
        private void LoadTree()
        {
            OdbcConnection conn = new OdbcConnection(Program.saController.GetConn());
            String sqlQuery = "select * from [SimplyAnswersDefs] ORDER BY [DisplayOrder], [DisplayName], [DBName] ASC";
            OdbcCommand command = new OdbcCommand(sqlQuery, conn);
            conn.Open();

            OdbcDataReader reader = command.ExecuteReader();
            UltraTreeNode node;
            UltraTreeNode insertNode = null;

            while (reader.Read())
            {
                if (!reader.GetBoolean(reader.GetOrdinal("Hidden")))
                {
                    DataSimplyAnswersDefs data = new DataSimplyAnswersDefs();

                    int i = reader.GetOrdinal("ItemID"); data.setItemID(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                    i = reader.GetOrdinal("ParentID"); data.setParentID(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                    data.setDisplayOrder(reader.GetInt32(reader.GetOrdinal("DisplayOrder")));
                    i = reader.GetOrdinal("DBName"); data.setDBName(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                    i = reader.GetOrdinal("DisplayName"); data.setDisplayName(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                    i = reader.GetOrdinal("ValidList"); data.setValidList(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                    i = reader.GetOrdinal("Description"); data.setDescription(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                    i = reader.GetOrdinal("KeyName"); data.setKeyName(reader.IsDBNull(i) ? string.Empty : reader.GetString(i));
                    data.setHidden(reader.GetBoolean(reader.GetOrdinal("Hidden")));
                    data.setSystem(reader.GetBoolean(reader.GetOrdinal("System")));
                    data.setReadOnly(reader.GetBoolean(reader.GetOrdinal("ReadOnly")));

                    string itemId = data.getParentID();
                    string displayName = data.getDisplayName();
                    data.setRestricted(isFieldRestricted(data));
                    if (data.getRestricted() == false)
                    {
                        if (itemId.Length > 0)
                        {
                            insertNode = fieldsTree.GetNodeByKey(itemId);
                            if (insertNode != null)
                            {
                                node = insertNode.Nodes.Add(displayName);
                                node.Tag = data;
                                node.Key = data.getItemID();
                            }
                        }
                        else
                        {
                            // A top-level node is added only when Nodes.Exists finds nothing for
                            // the display name.
                            if (!fieldsTree.Nodes.Exists(displayName))
                            {
                                insertNode = fieldsTree.Nodes.Add(displayName);
                                insertNode.Key = data.getItemID();
                            }
                        }
                    }

                    // Restricted definitions are added too, so Search can find them and blank
                    // their cells. Each call appends to fieldList without clearing it.
                    Program.saController.fieldList.Add(data);
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Shows page setup first and passes its document, carrying the chosen settings, to the
        /// grid's print preview. The dialog's result is not checked, so the preview opens even
        /// after Cancel.
        /// </summary>
        private void Print()
        {
            PageSetupDialog dialog = new PageSetupDialog();
            dialog.Document = new PrintDocument();
            dialog.ShowDialog();
            resultsGrid.PrintPreview(resultsGrid.DisplayLayout, dialog.Document);
        }

        private void NewQuery()
        {
            Reset();
        }

        /// <summary>
        /// Needs at least one column. Adds ".xls" when the chosen name lacks it, exports
        /// resultsGrid to that file, then opens the file with its associated program.
        /// </summary>
        private void ExportToExcel()
        {
            if (gridData.Band.Columns.Count == 0)
            {
                MessageBox.Show("There must be at least column to export the data into Excel.",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.RestoreDirectory = true;
                sfd.Filter = "Microsoft Office Excel Workbook (*.xls)|*.xls|All files (*.*)|*.*";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    if (!sfd.FileName.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                        sfd.FileName += ".xls";

                    ultraGridExcelExporter1.Export(resultsGrid, sfd.FileName);

                    Process.Start(sfd.FileName);
                }
            }
        }



        #region grid customizations
        /// <summary>
        /// Shows Average summaries with two decimals; for example, 12.5 appears as "Average =
        /// 12.50".
        /// </summary>
        private void resultsGrid_SummaryValueChanged(object sender, Infragistics.Win.UltraWinGrid.SummaryValueChangedEventArgs e)
        {
            if (e.SummaryValue.SummarySettings.SummaryType == Infragistics.Win.UltraWinGrid.SummaryType.Average)
            {
                e.SummaryValue.SummarySettings.DisplayFormat = "Average = {0:####0.00}";
            }
        }

        /// <summary>
        /// Only a right-click on a column header opens the column menu; clicks on cells or empty
        /// space do nothing.
        /// </summary>
        private void resultsGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                System.Drawing.Point pnt = new System.Drawing.Point(e.X, e.Y);

                UltraGrid grid = sender as UltraGrid;
                if (grid != null)
                {
                    UIElement senderElement = grid.DisplayLayout.UIElement.ElementFromPoint(pnt);
                    if (senderElement != null)
                    {
                        HeaderUIElement headerElement = senderElement.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement;
                        if (headerElement != null)
                        {
                            ShowContextMenu(headerElement.Header, pnt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The sort item's Tag tells gridContextMenu_ItemClicked which way to sort: 0 when the
        /// column is already ascending, so the item offers descending, and 1 otherwise. The menu's
        /// Tag carries the column index to the click handler.
        /// </summary>
        private void ShowContextMenu(HeaderBase header, System.Drawing.Point mousePoint)
        {
            ToolStripItem menuItem = gridContextMenu.Items["sortAscToolStripMenuItem"];

            if (header.Column.SortIndicator == SortIndicator.Ascending)
            {
                menuItem.Text = "Sort Desc.";
                menuItem.Tag = 0;
            }
            else
            {
                menuItem.Text = "Sort Asc.";
                menuItem.Tag = 1;
            }

            gridContextMenu.Tag = header.Column.Index;
            gridContextMenu.Show(resultsGrid, mousePoint);
        }

        /// <summary>
        /// Applies the chosen item to the column whose index ShowContextMenu stored. Remove asks
        /// for confirmation, then drops the column from gridData, removes the field from the SQL,
        /// and clears its tree node, matching it by the header caption.
        /// </summary>
        private void gridContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem menuItem = e.ClickedItem;
            string menuName = e.ClickedItem.Name.ToLower();
            int index = (int)gridContextMenu.Tag;

            UltraGridBand gridBand = resultsGrid.DisplayLayout.Bands[0];
            UltraGridColumn column = gridBand.Columns[index];

            if (menuName.CompareTo("sortasctoolstripmenuitem") == 0)
            {
                // Tag 1 sorts ascending; any other value sorts descending.
                column.SortIndicator = ((int)menuItem.Tag == 1) ? SortIndicator.Ascending : SortIndicator.Descending;
            }
            else if (menuName.CompareTo("groupbytoolstripmenuitem") == 0)
            {
                // The third argument groups by the column. The grouping is descending only when
                // the column is already sorted descending.
                gridBand.SortedColumns.Add(column, (column.SortIndicator == SortIndicator.Descending), true);
            }
            else if (menuName.CompareTo("removecolumntoolstripmenuitem") == 0)
            {
                string columnCaption = column.Header.Caption;
                string message = string.Format("Are you sure you wish to remove the '{0}' column?", columnCaption);
                if (MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    gridData.Band.Columns.RemoveAt(index);
                    deleteSQLField(columnCaption);
                    deselectTreeNode(columnCaption);
                }
            }
        }
        #endregion

        #region tree customisations
        /// <summary>
        /// Tree nodes currently in the query, each shown with a checkmark; used to find and clear
        /// nodes on removal and on Reset.
        /// </summary>
        private List<UltraTreeNode> queryFieldList = new List<UltraTreeNode>();

        /// <summary>
        /// On both removal paths deselectTreeNode runs right after this and regenerates textSQL
        /// from SQL, so the change to SQL is the one that lasts.
        /// </summary>
        private void deleteSQLField(string field)
        {
            // Remove text from SQL Text
            textSQL.Text = removeFieldText(field, textSQL.Text, true);

            // Also need to match the IDs in the research on refresh
            SQL = removeFieldText(field, SQL, false);
        }

        /// <summary>
        /// Removes one field from a comma-separated list by deleting characters backwards from the
        /// end of its match, preferring a quoted alias over the bare name. Removing X from 'SELECT
        /// a as "X", b as "Y" FROM T' starts at the comma after it and deletes back to just after
        /// "SELECT ", giving 'SELECT  b as "Y" FROM T'. Removing Y finds a space, not a comma,
        /// after the match, so deletion starts one character back and also takes the comma before
        /// the field, giving 'SELECT a as "X" FROM T'.
        /// </summary>
        private string removeFieldText(string field, string text, bool hasSelect)
        {
            string textSQL = text;
            int index = textSQL.IndexOf("\"" + field + "\"");
            if (index == -1)
            {
                index = textSQL.IndexOf(field);
            }
            else
            {
                field = "\"" + field + "\"";
            }
            if (index >= 0)
            {
                index = index + field.Length;
                int start = hasSelect ? textSQL.IndexOf("SELECT ") : 0;
                if (start >= 0)
                {
                    if (hasSelect == true)
                    {
                        start = start + 7;
                    }

                    bool commaFound = false;
                    if (index == textSQL.Length || (hasSelect == true && textSQL[index] != ','))
                    {
                        index -= 1;
                        commaFound = true;
                    }
                    while (index >= start && index >= 0)
                    {
                        textSQL = textSQL.Remove(index, 1);
                        index--;
                        // Reaching a comma with commaFound false stops before it, keeping the
                        // separator of the item in front. For example, removing b from "SELECT a,
                        // b, c" leaves "SELECT a, c".
                        if (index > 0 && textSQL[index] == ',')
                        {
                            if (commaFound == false)
                            {
                                break;
                            }
                            textSQL = textSQL.Remove(index, 1);
                            break;
                        }
                    }
                }
            }
            return textSQL;
        }

        /// <summary>
        /// Clears the first tracked node whose display name matches and removes its field from SQL,
        /// then regenerates textSQL from SQL. The loop breaks right after removing the node from
        /// queryFieldList, because the foreach cannot continue over a list that has changed.
        /// </summary>
        private void deselectTreeNode(string displayName)
        {
            foreach (UltraTreeNode queryNode in queryFieldList)
            {
                DataSimplyAnswersDefs saDef = queryNode.Tag as DataSimplyAnswersDefs;
                if (saDef != null)
                {
                    if (saDef.getDisplayName().CompareTo(displayName) == 0)
                    {
                        queryNode.RightImages.Clear();

                        queryFieldList.Remove(queryNode);

                        SQL = removeFieldText(displayName, SQL, true);

                        break;
                    }
                }
            }

            textSQL.Clear();

            textSQL.Text = GenerateSQL();
        }

        /// <summary>
        /// A right-click selects and activates the node under the pointer before showing the menu,
        /// so the menu acts on that node; a click that misses every node does nothing.
        /// </summary>
        private void fieldsTree_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraTreeNode node = fieldsTree.GetNodeFromPoint(e.Location);
                if (node != null)
                {
                    //Select the clicked node
                    fieldsTree.ActiveNode = node;
                    node.Selected = true;
                    ShowTreeContextMenu(node, e.Location);
                }
            }
        }

        /// <summary>
        /// One item serves for both add and remove. A node with a checkmark is already in the
        /// query, so the item offers removal with Tag 0; otherwise it offers adding with Tag 1. The
        /// node travels to treeContextMenu_ItemClicked in the menu's Tag.
        /// </summary>
        private void ShowTreeContextMenu(UltraTreeNode node, System.Drawing.Point mousePoint)
        {
            if (node != null)
            {
                ToolStripMenuItem menuItem = treeContextMenu.Items["addFieldToolStripMenuItem"] as ToolStripMenuItem;
                if (node.RightImages.Count > 0)
                {
                    menuItem.Text = "Remove Field from Query";
                    menuItem.Tag = 0;
                }
                else
                {
                    menuItem.Text = "Add Field to Query";
                    menuItem.Tag = 1;
                }
                treeContextMenu.Tag = node;
            }
            treeContextMenu.Show(fieldsTree, mousePoint);
        }

        /// <summary>
        /// Add and remove need a node tagged with a definition. Removal looks for the grid column
        /// whose caption equals the display name, removes it from gridData when found, then removes
        /// the field from the SQL and the tree. Show Field Names applies to the whole tree,
        /// whichever node was clicked.
        /// </summary>
        private void treeContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem menuItem = e.ClickedItem as ToolStripMenuItem;
            string menuName = e.ClickedItem.Name.ToLower();

            UltraTreeNode node = treeContextMenu.Tag as UltraTreeNode;

            if (node != null)
            {
                DataSimplyAnswersDefs saDef = node.Tag as DataSimplyAnswersDefs;
                if (saDef != null)
                {
                    if (menuName.CompareTo("addfieldtoolstripmenuitem") == 0)
                    {
                        // Tag "0" means remove, as set by ShowTreeContextMenu. Declining the
                        // confirmation falls through to the return below with nothing changed.
                        if (menuItem.Tag.ToString() == "0")
                        {
                            string columnCaption = saDef.getDisplayName();
                            string message = string.Format("Are you sure you wish to remove the '{0}' field?", columnCaption);
                            if (MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                int indexRemove = -1;
                                UltraGridBand gridBand = resultsGrid.DisplayLayout.Bands[0];
                                foreach (UltraGridColumn column in gridBand.Columns)
                                {
                                    if (column.Header.Caption == columnCaption)
                                    {
                                        indexRemove = column.Index;
                                        break;
                                    }
                                }
                                if (indexRemove >= 0 && indexRemove < gridBand.Columns.Count)
                                {
                                    gridData.Band.Columns.RemoveAt(indexRemove);
                                }
                                deleteSQLField(columnCaption);
                                deselectTreeNode(columnCaption);

                                return;
                            }
                        }
                        else
                        {
                            addNodeToQuery(node);
                        }

                        return;
                    }

                }
            }

            if (menuName.CompareTo("showfieldnamestoolstripmenuitem") == 0)
            {
                // The item uses CheckOnClick; the inverse of its Checked value is passed as the
                // display mode.
                ToggleFieldNames(fieldsTree.Nodes, !menuItem.Checked);
            }
        }

        /// <summary>
        /// Relabels each node that has a definition: DBName when field names are shown and DBName
        /// is not empty, the display name otherwise. Untagged group nodes keep their text, but
        /// their children are still visited.
        /// </summary>
        private void ToggleFieldNames(TreeNodesCollection nodes, bool showFieldNames)
        {
            DataSimplyAnswersDefs saDef;
            foreach (UltraTreeNode node in nodes)
            {
                saDef = node.Tag as DataSimplyAnswersDefs;
                if (saDef != null)
                {
                    if (showFieldNames == true && saDef.getDBName().Length > 0)
                    {
                        node.Text = saDef.getDBName();
                    }
                    else
                    {
                        node.Text = saDef.getDisplayName();
                    }
                }

                ToggleFieldNames(node.Nodes, showFieldNames);
            }
        }
        #endregion
        #region utility method
        /// <summary>
        /// Formats a DateTime as an ODBC escape literal, {d'yyyy-mm-dd'} or, with time,
        /// {ts'yyyy-mm-dd hh:mm:ss'}. Each part below 10 gets a leading zero, so month 3 and second
        /// 5 become "03" and "05". The hour is the 24-hour DateTime.Hour, and the year is written
        /// as is.
        /// </summary>
        protected string odbcDateTime(DateTime date, bool time)
        {
            string strDateTime;
            string m, d, h, min, s;

            m = date.Month.ToString();
            d = date.Day.ToString();

            if (date.Month < 10)
            {
                m = "0" + m;
            }
            if (date.Day < 10)
            {
                d = "0" + d;
            }

            if (time)
            {
                h = date.Hour.ToString();
                min = date.Minute.ToString();
                s = date.Second.ToString();

                if (date.Hour < 10)
                {
                    h = "0" + h;
                }
                if (date.Minute < 10)
                {
                    min = "0" + min;
                }
                if (date.Second < 10)
                {
                    s = "0" + s;
                }

                strDateTime = "{" + String.Format("ts'{0}-{1}-{2} {3}:{4}:{5}'", date.Year, m, d, h, min, s) + "}";
            }
            else
            {
                strDateTime = "{" + String.Format("d'{0}-{1}-{2}'", date.Year, m, d) + "}";
            }

            return strDateTime;
        }
        #endregion

        #region isFieldRestricted
        /// <summary>
        /// Takes the ItemID text before the first dot as the table and asks the access profile
        /// about that table and the DBName. For example, ItemID "EmployeePayHist.Pay" is checked as
        /// table "EmployeePayHist". An ItemID with no dot is passed whole, and a null definition
        /// gives false.
        /// </summary>
        private bool isFieldRestricted(DataSimplyAnswersDefs saDef)
        {
            bool result = false;
            if (saDef != null)
            {
                string fieldName = saDef.getItemID();
                int pos = fieldName.IndexOf('.');
                if (pos >= 0)
                {
                    fieldName = fieldName.Substring(0, pos);
                }
                result = Program.saController.accessProfile.isRestricted(fieldName, saDef.getDBName());
            }

            return result;
        }
        #endregion

        #region getEmployeeName
        /// <summary>
        /// Returns "Forename Surname" for the first employee with this ID, or an empty string when
        /// there is none.
        /// </summary>
        private string getReportsToName(long id)
        {
            string result = string.Empty;

            for (int e = 0; e < simplyAnswersEmployeeList.Count; e++)
            {
                DataEmployeeSearch esec = simplyAnswersEmployeeList[e] as DataEmployeeSearch;
                if (esec != null)
                {
                    if (esec.getEmployeeID() == id)
                    {
                        result = string.Format("{0} {1}", esec.getForename(), esec.getSurname());
                        break;
                    }
                }
            }

            return result;
        }
        #endregion

        #region Dispose & IniatlizeComponent
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds the non-visual components created with it in InitializeComponent, so Dispose can
        /// release them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Lays out the field tree on the left and, on the right, the results grid above the SQL
        /// text box, then builds the menus, toolbar and option sets and wires the event handlers.
        /// Tool keys set here are the strings ultraToolbarsManagerMenu_ToolClick switches on.
        /// Exclude Leavers, Use Inner Join and Show 'Reports To' Name start checked, matching the
        /// starting values of includeLeavers, sqlJoinType and showReportsToName, so a change on one
        /// side needs the same change on the other. gridData starts with two empty rows, which
        /// Search clears.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("JoinTypeOptionSet");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet3 = new Infragistics.Win.UltraWinToolbars.OptionSet("ReportsToOptionSet");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet4 = new Infragistics.Win.UltraWinToolbars.OptionSet("IncludeLeaversOptionSet");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("mainMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool20 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Query");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool24 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool80 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Search");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool81 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Query");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool82 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load Query From Database");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool76 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool77 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export To Excel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool83 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load Query From Web");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool84 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Query");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool85 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Existing Query");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool55 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("queryOptions");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Query");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool86 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Query");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool87 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Existing Query");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool88 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export To Excel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool89 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool90 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool86a = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool79 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Search");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load Query From Web");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool74 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load Query From Database");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Query");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool72 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save Query");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool75 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Existing Query");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool78 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export To Excel");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool73 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool66 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Query");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool67 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("queryOptions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool96 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Search");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool71 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load Query From Database");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Load Query From Web");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool96 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("optionIncludeAllLeavers", "IncludeLeaversOptionSet");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool69 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool97 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool68 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("queryOptions");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool97 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("optionIncludeAllLeavers", "IncludeLeaversOptionSet");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool98 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("optionIncludeFutureLeavers", "IncludeLeaversOptionSet");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool99 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("optionExcludeLeavers", "IncludeLeaversOptionSet");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool100 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("optionUseLeftJoin", "JoinTypeOptionSet");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool101 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("optionUseInnerJoin", "JoinTypeOptionSet");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool102 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("optionReportsToName", "ReportsToOptionSet");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool103 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("optionReportsToID", "ReportsToOptionSet");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool104 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("optionIncludeFutureLeavers", "IncludeLeaversOptionSet");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool105 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("optionExcludeLeavers", "IncludeLeaversOptionSet");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool106 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("optionShowSalaryHistory", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool107 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("optionShowJobHistory", "");

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.gridData = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._MainUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.fieldsTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.resultsGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.textSQL = new System.Windows.Forms.TextBox();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sortAscToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupByToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showFieldNamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._Form1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManagerMenu = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Form1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Form1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Form1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsTree)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).BeginInit();
            this.panel3.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            this.treeContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManagerMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // gridData
            // 
            this.gridData.Rows.AddRange(new object[] {
                new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0]),
                new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // ultraDockManager1
            // 
            this.ultraDockManager1.HostControl = this;
            // 
            // _MainUnpinnedTabAreaLeft
            // 
            this._MainUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._MainUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 44);
            this._MainUnpinnedTabAreaLeft.Name = "_MainUnpinnedTabAreaLeft";
            this._MainUnpinnedTabAreaLeft.Owner = ultraDockManager1;
            this._MainUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 690);
            this._MainUnpinnedTabAreaLeft.TabIndex = 16;
            // 
            // _MainUnpinnedTabAreaRight
            // 
            this._MainUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._MainUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainUnpinnedTabAreaRight.Location = new System.Drawing.Point(1016, 44);
            this._MainUnpinnedTabAreaRight.Name = "_MainUnpinnedTabAreaRight";
            this._MainUnpinnedTabAreaRight.Owner = ultraDockManager1;
            this._MainUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 690);
            this._MainUnpinnedTabAreaRight.TabIndex = 17;
            // 
            // _MainUnpinnedTabAreaTop
            // 
            this._MainUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._MainUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 44);
            this._MainUnpinnedTabAreaTop.Name = "_MainUnpinnedTabAreaTop";
            this._MainUnpinnedTabAreaTop.Owner = ultraDockManager1;
            this._MainUnpinnedTabAreaTop.Size = new System.Drawing.Size(1016, 0);
            this._MainUnpinnedTabAreaTop.TabIndex = 18;
            // 
            // _MainUnpinnedTabAreaBottom
            // 
            this._MainUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._MainUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 734);
            this._MainUnpinnedTabAreaBottom.Name = "_MainUnpinnedTabAreaBottom";
            this._MainUnpinnedTabAreaBottom.Owner = ultraDockManager1;
            this._MainUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1016, 0);
            this._MainUnpinnedTabAreaBottom.TabIndex = 19;
            // 
            // _MainAutoHideControl
            // 
            this._MainAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._MainAutoHideControl.Name = "_MainAutoHideControl";
            this._MainAutoHideControl.Owner = ultraDockManager1;
            this._MainAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._MainAutoHideControl.TabIndex = 20;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 44);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.fieldsTree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1016, 690);
            this.splitContainer1.SplitterDistance = 148;
            this.splitContainer1.TabIndex = 1;
            // 
            // fieldsTree
            // 
            appearance1.BackColor = System.Drawing.Color.AliceBlue;
            this.fieldsTree.Appearance = appearance1;
            this.fieldsTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldsTree.Location = new System.Drawing.Point(0, 0);
            this.fieldsTree.Name = "fieldsTree";
            this.fieldsTree.SettingsKey = "Main.fieldsTree";
            this.fieldsTree.Size = new System.Drawing.Size(148, 690);
            this.fieldsTree.TabIndex = 0;
            this.fieldsTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.fieldsTree_MouseClick);
            this.fieldsTree.DoubleClick += new System.EventHandler(this.ultraTree1_DoubleClick_1);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.resultsGrid);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panel3);
            this.splitContainer2.Size = new System.Drawing.Size(864, 690);
            this.splitContainer2.SplitterDistance = 529;
            this.splitContainer2.TabIndex = 1;
            // 
            // resultsGrid
            // 
            this.resultsGrid.DataSource = this.gridData;
            appearance8.BackColor = System.Drawing.Color.AliceBlue;
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(168, 167, 191);
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.resultsGrid.DisplayLayout.Appearance = appearance8;
            this.resultsGrid.DisplayLayout.InterBandSpacing = 10;
            this.resultsGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.resultsGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.resultsGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.resultsGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.resultsGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.resultsGrid.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance4.BackColor = System.Drawing.Color.FromArgb(247, 247, 249);
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(168, 167, 191);
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.ForeColor = System.Drawing.Color.Black;
            appearance4.TextHAlignAsString = "Left";
            appearance4.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.resultsGrid.DisplayLayout.Override.HeaderAppearance = appearance4;
            this.resultsGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance6.BorderColor = System.Drawing.Color.FromArgb(168, 167, 191);
            this.resultsGrid.DisplayLayout.Override.RowAppearance = appearance6;
            appearance9.BackColor = System.Drawing.Color.FromArgb(247, 247, 249);
            appearance9.BackColor2 = System.Drawing.Color.FromArgb(168, 167, 191);
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.resultsGrid.DisplayLayout.Override.RowSelectorAppearance = appearance9;
            this.resultsGrid.DisplayLayout.Override.RowSelectorWidth = 12;
            this.resultsGrid.DisplayLayout.Override.RowSpacingBefore = 2;
            appearance11.BackColor = System.Drawing.Color.FromArgb(168, 167, 191);
            appearance11.BackColor2 = System.Drawing.Color.FromArgb(247, 247, 249);
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.ForeColor = System.Drawing.Color.Black;
            this.resultsGrid.DisplayLayout.Override.SelectedRowAppearance = appearance11;
            this.resultsGrid.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(168, 167, 191);
            this.resultsGrid.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
            this.resultsGrid.DisplayLayout.UseFixedHeaders = true;
            this.resultsGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.resultsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultsGrid.Location = new System.Drawing.Point(0, 0);
            this.resultsGrid.Name = "resultsGrid";
            this.resultsGrid.Size = new System.Drawing.Size(864, 529);
            this.resultsGrid.TabIndex = 0;
            this.resultsGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resultsGrid_MouseDown);
            this.resultsGrid.SummaryValueChanged += new Infragistics.Win.UltraWinGrid.SummaryValueChangedEventHandler(this.resultsGrid_SummaryValueChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.AliceBlue;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.ultraLabel1);
            this.panel3.Controls.Add(this.textSQL);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(864, 157);
            this.panel3.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(6, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(171, 16);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "SQL to be used for this query:";
            // 
            // textSQL
            // 
            this.textSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textSQL.Location = new System.Drawing.Point(6, 28);
            this.textSQL.Multiline = true;
            this.textSQL.Name = "textSQL";
            this.textSQL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textSQL.Size = new System.Drawing.Size(852, 116);
            this.textSQL.TabIndex = 1;
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sortAscToolStripMenuItem,
            this.groupByToolStripMenuItem,
            this.removeColumnToolStripMenuItem});
            this.gridContextMenu.Name = "gridContextMenu";
            this.gridContextMenu.Size = new System.Drawing.Size(163, 70);
            this.gridContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.gridContextMenu_ItemClicked);
            // 
            // sortAscToolStripMenuItem
            // 
            this.sortAscToolStripMenuItem.Name = "sortAscToolStripMenuItem";
            this.sortAscToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.sortAscToolStripMenuItem.Text = "Sort Asc.";
            // 
            // groupByToolStripMenuItem
            // 
            this.groupByToolStripMenuItem.Name = "groupByToolStripMenuItem";
            this.groupByToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.groupByToolStripMenuItem.Text = "Group By";
            // 
            // removeColumnToolStripMenuItem
            // 
            this.removeColumnToolStripMenuItem.Name = "removeColumnToolStripMenuItem";
            this.removeColumnToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.removeColumnToolStripMenuItem.Text = "Remove Column";
            // 
            // treeContextMenu
            // 
            this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFieldToolStripMenuItem,
            this.showFieldNamesToolStripMenuItem});
            this.treeContextMenu.Name = "treeContextMenu";
            this.treeContextMenu.Size = new System.Drawing.Size(176, 48);
            this.treeContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.treeContextMenu_ItemClicked);
            // 
            // addFieldToolStripMenuItem
            // 
            this.addFieldToolStripMenuItem.Name = "addFieldToolStripMenuItem";
            this.addFieldToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.addFieldToolStripMenuItem.Text = "Add Field to Query";
            // 
            // showFieldNamesToolStripMenuItem
            // 
            this.showFieldNamesToolStripMenuItem.CheckOnClick = true;
            this.showFieldNamesToolStripMenuItem.Name = "showFieldNamesToolStripMenuItem";
            this.showFieldNamesToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.showFieldNamesToolStripMenuItem.Text = "Show Field Names";
            // 
            // _Form1_Toolbars_Dock_Area_Left
            // 
            this._Form1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._Form1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Form1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 44);
            this._Form1_Toolbars_Dock_Area_Left.Name = "_Form1_Toolbars_Dock_Area_Left";
            this._Form1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 690);
            this._Form1_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManagerMenu;
            // 
            // ultraToolbarsManagerMenu
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.ultraToolbarsManagerMenu.Appearance = appearance13;
            this.ultraToolbarsManagerMenu.DesignerFlags = 1;
            this.ultraToolbarsManagerMenu.DockWithinContainer = this;
            this.ultraToolbarsManagerMenu.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            optionSet2.AllowAllUp = false;
            optionSet3.AllowAllUp = false;
            optionSet4.AllowAllUp = false;
            this.ultraToolbarsManagerMenu.OptionSets.Add(optionSet2);
            this.ultraToolbarsManagerMenu.OptionSets.Add(optionSet3);
            this.ultraToolbarsManagerMenu.OptionSets.Add(optionSet4);
            this.ultraToolbarsManagerMenu.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool9,
            popupMenuTool20,
            popupMenuTool24});
            ultraToolbar1.Text = "Main Menu";
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool80,
            buttonTool81,
            buttonTool82,
            buttonTool76,
            buttonTool77,
            buttonTool83,
            buttonTool84,
            buttonTool85,
            popupMenuTool55});
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Text = "Main Toolbar";
            this.ultraToolbarsManagerMenu.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            popupMenuTool8.SharedProps.Caption = "File";
            popupMenuTool8.SharedProps.Category = "File";
            popupMenuTool8.SharedProps.CustomizerCaption = "File";
            popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool86,
            buttonTool87,
            buttonTool88,
            buttonTool89,
            buttonTool90});
            appearance47.Image = Calrinix.QueryTool.Properties.Resources.Exit_Door_2_24_h_g;
            buttonTool86a.SharedProps.AppearancesSmall.Appearance = appearance47;
            buttonTool86a.SharedProps.Caption = "Exit";
            buttonTool86a.SharedProps.Category = "File";
            buttonTool86a.SharedProps.CustomizerCaption = "Exit";
            appearance48.Image = Calrinix.QueryTool.Properties.Resources.Search_24_h_g;
            buttonTool79.SharedProps.AppearancesSmall.Appearance = appearance48;
            buttonTool79.SharedProps.Caption = "Run Query";
            buttonTool79.SharedProps.Category = "Toolbar";
            buttonTool79.SharedProps.CustomizerCaption = "Search";
            buttonTool79.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance45.Image = Calrinix.QueryTool.Properties.Resources.Download_from_Web_24_h_g;
            buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance45;
            buttonTool2.SharedProps.Caption = "Load Query From Web";
            buttonTool2.SharedProps.Category = "Toolbar";
            buttonTool2.SharedProps.CustomizerCaption = "Load Query From Web";
            buttonTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool2.SharedProps.Enabled = false;
            appearance43.Image = Calrinix.QueryTool.Properties.Resources.Export_from_Database_24_h_g;
            buttonTool74.SharedProps.AppearancesSmall.Appearance = appearance43;
            buttonTool74.SharedProps.Caption = "Load Query From Database";
            buttonTool74.SharedProps.Category = "Toolbar";
            buttonTool74.SharedProps.CustomizerCaption = "Load Query From Database";
            buttonTool74.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance49.Image = Calrinix.QueryTool.Properties.Resources.New_Text_Document_24_h_g;
            buttonTool3.SharedProps.AppearancesSmall.Appearance = appearance49;
            buttonTool3.SharedProps.Caption = "New Query";
            buttonTool3.SharedProps.Category = "Toolbar";
            buttonTool3.SharedProps.CustomizerCaption = "New Query";
            buttonTool3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance51.Image = Calrinix.QueryTool.Properties.Resources.Save_Blue_24_h_g;
            buttonTool72.SharedProps.AppearancesSmall.Appearance = appearance51;
            buttonTool72.SharedProps.Caption = "Save Query";
            buttonTool72.SharedProps.Category = "Toolbar";
            buttonTool72.SharedProps.CustomizerCaption = "Save Query";
            buttonTool72.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance41.Image = Calrinix.QueryTool.Properties.Resources.Delete_Document_4_24_h_g;
            buttonTool75.SharedProps.AppearancesSmall.Appearance = appearance41;
            buttonTool75.SharedProps.Caption = "Delete Existing Query";
            buttonTool75.SharedProps.Category = "Toolbar";
            buttonTool75.SharedProps.CustomizerCaption = "Delete Existing Query";
            buttonTool75.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance46.Image = Calrinix.QueryTool.Properties.Resources.Export_from_Database_24_h_g;
            buttonTool78.SharedProps.AppearancesSmall.Appearance = appearance46;
            buttonTool78.SharedProps.Caption = "Export To Excel";
            buttonTool78.SharedProps.Category = "Toolbar";
            buttonTool78.SharedProps.CustomizerCaption = "Export To Excel";
            buttonTool78.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance44.Image = Calrinix.QueryTool.Properties.Resources.Printer_24_h_g;
            buttonTool73.SharedProps.AppearancesSmall.Appearance = appearance44;
            buttonTool73.SharedProps.Caption = "Print";
            buttonTool73.SharedProps.Category = "Toolbar";
            buttonTool73.SharedProps.CustomizerCaption = "Print";
            buttonTool73.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool66.SharedProps.Caption = "Query";
            popupMenuTool66.SharedProps.Category = "Query";
            popupMenuTool66.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool67,
            buttonTool96,
            buttonTool71,
            buttonTool4});
            stateButtonTool96.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool96.OptionSetKey = "IncludeLeaversOptionSet";
            stateButtonTool96.SharedProps.Caption = "Include All Leavers";
            stateButtonTool96.SharedProps.Category = "Query";
            stateButtonTool96.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool69.SharedProps.Caption = "Help";
            popupMenuTool69.SharedProps.Category = "Help";
            popupMenuTool69.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool97});
            appearance42.Image = Calrinix.QueryTool.Properties.Resources.Info_Round_Blue_24_h_g;
            buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance42;
            buttonTool5.SharedProps.Caption = "About";
            buttonTool5.SharedProps.Category = "Help";
            buttonTool5.SharedProps.CustomizerCaption = "About";
            popupMenuTool68.SharedProps.Caption = "Query Options";
            popupMenuTool68.SharedProps.Category = "Query";
            stateButtonTool97.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool98.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool99.Checked = true;
            stateButtonTool99.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark; 
            popupMenuTool68.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool97,
            stateButtonTool98,
            stateButtonTool99});
            stateButtonTool100.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool100.OptionSetKey = "JoinTypeOptionSet";
            stateButtonTool100.SharedProps.Caption = "Use Left Join";
            stateButtonTool100.SharedProps.Category = "Query";
            stateButtonTool101.Checked = true;
            stateButtonTool101.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool101.OptionSetKey = "JoinTypeOptionSet";
            stateButtonTool101.SharedProps.Caption = "Use Inner Join";
            stateButtonTool101.SharedProps.Category = "Query";
            stateButtonTool102.Checked = true;
            stateButtonTool102.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool102.OptionSetKey = "ReportsToOptionSet";
            stateButtonTool102.SharedProps.Caption = "Show 'Reports To' Name";
            stateButtonTool102.SharedProps.Category = "Query";
            stateButtonTool103.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool103.OptionSetKey = "ReportsToOptionSet";
            stateButtonTool103.SharedProps.Caption = "Show 'Reports To' ID";
            stateButtonTool103.SharedProps.Category = "Query";
            stateButtonTool104.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool104.OptionSetKey = "IncludeLeaversOptionSet";
            stateButtonTool104.SharedProps.Caption = "Include Future Leavers";
            stateButtonTool104.SharedProps.Category = "Query";
            stateButtonTool105.Checked = true;
            stateButtonTool105.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool105.OptionSetKey = "IncludeLeaversOptionSet";
            stateButtonTool105.SharedProps.Caption = "Exclude Leavers";
            stateButtonTool105.SharedProps.Category = "Query";
            stateButtonTool106.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool106.SharedProps.Caption = "Show Salary History";
            stateButtonTool106.SharedProps.Category = "Query";
            stateButtonTool107.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayCheckmark;
            stateButtonTool107.SharedProps.Caption = "Show Job History";
            stateButtonTool107.SharedProps.Category = "Query"; 
            this.ultraToolbarsManagerMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool8,
            buttonTool86a,
            buttonTool79,
            buttonTool2,
            buttonTool74,
            buttonTool3,
            buttonTool72,
            buttonTool75,
            buttonTool78,
            buttonTool73,
            popupMenuTool66,
            stateButtonTool96,
            popupMenuTool69,
            buttonTool5,
            popupMenuTool68,
            stateButtonTool100,
            stateButtonTool101,
            stateButtonTool102,
            stateButtonTool103,
            stateButtonTool104,
            stateButtonTool105, 
            stateButtonTool106,
            stateButtonTool107});
            this.ultraToolbarsManagerMenu.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManagerMenu_ToolClick);
            // 
            // _Form1_Toolbars_Dock_Area_Right
            // 
            this._Form1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._Form1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Form1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1016, 44);
            this._Form1_Toolbars_Dock_Area_Right.Name = "_Form1_Toolbars_Dock_Area_Right";
            this._Form1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 690);
            this._Form1_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManagerMenu;
            // 
            // _Form1_Toolbars_Dock_Area_Top
            // 
            this._Form1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._Form1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Form1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Form1_Toolbars_Dock_Area_Top.Name = "_Form1_Toolbars_Dock_Area_Top";
            this._Form1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1016, 44);
            this._Form1_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManagerMenu;
            // 
            // _Form1_Toolbars_Dock_Area_Bottom
            // 
            this._Form1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._Form1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Form1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 734);
            this._Form1_Toolbars_Dock_Area_Bottom.Name = "_Form1_Toolbars_Dock_Area_Bottom";
            this._Form1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1016, 0);
            this._Form1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManagerMenu;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this._MainAutoHideControl);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this._MainUnpinnedTabAreaTop);
            this.Controls.Add(this._MainUnpinnedTabAreaBottom);
            this.Controls.Add(this._MainUnpinnedTabAreaLeft);
            this.Controls.Add(this._MainUnpinnedTabAreaRight);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.Text = "CALRINIX Custom Query Tool";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fieldsTree)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.gridContextMenu.ResumeLayout(false);
            this.treeContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManagerMenu)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        protected DataTable chartDataTable = new DataTable("Chart");
    }
}
