using System;
using System.Drawing;
using Infragistics.Win;
using Xunit;

namespace WinComponents.Tests
{
	public class ColorTableTests
	{
		[Fact]
		public void ColorTableAnswersTheColourOfTheCurrentScheme()
		{
			Office2007ColorScheme old = Office2007ColorTable.ColorScheme;
			try
			{
				Office2007ColorTable.ColorScheme = Office2007ColorScheme.Blue;
				Assert.Equal( Color.FromArgb( 227, 239, 255 ).ToArgb(), Office2007ColorTable.Colors.ToolbarGradientLight.ToArgb() );

				Office2007ColorTable.ColorScheme = Office2007ColorScheme.Silver;
				Assert.Equal( Color.FromArgb( 242, 242, 242 ).ToArgb(), Office2007ColorTable.Colors.ToolbarGradientLight.ToArgb() );
			}
			finally
			{
				Office2007ColorTable.ColorScheme = old;
			}
		}

		[Fact]
		public void ColorSchemeChangedIsRaisedOnlyWhenTheSchemeChanges()
		{
			Office2007ColorScheme old = Office2007ColorTable.ColorScheme;
			int raised = 0;
			EventHandler handler = delegate { raised++; };
			Office2007ColorTable.ColorSchemeChanged += handler;
			try
			{
				Office2007ColorTable.ColorScheme = Office2007ColorScheme.Black;
				Office2007ColorTable.ColorScheme = Office2007ColorScheme.Black;
				Assert.Equal( old == Office2007ColorScheme.Black ? 0 : 1, raised );
			}
			finally
			{
				Office2007ColorTable.ColorSchemeChanged -= handler;
				Office2007ColorTable.ColorScheme = old;
			}
		}
	}
}
