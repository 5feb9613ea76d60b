using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace WinComponents.Tests
{
	public class ToolbarsManagerTests
	{
		// A role that resolves from the control's own settings only.
		private class ControlInfoRole : Infragistics.Win.AppStyling.ComponentRole
		{
			public override Infragistics.Win.AppStyling.ResolutionOrderInfo GetResolutionOrderInfo()
			{
				return new Infragistics.Win.AppStyling.ResolutionOrderInfo( null ) { UseControlInfo = true };
			}
		}

		// Builds a form the way the desktop's designer code does: instance tools on a main menu bar,
		// root tools (with the captions) in the manager, a top dock area.
		private static UltraToolbarsManager BuildForm( Form form, IContainer components, out UltraToolbarsDockArea top )
		{
			UltraToolbarsManager manager = new UltraToolbarsManager( components );
			top = new UltraToolbarsDockArea();
			( (ISupportInitialize)manager ).BeginInit();
			manager.DockWithinContainer = form;

			UltraToolbar mainToolbar = new UltraToolbar( "mainToolbar" );
			mainToolbar.IsMainMenuBar = true;
			mainToolbar.Tools.AddRange( new ToolBase[] { new PopupMenuTool( "fileItem" ) } );
			manager.Toolbars.AddRange( new UltraToolbar[] { mainToolbar } );

			PopupMenuTool fileItem = new PopupMenuTool( "fileItem" );
			fileItem.SharedProps.Caption = "&File";
			fileItem.Tools.AddRange( new ToolBase[] { new ButtonTool( "fileOpenItem" ), new ButtonTool( "fileExitItem" ) } );
			ButtonTool fileOpenItem = new ButtonTool( "fileOpenItem" );
			fileOpenItem.SharedProps.Caption = "&Open";
			ButtonTool fileExitItem = new ButtonTool( "fileExitItem" );
			fileExitItem.SharedProps.Caption = "E&xit";
			manager.Tools.AddRange( new ToolBase[] { fileItem, fileOpenItem, fileExitItem } );

			top.DockedPosition = DockedPosition.Top;
			top.ToolbarsManager = manager;
			form.Controls.Add( top );
			( (ISupportInitialize)manager ).EndInit();
			return manager;
		}

		private static ToolStripMenuItem MenuItem( UltraToolbarsDockArea top, string key )
		{
			ToolStrip strip = (ToolStrip)top.Controls[ 0 ];
			ToolStripMenuItem file = (ToolStripMenuItem)strip.Items[ "fileItem" ];
			return (ToolStripMenuItem)file.DropDownItems[ key ];
		}

		[Fact]
		public void ClickOnAMenuToolReachesTheFormsToolClickHandler()
		{
			using ( Form form = new Form() )
			using ( Container components = new Container() )
			{
				UltraToolbarsDockArea top;
				UltraToolbarsManager manager = BuildForm( form, components, out top );
				string clicked = null;
				manager.ToolClick += delegate( object sender, ToolClickEventArgs e ) { clicked = e.Tool.Key; };
				form.Show();

				ToolStripMenuItem open = MenuItem( top, "fileOpenItem" );
				Assert.Equal( "&Open", open.Text );
				open.PerformClick();

				Assert.Equal( "fileOpenItem", clicked );
				Assert.Same( manager.Tools[ "fileOpenItem" ].SharedProps, manager.Tools[ "FILEOPENITEM" ].SharedProps );

				// An instance key tip wins over the shared one.
				ToolBase openInstance = ( (PopupMenuTool)manager.Tools[ "fileItem" ] ).Tools[ "fileOpenItem" ];
				openInstance.SharedProps.KeyTip = "S";
				openInstance.InstanceProps.KeyTip = "I";
				Assert.Equal( "I", openInstance.KeyTipResolved );
			}
		}

		[Fact]
		public void ClickOnAStateButtonOfAnOptionSetChecksItAndUnchecksTheOther()
		{
			using ( Form form = new Form() )
			using ( Container components = new Container() )
			{
				UltraToolbarsDockArea top;
				UltraToolbarsManager manager = BuildForm( form, components, out top );
				manager.OptionSets.Add( new OptionSet( "ReportsToOptionSet" ) );
				StateButtonTool byName = new StateButtonTool( "optionReportsToName", "ReportsToOptionSet" );
				StateButtonTool byId = new StateButtonTool( "optionReportsToID", "ReportsToOptionSet" );
				byName.Checked = true;
				manager.Tools.AddRange( new ToolBase[] { byName, byId } );
				( (PopupMenuTool)manager.Tools[ "fileItem" ] ).Tools.Add( new StateButtonTool( "optionReportsToID" ) );
				bool checkedInHandler = false;
				manager.ToolClick += delegate( object sender, ToolClickEventArgs e ) { checkedInHandler = ( (StateButtonTool)e.Tool ).Checked; };
				form.Show();

				MenuItem( top, "optionReportsToID" ).PerformClick();

				Assert.True( checkedInHandler );
				Assert.True( byId.Checked );
				Assert.False( byName.Checked );

				// A non-mergeable manager takes the parent manager it is given.
				UltraToolbarsManager parent = new UltraToolbarsManager( components );
				manager.MdiParentManager = parent;
				Assert.Same( parent, manager.MdiParentManager );
			}
		}

		[Fact]
		public void TabFromTheLastToolOfARibbonGroupGoesToTheGroupsDialogBoxLauncher()
		{
			using ( Container components = new Container() )
			{
				BindingFlags internals = BindingFlags.Instance | BindingFlags.NonPublic;
				UltraToolbarsManager manager = new UltraToolbarsManager( components );
				Ribbon ribbon = (Ribbon)Activator.CreateInstance( typeof( Ribbon ), internals, null, new object[] { manager }, null );
				manager.Ribbon = ribbon;
				RibbonTab tab = new RibbonTab( "home" );
				tab.Ribbon = ribbon;
				ribbon.SelectedTab = tab;
				RibbonGroup group = new RibbonGroup();
				group.Tab = tab;
				group.Layout = new RibbonGroupLayoutItem();
				group.IsDialogBoxLauncherActivatable = true;
				ButtonTool tool = new ButtonTool( "addAbsence" );
				tool.ParentCollectionOwner = group;

				Type itemType = typeof( Ribbon ).Assembly.GetType( "Infragistics.Win.UltraWinToolbars.RibbonItem" );
				object focused = Activator.CreateInstance( itemType, internals, null, new object[] { RibbonItemType.RibbonTool, tool }, null );
				object next = typeof( Ribbon ).GetMethod( "ProcessTabKey", internals ).Invoke( ribbon, new object[] { focused, ribbon } );

				Assert.Equal( RibbonItemType.RibbonGroupDialogBoxLauncher, itemType.GetProperty( "ItemType", internals ).GetValue( next ) );
				Assert.Same( group, itemType.GetProperty( "Context", internals ).GetValue( next ) );
			}
		}

		[Fact]
		public void RibbonTabClientAreaGivesARequestedThemedElementAlphaItsDefault()
		{
			using ( Container components = new Container() )
			{
				BindingFlags internals = BindingFlags.Instance | BindingFlags.NonPublic;
				UltraToolbarsManager manager = new UltraToolbarsManager( components );
				manager.ComponentRole = new ControlInfoRole();
				Ribbon ribbon = (Ribbon)Activator.CreateInstance( typeof( Ribbon ), internals, null, new object[] { manager }, null );
				AppearanceData appearance = new AppearanceData();
				appearance.ThemedElementAlpha = Alpha.Default;
				object[] args = { null, appearance, AppearancePropFlags.ThemedElementAlpha };

				typeof( Ribbon ).GetMethod( "ResolveTabClientAreaAppearance", internals, null,
					new Type[] { typeof( RibbonTab ), typeof( AppearanceData ).MakeByRefType(), typeof( AppearancePropFlags ).MakeByRefType() }, null ).Invoke( ribbon, args );

				Assert.Equal( Alpha.Transparent, ( (AppearanceData)args[ 1 ] ).ThemedElementAlpha );
				Assert.Equal( (AppearancePropFlags)0, (AppearancePropFlags)args[ 2 ] );
			}
		}

		[Fact]
		public void ComboToolSelectionGivesItsDataValueAndRaisesToolValueChanged()
		{
			using ( Container components = new Container() )
			{
				UltraToolbarsManager manager = new UltraToolbarsManager( components );
				ComboBoxTool combo = new ComboBoxTool( "employeeScreensItem" );
				combo.ValueList.ValueListItems.Add( "employeeMainDetailsItem", "Main Details" );
				combo.ValueList.ValueListItems.Add( "employeeAttendanceItem", "Attendance" );
				manager.Tools.Add( combo );
				string changed = null;
				manager.ToolValueChanged += delegate( object sender, ToolEventArgs e ) { changed = e.Tool.Key; };

				combo.SelectedIndex = 1;

				Assert.Equal( "employeeAttendanceItem", combo.Value );
				Assert.Equal( "employeeScreensItem", changed );
			}
		}
	}
}
