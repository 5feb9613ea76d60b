/*
 * Holds constant assembly-qualified names of design-time assemblies and types, so attributes can
 * name them as strings without referencing those assemblies. Each name appends one shared version,
 * culture and key-token suffix, so changing that suffix updates them all; being const, the
 * combined strings are fixed at compile time.
 */
using System;
using System.ComponentModel;

/// <summary>
/// Class to hold references to Pelvalio.WebUI.Design that should not have any dependancy.
/// </summary>
internal class AssemblyRef
{
    /// <summary>
    /// These strings resolve only if this suffix matches the identity of the deployed design
    /// assemblies exactly.
    /// </summary>
    private const string AssemblyVersionString = "Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";


	public const string Design = "Pelvalio.WebUI.Design.v8.3, " + AssemblyRef.AssemblyVersionString;
	public const string DesignDLL = "Pelvalio.WebUI.WebDataInput.v8.3.Design, " + AssemblyRef.AssemblyVersionString;
	
	public const string Designer = "Infragistics.WebUI.WebDataInput.Design.WebTextEditDesigner, Pelvalio.WebUI.WebDataInput.v8.3.Design, " + AssemblyRef.AssemblyVersionString;
	public const string ImageButtonDesigner = "Infragistics.WebUI.WebDataInput.Design.WebImageButtonDesigner, Pelvalio.WebUI.WebDataInput.v8.3.Design, " + AssemblyRef.AssemblyVersionString;

	public const string StyleEditor = "Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, " + AssemblyRef.AssemblyVersionString;
	
	public const string MaskEditor = "Infragistics.WebUI.WebDataInput.MaskUITypeEditor, Pelvalio.WebUI.WebDataInput.v8.3.Design, " + AssemblyRef.AssemblyVersionString;
	public const string DateFormatEditor = "Infragistics.WebUI.WebDataInput.DateFormatUITypeEditor, Pelvalio.WebUI.WebDataInput.v8.3.Design, " + AssemblyRef.AssemblyVersionString;
	

    // resource support
	public const string BaseResourceName = "Infragistics.WebUI.WebDataInput.Strings";
}
