namespace Infragistics.WebUI.UltraWebGauge
{
	using System;


	/// <summary>
	/// Summary description for AssemblyRef.
	/// </summary>
	internal class AssemblyRef
	{
		/// <summary>
		/// Prefix of the design-time assembly names built below; changing it changes which
		/// assemblies the editors load by name.
		/// </summary>
		internal const string AssemblyPrefix = "Pelvalio";
		private const string AssemblyVersionString        = "Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";


		// other assemblies referenced by the UltraWebGauge s
		//-----------------
		public const string GaugeDesignDll = AssemblyPrefix+".WebUI.UltraGauge.v8.3.Design, " + AssemblyVersionString;
		//-----------------


		// resource names for the UltraWebGauge s
		//---------------
		public const string StringsResourceName = "Infragistics.WebUI.UltraWebGauge.Core.Strings";

		/// <summary>
		/// The script resource name is namespace plus file name; it must match the embedded
		/// resource's full name exactly.
		/// </summary>
		private const string JavaScriptNamespace = @"Infragistics.WebUI.UltraWebGauge.js." ;
		public const string JavaScriptResource   = JavaScriptNamespace + "ig_webGauge.js";
		//---------------



		// *****************************************************
		// ** Design related references
		public const string Design = AssemblyPrefix + ".WebUI.Design.v8.3, " +
			AssemblyVersionString ;

		/// <summary>
		/// Type name followed by its assembly-qualified name, as used for editor attributes
		/// resolved by name.
		/// </summary>
		public const string ClientSideEventEditor =
			"Infragistics.WebUI.Design.ClientSideEventEditor, " +
			Design ;

		// ** end Design related references
		// *****************************************************

		private AssemblyRef()
		{
		}
	}
}
