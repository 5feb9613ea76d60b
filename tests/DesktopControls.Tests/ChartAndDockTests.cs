using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinDock;
using Xunit;

namespace DesktopControls.Tests
{
	public class ChartAndDockTests
	{
		/// <summary>
		/// A line chart draws one line per row (as the days lost forecast builds its rows) with the columns along the x
		/// axis: the steady row is one flat line across the chart in its skin colour.
		/// </summary>
		[Fact]
		public void LineChartDrawsALinePerRow()
		{
			DataTable table = new DataTable();
			table.Columns.Add( "Title", typeof( string ) );
			foreach ( string month in new[] { "Jan", "Feb", "Mar" } )
				table.Columns.Add( month, typeof( double ) );
			table.Rows.Add( "Actual", 1.0, 5.0, 3.0 );
			table.Rows.Add( "Baseline", 2.0, 2.0, 2.0 );
			UltraChart chart = new UltraChart();
			chart.Size = new Size( 300, 200 );
			chart.ChartType = ChartType.LineChart;
			chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
			chart.ColorModel.Skin.PEs.Add( new Infragistics.UltraChart.Resources.Appearance.PaintElement( Color.Red ) );
			chart.ColorModel.Skin.PEs.Add( new Infragistics.UltraChart.Resources.Appearance.PaintElement( Color.Blue ) );
			chart.Data.RowLabelsColumn = 0;
			chart.DataSource = table;

			chart.DataBind();
			Bitmap image = (Bitmap)chart.Image;

			int left = image.Width, right = 0, top = image.Height, bottom = 0;
			for ( int x = 0; x < image.Width; x++ )
				for ( int y = 0; y < image.Height; y++ )
				{
					Color c = image.GetPixel( x, y );
					if ( c.B > 200 && c.R < 60 && c.G < 60 )
					{
						left = Math.Min( left, x );
						right = Math.Max( right, x );
						top = Math.Min( top, y );
						bottom = Math.Max( bottom, y );
					}
				}
			Assert.True( right - left > image.Width / 2, "blue from x " + left + " to " + right );
			Assert.True( bottom - top < 12, "blue from y " + top + " to " + bottom );

			// with the legend on (as the forecast turns it), its span at the right holds each row's colour in row order
			// with the row's label beside it
			chart.Legend.Visible = true;
			chart.Legend.SpanPercentage = 19;
			image = (Bitmap)chart.Image;
			int red = -1, blue = -1;
			int[] text = new int[ 2 ];
			for ( int y = image.Height - 1; y >= 0; y-- )
				for ( int x = image.Width * 3 / 4; x < image.Width; x++ )
				{
					Color c = image.GetPixel( x, y );
					red = c.R > 200 && c.G < 60 && c.B < 60 ? y : red;
					blue = c.B > 200 && c.R < 60 && c.G < 60 ? y : blue;
				}
			for ( int y = red; y >= 0 && y < blue + blue - red; y++ )
				for ( int x = image.Width * 3 / 4; x < image.Width; x++ )
					if ( image.GetPixel( x, y ).GetBrightness() < 0.3f )
						text[ y < blue ? 0 : 1 ]++;
			Assert.True( red >= 0 && blue - red > 8 && text[ 0 ] > 10 && text[ 1 ] > 10, "red at " + red + ", blue at " + blue + ", text " + text[ 0 ] + "/" + text[ 1 ] );
		}

		/// <summary>
		/// The main window's dock manager: a pane found from its control flies out beside the host unless
		/// BeforeShowFlyout cancels; FlyIn hides it and raises AfterHideFlyout, as does the mouse leaving it.
		/// </summary>
		[Fact]
		public void DockManagerFliesOutThePaneOfAControl()
		{
			using ( Form host = new Form() )
			{
				host.ClientSize = new Size( 800, 600 );
				host.Show();
				UltraDockManager manager = new UltraDockManager();
				AutoHideControl autoHide = new AutoHideControl();
				DockableWindow window = new DockableWindow();
				UserControl search = new UserControl();
				window.Controls.Add( search );
				autoHide.Controls.Add( window );
				host.Controls.Add( autoHide );
				( (System.ComponentModel.ISupportInitialize)manager ).BeginInit();
				DockAreaPane area = new DockAreaPane( DockedLocation.DockedRight, Guid.NewGuid() );
				DockableControlPane pane = new DockableControlPane( Guid.NewGuid(), Guid.Empty, -1, area.Id, -1 );
				pane.Control = search;
				pane.FlyoutSize = new Size( 440, -1 );
				pane.Pinned = false;
				pane.Text = "Employee Search";
				area.Panes.AddRange( new DockablePaneBase[] { pane } );
				manager.DockAreas.AddRange( new DockAreaPane[] { area } );
				manager.HostControl = host;
				autoHide.Owner = manager;
				window.Owner = manager;
				( (System.ComponentModel.ISupportInitialize)manager ).EndInit();
				bool cancel = true;
				int hidden = 0;
				manager.BeforeShowFlyout += delegate( object s, CancelableControlPaneEventArgs e ) { e.Cancel = cancel; };
				manager.AfterHideFlyout += delegate { hidden++; };

				manager.PaneFromControl( search ).Flyout();
				Assert.False( window.Visible );

				cancel = false;
				manager.PaneFromControl( search ).Flyout();
				Assert.True( window.Visible );
				Assert.Equal( new Rectangle( 360, 0, 440, 600 ), autoHide.Bounds );
				Assert.Same( pane, window.Pane );

				manager.FlyIn();
				Assert.False( autoHide.Visible );
				Assert.Equal( 1, hidden );

				// shown again, it stays until the mouse has been over it and left it
				manager.PaneFromControl( search ).Flyout();
				Cursor.Position = host.PointToScreen( new Point( 10, 300 ) );
				Wait( 400 );
				Assert.True( autoHide.Visible );
				Cursor.Position = host.PointToScreen( new Point( 600, 300 ) );
				Wait( 400 );
				Cursor.Position = host.PointToScreen( new Point( 10, 300 ) );
				Wait( 400 );
				Assert.False( autoHide.Visible );
				Assert.Equal( 2, hidden );
			}
		}

		private static void Wait( int milliseconds )
		{
			DateTime end = DateTime.Now.AddMilliseconds( milliseconds );
			while ( DateTime.Now < end )
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep( 20 );
			}
		}
	}
}
