namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Specifies the client browser environment.
	/// </summary>
	public enum BrowserTarget
	{

		/// <summary>
		/// Indicates the browser is a supported "up level." Internet Explorer 6.0 or higher is the suported "up level" browser.
		/// </summary>
		UpLevel,

		/// <summary>
		/// Indicates the browser will be treated as a "down level," HTML-only version. Netscape 6 and Internet Explorer versions under 6.0 are down level browsers.
		/// </summary>
		DownLevel,

		/// <summary>
		/// Specifies the user's browser type determines the behavior (Internet Explorer 6.0 and higher = UpLevel; under 6.0 = DownLevel).
		/// </summary>
		Auto
	}
}
