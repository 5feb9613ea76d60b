namespace DataAccess.Authorization
{
    using System;
    using System.Data;
    using System.Collections;
    using DataAccess.Common;
    using System.Data.OleDb;
    using System.Data.SqlClient;

    /// <summary>
    /// This is the DB Component class for table <c>SelfServiceAuthorizationRouteHierarchy</c> within the <c>Authorization</c> schema.
    /// </summary>
    public abstract class clsAuthorizationRouteHierarchyDB_Base
    {
        #region Constants

        /// <summary>
        /// The name of the <c>LocCode</c> column.
        /// </summary>
        public const string LocCodeColumnName = "LocCode";
        /// <summary>
        /// The name of the <c>DeptCode</c> column.
        /// </summary>
        public const string DeptCodeColumnName = "DeptCode";
        /// <summary>
        /// The name of the <c>RequestTypeId</c> column.
        /// </summary>
        public const string RequestTypeIdColumnName = "RequestTypeId";
        /// <summary>
        /// The name of the <c>AuthorizationGroupsId</c> column.
        /// </summary>
        public const string AuthorizationGroupsIdColumnName = "AuthorizationGroupsId";
        /// <summary>
        /// The name of the <c>AuthorizedByManager</c> column.
        /// </summary>
        public const string AuthorizedByManagerColumnName = "AuthorizedByManager";
        /// <summary>
        /// The name of the <c>GoUpManagerChain</c> column.
        /// </summary>
        public const string GoUpManagerChainColumnName = "GoUpManagerChain";

        /// <summary>
        /// The name of this DB object.
        /// </summary>
        public const string _TableName = "SelfServiceAuthorizationRouteHierarchy";

        #endregion

        #region DataMembers (Private)

        /// <summary>
        /// The database that created this object.
        /// </summary> 
        private clsBaseDB _db;

        #endregion

        #region Constructors (Public)

        /// <summary> 
        /// Constructor. 
        /// </summary> 
        /// <param name="db">The <c>clsDatabase</c> object that created this object</param>
        public clsAuthorizationRouteHierarchyDB_Base(clsBaseDB db)
        {
            // The database object is kept for the lifetime of this instance. Every command and
            // reader is created through it.
            _db = db;
        }
        #endregion

        #region Get Methods (Public)
        /// <summary>
        /// This function gets information on a single row as it relates to a corresponding
        /// <c>clsAuthorizationRouteHierarchyRow</c> object.
        /// </summary>
        /// <param name="whereSql">The row specific SQL WHERE clause.</param>
        /// <remarks>
        /// So, for instance, to select a row where the value stored in the row's Orderkey column equals 5, then you'd
        /// provide the SQL <c>whereSql</c> parameter as "Orderkey = 5". 
        /// </remarks>
        /// <returns>A <c>clsAuthorizationRouteHierarchyRow</c> object, which represents a row in the <c>SelfServiceAuthorizationRouteHierarchy</c>
        /// table, and may hold information on one row of the result set determined by <c>whereSql</c>. If no rows are
        /// determined by <c>whereSql</c>, <c>null</c> is returned.</returns>
        public clsAuthorizationRouteHierarchyRow GetRow(string whereSql)
        {
            int totalRecordCount = -1;
            // A length of 1 with a count of -1 lets the mapper stop after the first matching row
            // instead of reading the whole result.
            clsAuthorizationRouteHierarchyRow[] ret = this.GetAsArray(false, 0, string.Empty, whereSql, null, 0, 1, ref totalRecordCount);
            return (ret.Length != 0) ? ret[0] : null;
        }

        /// <overloads>
        /// This function gets information on a single row as it relates to a corresponding
        /// <c>clsAuthorizationRouteHierarchyRow</c> object.
        /// </overloads>
        /// <summary>
        /// This function gets information on a single row as it relates to a corresponding
        /// <c>clsAuthorizationRouteHierarchyRow</c> object.
        /// </summary> 
        /// <param name="distinct">If <c>true</c>, the query will have a SELECT DISTINCT clause.</param>
        /// <param name="top">If non-zero, the query will have a TOP (or SET ROWCOUNT) clause.</param>
        /// <param name="select">The columns to be selected for the row.</param>
        /// <param name="whereSql">The row specific SQL WHERE clause.</param> 
        /// <remarks> 
        /// So, for instance, to select a row where the value stored in the row's Orderkey column equals 5, then you'd 
        /// provide the SQL <c>whereSql</c> parameter as "Orderkey = 5".  A best practice is to always include the name of
        /// the columns to be selected in the generated result set.
        /// </remarks> 
        /// <returns>A <c>clsAuthorizationRouteHierarchyRow</c> object, which represents a row in the <c>SelfServiceAuthorizationRouteHierarchy</c>
        /// table, and may hold information on one row of the result set determined by <c>whereSql</c>. If no rows are
        /// determined by <c>whereSql</c>, <c>null</c> is returned.</returns>
        public clsAuthorizationRouteHierarchyRow GetRow(bool distinct, int top,
            string select, string whereSql)
        {
            int totalRecordCount = -1;
            // As in the overload above, only the first row of the result set is mapped. Any later
            // rows are never read.
            clsAuthorizationRouteHierarchyRow[] ret = this.GetAsArray(distinct, top, select, whereSql, null, 0, 1, ref totalRecordCount);
            return (ret.Length != 0) ? ret[0] : null;
        }

        /// <overloads>
        /// This function returns an array of clsAuthorizationRouteHierarchyRow objects, which represents the
        /// results of a query on the <c>SelfServiceAuthorizationRouteHierarchy</c> table.  If no rows are determined
        /// by <c>whereSql</c>, an empty array is returned.
        /// </overloads>
        /// <summary>
        /// This function returns an array of clsAuthorizationRouteHierarchyRow objects, which represents the
        /// results of a query on the <c>SelfServiceAuthorizationRouteHierarchy</c> table.  If no rows are determined
        /// by <c>whereSql</c>, an empty array is returned.
        /// </summary> 
        /// <param name="whereSql">The row specific SQL WHERE clause.</param>
        /// <param name="orderBySql">The row specific SQL ORDER clause (without the word 'order').</param>
        /// <remarks>
        /// So, for instance, to select a row where the value stored in the row's Orderkey column equals 5, then you'd
        /// provide the SQL <c>whereSql</c> parameter as "Orderkey = 5". To order rows within the generated, then you'd
        /// provide the SQL <c>orderBySql</c> parameter as "Orderkey desc".
        /// </remarks>
        /// <returns>An array of <c>clsAuthorizationRouteHierarchyRow</c> objects, which represents the
        /// results of a query on the <c>SelfServiceAuthorizationRouteHierarchy</c> table.  If no rows are determined
        /// by <c>whereSql</c>, an empty array is returned.</returns>
        public clsAuthorizationRouteHierarchyRow[] GetAsArray(string whereSql,
            string orderBySql)
        {
            int totalRecordCount = -1;
            // Passing int.MaxValue and a count of -1 returns every matching row, and no total is
            // computed.
            return this.GetAsArray(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
        }

        /// <summary>
        /// This function returns an array of clsAuthorizationRouteHierarchyRow objects, which represents the
        /// results of a query on the <c>SelfServiceAuthorizationRouteHierarchy</c> table.  If no rows are determined
        /// by <c>whereSql</c>, an empty array is returned.
        /// </summary> 
        /// <param name="distinct">If <c>true</c>, the query will have a SELECT DISTINCT clause.</param>
        /// <param name="top">If non-zero, the query will have a TOP (or SET ROWCOUNT) clause.</param>
        /// <param name="select">The columns to be selected for each row.</param> 
        /// <param name="whereSql">The row specific SQL WHERE clause.</param> 
        /// <param name="orderBySql">The row specific SQL ORDER clause (without the word 'order').</param> 
        /// <remarks> 
        /// So, for instance, to select a row where the value stored in the row's Orderkey column equals 5, then you'd 
        /// provide the SQL <c>whereSql</c> parameter as "Orderkey = 5". To order rows within the resulting array,
        /// then you'd provide the SQL <c>orderBySql</c> parameter as "Orderkey desc".  A best practice is to always
        /// include the name of the columns to be selected in the generated result set.
        /// </remarks> 
        /// <returns>An array of <c>clsAuthorizationRouteHierarchyRow</c> objects, which represents the
        /// results of a query on the <c>SelfServiceAuthorizationRouteHierarchy</c> table.  If no rows are determined
        /// by <c>whereSql</c>, an empty array is returned.</returns>
        public clsAuthorizationRouteHierarchyRow[] GetAsArray(bool distinct, int top,
            string select, string whereSql, string orderBySql)
        {
            int totalRecordCount = -1;
            // Every row is returned unpaged, while top and distinct are applied by the generated
            // SQL.
            return this.GetAsArray(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
        }

        /// <summary>
        /// This function returns an array of clsAuthorizationRouteHierarchyRow objects, which represents the
        /// results of a query on the <c>SelfServiceAuthorizationRouteHierarchy</c> table.  If no rows are determined
        /// by <c>whereSql</c>, an empty array is returned.
        /// </summary> 
        /// <param name="distinct">If <c>true</c>, the query will have a SELECT DISTINCT clause.</param>
        /// <param name="top">If non-zero, the query will have a TOP (or SET ROWCOUNT) clause.</param>
        /// <param name="select">The columns to be selected for column.</param> 
        /// <param name="whereSql">The row specific SQL WHERE clause.</param> 
        /// <param name="orderBySql">The row specific SQL ORDER clause (without the word 'order').</param> 
        /// <param name="startIndex">The row index to start iterator results from. This is handled in the mapping function MapRecords.</param> 
        /// <param name="length">The number of rows to return from the total result set, starting from startIndex could also be effected by the value passed in for top.</param> 
        /// <param name="totalRecordCount">If passed in as zero, receives the total number of records that the generated query resulted in; otherwise it is set to -1.</param>
        /// <remarks> 
        /// So, for instance, to select a row where the value stored in the row's Orderkey column equals 5, then you'd 
        /// provide the SQL <c>whereSql</c> parameter as "Orderkey = 5". To order rows within the resulting array,
        /// then you'd provide the SQL <c>orderBySql</c> parameter as "Orderkey desc".  A best practice is to always
        /// include the name of the columns to be selected in the generated result set.
        /// </remarks> 
        /// <returns>An array of <c>clsAuthorizationRouteHierarchyRow</c> objects , which represents the
        /// results of a query on the <c>SelfServiceAuthorizationRouteHierarchy</c> table.  If no rows are determined
        /// by <c>whereSql</c>, an empty array is returned.</returns>
        public virtual clsAuthorizationRouteHierarchyRow[] GetAsArray(bool distinct, int top,
            string select, string whereSql, string orderBySql, int startIndex,
            int length, ref int totalRecordCount)
        {
            // The reader is disposed when mapping returns or throws. The command built here is not
            // disposed in this method.
            using (IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(
                    _TableName, distinct, top, select, whereSql, orderBySql)))
            {
                return this.MapRecords(reader, startIndex, length, ref totalRecordCount);
            }
        }
        #endregion

        #region GetDataTable Methods (Public)
        /// <overloads>
        /// This function returns a <c>DataTable</c> object, which represents the
        /// results of a query on the <c>SelfServiceAuthorizationRouteHierarchy</c> table.  If no rows are determined
        /// by <c>whereSql</c>, a <c>DataTable</c> with a schema matching the <c>SelfServiceAuthorizationRouteHierarchy</c> 
        /// table is returned.
        /// </overloads>
        /// <summary> 
        /// This function returns a <c>DataTable</c> object, which represents the
        /// results of a query on the <c>SelfServiceAuthorizationRouteHierarchy</c> table.  If no rows are determined
        /// by <c>whereSql</c>, a <c>DataTable</c> with a schema matching the <c>SelfServiceAuthorizationRouteHierarchy</c> 
        /// table is returned.
        /// </summary>
        /// <param name="whereSql">The row specific SQL WHERE clause.</param> 
        /// <param name="orderBySql">The row specific SQL ORDER clause (without the word 'order').</param>
        /// <remarks> 
        /// So, for instance, to select a row where the value stored in the row's Orderkey column equals 5, then you'd
        /// provide the SQL <c>whereSql</c> parameter as "Orderkey = 5". To order rows within the returned <c>DataTable</c>,
        /// then you'd provide the SQL <c>orderBySql</c> parameter as "Orderkey desc".  A best practice is to always
        /// include the name of the columns to be selected in the generated result set.
        /// </remarks> 
        /// <returns>A <c>DataTable</c> object, which represents the
        /// results of a query on the <c>SelfServiceAuthorizationRouteHierarchy</c> table.  If no rows are determined
        /// by <c>whereSql</c>, a <c>DataTable</c> with a schema matching the <c>SelfServiceAuthorizationRouteHierarchy</c> 
        /// table is returned.</returns>
        public DataTable GetAsDataTable(string whereSql, string orderBySql)
        {
            int totalRecordCount = -1;
            // All rows are loaded into the table, and no total is asked for.
            return this.GetAsDataTable(false, 0, string.Empty, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
        }

        /// <summary>
        /// This function returns a <c>DataTable</c> object, which represents the
        /// results of a query on the <c>SelfServiceAuthorizationRouteHierarchy</c> table.  If no rows are determined
        /// by <c>whereSql</c>, a <c>DataTable</c> with a schema matching the <c>SelfServiceAuthorizationRouteHierarchy</c> 
        /// table is returned.
        /// </summary> 
        /// <param name="distinct">If <c>true</c>, the query will have a SELECT DISTINCT clause.</param>
        /// <param name="top">If non-zero, the query will have a TOP (or SET ROWCOUNT) clause.</param>
        /// <param name="select">The columns to be selected for each row.</param> 
        /// <param name="whereSql">The row specific SQL WHERE clause.</param> 
        /// <param name="orderBySql">The row specific SQL ORDER clause (without the word 'order').</param> 
        /// <remarks> 
        /// So, for instance, to select a row where the value stored in the row's Orderkey column equals 5, then you'd 
        /// provide the SQL <c>whereSql</c> parameter as "Orderkey = 5". To order rows within the returned
        /// <c>DataTable</c>, then you'd provide the SQL <c>orderBySql</c> parameter as "Orderkey desc".  A best practice is to always
        /// include the name of the columns to be selected in the generated result set.
        /// </remarks> 
        /// <returns>A <c>DataTable</c> object, which represents the
        /// results of a query on the <c>SelfServiceAuthorizationRouteHierarchy</c> table.  If no rows are determined
        /// by <c>whereSql</c>, a <c>DataTable</c> with a schema matching the <c>SelfServiceAuthorizationRouteHierarchy</c> 
        /// table is returned.</returns>
        public DataTable GetAsDataTable(bool distinct, int top, string select,
            string whereSql, string orderBySql)
        {
            int totalRecordCount = -1;
            // Returns every row, using the caller's SELECT shape, into a table with this table's
            // fixed columns.
            return this.GetAsDataTable(distinct, top, select, whereSql, orderBySql, 0, int.MaxValue, ref totalRecordCount);
        }

        /// <summary>
        /// This function returns a <c>DataTable</c> object, which represents the
        /// results of a query on the <c>SelfServiceAuthorizationRouteHierarchy</c> table.  If no rows are determined
        /// by <c>whereSql</c>, a <c>DataTable</c> with a schema matching the <c>SelfServiceAuthorizationRouteHierarchy</c> 
        /// table is returned.
        /// </summary> 
        /// <param name="distinct">If <c>true</c>, the query will have a SELECT DISTINCT clause.</param>
        /// <param name="top">If non-zero, the query will have a TOP (or SET ROWCOUNT) clause.</param>
        /// <param name="select">The columns to be selected for each row.</param> 
        /// <param name="whereSql">The row specific SQL WHERE clause.</param> 
        /// <param name="orderBySql">The row specific SQL ORDER clause (without the word 'order').</param> 
        /// <param name="startIndex">The row index to start iterator results from. This is handled in the mapping function MapRecords.</param> 
        /// <param name="length">The number of rows to return from the total result set, starting from startIndex could also be effected by the value passed in for top.</param> 
        /// <param name="totalRecordCount">If passed in as zero, receives the total number of records that the generated query resulted in; otherwise it is set to -1.</param>
        /// <remarks> 
        /// So, for instance, to select a row where the value stored in the row's Orderkey column equals 5, then you'd 
        /// provide the SQL <c>whereSql</c> parameter as "Orderkey = 5". To order rows within the returned
        /// <c>DataTable</c>, then you'd provide the SQL <c>orderBySql</c> parameter as "Orderkey desc".  A best practice is to always
        /// include the name of the columns to be selected in the generated result set.
        /// </remarks> 
        /// <returns>A <c>DataTable</c> object, which represents the
        /// results of a query on the <c>SelfServiceAuthorizationRouteHierarchy</c> table.  If no rows are determined
        /// by <c>whereSql</c>, a <c>DataTable</c> with a schema matching the <c>SelfServiceAuthorizationRouteHierarchy</c> 
        /// table is returned.</returns>
        public virtual DataTable GetAsDataTable(bool distinct, int top, string select,
            string whereSql, string orderBySql, int startIndex, int length,
            ref int totalRecordCount)
        {
            // MapRecordsToDataTable uses positions, not names, so select must return the table's
            // columns in their declared order.
            using (IDataReader reader = _db.ExecuteReader(_db.CreateGetCommand(
                    _TableName, distinct, top, select, whereSql, orderBySql)))
            {
                return this.MapRecordsToDataTable(reader, startIndex, length, ref totalRecordCount);
            }
        }
        #endregion

        #region Insert Methods
        /// <summary>
        /// This function inserts a row into the database using the provided clsAuthorizationRouteHierarchyRow object.
        /// </summary>
        /// <remarks>
        /// This method does not close or dispose the <c>IDbCommand</c> object. This is responsibility of the caller.
        /// </remarks>
        /// <param name="value">A clsAuthorizationRouteHierarchyRow object having the row data to use in the INSERT.</param> 
        /// <returns>The <c>clsAuthorizationRouteHierarchyRow</c> read back from the database for the inserted key, or <c>null</c> if it is not found.</returns>
        public virtual clsAuthorizationRouteHierarchyRow Insert(clsAuthorizationRouteHierarchyRow value)
        {
            clsAuthorizationRouteHierarchyRow ret;
            try
            {
                // Only the parameter names come from _db. The column and table names are fixed
                // constants, so this statement never holds caller text.
                string sqlStatement =
                    "INSERT INTO [SelfServiceAuthorizationRouteHierarchy] ([" + LocCodeColumnName + 
                    "], [" + DeptCodeColumnName + 
                    "], [" + RequestTypeIdColumnName + 
                    "], [" + AuthorizationGroupsIdColumnName + 
                    "], [" + AuthorizedByManagerColumnName + 
                    "], [" + GoUpManagerChainColumnName + 
                    "]) VALUES (" + 
                    _db.CreateSqlParameterName(LocCodeColumnName) + ", " + 
                    _db.CreateSqlParameterName(DeptCodeColumnName) + ", " + 
                    _db.CreateSqlParameterName(RequestTypeIdColumnName) + ", " + 
                    _db.CreateSqlParameterName(AuthorizationGroupsIdColumnName) + ", " + 
                    _db.CreateSqlParameterName(AuthorizedByManagerColumnName) + ", " + 
                    _db.CreateSqlParameterName(GoUpManagerChainColumnName) + ")";

                // The command is built but not disposed here.
                IDbCommand cmd = _db.CreateCommand(sqlStatement);

                AddParameter(cmd, LocCodeColumnName, value.LocCode);
                AddParameter(cmd, DeptCodeColumnName, value.DeptCode);
                // A nullable field goes in as DBNull when its null flag is set, so the database
                // stores NULL rather than a default number.
                AddParameter(cmd, RequestTypeIdColumnName, (value.IsRequestTypeIdNull ? (object) DBNull.Value : value.RequestTypeId));
                AddParameter(cmd, AuthorizationGroupsIdColumnName, (value.IsAuthorizationGroupsIdNull ? (object) DBNull.Value : value.AuthorizationGroupsId));
                AddParameter(cmd, AuthorizedByManagerColumnName, value.AuthorizedByManager);
                AddParameter(cmd, GoUpManagerChainColumnName, value.GoUpManagerChain);
                
                // The read-back below runs only after the insert has been executed, so it sees the
                // new row.
                cmd.ExecuteNonQuery();
                // The row is read back by its three key columns. Quotes in the string keys are
                // doubled because these values are spliced into SQL text rather than bound as
                // parameters.
                ret = this.GetRow(
                    LocCodeColumnName + "='" + EscapeSqlLiteral(value.LocCode) + "' AND " + 
					DeptCodeColumnName + "='" + EscapeSqlLiteral(value.DeptCode) + "' AND " + 
					RequestTypeIdColumnName + "=" + value.RequestTypeId);
            }
            catch (ApplicationException e)
            {
                throw e;
            }
            return ret;
        }

        #endregion

        #region Update Methods
        /// <summary>
        /// This function updates a row in the database using the provided clsAuthorizationRouteHierarchyRow object.
        /// </summary>
        /// <remarks>
        /// This method does not close or dispose the <c>IDbCommand</c> object. This is responsibility of the caller.
        /// </remarks>
        /// <param name="value">A clsAuthorizationRouteHierarchyRow object having the row data to use in the UPDATE.</param> 
        /// <returns>The <c>clsAuthorizationRouteHierarchyRow</c> read back from the database for the updated key, or <c>null</c> if it is not found.</returns>
        public virtual clsAuthorizationRouteHierarchyRow Update(clsAuthorizationRouteHierarchyRow value)
        {
            clsAuthorizationRouteHierarchyRow ret;
            try
            {
                // The three key columns sit only in the WHERE clause, so an update can never
                // change a row's key. If no row matches, nothing is changed and the read-back
                // returns null.
                string sqlStatement =
                    "UPDATE [SelfServiceAuthorizationRouteHierarchy] SET " + 
						"[" + AuthorizationGroupsIdColumnName + "]=" + _db.CreateSqlParameterName(AuthorizationGroupsIdColumnName) + 
						", [" + AuthorizedByManagerColumnName + "]=" + _db.CreateSqlParameterName(AuthorizedByManagerColumnName) + 
						", [" + GoUpManagerChainColumnName + "]=" + _db.CreateSqlParameterName(GoUpManagerChainColumnName) + 
						" WHERE [" + LocCodeColumnName + "]=" + _db.CreateSqlParameterName(LocCodeColumnName) + 
						" AND [" + DeptCodeColumnName + "]=" + _db.CreateSqlParameterName(DeptCodeColumnName) + 
						" AND [" + RequestTypeIdColumnName + "]=" + _db.CreateSqlParameterName(RequestTypeIdColumnName);

                IDbCommand cmd = _db.CreateCommand(sqlStatement);

                // Parameters are added in the order they appear in the SQL text. Positional
                // providers such as OleDb bind them by that order, not by name.
                AddParameter(cmd, AuthorizationGroupsIdColumnName, (value.IsAuthorizationGroupsIdNull ? (object) DBNull.Value : value.AuthorizationGroupsId));
                AddParameter(cmd, AuthorizedByManagerColumnName, value.AuthorizedByManager);
                AddParameter(cmd, GoUpManagerChainColumnName, value.GoUpManagerChain);
                AddParameter(cmd, LocCodeColumnName, value.LocCode);
                AddParameter(cmd, DeptCodeColumnName, value.DeptCode);
                AddParameter(cmd, RequestTypeIdColumnName, value.RequestTypeId);

                cmd.ExecuteNonQuery();
			
                // The row is read back after the update so the caller gets what the database
                // actually holds.
                ret = this.GetRow(
                    LocCodeColumnName + "='" + EscapeSqlLiteral(value.LocCode) + "' AND " + 
					DeptCodeColumnName + "='" + EscapeSqlLiteral(value.DeptCode) + "' AND " + 
					RequestTypeIdColumnName + "=" + value.RequestTypeId);
            }
            catch (ApplicationException e)
            {
                throw e;
            }
            return ret;
        }

        #endregion

        #region Delete Methods

        /// <summary>
        /// This function deletes all rows from the database that matches the WHERE clause.
        /// </summary>
        /// <param name="whereSql">Specifies a string to be inserted after the WHERE keyword in the DELETE statement.  If this value is passed in null or an empty string then ALL records are deleted.</param>
        /// <returns>true if the records were deleted, otherwise false.</returns>
        public bool Delete(string whereSql)
        {
            try
            {
                // A null or empty whereSql deletes every row in the table.
                IDbCommand cmd = _db.CreateDeleteCommand(whereSql, _TableName);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch 
            {
                return false;
            }
        }

        #endregion

        #region DB Helper methods
        /// <summary>
        /// This method executes a command and maps the resulting data into an array of
        /// clsAuthorizationRouteHierarchyRow objects.
        /// </summary> 
        /// <remarks> 
        /// The IDataReader opened for the command is disposed before returning.
        /// </remarks> 
        /// <param name="command"> 
        /// <c>IDbCommand</c> object whose results would be read.</param> 
        /// <returns>An array of clsAuthorizationRouteHierarchyRow objects having data from the command's results.</returns>
        protected clsAuthorizationRouteHierarchyRow[] MapRecords(IDbCommand command)
        {
            using (IDataReader reader = _db.ExecuteReader(command))
            {
                return this.MapRecords(reader);
            }
        }

        /// <summary>
        /// This method maps the data from an IDataReader into an array of
        /// clsAuthorizationRouteHierarchyRow objects.
        /// </summary> 
        /// <remarks> 
        /// This method does not close the IDataReader object. This is responsibility of the caller.
        /// </remarks> 
        /// <param name="reader"> 
        /// <c>IDataReader</c> object from which data would be read.
        /// <remarks>Method considers the column names of the table while reading.</remarks></param> 
        /// <returns>An array of clsAuthorizationRouteHierarchyRow objects having data from <c>IDataReader</c>.</returns>
        protected clsAuthorizationRouteHierarchyRow[] MapRecords(IDataReader reader)
        {
            int totalRecordCount = -1;
            return this.MapRecords(reader, 0, int.MaxValue, ref totalRecordCount);
        }

        /// <summary>
        /// This method maps the data from an IDataReader into an array of
        /// clsAuthorizationRouteHierarchyRow objects.
        /// </summary> 
        /// <remarks> 
        /// This method does not close the IDataReader object. This is responsibility of the caller.
        /// </remarks> 
        /// <param name="reader"> 
        /// <c>IDataReader</c> object from which data would be read.
        /// <remarks>Method considers the column names of the table while reading.</remarks></param> 
        /// <param name="startIndex"> 
        /// The record number from which the mapping should start.
        /// <remarks>Must not be negative.</remarks></param> 
        /// <param name="length"> 
        /// Max number of records that should be mapped to the resulting array.
        /// <remarks>Must not be negative.</remarks> 
        /// </param> 
        /// <param name="totalRecordCount"> 
        /// If passed in as zero, receives the total number of records that the database query resulted in; otherwise it is set to -1.
        /// </param> 
        /// <returns>An array of clsAuthorizationRouteHierarchyRow objects having data from <c>IDataReader</c>.</returns>
        protected virtual clsAuthorizationRouteHierarchyRow[] MapRecords(IDataReader reader, int startIndex,
            int length, ref int totalRecordCount)
        {
            // Both bounds are checked first so that the negative offset arithmetic below stays
            // meaningful.
            if (startIndex < 0)
            {
                throw new System.ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
            }
            if (0 > length)
            {
                throw new System.ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");
            }

            // We read all because we do not know the total number of records that will be 
            // returned with all the specified perameters.
            int primaryKeyIndex = reader.GetOrdinal(LocCodeColumnName);
            int primaryKeyIndex2 = reader.GetOrdinal(DeptCodeColumnName);
            int primaryKeyIndex3 = reader.GetOrdinal(RequestTypeIdColumnName);
            int columnIndex2 = reader.GetOrdinal(AuthorizationGroupsIdColumnName);
            int columnIndex3 = reader.GetOrdinal(AuthorizedByManagerColumnName);
            int columnIndex5 = reader.GetOrdinal(GoUpManagerChainColumnName);

            // Set up for main loop.
            ArrayList recordList = new ArrayList();
            // Rows before startIndex push recordCount up from a negative start, so only rows after
            // the skipped ones reach positive counts. For example, startIndex 10 and length 5
            // start at -10, and the 11th to 15th rows get counts 1 to 5.
            int recordCount = -startIndex;

            // Main loop.
            while (reader.Read())
            {
                recordCount++;
                // Only rows in the window (1 to length) become objects. With length 0 no row
                // qualifies, so the reader is read to its end and an empty array comes back.
                if (0 < recordCount && recordCount <= length)
                {
                    clsAuthorizationRouteHierarchyRow newRecord = new clsAuthorizationRouteHierarchyRow();

                    // The record is added before its fields are set. Since it is a reference, the
                    // fields set below still show in the list.
                    recordList.Add(newRecord);

                    if (!reader.IsDBNull(primaryKeyIndex))
                    {
                        newRecord.LocCode = Convert.ToString(reader.GetValue(primaryKeyIndex));
                    }
                    if (!reader.IsDBNull(primaryKeyIndex2))
                    {
                        newRecord.DeptCode = Convert.ToString(reader.GetValue(primaryKeyIndex2));
                    }
                    if (!reader.IsDBNull(primaryKeyIndex3))
                    {
                        newRecord.RequestTypeId = Convert.ToInt32(reader.GetValue(primaryKeyIndex3));
                    }
                    if (!reader.IsDBNull(columnIndex2))
                    {
                        newRecord.AuthorizationGroupsId = Convert.ToInt32(reader.GetValue(columnIndex2));
                    }
                    // These two columns are read without a null check, so a DBNull here would make
                    // the conversion throw.
                    newRecord.AuthorizedByManager = Convert.ToBoolean(reader.GetValue(columnIndex3));
                    newRecord.GoUpManagerChain = Convert.ToBoolean(reader.GetValue(columnIndex5));

                    // The loop stops early only when the caller has not asked for a total. A
                    // totalRecordCount of 0 keeps it reading every remaining row just to count
                    // them.
                    if (recordCount == length && totalRecordCount != 0)
                    {
                        break;
                    }
                }
            }

            // Adding startIndex back gives the number of rows read. For example, startIndex 10 and
            // 25 rows give a final recordCount of 15, which is reported as 25. Any input other
            // than 0 comes back as -1.
            totalRecordCount = totalRecordCount == 0 ? recordCount + startIndex : -1;

            // ArrayList holds objects, so a typed array has to be built for the return value.
            return (clsAuthorizationRouteHierarchyRow[]) recordList.ToArray(typeof(clsAuthorizationRouteHierarchyRow));
        }

        /// <summary>
        /// This method executes a command and maps the resulting data into a DataTable.
        /// </summary> 
        /// <remarks> 
        /// The IDataReader opened for the command is disposed before returning.
        /// </remarks> 
        /// <param name="command"> 
        /// <c>IDbCommand</c> object whose results would be read.</param> 
        /// <returns>A <c>DataTable</c> having data from the command's results.</returns>
        protected DataTable MapRecordsToDataTable(IDbCommand command)
        {
            using (IDataReader reader = _db.ExecuteReader(command))
            {
                return this.MapRecordsToDataTable(reader);
            }
        }

        /// <summary>
        /// This method maps the data from an IDataReader into an DataTable.
        /// </summary> 
        /// <remarks> 
        /// This method does not close the IDataReader object. This is responsibility of the caller.
        /// </remarks> 
        /// <param name="reader"> 
        /// <c>IDataReader</c> object from which data would be read.
        /// <remarks>Method considers the column names of the table while reading.</remarks></param> 
        /// <returns>A <c>DataTable</c> having data from <c>IDataReader</c>.</returns>
        protected DataTable MapRecordsToDataTable(IDataReader reader)
        {
            // This wrapper starts the count at 0 rather than -1. As a result the whole reader is
            // always drained, and the computed total is discarded.
            int totalRecordCount = 0;
            return this.MapRecordsToDataTable(reader, 0, int.MaxValue, ref totalRecordCount);
        }

        /// <summary>
        /// This method maps the data from an IDataReader into an DataTable.
        /// </summary> 
        /// <remarks> 
        /// This method does not close the IDataReader object. This is responsibility of the caller.
        /// </remarks> 
        /// <param name="reader"> 
        /// <c>IDataReader</c> object from which data would be read.
        /// <remarks>Method considers the column names of the table while reading.</remarks></param> 
        /// <param name="startIndex"> 
        /// The record number from which the mapping should start.
        /// <remarks>Must not be negative.</remarks></param> 
        /// <param name="length"> 
        /// Max number of records that should be mapped to the resulting DataTable.
        /// <remarks>Must not be negative.</remarks> 
        /// </param> 
        /// <param name="totalRecordCount"> 
        /// If passed in as zero, receives the total number of records that the database query resulted in; otherwise it is set to -1.
        /// </param> 
        /// <returns>A <c>DataTable</c> having data from <c>IDataReader</c>.</returns>
        protected virtual DataTable MapRecordsToDataTable(IDataReader reader, int startIndex,
            int length, ref int totalRecordCount)
        {
            // Both bounds are checked the same way as in MapRecords.
            if (startIndex < 0)
            {
                throw new System.ArgumentOutOfRangeException("startIndex", startIndex, "StartIndex cannot be less than zero.");
            }
            if (0 > length)
            {
                throw new System.ArgumentOutOfRangeException("length", length, "Length cannot be less than zero.");
            }

            // We read all because we do not know the total number of records that will be 
            // returned with all the specified perameters.
            int readerFieldCount = reader.FieldCount;
			
            // Set up for main loop.
            int recordCount = -startIndex;

            DataTable resultTable = this.CreateDataTable();

            // Turning off notifications, index upkeep and constraint checks while loading is
            // paired with EndLoadData below. Constraints are checked again at that point.
            resultTable.BeginLoadData();
            // One buffer is reused for every row. Because of that, the reader's field order must
            // match the columns built by CreateDataTable.
            object[] values = new object[readerFieldCount];

            // Main loop.
            while (reader.Read())
            {
                recordCount++;
                // A row is loaded only while its count lies between 1 and length. Earlier rows are
                // skipped and later ones are counted but not loaded.
                if (0 < recordCount && recordCount <= length)
                {
                    reader.GetValues(values);
                    // Passing true accepts the changes, so the loaded rows count as Unchanged
                    // rather than Added.
                    resultTable.LoadDataRow(values, true);

                    // The early exit applies only when no total was asked for. Otherwise the
                    // remaining rows are read just to finish the count.
                    if (recordCount == length && totalRecordCount != 0)
                    {
                        break;
                    }
                }
            }

            // EndLoadData checks the constraints again. Non-null columns that arrive as DBNull can
            // make it throw at this point rather than on the row that caused it.
            resultTable.EndLoadData();

            // A total is reported only when the caller passed 0. For example, startIndex 0 with 8
            // rows reports 8.
            totalRecordCount = totalRecordCount == 0 ? recordCount + startIndex : -1;

            return resultTable;
        }

        /// <summary>
        /// This method maps a DataRow into an clsAuthorizationRouteHierarchyRow object
        /// </summary> 
        /// <param name="row"> 
        /// <c>DataRow</c> object from which data would be read. 
        /// <remarks>Method considers the column names of the table while reading.</remarks></param> 
        /// <returns>A clsAuthorizationRouteHierarchyRow objects containing data from <c>DataRow</c>.</returns>
        protected virtual clsAuthorizationRouteHierarchyRow MapRow(DataRow row)
        {
            // Every column is looked up by name. Each one is cast directly, so the DataTable's
            // column types must match the casts: string, int and bool.
            clsAuthorizationRouteHierarchyRow mappedObject = new clsAuthorizationRouteHierarchyRow();
            DataTable dataTable = row.Table;
            DataColumn dataColumn;

            dataColumn = dataTable.Columns[LocCodeColumnName];
            if (!row.IsNull(dataColumn))
            {
                mappedObject.LocCode = (string) row[dataColumn];
            }
            dataColumn = dataTable.Columns[DeptCodeColumnName];
            if (!row.IsNull(dataColumn))
            {
                mappedObject.DeptCode = (string) row[dataColumn];
            }
            dataColumn = dataTable.Columns[RequestTypeIdColumnName];
            if (!row.IsNull(dataColumn))
            {
                mappedObject.RequestTypeId = (int) row[dataColumn];
            }
            dataColumn = dataTable.Columns[AuthorizationGroupsIdColumnName];
            if (!row.IsNull(dataColumn))
            {
                mappedObject.AuthorizationGroupsId = (int) row[dataColumn];
            }
            dataColumn = dataTable.Columns[AuthorizedByManagerColumnName];
            if (!row.IsNull(dataColumn))
            {
                mappedObject.AuthorizedByManager = (bool) row[dataColumn];
            }
            dataColumn = dataTable.Columns[GoUpManagerChainColumnName];
            if (!row.IsNull(dataColumn))
            {
                mappedObject.GoUpManagerChain = (bool) row[dataColumn];
            }

            return mappedObject;
        }

        /// <summary>
        /// This function create a new DataTable with empty columns that realtes 
        /// to the columns of table <c>SelfServiceAuthorizationRouteHierarchy</c>.
        /// </summary> 
        /// <returns>A <see cref="System.Data.DataTable">System.Data.DataTable</see> object, which represents an empty row of data in the <c>SelfServiceAuthorizationRouteHierarchy</c> table.</returns>
        protected virtual DataTable CreateDataTable()
        {
            DataTable dataTable = new DataTable();
            // The name of the database table the row data originated from.
            dataTable.TableName = _TableName;

            DataColumn dataColumn;

            // LocCode
            dataColumn = dataTable.Columns.Add(LocCodeColumnName, typeof(string));
            // This length limit applies only to this in-memory table. Longer strings loaded into
            // it are rejected.
            dataColumn.MaxLength = 50;
            // DeptCode
            dataColumn = dataTable.Columns.Add(DeptCodeColumnName, typeof(string));
            dataColumn.MaxLength = 50;
            // RequestTypeId
            dataColumn = dataTable.Columns.Add(RequestTypeIdColumnName, typeof(int));
            // AuthorizationGroupsId
            dataColumn = dataTable.Columns.Add(AuthorizationGroupsIdColumnName, typeof(int));
            // AuthorizedByManager
            dataColumn = dataTable.Columns.Add(AuthorizedByManagerColumnName, typeof(bool));
            // The two flag columns are the only non-null columns in this in-memory table.
            dataColumn.AllowDBNull = false;
            // GoUpManagerChain
            dataColumn = dataTable.Columns.Add(GoUpManagerChainColumnName, typeof(bool));
            dataColumn.AllowDBNull = false;

            return dataTable;

        }

        /// <summary>
        /// Each known column is mapped to its DbType. Any other name throws, so a new column has to
        /// be added here as well as in the SQL.
        /// </summary>
        protected virtual IDbDataParameter AddParameter(IDbCommand cmd, string paramName, object value)
        {
            switch (paramName)
            {
                case LocCodeColumnName:
                    return _db.AddParameter(cmd, paramName, DbType.String, value);
                case DeptCodeColumnName:
                    return _db.AddParameter(cmd, paramName, DbType.String, value);
                case RequestTypeIdColumnName:
                    return _db.AddParameter(cmd, paramName, DbType.Int32, value);
                case AuthorizationGroupsIdColumnName:
                    return _db.AddParameter(cmd, paramName, DbType.Int32, value);
                case AuthorizedByManagerColumnName:
                    return _db.AddParameter(cmd, paramName, DbType.Boolean, value);
                case GoUpManagerChainColumnName:
                    return _db.AddParameter(cmd, paramName, DbType.Boolean, value);
                default:
                    throw new ArgumentException("Unknown parameter name (" + paramName + ").");
            }
        }

        /// <summary>
        /// Doubles single quotes so that a value can be placed inside a quoted SQL string literal.
        /// </summary>
        private static string EscapeSqlLiteral(string text)
        {
            // A null value stays null, so the SQL built from it contains an empty literal.
            return text == null ? null : text.Replace("'", "''");
        }

        #endregion

        #region DataMembers (Protected)

        /// <summary>
        ///  Returns the database oject that created this object.
        /// </summary>
        protected clsBaseDB Database
        {
            get { return _db; }
        }

        #endregion
    }
}
