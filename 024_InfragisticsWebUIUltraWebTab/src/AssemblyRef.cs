#region Using directives
using System;
#endregion



namespace Infragistics.WebUI.UltraWebTab
{
	/// <summary>
	/// AssemblyRef class.
	/// </summary>
	internal class AssemblyRef
	{		
		/// <summary>
		/// Every assembly-qualified name below appends this string. The type loader matches
		/// version, culture and key token, so all of these names must change together.
		/// </summary>
		private const string AssemblyVersionString = "Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		/// Design namespace.
		/// </summary>
		public const string Design   = "Pelvalio.WebUI.Design.v8.3, " + 
			AssemblyVersionString;

		/// <summary>
		/// Designer type.
		/// </summary>
		public const string Designer = "Infragistics.WebUI.UltraWebTab.Design.UltraTabDesigner, " + AssemblyFileName + ".Design, " +  
			AssemblyVersionString;

		/// <summary>
		/// Holder of the assembly file name.
		/// </summary>
		public const string AssemblyFileName = "Pelvalio.WebUI.UltraWebTab.v8.3";
			


		/// <summary>
		/// Name of the style editor class.
		/// </summary>
		public const string DesignAssemblyRef = Design;

		public const string StyleEditor = "Infragistics.WebUI.Design.StyleEditor, " + Design;

		/// <summary>
		/// Name of the Designtime resources
		/// </summary>
		public const string BaseResourceName = "Infragistics.WebUI.UltraWebTab.Strings";


	} // [/AssemblyRef]
} // [/namespace]
