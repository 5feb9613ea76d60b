using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Calrinix.QueryTool;
using Calrinix.Tests;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace QueryTool.Tests
{
	/// <summary>
	/// One fresh database for the class, with two employees.
	/// </summary>
	public class TwoEmployees : IDisposable
	{
		public readonly TestDatabase Database = new TestDatabase();

		public TwoEmployees()
		{
			Database.Execute( "INSERT INTO [employee] ([id], [employeeID], [surname], [forename], [gender]) VALUES (1, 'E1', 'Smith', 'Anna', 0)" );
			Database.Execute( "INSERT INTO [employee] ([id], [employeeID], [surname], [forename], [gender]) VALUES (2, 'E2', 'Jones', 'Brian', 1)" );
		}

		public void Dispose() { Database.Dispose(); }
	}

	/// <summary>
	/// The query tool's jobs through its own forms: the start and its check of the caller's code, building and running a
	/// query from the field tree, saving, loading and deleting it, exporting the result.
	/// </summary>
	public class QueryToolTests : IClassFixture<TwoEmployees>
	{
		private const string AdminCheckCode = "21232f297a57a5a743894a0e4a801fc3"; // MD5 of "admin", the lower-cased password
		private readonly TwoEmployees data;

		public QueryToolTests( TwoEmployees data ) { this.data = data; }

		private static Type ProgramType { get { return typeof( Main ).Assembly.GetType( "Calrinix.QueryTool.Program" ); } }

		private static int RunProgram( params string[] args )
		{
			return (int)ProgramType.GetMethod( "Main", BindingFlags.NonPublic | BindingFlags.Static ).Invoke( null, new object[] { args } );
		}

		private static SAController Controller { get { return (SAController)ProgramType.GetField( "saController" ).GetValue( null ); } }

		private static T Field<T>( object target, string name )
		{
			return (T)target.GetType().GetField( name, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( target );
		}

		/// <summary>Clicks a tool of the main form's toolbars, as the menu and toolbar do.</summary>
		private static void ClickTool( Main form, string key )
		{
			UltraToolbarsManager manager = Field<UltraToolbarsManager>( form, "ultraToolbarsManagerMenu" );
			ToolBase tool = manager.Tools[ key ];
			tool.GetType().GetMethod( "OnToolClick", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null ).Invoke( tool, null );
		}

		/// <summary>The main form, shown (its Load fills the field tree), over the fixture's database.</summary>
		private static Main OpenMain()
		{
			Controller.DSNStr = "CALRINIX";
			Controller.setConnStr();
			Main form = new Main();
			form.WindowState = FormWindowState.Normal;
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>Adds the field to the query as a double click on its tree node does.</summary>
		private static void AddField( Main form, string itemID )
		{
			UltraTreeNode node = Field<UltraTree>( form, "fieldsTree" ).GetNodeByKey( itemID );
			Assert.NotNull( node );
			typeof( Main ).GetMethod( "addNodeToQuery", BindingFlags.NonPublic | BindingFlags.Instance ).Invoke( form, new object[] { node } );
		}

		private static Main QueryOfNames()
		{
			Main form = OpenMain();
			AddField( form, "EMPLOYEE.SURNAME" );
			AddField( form, "EMPLOYEE.FORENAME" );
			ClickTool( form, "Search" );
			return form;
		}

		private static UltraGrid Grid( Main form ) { return Field<UltraGrid>( form, "resultsGrid" ); }

		[Fact]
		public void StartsWithTheCheckCodeOfTheUsersPassword()
		{
			Form shown = null;
			using ( DialogDriver driver = new DialogDriver().Then( f => { if ( !( f is Main ) ) return false; shown = f; f.BeginInvoke( (MethodInvoker)f.Close ); return true; } ) )
			{
				Assert.Equal( 0, RunProgram( "CALRINIX", "admin", AdminCheckCode.ToUpper() ) );
			}
			Assert.Equal( "CALRINIX Custom Query Tool", shown.Text );
			Assert.Equal( "admin", Controller.userName );
		}

		[Theory]
		[InlineData( -1, new string[] { } )]
		[InlineData( -4, new string[] { "CALRINIX", "ADMIN", "0123456789abcdef0123456789abcdef" } )]
		[InlineData( -4, new string[] { "CALRINIX", "NOBODY", AdminCheckCode } )]
		public void RefusesMissingArgumentsAndWrongCheckCodeWithItsMessage( int exitCode, string[] args )
		{
			string caption = null;
			using ( DialogDriver driver = new DialogDriver().Then( f => { caption = f.Text; return DialogDriver.Click( f, "OK" ); } ) )
			{
				Assert.Equal( exitCode, RunProgram( args ) );
			}
			Assert.Equal( "Calrinix.QueryTool", caption );
		}

		[Fact]
		public void BuildsTheQueryFromTheFieldTreeAndRunsItOverTwoEmployees()
		{
			Main form = QueryOfNames();
			try
			{
				string sql = Field<TextBox>( form, "textSQL" ).Text;
				// the table's key field (SimplyAnswersKeys) comes first
				Assert.Equal( "SELECT employee.id, employee.surname,employee.forename FROM EMPLOYEE", sql.Trim() );

				// the rows as the grid shows them
				DataGridView shown = (DataGridView)Grid( form ).Controls[ 0 ];
				Assert.Equal( 2, shown.Rows.Count );
				Assert.Equal( "Smith", shown.Rows[ 0 ].Cells[ "surname" ].FormattedValue );
				Assert.Equal( "Brian", shown.Rows[ 1 ].Cells[ "forename" ].FormattedValue );
			}
			finally { form.Close(); }
		}

		[Fact]
		public void RunsAgainAfterTheResultIsSortedByAColumn()
		{
			Main form = QueryOfNames();
			try
			{
				// the column's menu: Sort Asc.
				Grid( form ).DisplayLayout.Bands[ 0 ].Columns[ "surname" ].SortIndicator = SortIndicator.Ascending;
				ClickTool( form, "Search" );
				Assert.Equal( 2, ( (DataGridView)Grid( form ).Controls[ 0 ] ).Rows.Count );
			}
			finally { form.Close(); }
		}

		[Fact]
		public void SavesTheQueryWithItsFilterLoadsItBackAndDeletesIt()
		{
			Main form = QueryOfNames();
			try
			{
				string sql = Field<TextBox>( form, "textSQL" ).Text;
				Grid( form ).DisplayLayout.Bands[ 0 ].ColumnFilters[ "surname" ].FilterConditions.Add( FilterComparisionOperator.Equals, "Jones" );

				using ( DialogDriver driver = new DialogDriver().Then( f =>
				{
					if ( !( f is Save ) ) return false;
					DialogDriver.Find<TextBox>( f, c => c.Name == "textName" ).Text = "Pay";
					DialogDriver.Find<TextBox>( f, c => c.Name == "textDescription" ).Text = "Pay by surname";
					return DialogDriver.Click( f, "OK" );
				} ) )
				{
					ClickTool( form, "Save Query" );
				}
				Assert.Equal( sql, data.Database.Scalar( "SELECT [SQLCommand] FROM [simplyanswersquery] WHERE [queryname] = 'Pay'" ) );
				Assert.Equal( "Jones", data.Database.Scalar( "SELECT [CompareValue] FROM [simplyanswersqueryfilter] WHERE [ColumnName] = 'surname'" ) );

				ClickTool( form, "New Query" );
				Assert.Equal( "", Field<TextBox>( form, "textSQL" ).Text );

				using ( DialogDriver driver = new DialogDriver().Then( f => f is Load && DialogDriver.Click( f, "OK" ) ) )
				{
					ClickTool( form, "Load Query From Database" );
				}
				Assert.Equal( sql, Field<TextBox>( form, "textSQL" ).Text );
				Assert.Equal( "Pay", form.queryName );
				UltraGrid grid = Grid( form );
				Assert.Equal( 2, grid.Rows.Count );
				FilterConditionsCollection conditions = grid.DisplayLayout.Bands[ 0 ].ColumnFilters[ "surname" ].FilterConditions;
				Assert.Equal( 1, conditions.Count );
				Assert.Equal( FilterComparisionOperator.Equals, conditions[ 0 ].ComparisionOperator );
				Assert.Equal( "Jones", conditions[ 0 ].CompareValue );

				using ( DialogDriver driver = new DialogDriver()
					.Then( f => f is DeleteQ && DialogDriver.Click( f, "OK" ) )
					.Then( f => DialogDriver.Click( f, "Yes" ) ) )
				{
					ClickTool( form, "Delete Existing Query" );
					Assert.True( driver.Done );
				}
				Assert.Equal( 0L, Convert.ToInt64( data.Database.Scalar( "SELECT COUNT(*) FROM [simplyanswersquery]" ) ) );
				Assert.Equal( 0L, Convert.ToInt64( data.Database.Scalar( "SELECT COUNT(*) FROM [simplyanswersqueryfilter]" ) ) );
			}
			finally { form.Close(); }
		}

		[Fact]
		public void ExportsTheResultToAFile()
		{
			Main form = QueryOfNames();
			string file = Path.Combine( data.Database.Folder, "result" );
			try
			{
				using ( DialogDriver driver = new DialogDriver().Then( f =>
				{
					// the file name box (the other combo, the file type, is a drop-down list)
					ComboBox name = DialogDriver.Find<ComboBox>( f, c => c.DropDownStyle == ComboBoxStyle.DropDown );
					if ( name == null ) return false;
					name.Text = file;
					return DialogDriver.Click( f, "Save" );
				} ) )
				{
					try
					{
						ClickTool( form, "Export To Excel" );
					}
					catch ( TargetInvocationException e ) when ( e.InnerException is Win32Exception )
					{
						// after writing it, the tool opens the file with the program registered for .xls; the test machine has none
					}
				}
				string text = File.ReadAllText( file + ".xls" );
				Assert.Contains( "Smith", text );
				Assert.Contains( "Jones", text );
			}
			finally { form.Close(); }
		}
	}
}
