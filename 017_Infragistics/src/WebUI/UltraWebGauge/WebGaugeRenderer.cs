/*
 * Renders an UltraGauge as web output. RenderContents maps the image folder, picks file-system or
 * session deployment, asks the gauge to update its image, and writes an img tag or an error div,
 * followed by the post-data field. Render builds the comma-separated property string that the
 * client uses for refreshes: the image URL, then any marker values and digital text, then the
 * refresh interval. Both paths call gauge.UpdateImage with the path returned by GetMappedPath.
 */
#region Using directives

using System;
using System.Web.UI;
using System.Text;
using Infragistics.UltraGauge.Resources;
using System.Collections;
using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Util;
using System.IO;

#endregion Using directives

namespace Infragistics.WebUI.UltraWebGauge
{

	internal class WebGaugeRenderer : SmartRenderer
	{
		#region Constructor

		public WebGaugeRenderer(UltraGauge gauge, WebAgent webAgent)
			: base(gauge, webAgent) { }

		#endregion Constructor

		#region Gauge

		/// <summary>
		/// Casts smartWebControl to UltraGauge, so this is null when the control is of another
		/// type.
		/// </summary>
		private UltraGauge Gauge { get { return this.smartWebControl as UltraGauge; } }

		#endregion Gauge

		#region RenderCount

		/// <summary>
		/// Counts renderings; RenderContents increments it only when the output is not a null
		/// rendering.
		/// </summary>
		internal int RenderCount
		{
			get{return this._RenderCount;}
			set{this._RenderCount = value;}
		}

		private int _RenderCount;

		#endregion RenderCount

		#region internal const ERROR
		/// <summary>
		/// Sentinel mapped-path value; RenderContents compares GetMappedPath against it to detect a
		/// mapping failure.
		/// </summary>
		internal const string ERROR		= "ERROR";
		#endregion //internal const ERROR

		#region GetMappedPath
		private string GetMappedPath()
		{
			return this.Gauge.GetMappedPath();
		}
		#endregion //GetMappedPath
		#region RenderControlScript

		/// <summary>
		/// The setRefreshInterval call on the client object "o" + ClientID is added only when the
		/// interval is positive and the base method returned a builder.
		/// </summary>
		public override System.Text.StringBuilder RenderControlScript(string className)
		{
			StringBuilder sb = base.RenderControlScript(className);

			if (null != this.Gauge && this.Gauge.RefreshInterval > 0 && null != sb)
			{
				string clientObjName = "o" + this.Gauge.ClientID;

				sb.Append(clientObjName).Append(".setRefreshInterval(").Append(this.Gauge.RefreshInterval).Append(");");
			}

			return sb;
		}

		#endregion //RenderControlScript
		#region Render

		/// <summary>
		/// Each marker becomes one line of the form "r|gauge|scale|marker|value" (radial) or
		/// "l|..." (linear). The value goes through its type converter as an invariant string, so
		/// the culture cannot change decimal separators. Lines are joined with '\n'.
		/// </summary>
		internal StringWriter Render(Hashtable context)
		{
			UltraGauge gauge = this.Gauge;

			// mark the gauge with the appropriate image size
			string imageUrl = gauge.UpdateImage(this.GetMappedPath(), gauge.GetRunTimeImageSize());

			ArrayList propertyList = new ArrayList();
			propertyList.Add(imageUrl);

			StringBuilder dynamicStates = new StringBuilder();

			GaugeCollection gauges = gauge.Gauges;

			for (int i = 0; i < gauges.Count; i++)
			{
				Gauge g = gauges[i];

				RadialGauge rg = g as RadialGauge;

				if (null != rg)
				{
					// write the scales
					for (int j = 0; j < rg.Scales.Count; j++)
					{
						RadialGaugeMarkerCollection markers = rg.Scales[j].Markers;

						for (int k = 0; k < markers.Count; k++)
						{

							string markerState = System.ComponentModel.TypeDescriptor.GetProperties(markers[k])["Value"].Converter.ConvertToInvariantString(markers[k].Value);

							// A newline is added only once an earlier entry exists; every entry is
							// longer than one character.
							if (dynamicStates.Length > 1)
								dynamicStates.Append('\n');

							dynamicStates.Append("r").Append('|').Append(i).Append('|').Append(j).Append('|').Append(k).Append('|').Append(markerState);
						}
					}
				}

				LinearGauge lg = g as LinearGauge;

				if (null != lg)
				{
					// write the scales
					for (int j = 0; j < lg.Scales.Count; j++)
					{
						LinearGaugeMarkerCollection markers = lg.Scales[j].Markers;

						for (int k = 0; k < markers.Count; k++)
						{

							string markerState = System.ComponentModel.TypeDescriptor.GetProperties(markers[k])["Value"].Converter.ConvertToInvariantString(markers[k].Value);

							if (dynamicStates.Length> 1)
								dynamicStates.Append('\n');

							dynamicStates.Append("l").Append('|').Append(i).Append('|').Append(j).Append('|').Append(k).Append('|').Append(markerState);
						}
					}
				}


				DigitalGauge dg = g as DigitalGauge;

				if (null != dg)
				{
					// Digital text becomes "d|gauge|text". Any '|' is replaced with "<split>" and
					// newlines with spaces, so the text cannot break the field or line separators.
					if (dg.Text != null)
					{
						if (dynamicStates.Length > 1)
							dynamicStates.Append('\n');

						// the text must be replaced to account for the split character and newlines
						dynamicStates.Append("d").Append('|').Append(i).Append('|').Append(dg.Text.Replace(@"|", "<split>").Replace('\n', ' '));
					}
				}
			}

			// The state block is added only when at least one entry was written.
			if (dynamicStates.Length > 2)
				propertyList.Add(dynamicStates.ToString());

			// always write the refresh rate
			propertyList.Add("aR|" + gauge.RefreshInterval);

			// get the property list
			StringBuilder props = new StringBuilder();
			// RenderControlProperties follows each property with a comma; the next line removes
			// the final comma. If props held no comma, LastIndexOf would return -1 and Remove
			// would throw.
			this.RenderControlProperties(propertyList, props);

			// strip the last comma character from the list
			props.Remove(props.ToString().LastIndexOf(@","), 1);

			return new StringWriter(props);
		}


		#endregion //Render



		#region RenderClientEvents
		/// <summary>
		/// Writes client events as [["name","handler",false],...] followed by a comma. Only events
		/// with a non-empty handler are written, and each name is paired with its handler by array
		/// index.
		/// </summary>
		protected override void RenderClientEvents(ArrayList propertyList, StringBuilder buffer)
		{
			buffer.Append("[");

			ClientSideEvents cse = this.Gauge.ClientSideEvents;
			int index = -1;
			bool needsComma = false;

			while ( ++index < cse.values.Length)
			{
				if ( cse.values[index].Length > 0 )
				{
					buffer.Append( needsComma ? @",[""" : @"[""" );
					buffer.Append( ClientSideEvents.names[index]).Append(@""",""").Append(cse.values[index]).Append(@""",").Append("false]");
					needsComma = true;
				}
			}
			buffer.Append("],");
		}
		#endregion RenderClientEvents
		#region RenderContents
		/// <summary>
		/// Any error stops image output and is written inside a div. In design mode the post-data
		/// field is left out.
		/// </summary>
		public override void RenderContents(HtmlTextWriter output)
		{
			base.RenderContents(output);

			// Keep a local copy of the mapped path because now
			// we need to consider a couple of different logic
			// to determine this value.
			string mappedPath = GetMappedPath();

			UltraGauge gauge = this.Gauge;

			// check for NullRendering
			if (ClientScript.IsNullRendering(gauge, output))
				this.IsNullRendering = true;
			else
				this.RenderCount += 1;

			// Stays null while no error has occurred; each later step runs only in that case.
			string err = null;

			// Unable to map to filepath...error.
			//
			if (mappedPath == ERROR)
			{
				err = SR.GetString("SR_Web_MapPathError");

				if (err == null)
					err = "Unable to map to FilePath.  Please ensure that either Page or Context are available to the control.";
			}

			string url = null;

			// assume no error
			if (err == null)
			{
				// FileSystem mode needs the mapped directory to exist. Session mode updates the
				// image only when Page and Session are available; otherwise url stays null.
				switch (gauge.DeploymentScenario.Mode)
				{
				case (ImageDeploymentMode.FileSystem):
					{
						if (!Directory.Exists(mappedPath))
						{
							err = SR.GetString("SR_FilePath_DoesNotExist");

							if (err == null)
								err = "Unable to find directory {0}.  Please ensure that this folder exists so that gauge images can be saved there.  To change the folder's location, use the DeploymentScenario.FilePath property.";

							// The message's {0} placeholder receives the mapped path.
							err = string.Format(err, mappedPath);
						} 
						else
							url = gauge.UpdateImage(mappedPath, gauge.GetRunTimeImageSize());

						break;
					}
				case (ImageDeploymentMode.Session):
					{
						// Session based deployment, but it's an error to use session with design time
						//
						if (this.Page != null && this.Page.Session != null)
						{
							// Sessions are valid in runtime only
							url = gauge.UpdateImage(mappedPath, gauge.GetRunTimeImageSize());
						}
						break;
					}
				}
			}		

			// A URL counts as rendered only when it is longer than one character.
			if (url != null && url.Length > 1)
			{
				output.Write("<img src=\"");
				output.Write( url );
				output.Write( "\"");

				Hashtable context = new Hashtable();

				output.Write(" alt=\""); 
				// Alt text comes from ImageAltFormatString, with keywords replaced using an empty
				// context.
				output.Write(LabelFormatter.ReplaceKeywords(gauge, context, gauge.ImageAltFormatString));
				output.Write("\"");
				output.Write( gauge.GetCommonProps( false , /* includeSpan */ false /* include border */) );
				output.WriteLine(" />");
			}
			else if (err == null)
			{
				// Generic fallback message, for example in Session mode when no session is
				// available.
				err = "Error to render " + gauge.ClientID;
			}

			if (null != err)
			{
				output.Write("<div");
				output.Write( gauge.GetCommonProps( true , /* includeSpan */ false /* include border */) );
				output.Write( ">" );
				output.Write( err );
				output.Write( "</div>" );
			}

			if (!this.DesignMode)
				this.RenderPostDataField(output);
		}
		#endregion RenderContents

		#region IsNullRendering

		/// <summary>
		/// Set true when ClientScript reports null rendering; in that case RenderCount is not
		/// incremented.
		/// </summary>
		internal bool IsNullRendering { get { return _RenderIsNullRendering; } set { _RenderIsNullRendering = value; } }

		bool _RenderIsNullRendering;

		#endregion IsNullRendering
	}


}
