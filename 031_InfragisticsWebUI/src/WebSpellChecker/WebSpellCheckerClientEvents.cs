using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.WebUI.WebSpellChecker
{
	/// <summary>
	/// Contains client side events that can be used to monitor WebSpellChecker functionality.
	/// </summary>
	public class WebSpellCheckerClientEvents : WebUI.WebControls.SmartClientEvents
	{
		#region Constructor
		/// <summary>
		/// Internal, so only code in this assembly creates the events object and passes in its
		/// owning control and whether view state is tracked from the start.
		/// </summary>
		internal WebSpellCheckerClientEvents(Object owner, bool trackViewState) : base(owner, trackViewState) {}
		#endregion

		/// <summary>
		/// Gets or sets the client side handler for the GetText event.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_WebSpellCheckerClientEvents_P_GetText")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oWebSpellChecker, oEvent, uncheckedText" )]

		public string GetText
		{
			// An unset handler reads back as an empty string rather than null, which matches the
			// DefaultValue of "" declared above.
			get { return GetValue(clientNames[0], string.Empty); }
			set { SetValue(clientNames[0], value); }
		}

		/// <summary>
		/// Gets or sets the client side handler for the SetText event.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_WebSpellCheckerClientEvents_P_SetText")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oWebSpellChecker, oEvent, checkedText ")]

		public string SetText
		{
			// Index 1 must stay paired with "SetText" in clientNames.
			get { return GetValue(clientNames[1], string.Empty); }
			set { SetValue(clientNames[1], value); }
		}

		/// <summary>
		/// Gets or sets the client side handler for the SpellCheckComplete event.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_WebSpellCheckerClientEvents_P_SpellCheckComplete")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oWebSpellChecker, oEvent, uncheckedText, checkedText")]
		public string SpellCheckComplete
		{
			get { return GetValue(clientNames[2], string.Empty); }
			set { SetValue(clientNames[2], value); }
		}

		/// <summary>
		/// Gets or sets the client side handler for the WordCorrected event.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_WebSpellCheckerClientEvents_P_WordCorrected")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oWebSpellChecker, oEvent, uncheckedWord, checkedWord")]
		public string WordCorrected
		{
			get { return GetValue(clientNames[3], string.Empty); }
			set { SetValue(clientNames[3], value); }
		}

		/// <summary>
		/// Gets or sets the client side handler for the BeforeSpellCheckBegins event.
		/// </summary>
		[DefaultValue("")]
		[LocalizedDescription("LD_WebSpellCheckerClientEvents_P_BeforeSpellCheckBegins")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.WebUI.Design.ClientSideEventArgumentsAttribute("oWebSpellChecker, oEvent, uncheckedText")]
		public string BeforeSpellCheckBegins
		{
			// Index 4 is the last slot; clientNames must hold at least five entries.
			get { return GetValue(clientNames[4], string.Empty); }
			set { SetValue(clientNames[4], value); }
		}

		/// <summary>
		/// Each handler property reads and writes its entry by position in this array, so GetText
		/// uses index 0 through BeforeSpellCheckBegins at index 4. Reordering or inserting a name
		/// here shifts which key every property touches, so the indexes in the accessors must
		/// change with it.
		/// </summary>
		private static readonly string[] clientNames = new string[] { "GetText", "SetText", "SpellCheckComplete", "WordCorrected", "BeforeSpellCheckBegins" };

		/// <summary>
		/// Hands the base class the same array the properties index into, so the names it works
		/// with match the keys the properties store under. The array itself is returned, not a
		/// copy.
		/// </summary>
		protected override string[] GetClientEventNameList()
		{
			return clientNames;
		}
	}
}
