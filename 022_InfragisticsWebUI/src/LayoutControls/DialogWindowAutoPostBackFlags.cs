using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Collection of AutoPostBackFlag properties for each client event.
	/// </summary>
	public class DialogWindowAutoPostBackFlags : ObjectBase
	{
		//IMPORTANT NOTES:
		//when you add new property, you must make the changes below:
		//1. add an offset const (eg. const string MovedID = "M";)
		//2. add a property (eg. AutoPostBackFlag Moved { get...})

		const string WindowStateChangeID = "W";
		/// <summary>
		/// Each key must be unique within this object, since it is the key its value is stored
		/// under.
		/// </summary>
		const string MovedID = "M";
		const string ResizedID = "R";
		
		public DialogWindowAutoPostBackFlags( bool trackViewState ) : base(trackViewState) { }

		/// <summary>
		/// Gets/sets whether a postback should occur when the DialogWindow is moved.     
		/// </summary>
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_DialogWindowAutoPostBackFlags_P_Moved")]
		[DefaultValue( AutoPostBackFlag.Off )]
		public AutoPostBackFlag Moved
		{
			get
			{
                // An unset key reads as 0, which is taken as AutoPostBackFlag.Off, the declared
                // default.
                return (AutoPostBackFlag)GetValue(MovedID, 0);
			}

			set
			{
                SetValue(MovedID, (int)value);
			}
		}

		/// <summary>
		/// Gets/sets whether a postback should occur when the window is resized.
		/// </summary>
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_DialogWindowAutoPostBackFlags_P_Resized")]
		[DefaultValue( AutoPostBackFlag.Off )]
		public AutoPostBackFlag Resized
		{
			get
			{
                return (AutoPostBackFlag)GetValue(ResizedID, 0);
			}

			set
			{
                SetValue(ResizedID, (int)value);
			}
		}

		/// <summary>
		/// Gets/sets whether a postback should occur when the window is maximized, normalized, minimized or closed.
		/// </summary>
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_DialogWindowAutoPostBackFlags_P_WindowStateChange")]
		[DefaultValue( AutoPostBackFlag.Off )]
		public AutoPostBackFlag WindowStateChange
		{
			get
			{
                return (AutoPostBackFlag)GetValue(WindowStateChangeID, 0);
            }

			set
			{
                SetValue(WindowStateChangeID, (int)value);
			}
		}

		/// <summary>
		/// Gets a value indicating if the collection has any properties defined.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				// With no data storage the object counts as empty whatever the properties would
				// return.
				if ( IsDataPossible == false )
					return true;

                // Only the default Off counts as empty, so any other flag makes ToString report
                // data.
                return Moved == AutoPostBackFlag.Off &&
                       Resized == AutoPostBackFlag.Off &&
                       WindowStateChange == AutoPostBackFlag.Off;
			}			
		}

		/// <summary>
		/// Overridden. Returns a string to be displayed at design time.
		/// </summary>
		public override string ToString()
		{
			if ( IsEmpty )
				return string.Empty;

			string s;

			// A missing or empty localized string falls back to the literal text below.
			s = SR.GetString("LD_HasData");

			if (s != null && s.Length > 0)
				return s;
			return "(Has Data)";
		}
	}
}
