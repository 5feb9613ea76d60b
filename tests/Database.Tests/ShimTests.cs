using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using Xunit;

namespace Database.Tests
{
    [CollectionDefinition("database")]
    public class DatabaseCollection : ICollectionFixture<FreshDatabase>
    {
    }

    /// <summary>
    /// The Access / SQL Server SQL of the programs through System.Data.Odbc, the shim driver (stubs/odbc) and a fresh
    /// database made by database/make-db.sh.
    /// </summary>
    [Collection("database")]
    public class ShimTests
    {
        private readonly FreshDatabase db;

        public ShimTests(FreshDatabase db)
        {
            this.db = db;
        }

        private List<object> Column(string sql)
        {
            List<object> values = new List<object>();
            using (OdbcConnection connection = db.Open())
            using (OdbcCommand cmd = new OdbcCommand(sql, connection))
            using (OdbcDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                    values.Add(reader.GetValue(0));
            }
            return values;
        }

        /// <summary>Attendance rows written as the programs write them: dates bound as OdbcType.DateTime.</summary>
        private void AddAttendance(int id, DateTime start)
        {
            using (OdbcConnection connection = db.Open())
            using (OdbcCommand cmd = new OdbcCommand(
                "DELETE FROM [employeeAttendance] WHERE [id] = ?; ", connection))
            {
                cmd.Parameters.Add("id", OdbcType.Int).Value = id;
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO [employeeAttendance] ([id], [calrinixID], [startDate], [endDate], [categoryID], [reasonID]) VALUES (?, ?, ?, ?, ?, ?)";
                cmd.Parameters.Add("calrinixID", OdbcType.Int).Value = 77;
                cmd.Parameters.Add("startDate", OdbcType.DateTime).Value = start;
                cmd.Parameters.Add("endDate", OdbcType.DateTime).Value = start;
                cmd.Parameters.Add("categoryID", OdbcType.Int).Value = 58;
                cmd.Parameters.Add("reasonID", OdbcType.Int).Value = 10;
                cmd.ExecuteNonQuery();
            }
        }

        private void AddThreeDays()
        {
            AddAttendance(1001, new DateTime(2024, 1, 31));
            AddAttendance(1002, new DateTime(2024, 2, 1, 10, 0, 0));
            AddAttendance(1003, new DateTime(2024, 1, 30));
        }

        [Fact]
        public void DsnCalrinixOpensTheDatabaseAtTheProgramsVersion()
        {
            using (OdbcConnection connection = new OdbcConnection("DSN=CALRINIX;UID=Calrinix;pwd=x"))
            {
                connection.Open();
                // the database file as the current catalog (what SchemaUpgradeEngine reads as the database location)
                Assert.Equal(db.DatabaseFile, connection.Database);
                using (OdbcCommand cmd = new OdbcCommand("SELECT * FROM [version] WHERE description = 'Employersafe'", connection))
                    Assert.Equal("5.0", cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void TopNReturnsTheFirstRowsInOrder()
        {
            Assert.Equal(new object[] { "Sales", "Production" },
                Column("SELECT TOP 2 [name] FROM [dataOption] WHERE [typeid] = 13 ORDER BY [name] DESC"));
        }

        [Theory]
        [InlineData("SELECT TOP 2 DISTINCT [typeid] FROM [dataOption] ORDER BY [typeid]")]
        [InlineData("SELECT DISTINCT TOP 2 [typeid] FROM [dataOption] ORDER BY [typeid];")]
        public void TopWithDistinctLimitsTheDistinctRows(string sql)
        {
            Assert.Equal(new object[] { 1, 2 }, Column(sql));
        }

        [Theory]
        [InlineData("[startDate] >= #1/31/2024# AND [startDate] < #2/1/2024#", new[] { 1001 })]  // ToShortDateString, m/d
        [InlineData("[startDate] = #2024-1-30#", new[] { 1003 })]                                // clsTools.ConvertDate, y-m-d
        [InlineData("[startDate] = #31/1/2024#", new[] { 1001 })]                                // no month 31: read d/m, as Access does
        [InlineData("[startDate] >= #2/1/2024 10:00 AM#", new[] { 1002 })]                       // with a time
        public void AccessDateLiteralsMatchStoredDates(string where, int[] ids)
        {
            AddThreeDays();
            Assert.Equal(Array.ConvertAll(ids, i => (object)i),
                Column("SELECT [id] FROM [employeeAttendance] WHERE [id] > 1000 AND " + where + " ORDER BY [id]"));
        }

        [Theory]
        [InlineData("[startDate] <= {d'2024-01-31'}", new[] { 1001, 1003 })]
        [InlineData("[startDate] = {ts'2024-02-01 10:00:00'}", new[] { 1002 })]
        [InlineData("[startDate] = { d '2024-01-30' }", new[] { 1003 })]
        public void OdbcDateEscapesMatchStoredDates(string where, int[] ids)
        {
            AddThreeDays();
            Assert.Equal(Array.ConvertAll(ids, i => (object)i),
                Column("SELECT [id] FROM [employeeAttendance] WHERE [id] > 1000 AND " + where + " ORDER BY [id]"));
        }

        [Fact]
        public void QuotedTextIsNotRewritten()
        {
            const string text = "SELECT TOP 1 #1/2/2024# {d'2024-01-01'} STR(1)";
            using (OdbcConnection connection = db.Open())
            using (OdbcCommand cmd = new OdbcCommand("DELETE FROM [employeeNote] WHERE [id] = 900", connection))
            {
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO [employeeNote] ([id], [notes]) VALUES (900, '" + text.Replace("'", "''") + "')";
                cmd.ExecuteNonQuery();
            }
            Assert.Equal(new object[] { text }, Column("SELECT TOP 1 [notes] FROM [employeeNote] WHERE [id] = 900"));
        }

        [Fact]
        public void BigIntColumnsReadAsInt64()
        {
            AddAttendance(1004, new DateTime(2024, 3, 1));
            DataTable table = new DataTable();
            using (OdbcConnection connection = db.Open())
            using (OdbcDataAdapter adapter = new OdbcDataAdapter("SELECT * FROM [employeeAttendance] WHERE [id] = 1004", connection))
                adapter.Fill(table);
            // 002 clsEmployeeAbsenceDB_Base unboxes these as long
            Assert.Equal(58L, (long)table.Rows[0]["categoryID"]);
            Assert.Equal(10L, (long)table.Rows[0]["reasonID"]);
        }

        [Fact]
        public void AccessStrGivesTheNumberAsText()
        {
            Assert.Equal(new object[] { 13 }, Column("SELECT [id] FROM [dataType] WHERE LTRIM(STR([id])) = '13'"));
        }

        [Fact]
        public void NamedParameterMarkersBindByPosition()
        {
            // the web data layer writes Access-style @Name markers and binds the values in order
            using (OdbcConnection connection = db.Open())
            using (OdbcCommand cmd = new OdbcCommand("SELECT [userID] FROM [login] WHERE [id] = @ID AND [password] = @Password", connection))
            {
                cmd.Parameters.Add("ID", OdbcType.Int).Value = 1;
                cmd.Parameters.Add("Password", OdbcType.VarChar).Value = "ADMIN";
                Assert.Equal("ADMIN", cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void TextComparesWithoutCase()
        {
            Assert.Equal(new object[] { "ADMIN" }, Column("SELECT [userID] FROM [login] WHERE [userID] = 'admin'"));
        }
    }
}
