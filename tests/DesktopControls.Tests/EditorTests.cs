using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace DesktopControls.Tests
{
	/// <summary>
	/// The editors with the values the screens give them: day-of-week combos, gender option sets, pay amounts.
	/// </summary>
	public class EditorTests
	{
		[Fact]
		public void ComboEditorValueIsTheDataValueOfTheSelectedItemAndRaisesValueChanged()
		{
			UltraComboEditor combo = new UltraComboEditor();
			combo.DropDownStyle = DropDownStyle.DropDownList;
			combo.Items.Add( DayOfWeek.Monday );
			combo.Items.Add( DayOfWeek.Tuesday );
			int changes = 0;
			combo.ValueChanged += delegate { changes++; };

			combo.Value = DayOfWeek.Tuesday;

			Assert.Equal( DayOfWeek.Tuesday, combo.Value );
			Assert.Equal( "Tuesday", combo.SelectedItem.DisplayText );
			Assert.Equal( 1, changes );
			Assert.True( combo.IsItemInList( "Monday" ) );
		}

		[Fact]
		public void OptionSetValueFollowsTheCheckedItem()
		{
			UltraOptionSet gender = new UltraOptionSet();
			gender.Items.AddRange( new ValueListItem[] { new ValueListItem( true, "Male" ), new ValueListItem( false, "Female" ) } );
			int changes = 0;
			gender.ValueChanged += delegate { changes++; };

			gender.Value = false;

			Assert.Equal( 1, gender.CheckedIndex );
			Assert.Equal( "Female", gender.CheckedItem.DisplayText );
			Assert.False( (bool)gender.Value );
			Assert.Equal( 1, changes );
		}

		[Fact]
		public void NumberEditorsReturnTheAmountSetAndTheTextTyped()
		{
			UltraCurrencyEditor pay = new UltraCurrencyEditor();
			UltraNumericEditor duration = new UltraNumericEditor();
			duration.NumericType = NumericType.Double;
			duration.MaskInput = "{LOC}-nnnnnnnnnn.nn";

			pay.Value = 1234.5m;
			duration.Text = "2.25";
			duration.Value = duration.Value;

			Assert.Equal( 1234.5m, pay.Value );
			Assert.Equal( 2.25d, duration.Value );
			Assert.Equal( "2.25", duration.Text );
		}

		[Fact]
		public void DateEditorHoldsNullOrADate()
		{
			UltraDateTimeEditor date = new UltraDateTimeEditor();

			date.Value = null;
			Assert.Null( date.Value );
			date.Value = new DateTime( 2026, 1, 1 );
			Assert.Equal( new DateTime( 2026, 1, 1 ), date.Value );
		}
	}
}
