namespace Infragistics.WebUI.UltraWebGauge
{
	using System;
	using System.Text;
	using System.Web.UI;
	using System.ComponentModel;
	
	using Infragistics.UltraGauge.Resources;

	/// <summary>
	/// Holds gauge-level client-side events.
	/// </summary>
	public class ClientSideEvents
	{
		/// <summary>
		/// The gauge this holder belongs to. It is set once by the internal constructor and never
		/// changed here.
		/// </summary>
		internal UltraGauge		owner  = null;
		/// <summary>
		/// There is one script name per event. Index order must match the names array and the index
		/// used by each property: 0 initialize, 1 click, 2 dblclick, 3 mousedown, 4 mouseup, 5
		/// mousemove, 6 mouseover, 7 mouseout. Every slot starts as an empty string, never null.
		/// </summary>
		internal string[]		values = new string[] { 
				String.Empty, String.Empty, String.Empty, String.Empty, 
				String.Empty, String.Empty,	String.Empty, String.Empty};

		/// <summary>
		/// These are the event names in the same order as values. Both arrays must grow or shrink
		/// together, or a name would pair with the wrong handler.
		/// </summary>
		internal static readonly string[] names = new string[] { 
			"initialize", "click", "dblclick", "mousedown", 
			"mouseup", "mousemove", "mouseover", "mouseout"};

		/// <summary>
		/// Only internal code can create the holder, so each one is tied to a gauge.
		/// </summary>
		internal ClientSideEvents( UltraGauge owner ) { this.owner = owner; }
		
		#region Helpers

		/// <summary> Tells whether the client side event holder is empty.  </summary>
		[Browsable(false), DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Hidden )]
		public bool IsEmpty
		{
			get
			{
				// Reading Length on every slot is safe only because the setters and Reset never
				// store null.
				for (int x=0; x<this.values.Length; x++)
				{
					// Any non-empty handler makes the holder non-empty. Whitespace alone still
					// counts as data.
					if (this.values[x].Length>0)
						return false;
				}
				return true;
			}
		}

		/// <summary> Clears all values </summary>
		public void Reset() 
		{ 
			// Empty strings are restored rather than nulls, keeping IsEmpty and the getters
			// null-free.
			for ( int i=0; i<values.Length; i++ ) 
				values[i] = String.Empty; 
		}

		/// <summary> Returns a string that has some data </summary>
		public override string ToString() 
		{ 
			// An empty result lets the property grid show nothing for an unset holder. Otherwise a
			// localized marker string is shown.
			if (IsEmpty) 
				return String.Empty; 

			// Returns a fixed resource text rather than listing handlers, so the grid shows only
			// that something is set.
			return SR.GetString( "ToString_HasData" ); 
		}

		#endregion // Helpers


		#region Initialize

		/// <summary>
		/// Name of client-side script to be run when gauge is fully initialized. For event data, the gauge object is available via oGauge argument.
		/// </summary>
		[
		LocalizedDescription("LC_ClientSideEvents_P_Initialize"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Infragistics.WebUI.Design.ClientSideEventArguments("oGauge"),
		Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v" + ThisAssembly.AssemblyFileMajorVersion + "." + ThisAssembly.AssemblyFileMinorVersion + ", Version=" + ThisAssembly.Version + ", Culture=neutral, PublicKeyToken=" + Infragistics.Shared.AssemblyRef.InfragisticsPublicKey,typeof(System.Drawing.Design.UITypeEditor))
		]
		public string Initialize
		{
			// Slot 0 pairs with "initialize" in names.
			get{ return this.values[0]; }
			// Null is stored as an empty string. This keeps IsEmpty from failing and matches the
			// empty DefaultValue, so no value is written when cleared.
			set{ this.values[0] = (value == null) ? String.Empty : value; }
		}

		#endregion // Initialize

		#region Click

		/// <summary>
		/// Name of client-side script to be run when gauge is clicked. For event data, the gauge object is available via oGauge argument and the click Coordinates are available via oEvent,x and y arguments.
		/// </summary>
		[
		LocalizedDescription("LC_ClientSideEvents_P_Click"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Infragistics.WebUI.Design.ClientSideEventArguments("oGauge,oEvent,x,y"),
		Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v" + ThisAssembly.AssemblyFileMajorVersion + "." + ThisAssembly.AssemblyFileMinorVersion + ", Version=" + ThisAssembly.Version + ", Culture=neutral, PublicKeyToken=" + Infragistics.Shared.AssemblyRef.InfragisticsPublicKey,typeof(System.Drawing.Design.UITypeEditor))
		]
		public string Click
		{
			// Slot 1 pairs with "click" in names.
			get{ return this.values[1]; }
			// Null becomes empty, as with every handler slot.
			set{ this.values[1] = (value == null) ? String.Empty : value; }
		}

		#endregion // Click

		#region DblClick

		/// <summary>
		/// Name of client-side script to be run when gauge is double clicked. For event data, the gauge object is available via oGauge argument and the click Coordinates are available via oEvent,x and y arguments.
		/// </summary>
		[
		LocalizedDescription("LC_ClientSideEvents_P_DblClick"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Infragistics.WebUI.Design.ClientSideEventArguments("oGauge,oEvent,x,y"),
		Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v" + ThisAssembly.AssemblyFileMajorVersion + "." + ThisAssembly.AssemblyFileMinorVersion + ", Version=" + ThisAssembly.Version + ", Culture=neutral, PublicKeyToken=" + Infragistics.Shared.AssemblyRef.InfragisticsPublicKey,typeof(System.Drawing.Design.UITypeEditor))
		]
		public string DblClick
		{
			// Slot 2 pairs with "dblclick" in names.
			get{ return this.values[2]; }
			// Null becomes empty, as with every handler slot.
			set{ this.values[2] = (value == null) ? String.Empty : value; }
		}


		#endregion // DblClick

		#region MouseDown

		/// <summary>
		/// Name of client-side script to be run when a mouse button is pressed over gauge. For event data, the gauge object is available via oGauge argument and the language event object is available via oEvent argument.
		/// </summary>
		[
		LocalizedDescription("LC_ClientSideEvents_P_MouseDown"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Infragistics.WebUI.Design.ClientSideEventArguments("oGauge,oEvent,x,y"),
		Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v" + ThisAssembly.AssemblyFileMajorVersion + "." + ThisAssembly.AssemblyFileMinorVersion + ", Version=" + ThisAssembly.Version + ", Culture=neutral, PublicKeyToken=" + Infragistics.Shared.AssemblyRef.InfragisticsPublicKey,typeof(System.Drawing.Design.UITypeEditor))
		]
		public string MouseDown
		{
			// Slot 3 pairs with "mousedown" in names.
			get{ return this.values[3]; }
			// Null becomes empty, as with every handler slot.
			set{ this.values[3] = (value == null) ? String.Empty : value; }
		}


		#endregion // MouseDown

		#region MouseUp

		/// <summary>
		/// Name of client-side script to be run when a mouse button is released over gauge. For event data, the gauge object is available via oGauge argument and the language event object is available via oEvent argument.
		/// </summary>
		[
		LocalizedDescription("LC_ClientSideEvents_P_MouseUp"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Infragistics.WebUI.Design.ClientSideEventArguments("oGauge,oEvent,x,y"),
		Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v" + ThisAssembly.AssemblyFileMajorVersion + "." + ThisAssembly.AssemblyFileMinorVersion + ", Version=" + ThisAssembly.Version + ", Culture=neutral, PublicKeyToken=" + Infragistics.Shared.AssemblyRef.InfragisticsPublicKey,typeof(System.Drawing.Design.UITypeEditor))
		]
		public string MouseUp
		{
			// Slot 4 pairs with "mouseup" in names.
			get{ return this.values[4]; }
			// Null becomes empty, as with every handler slot.
			set{ this.values[4] = (value == null) ? String.Empty : value; }
		}


		#endregion // MouseUp

		#region MouseMove

		/// <summary>
		/// Name of client-side script to be run when the mouse pointer moves over gauge. For event data, the gauge object is available via oGauge argument and the language event object is available via oEvent argument.
		/// </summary>
		[
		LocalizedDescription("LC_ClientSideEvents_P_MouseMove"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Infragistics.WebUI.Design.ClientSideEventArguments("oGauge,oEvent,x,y"),
		Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v" + ThisAssembly.AssemblyFileMajorVersion + "." + ThisAssembly.AssemblyFileMinorVersion + ", Version=" + ThisAssembly.Version + ", Culture=neutral, PublicKeyToken=" + Infragistics.Shared.AssemblyRef.InfragisticsPublicKey,typeof(System.Drawing.Design.UITypeEditor))
		]
		public string MouseMove
		{
			// Slot 5 pairs with "mousemove" in names.
			get{ return this.values[5]; }
			// Null becomes empty, as with every handler slot.
			set{ this.values[5] = (value == null) ? String.Empty : value; }
		}

		#endregion // MouseMove

		#region MouseOver

		/// <summary>
		/// Name of client-side script to be run when mouse pointer is over gauge. For event data, the gauge object is available via oGauge argument and the language event object is available via oEvent argument.
		/// </summary>
		[
		LocalizedDescription("LC_ClientSideEvents_P_MouseOver"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Infragistics.WebUI.Design.ClientSideEventArguments("oGauge,oEvent,x,y"),
		Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v" + ThisAssembly.AssemblyFileMajorVersion + "." + ThisAssembly.AssemblyFileMinorVersion + ", Version=" + ThisAssembly.Version + ", Culture=neutral, PublicKeyToken=" + Infragistics.Shared.AssemblyRef.InfragisticsPublicKey,typeof(System.Drawing.Design.UITypeEditor))
		]
		public string MouseOver
		{
			// Slot 6 pairs with "mouseover" in names.
			get{ return this.values[6]; }
			// Null becomes empty, as with every handler slot.
			set{ this.values[6] = (value == null) ? String.Empty : value; }
		}

		#endregion // MouseOver

		#region MouseOut

		/// <summary>
		/// Name of client-side script to be run when mouse pointer leaves gauge. For event data, the gauge object is available via oGauge argument and the language event object is available via oEvent argument.
		/// </summary>
		[
		LocalizedDescription("LC_ClientSideEvents_P_MouseOut"),
		DefaultValue(""),
		NotifyParentProperty(true),
		Infragistics.WebUI.Design.ClientSideEventArguments("oGauge,oEvent,x,y"),
		Editor("Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v" + ThisAssembly.AssemblyFileMajorVersion + "." + ThisAssembly.AssemblyFileMinorVersion + ", Version=" + ThisAssembly.Version + ", Culture=neutral, PublicKeyToken=" + Infragistics.Shared.AssemblyRef.InfragisticsPublicKey,typeof(System.Drawing.Design.UITypeEditor))
		]
		public string MouseOut
		{
			// Slot 7 is the last slot and pairs with "mouseout" in names. A new event needs a
			// ninth slot in both arrays.
			get{ return this.values[7]; }
			// Null becomes empty, as with every handler slot.
			set{ this.values[7] = (value == null) ? String.Empty : value; }
		}


		#endregion // MouseOut

	}
}
