/*
 * Exposes the day view's client-side event handlers as string properties, each stored through the
 * base class's GetValue and SetValue under a fixed lowercase event name. Every property reads and
 * writes by index into clientNames, and GetClientEventNameList returns that same array, so the
 * properties and the base class share one name table whose order fixes which property maps to
 * which client event. A handler that was never set reads back as an empty string.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Defines the client events for the WebDayView.
	/// </summary>
	public class WebDayViewClientEvents : Infragistics.WebUI.WebControls.SmartClientEvents
	{
		/// <summary>
		/// Internal, so only code in this assembly creates instances; owner and trackViewState pass
		/// unchanged to the base constructor.
		/// </summary>
		internal WebDayViewClientEvents( object owner, bool trackViewState ) : base( owner, trackViewState )
		{
		}

		/// <summary>
		/// Bound to clientNames[0] ("initialize"); DefaultValue("") matches the empty string the
		/// getter returns when nothing is stored, so an unset handler counts as the default value.
		/// </summary>
		[LocalizedDescription("LC_WebDayViewClientEvents_P_Initialize")]
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDayView")]
		[NotifyParentProperty(true)]
		public string Initialize
		{
			get
			{
				// Falls back to string.Empty rather than null, so callers can test for an unset
				// handler with a length check.
				return this.GetValue( clientNames[0], string.Empty);
			}
			set
			{
				this.SetValue( clientNames[0], value);
			}
		}

		/// <summary>
		/// NavigateNext and NavigatePrevious use indexes 1 and 2; swapping those entries in
		/// clientNames would route each handler to the other event.
		/// </summary>
		[LocalizedDescription("LC_WebDayViewClientEvents_P_NavigateNext")]
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDayView, oEvent, numberOfDays")]
		[NotifyParentProperty(true)]
		public string NavigateNext
		{
			get
			{
				return this.GetValue( clientNames[1], string.Empty);
			}
			set
			{
				this.SetValue( clientNames[1], value);
			}
		}
		
		[LocalizedDescription("LC_WebDayViewClientEvents_P_NavigatePrevious")]
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDayView, oEvent, numberOfDays")]
		[NotifyParentProperty(true)]
		public string NavigatePrevious
		{
			get
			{
				return this.GetValue( clientNames[2], string.Empty);
			}
			set
			{
				this.SetValue( clientNames[2], value);
			}
		}
		
		/// <summary>
		/// Click, DblClick, MouseDown and MouseUp take indexes 3 to 6, in the same order as the
		/// array.
		/// </summary>
		[LocalizedDescription("LC_WebDayViewClientEvents_P_Click")]
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDayView, oEvent, element")]
		[NotifyParentProperty(true)]
		public string Click
		{
			get
			{
				return this.GetValue( clientNames[3], string.Empty);
			}
			set
			{
				this.SetValue( clientNames[3], value);
			}
		}

		[LocalizedDescription("LC_WebDayViewClientEvents_P_DblClick")]
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDayView, oEvent, element")]
		[NotifyParentProperty(true)]
		public string DblClick
		{
			get
			{
				return this.GetValue( clientNames[4], string.Empty);
			}
			set
			{
				this.SetValue( clientNames[4], value);
			}
		}
		
		
		[LocalizedDescription("LC_WebDayViewClientEvents_P_MouseDown")]
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDayView, oEvent, element")]
		[NotifyParentProperty(true)]
		public string MouseDown
		{
			get
			{
				return this.GetValue( clientNames[5], string.Empty);
			}
			set
			{
				this.SetValue( clientNames[5], value);
			}
		}
		
		[LocalizedDescription("LC_WebDayViewClientEvents_P_MouseUp")]
		[DefaultValue("")]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDayView, oEvent, element")]
		[NotifyParentProperty(true)]
		public string MouseUp
		{
			get
			{
				return this.GetValue( clientNames[6], string.Empty);
			}
			set
			{
				this.SetValue( clientNames[6], value);
			}
		}
		
		/// <summary>
		/// Order is significant: each property indexes into this array, and the same array goes to
		/// the base class, so inserting a name anywhere but the end shifts every later property
		/// onto the wrong event.
		/// </summary>
		private static readonly string[] clientNames = new string[]
		{   
			"initialize", "navigatenext", "navigateprevious", "click", "dblclick", "mousedown", "mouseup"
		};

		/// <summary>
		/// Returns the shared static array itself, not a copy, so every instance hands out the same
		/// array.
		/// </summary>
		protected override string[] GetClientEventNameList()
		{
			return clientNames;
		}
	}
}
