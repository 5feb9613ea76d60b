// Stand-in for the Infragistics.Win.UltraWinProgressBar library (outside code no registry serves), written from
// its callers on the standard ProgressBar.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
	/// <summary>
	/// A progress bar.
	/// </summary>
	public class UltraProgressBar : ProgressBar
	{
		private PercentSettingsCollection percentSettings = new PercentSettingsCollection();

		public PercentSettingsCollection PercentSettings { get { return this.percentSettings; } }

		public bool SupportThemes { get; set; }

		/// <summary>
		/// Moves the bar on by the amount (not past Maximum).
		/// </summary>
		public void IncrementValue( int amount )
		{
			this.Value = Math.Min( this.Maximum, Math.Max( this.Minimum, this.Value + amount ) );
		}
	}

	/// <summary>
	/// The fill settings from given percentages on.
	/// </summary>
	public class PercentSettingsCollection
	{
		private List<PercentSetting> list = new List<PercentSetting>();

		public int Count { get { return this.list.Count; } }

		public void Add( PercentSetting setting ) { this.list.Add( setting ); }
	}

	/// <summary>
	/// The fill appearance from a percentage on.
	/// </summary>
	public class PercentSetting
	{
		public decimal Percent { get; set; }
		public Infragistics.Win.Appearance FillAppearance { get; set; }
	}
}
