using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Collections.Generic;

using DataAccess.Employee;
using DataAccess.Department;
using DataAccess.Location;
using DataAccess.SystemTables;
using DataAccess.IUsers;
using DataAccess.IProfile;
using DataAccess.Authorization;
using DataAccess.EmailSettings;

namespace DataAccess.Common
{
    /// <summary>
    /// Owns one connection and at most one open transaction. Every command and table object made
    /// here shares both, so they all see the same transaction.
    /// </summary>
    public abstract class clsWebAppDBAccessBase : IDisposable
    {
        /// <summary>
        /// Set only by InitConnection. It stays null when the object was built with init false, and
        /// until then every member that uses it would throw.
        /// </summary>
        private IDbConnection _connection;
        /// <summary>
        /// Null means no transaction is open. CreateCommand copies this value, so commands made
        /// before BeginTransaction are not enlisted.
        /// </summary>
        private IDbTransaction _transaction;

        // Sub-object for the DB access. These are instantiated lazily, 
        // that is, when the sub-object is first used rather than right away.
        private clsEmployeeDB _Employee;
        private clsValidDepartmentDB _ValidDepartment;
        private clsValidLocationDB _ValidLocation;
        private clsValidDepartmentLocationCoverDB _ValidDepartmentLocationCover;
        private clsValidTableDB _ValidTable;
        private clsEmployeeContactDB _EmployeeContact;
        private clsEmployeeAbsenceDB _EmployeeAbsence;
        private clsValidHolidayYearDB _ValidHolidayYear;
        private clsEmployeeHolidaysDB _EmployeeHolidays;
        private clsEmployeeHolidayYearsDB _EmployeeHolidayYears;
        private clsEmployeeJobDB _EmployeeJob;
        private clsIUsersDB _IUsers;
        private clsIProfileDB _IProfile;
        private clsAuthorizationGroupsDB _AutorizationGroup;
        private clsAuthorizationRouteEmployeeDB _AuthorizationRouteEmployee;
        private clsAuthorizationRouteHierarchyDB _AuthorizationRouteHierarchy;
        private clsAuthorizationRouteCatchAllDB _AuthorizationRouteCatchAll;
        private clsEmployeeHolidaysRequestDB _EmployeeHolidaysRequest;
        private clsEmailSettingsDB _EmailSettings;
        private clsValidAbsenceReasonDB _ValidAbsenceReason;
        private clsAttendanceDaysDB _AttendanceDays;
        
        
        // This function creates a new DB connection to be used by this object.
        // It's implemented as an abstract function; derived classes must 
        // implement this.
        protected abstract IDbConnection CreateConnection();

        // This function creates a parameter name as needed by the underlying 
        // data store, from a base parameter name. For example, MS Access 
        // expects parameter names to start with "@", while Oracle expects 
        // them to start with ":".
        protected internal abstract string CreateSqlParameterName(string paramName);

        // Same as CreateSqlParameterName, except assumes that the base parameter
        // name is for use with WHERE clauses on SELECT, UPDATE and DELETE 
        // statements. The WHERE parameter is therefore prefixed with a special
        // string (Var_) so that it doesn't conflict with any output parameter from
        // a stored procedure.
        protected abstract string CreateCollectionParameterName(string baseParamName);


        /// <summary>
        /// Each table object is made on first read and then reused, so all callers get the same
        /// instance bound to this connection. The cast assumes the concrete type derives from
        /// clsBaseDB and throws InvalidCastException if not. None of this is thread-safe: two
        /// threads reading at once can each create an instance.
        /// </summary>
        public clsEmployeeDB Employee
        {
            get
            {
                if (_Employee == null)
                {
                    _Employee = new clsEmployeeDB((clsBaseDB)this);
                }
                return _Employee;
            }
        }
        
	    public clsValidDepartmentDB ValidDepartment
	    {
		    get
            {
                if (_ValidDepartment == null)
                {
                    _ValidDepartment = new clsValidDepartmentDB((clsBaseDB)this);
                }
                return _ValidDepartment;
            }
	    }

        public clsValidLocationDB ValidLocation
        {
            get
            {
                if (_ValidLocation == null)
                {
                    _ValidLocation = new clsValidLocationDB((clsBaseDB)this);
                }
                return _ValidLocation;
            }
        }

        public clsValidDepartmentLocationCoverDB ValidDepartmentLocationCover
        {
            get
            {
                if (_ValidDepartmentLocationCover == null)
                {
                    _ValidDepartmentLocationCover = new clsValidDepartmentLocationCoverDB((clsBaseDB)this);
                }
                return _ValidDepartmentLocationCover;
            }
        }

        public clsValidTableDB ValidTable
        {
            get
            {
                if (_ValidTable == null)
                {
                    _ValidTable = new clsValidTableDB((clsBaseDB)this);
                }
                return _ValidTable;
            }
        }
        public clsEmployeeContactDB EmployeeContact
        {
            get
            {
                if (_EmployeeContact == null)
                {
                    _EmployeeContact = new clsEmployeeContactDB((clsBaseDB)this);
                }
                return _EmployeeContact;
            }
        }
        public clsEmployeeAbsenceDB EmployeeAbsence
        {
            get
            {
                if (_EmployeeAbsence == null)
                {
                    _EmployeeAbsence = new clsEmployeeAbsenceDB((clsBaseDB)this);
                }
                return _EmployeeAbsence;
            }
        }

        public clsValidHolidayYearDB ValidHolidayYear
        {
            get
            {
                if (_ValidHolidayYear == null)
                {
                    _ValidHolidayYear = new clsValidHolidayYearDB((clsBaseDB)this);
                }
                return _ValidHolidayYear;
            }
        }
        public clsEmployeeHolidaysDB EmployeeHolidays
        {
            get
            {
                if (_EmployeeHolidays == null)
                {
                    _EmployeeHolidays = new clsEmployeeHolidaysDB((clsBaseDB)this);
                }
                return _EmployeeHolidays;
            }
        }

        public clsEmployeeHolidayYearsDB EmployeeHolidayYears
        {
            get
            {
                if (_EmployeeHolidayYears == null)
                {
                    _EmployeeHolidayYears = new clsEmployeeHolidayYearsDB((clsBaseDB)this);
                }
                return _EmployeeHolidayYears;
            }
        }
        public clsEmployeeJobDB EmployeeJob
        {
            get
            {
                if (_EmployeeJob == null)
                {
                    _EmployeeJob = new clsEmployeeJobDB((clsBaseDB)this);
                }
                return _EmployeeJob;
            }
        }
        public clsIUsersDB IUsers
        {
            get
            {
                if (_IUsers == null)
                {
                    _IUsers = new clsIUsersDB((clsBaseDB)this);
                }
                return _IUsers;
            }
        }
        public clsIProfileDB IProfile
        {
            get
            {
                if (_IProfile == null)
                {
                    _IProfile = new clsIProfileDB((clsBaseDB)this);
                }
                return _IProfile;
            }
        }
        public clsAuthorizationGroupsDB AuthorizationGroups
        {
            get
            {
                if (_AutorizationGroup == null)
                {
                    _AutorizationGroup = new clsAuthorizationGroupsDB((clsBaseDB)this);
                }
                return _AutorizationGroup;
            }
        }
        public clsAuthorizationRouteEmployeeDB AuthorisationRouteEmployee
        {
            get
            {
                if (_AuthorizationRouteEmployee == null)
                {
                    _AuthorizationRouteEmployee = new clsAuthorizationRouteEmployeeDB((clsBaseDB)this);
                }
                return _AuthorizationRouteEmployee;
            }
        }
        public clsAuthorizationRouteHierarchyDB AuthorisationRouteHierarchy
        {
            get
            {
                if (_AuthorizationRouteHierarchy == null)
                {
                    _AuthorizationRouteHierarchy = new clsAuthorizationRouteHierarchyDB((clsBaseDB)this);
                }
                return _AuthorizationRouteHierarchy;
            }
        }
        public clsAuthorizationRouteCatchAllDB AuthorisationRouteCatchAll
        {
            get
            {
                if (_AuthorizationRouteCatchAll == null)
                {
                    _AuthorizationRouteCatchAll = new clsAuthorizationRouteCatchAllDB((clsBaseDB)this);
                }
                return _AuthorizationRouteCatchAll;
            }
        }

        public clsEmployeeHolidaysRequestDB EmployeeHolidaysRequest
        {
            get
            {
                if (_EmployeeHolidaysRequest == null)
                {
                    _EmployeeHolidaysRequest = new clsEmployeeHolidaysRequestDB ((clsBaseDB)this);
                }
                return _EmployeeHolidaysRequest;
            }
        }

        public clsEmailSettingsDB EmailSettings
        {
            get
            {
                if (_EmailSettings == null)
                {
                    _EmailSettings = new clsEmailSettingsDB ((clsBaseDB)this);
                }
                return _EmailSettings;
            }
        }
        public clsValidAbsenceReasonDB ValidAbsenceReason
        {
            get
            {
                if (_ValidAbsenceReason == null)
                {
                    _ValidAbsenceReason = new clsValidAbsenceReasonDB ((clsBaseDB)this);
                }
                return _ValidAbsenceReason;
            }
        }
        public clsAttendanceDaysDB AttendanceDays
        {
            get
            {
                if (_AttendanceDays == null)
                {
                    _AttendanceDays = new clsAttendanceDaysDB ((clsBaseDB)this);
                }
                return _AttendanceDays;
            }
        }

        // Constructor for the DB access object. This calls CreateConnection() 
        // to create a connection specific to a particular derived class. It 
        // then opens the connection to the DB.
        protected clsWebAppDBAccessBase() : this(true)
        {}
        
        /// <summary>
        /// Passing false skips opening. The derived class must then call InitConnection before any
        /// command, transaction or table object is used.
        /// </summary>
        protected clsWebAppDBAccessBase(bool init)
        {
            if (init)
            {
                InitConnection();
            }
        }
        /// <summary>
        /// Any exception from CreateConnection or Open reaches the caller. If Open throws,
        /// _connection is already set but not open.
        /// </summary>
        protected void InitConnection()
        {
            try
            {
                // Create and open connection.
                _connection = CreateConnection();
                _connection.Open();
            }
            catch (ApplicationException e)
            {
                // Cascade exception upwards.
                throw e;
            }
        }

        // This is declared as protected internal so that it's accessible 
        // to all classes in the current assembly (internal) and all classes
        // that inherit from clsBaseDB (protected).
        protected internal virtual IDataReader ExecuteReader(IDbCommand cmd)
        {
            // Virtual so derived classes can wrap or replace how readers are executed.
            return cmd.ExecuteReader();
        }

        public IDbConnection Connection
        {
            get { return _connection; }
        }

        // Transaction support.
        public IDbTransaction BeginTransaction()
        {
            // Only one transaction at a time. A second Begin throws before the connection is
            // touched, so the current one is kept.
            CheckTransactionState(false);
            _transaction = _connection.BeginTransaction();
            return _transaction;
        }

        public IDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            CheckTransactionState(false);
            _transaction = _connection.BeginTransaction(isolationLevel);
            return _transaction;
        }

        public void CommitTransaction()
        {
            // Commit and rollback require an open transaction. Clearing the field afterwards lets
            // the next BeginTransaction succeed. If Commit throws, the field is not cleared and
            // the transaction stays recorded.
            CheckTransactionState(true);
            _transaction.Commit();
            _transaction = null;
        }

        public void RollbackTransaction()
        {
            CheckTransactionState(true);
            // As with commit, the field is not cleared if Rollback throws.
            _transaction.Rollback();
            _transaction = null;
        }

        private void CheckTransactionState(bool mustBeOpen)
        {
            if (mustBeOpen)
            {
                if (_transaction == null)
                {
                    throw new InvalidOperationException("Transaction is not open.");
                }
            }
            else
            {
                if (_transaction != null)
                {
                    throw new InvalidOperationException("Transaction is already open.");
                }
            }
        }

        // Create a new command with the specified SQL statement.
        // This is declared as internal so that it will only be accessible 
        // from classes inside the current assembly.
        internal IDbCommand CreateCommand(string sqlText)
        {
            // Call overloaded function.
            return CreateCommand(sqlText, false);
        }

        // Create a new command with the specified SQL statement and an
        // indication of whether it's a stored procedure call or not.
        internal IDbCommand CreateCommand(string sqlText, bool procedure)
        {
            IDbCommand cmd = _connection.CreateCommand();
            cmd.CommandText = sqlText;
            // Every command joins the current transaction. This is needed because ADO.NET rejects
            // a command on a connection with a pending transaction unless it is enlisted. Commands
            // made while no transaction is open carry null.
            cmd.Transaction = _transaction;
            if (procedure)
            {
                cmd.CommandType = CommandType.StoredProcedure;
            }
            return cmd;
        }

        public virtual void Close()
        {
            if (_connection != null)
            {
                // Close the connection. It can be re-opened later.
                _connection.Close();
            }
        }

        public virtual void Dispose()
        {
            // Close runs before Dispose. Both are null-guarded, so disposing an object that never
            // opened a connection does nothing.
            Close();

            if (_connection != null)
            {
                // Free connection.
                _connection.Dispose();
            }
        }

        // Add a parameter to the specified command.        
        internal IDbDataParameter AddParameter(IDbCommand cmd, string paramName, DbType dbType, object value)
        {
            // Create a parameter.
            IDbDataParameter param = cmd.CreateParameter();

            // Set the name using the CreateCollectionParameterName function to 
            // create a parameter name of the correct form for the underlying 
            // data connection.
            param.ParameterName = this.CreateCollectionParameterName(paramName);

            // The value is not converted to dbType here, so the provider does any conversion when
            // the command runs.
            param.DbType = dbType;

            // DbNull.Value must be used to insert a record with a NULL
            // value for the specified parameter.
            param.Value = (value == null ? DBNull.Value : value);

            // Add the parameter to the command.
            cmd.Parameters.Add(param);

            // Return the initialized parameter.
            return param;
        }

        // SELECT.
        internal IDbCommand CreateGetCommand(string table, bool distinct, int top, string select, string whereSql, string orderBySql)
        {
            // Select the top n rows.
            string statement = "SELECT ";
            // TOP is added only for values above zero. Zero or a negative value returns all rows.
            // For example, top 5 with distinct gives "SELECT TOP 5 DISTINCT ". TOP must come
            // before DISTINCT in this order.
            if (top > 0)
            {
                statement += "TOP " + top + " ";
            }

            // Select distinct rows.
            if (distinct)
            {
                statement += "DISTINCT ";
            }

            // Select the specified columns.
            if ((select != null) && (select.Length > 0))
            {
                // The select, table, where and order-by text is concatenated into the statement as
                // given. Only values passed through AddParameter are bound as parameters.
                statement += select + " ";
            }
            else
            {
                // Select all columns.
                statement += "* ";
            }

            // Specify the table.
            statement += "FROM ";
            // A trailing space is kept after each part so the next clause can be appended
            // directly. For example, table "Dept" and where "InUse = 1" give "SELECT * FROM Dept
            // WHERE InUse = 1 ".
            statement += table + " ";

            // Select the specified rows.
            if ((whereSql != null) && (whereSql.Length > 0))
            {
                statement += "WHERE " + whereSql + " ";
            }

            // Sort the results.
            if ((orderBySql != null) && (orderBySql.Length > 0))
            {
                statement += "ORDER BY " + orderBySql;
            }

            // Goes through CreateCommand, so the command picks up the open transaction.
            return CreateCommand(statement);
        }

        internal IDbCommand CreateDeleteCommand(string whereSql, string table)
        {
            // With a null or empty whereSql, the statement deletes every row in the table.
            string statement = "DELETE FROM " + table;

            // Use the specified WHERE clause.
            if ((whereSql != null) && (whereSql.Length > 0))
            {
                statement += " WHERE " + whereSql;
            }

            // Runs inside the current transaction if one is open, so a rollback undoes the delete.
            return CreateCommand(statement);
        }

        // Converts a dictionary containing filters into typed SQL parameters
        public OdbcCommand CreateCompatibleSelectCommand(string commandSQL, Dictionary<string, object> commandData)
        {
            // this one creates an ODBC command
            OdbcCommand command = new OdbcCommand(commandSQL, (OdbcConnection)this.Connection);

            // only if filtering occurring
            if (commandData != null && commandData.Count > 0)
            {
                // Dictionary keys become parameter names unchanged. ODBC binds parameters by
                // position, so the enumeration order must match the order of the "?" markers in
                // commandSQL.
                foreach (KeyValuePair<string, object> kvp in commandData)
                {
                    // Every value must be non-null, because GetType on null throws
                    // NullReferenceException. DBNull.Value is not in the table, so it takes the
                    // VarChar default.
                    OdbcParameter param = command.Parameters.Add(kvp.Key, TypeConverter.Find(kvp.Value.GetType()));

                    param.Value = kvp.Value;
                }
            }

            return command;
        }

        // shared type mapping
        internal static class TypeConverter
        {
            // object array
            private static List<TypeMapEntry> _dbTypeList;

            // constructor - initialization
            static TypeConverter()
            {
                // Runs once, in the static constructor, before the first Find call. The list is
                // never changed afterwards, so lookups need no locking.
                _dbTypeList = new List<TypeMapEntry>();

                // fill the mappings - native to dbType
                TypeMapEntry t = new TypeMapEntry(typeof(bool), DbType.Boolean);
                _dbTypeList.Add(t);
                t = new TypeMapEntry(typeof(byte), DbType.Double);
                _dbTypeList.Add(t);
                t = new TypeMapEntry(typeof(DateTime), DbType.Date);
                _dbTypeList.Add(t);
                t = new TypeMapEntry(typeof(decimal), DbType.Decimal);
                _dbTypeList.Add(t);
                t = new TypeMapEntry(typeof(double), DbType.Double);
                _dbTypeList.Add(t);
                t = new TypeMapEntry(typeof(System.Int16), DbType.Int16);
                _dbTypeList.Add(t);
                t = new TypeMapEntry(typeof(int), DbType.Int32);
                _dbTypeList.Add(t);
                t = new TypeMapEntry(typeof(long), DbType.Int32);
                _dbTypeList.Add(t);
                t = new TypeMapEntry(typeof(object), DbType.Object);
                _dbTypeList.Add(t);
                t = new TypeMapEntry(typeof(string), DbType.String);
                _dbTypeList.Add(t);
            }

            // find the ODBC type for the specifed physical type
            public static OdbcType Find(Type type)
            {
                // Any type missing from the list, such as Guid or float, falls back to VarChar.
                OdbcType result = OdbcType.VarChar;

                // Linear search with exact type equality, so first match wins. Derived types and
                // nullable wrappers do not match, and a boxed int? reports its underlying type
                // int.
                for (int i = 0; i < _dbTypeList.Count; i++)
                {
                    TypeMapEntry t = _dbTypeList[i];

                    if (t.netType == type)
                    {
                        // Converts by the numeric enum value, not by name. DbType.Int32 (11)
                        // becomes the OdbcType member whose value is 11, not necessarily an
                        // integer type.
                        result = (OdbcType)t.dbType;
                        break;
                    }
                }

                return result;
            }

            // sub-structure to help us with.
            private struct TypeMapEntry
            {
                /// <summary>
                /// Compared with == against the runtime type of each value.
                /// </summary>
                public Type netType;
                public DbType dbType;

                // constructor
                public TypeMapEntry(Type netType, DbType dbType)
                {
                    this.netType = netType;
                    this.dbType = dbType;
                }
            }
        }
    }
}
