using System;
using System.Web;
using System.Web.UI; 
using System.Web.UI.WebControls;
using Infragistics.WebUI;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.UltraWebGrid;
using System.Security.Permissions;
using System.Drawing.Design;


namespace Infragistics.WebUI.WebCombo
{
	/// <summary>
	/// DO NOT ALTER THIS FILE!!! THIS FILE WAS BUILT FOR YOU BY OUR BUILD PROCESS!!!
	/// DO NOT ALTER THIS FILE!!! THIS FILE WAS BUILT FOR YOU BY OUR BUILD PROCESS!!!
	/// DO NOT ALTER THIS FILE!!! THIS FILE WAS BUILT FOR YOU BY OUR BUILD PROCESS!!!
	/// </summary>
	class AssemblyRef
	{
/// <summary>
/// Every reference string below ends with this suffix, so the version and token must match the
/// assemblies that are actually deployed.
/// </summary>
private const string AssemblyVersionString = "Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		
		public const string DesignerAssembly  = "Pelvalio.WebUI.WebCombo.v8.3.Design, " + AssemblyVersionString;
		
		public const string GridDesignerAssembly = "Pelvalio.WebUI.UltraWebGrid.v8.3.Design, " + AssemblyVersionString;

		public const string Design = "Pelvalio.WebUI.Design.v8.3, " + AssemblyVersionString;

		/// <summary>
		/// A type name qualified by its assembly, unlike the bare assembly names above. Design-time
		/// editors load it by this name.
		/// </summary>
		public const string StyleEditor = "Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, " + AssemblyVersionString;

		public const string AssemblyFileName = "Pelvalio.WebUI.WebCombo.v8.3";

		public const string BaseResourceName = "Infragistics.WebUI.WebCombo.Strings";
	}
}
