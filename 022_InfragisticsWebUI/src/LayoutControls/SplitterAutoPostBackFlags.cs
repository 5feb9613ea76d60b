using System.Web.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	#region SplitterAutoPostBackFlags

	/// <summary>
	/// Webcontrol properties class that exposes in the form of properties, the auto post back behavior of the splitter control when the pane(s) gets collapsed or expanded or when the splitter bar gets changed.
	/// </summary>
	public class SplitterAutoPostBackFlags : ObjectBase
	{
		#region Private Vars

		/// <summary>
		/// Short keys used for view-state storage; changing one stops saved values from loading.
		/// </summary>
		private const string CollapsedID = "C";
		private const string ExpandedID = "E";
		private const string SplitterBarPositionChangedID = "P";

		#endregion // Private Vars

		#region Constructor
		/// <summary>
		/// Initializes a new <see cref="SplitterAutoPostBackFlags"/>
		/// </summary>
		/// <param name="trackViewState">Specifies whether this instance should track its view state changes.</param>
		public SplitterAutoPostBackFlags(bool trackViewState)
			: base(trackViewState)
		{
		}
		#endregion //Constructor

		#region Collapsed

		/// <summary>
		/// The flag that determines whether a postback should occur when the splitter pane collapses.
		/// </summary>
		[LocalizedDescription("LD_SplitterAutoPostBackFlags_P_Collapsed")]
		[NotifyParentProperty(true)]
		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag Collapsed
		{
			get
			{
				// The flag is stored as an int, so Off must stay the default on both get and set.
				return (AutoPostBackFlag)this.GetValue(SplitterAutoPostBackFlags.CollapsedID, (int)AutoPostBackFlag.Off);
			}
			set
			{
				this.SetValue(SplitterAutoPostBackFlags.CollapsedID, (int)value);
			}
		}

		#endregion Collapsed

		#region Expanded

		/// <summary>
		/// The flag that determines whether a postback should occur when the splitter pane is expanded.
		/// </summary>
		[LocalizedDescription("LD_SplitterAutoPostBackFlags_P_Expanded")]
		[NotifyParentProperty(true)]
		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag Expanded
		{
			get
			{
				return (AutoPostBackFlag)this.GetValue(SplitterAutoPostBackFlags.ExpandedID, (int)AutoPostBackFlag.Off);
			}
			set
			{
				this.SetValue(SplitterAutoPostBackFlags.ExpandedID, (int)value);
			}
		}

		#endregion Expanded

		#region SplitterBarPositionChanged

		/// <summary>
		/// The flag that determines whether a postback should occur when the splitter bar position changes.
		/// </summary>
		[LocalizedDescription("LD_SplitterAutoPostBackFlags_P_SplitterBarPositionChanged")]
		[NotifyParentProperty(true)]
		[DefaultValue(AutoPostBackFlag.Off)]
		public AutoPostBackFlag SplitterBarPositionChanged
		{
			get
			{
				return (AutoPostBackFlag)this.GetValue(SplitterAutoPostBackFlags.SplitterBarPositionChangedID, (int)AutoPostBackFlag.Off);
			}
			set
			{
				this.SetValue(SplitterAutoPostBackFlags.SplitterBarPositionChangedID, (int)value);
			}
		}

		#endregion SplitterBarPositionChanged

		#region IsEmpty Property

		/// <summary>
		/// Indicates if there is any data in this collection of Auto Post Back flags. Used by serialization
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// When the object cannot hold data, it always counts as empty, whatever the flags
				// say.
				if (this.IsDataPossible == false)
					return true;

				// Empty only when all three flags are Off, so any flag that is not Off gets
				// persisted.
				return this.Collapsed == AutoPostBackFlag.Off && this.Expanded == AutoPostBackFlag.Off && this.SplitterBarPositionChanged == AutoPostBackFlag.Off;
			}
		}

		#endregion //IsEmpty Property

		#region ToString

		/// <summary>
		/// Returns a string equivalent.
		/// </summary>
		/// <returns>The string equivalent of this instance.</returns>
		public override string ToString()
		{
			if (this.IsEmpty)
				return string.Empty;
			else
			{
				// Get localized string
				string hasData = SR.GetString("LD_HasData");
				// Falls back to a fixed English text when the localized resource is missing or
				// empty.
				return hasData == null || hasData.Length == 0
					? "(Has Data)"
					: hasData;
			}
		}

		#endregion //ToString

	}

	#endregion // SplitterAutoPostBackFlags
}
