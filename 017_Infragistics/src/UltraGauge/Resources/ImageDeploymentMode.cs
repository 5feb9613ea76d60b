namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// A flag to indicate the deployment mode to use with the gauges
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// The FileSystem mode will have the web server save images to the file system (for which the web
	/// application will need write permissions).  The Session mode will have the web server pack
	/// the image in the Session, which will then retrieve it from a pipe route - GaugeImage.aspx.
	/// This mode requires GaugeImage.aspx to be in the same virtual server as the web form.  Use 
	/// DeploymentScenario.PipeUrl to specify the location if GaugeImage.aspx in not in the same virtual
	/// server as the web form.</para>
	/// 
	/// <para class="note"><b>Note:</b> Control's with the same session will have problems with images in session.
	/// Serializing the grid should clear this out.  If you have (for example) 2 radialgauges in the same
	/// grid session, then their images images will be wrong.  However, if you used to clear the grid session
	/// every time you browsed the grid, then you should be fine.</para>
	/// </remarks>
	public enum ImageDeploymentMode
	{
		/// <summary>
		/// The file system is used to store the images
		/// </summary>
		FileSystem = 0,

		/// <summary>
		/// The session is used to store the images
		/// </summary>
		Session = 1
	}
}
