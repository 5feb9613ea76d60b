using System;
using Infragistics.Win.UltraWinMaskedEdit;
using Xunit;

namespace WinComponents.Tests
{
	public class MaskedEditTests
	{
		[Fact]
		public void DisabledEventIsNotRaisedAndEnabledAgainIsRaised()
		{
			using ( UltraMaskedEdit edit = new UltraMaskedEdit() )
			{
				edit.InputMask = "##-##-##";
				int changes = 0;
				edit.ValueChanged += delegate { changes++; };

				edit.EventManager.SetEnabled( EventIds.ValueChanged, false );
				Assert.False( edit.EventManager.CanFireEvent( EventIds.ValueChanged ) );
				edit.Text = "112233";
				Assert.Equal( 0, changes );

				edit.EventManager.SetEnabled( EventIds.ValueChanged, true );
				edit.Text = "445566";
				Assert.Equal( 1, changes );
				Assert.Equal( "445566", edit.GetText( MaskMode.Raw ) );
			}
		}

	}
}
