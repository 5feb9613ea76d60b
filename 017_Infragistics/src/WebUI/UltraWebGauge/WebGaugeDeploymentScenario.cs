using System;
using System.ComponentModel;
using System.Globalization;
using Infragistics.UltraGauge.Resources;
using System.Web.UI;
using System.Web;
using System.Text.RegularExpressions;
using System.IO;

namespace Infragistics.WebUI.UltraWebGauge
{
    
    /// <summary>
    /// WebGaugeDeploymentScenario class, used to configure "FilePath" and "ImageURL" properties for the UltraGauge.
    /// </summary>
    public class WebGaugeDeploymentScenario : GaugeAppearanceObject
    {
        #region Private members
        private   string   image_URL	= String.Empty;
        private string _FilePath = FILEPATH_DEFAULT;
        private string _ImageURL = IMAGEURL_DEFAULT;

        // We want to continue to set ImagePipeURL to GaugeImage.aspx to avoid breaking on reload csharp grids from older releases.
        //
        private string _ImagePipeURL = IMAGEPIPEURL_DEFAULT;
		private bool _DeleteOldImages = true;

		private GaugeImageType _ImageType;


		#endregion Private members

        #region Constructor
        public WebGaugeDeploymentScenario() : this( null )
        {	

		}
        #endregion Constructor

        #region Constructor (IGaugeComponent)
        public WebGaugeDeploymentScenario(IGaugeComponent gaugeComponent) : base(gaugeComponent)
        { }
        #endregion

        #region FilePath
		private const string FILEPATH_DEFAULT = "GaugeImages";

		/// <summary>
		/// Internal member.  This private member holds the absolute location to save images.  This value can be different than FilePath if a relative folder was given in Page.MapPath.
		/// </summary>
		private string _FilePathResolved;

		/// <summary>
		/// Relative path where images are saved on the server.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		///  This property specifies where gauge images should be saved (when  ImageDeploymentMode is set to FileSystem).  The value is resolved as a relative path using Page.MapPath if Page is not null.  Otherwise, it's mapped using Context.Server.MapPath.  Use named values in this property as a way to create unique file names for gauge images (for example, ~\GaugeImages\#CLIENT_#SESSION.#EXT for different sessions and users, and ~\GaugeImages\#SEQNUM(10).#EXT for sequential file names for transient gauges). <br />
		/// </para>
		/// <para class="note">
		///  This property is compatible with web farm environments since this property (and all related properties) allows images to be generated on a server that is a disk-level replication of the web server that hosts the gauge.<br/></para>
		/// </remarks>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_WebGaugeDeploymentScenario_FilePath")]
		[DefaultValue(FILEPATH_DEFAULT)]
		public virtual string FilePath
		{
			get
			{
				return this._FilePath;
			}
			set
			{
				this._FilePath = value;
			}
		}
        #endregion FilePath

        #region _ImageURL
		private const string IMAGEURL_DEFAULT = "GaugeImages/#CLIENT_#SESSION.#EXT";

		/// <summary>
		/// This property specifies the URL to use when referencing a gauge image: it can be a fixed value, or it can include Substitution Tokens to generate unique URL values.  Substitution tokens include #SESSION, #CLIENT, #EXT, #SEQNUM(n), and #NOCACHE.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property specifies the URL to use when referencing a gauge image: it can be a fixed value, or it can include Substitution Tokens to generate unique URL values.  Substitution tokens include #SESSION, #CLIENT, #EXT, #SEQNUM(n), and #NOCACHE.</para>
		///  
		/// <p class="body">
		/// The value is resolved as a relative path using Page.GetUrl.  </p>
		/// 
		/// <p class="body">
		/// Specifying #SESSION in this property will cause the generated image URL to be unique for every user on the web server.  This property is compatible with web farm environments since this property (and all related properties) allows images to be generated on a server that is a disk-level replication of the web server that hosts the gauge. </p>
		/// 
		/// <p class="body">
		/// Specifying #CLIENT in this property will cause the generated image URL to be unique for every gauge on the page.  This is not required for uniqueness across sessions, but it will guarantee that multiple gauges on the page do not overwite each others image file (which can happen since gauge images could update at the same time).
		/// </p>
		/// 
		/// <p class="body">
		/// Specifying #SEQNUM(n) in this property will cause the generated image URL to be a new URL every n time the gauge is browsed. This token has a mechanism to reuse URLs so the generated URL won't continue to grow on the server: for example, a URL of c:\GaugeImages\#SEQNUM(10).png will generate a new image and URL each time the gauge is browsed, up to the 10th browse, when it will jump back to c:\GaugeImages\0000000001.png.
		/// </p>
		/// 
		/// <p class="body">
		/// Specifying #NOCACHE in this property will cause the gauge image URL to be static, which means that browsers won't be able to tell when the gauge image has been updated.  It is recommended that #NOCACHE is only specified in conjunction with another substitution token, which will cause URLs to be unique to a certain context (for example, #SESSION_#NOCACHE.#EXT will cause gauge image URLs to be unique per session, while allowing caching).
		/// </p>
		/// 
		/// <p class="body">
		/// Use this property only for file system based gauge image deployment.
		/// </p>
		/// 
		/// </remarks>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_WebGaugeDeploymentScenario_ImageURL")]
		[DefaultValue(IMAGEURL_DEFAULT)]
		public virtual string ImageURL
		{
			get
			{
				return this._ImageURL;
			}
			set
			{
				this._ImageURL = value;
			}
		}

		#region ImagePipeUrl
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const string IMAGEPIPEURL_DEFAULT = "GaugeImage.aspx";
		/// <summary>
		/// This property is no longer in use.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_WebGaugeDeploymentScenario_ImagePipeURL")]
		[DefaultValue(IMAGEPIPEURL_DEFAULT)]
		public virtual string ImagePipeURL
		{
			get
			{
				return this._ImagePipeURL;
			}
			set
			{
				this._ImagePipeURL = value;
			}
		}
		#endregion
		#endregion _ImageURL

		#region ImageType
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_WebGaugeDeploymentScenario_ImageType")]
		[DefaultValue(GaugeImageType.Png)]
		public virtual GaugeImageType ImageType
		{
			get
			{
				return this._ImageType;
			}
			set
			{
				this._ImageType = value;
			}
		}
		#endregion ImageType

		#region FilePathResolved
		internal string FilePathResolved
		{
			get
			{
				return this._FilePathResolved;
			}
			set
			{
				this._FilePathResolved = value;
			}
		}
		#endregion FilePathResolved

		#region ImageURLResolved
		/// <summary>
		/// Internal member.  This private member holds the most recently rendered URL to the image on the server.  This value can be different than ImageURL if a substitution token is specified.
		/// </summary>
		private string _ImageURLResolved;

		internal string ImageURLResolved
		{
			get
			{
				return this._ImageURLResolved;
			}
			set
			{
				this._ImageURLResolved = value;
			}
		}
		#endregion _ImageURLResolved

		#region ResolveFilePathAndImageURL
		internal void ResolveFilePathAndImageURL(string mappedPath)
		{
			// Determine if the ImageURL contains a #SEQNUM token.
			bool hasSEQNUM = this.ImageURL.IndexOf("#SEQNUM") >= 0;
			

			// Start the ImageURLResolved as the same as the URL
			//
			this.ImageURLResolved = this.ImageURL;
            
			// Start the FilePathResolved as the last part of the ImageURL
			//
			string toMap = this.ImageURL;
			string[] splits;
			string lastPart;
            
			// Support for Unix/Win
			splits = toMap.Split('/');
			// Split always returns at least one element, so an empty or slash-free ImageURL keeps
			// its whole text as the file name.
			lastPart = splits[splits.Length-1];


			// Start the FilePathResolved using the MappedPath and the last split of the FilePath
			//
			this.FilePathResolved = System.IO.Path.Combine(mappedPath, lastPart);

			// if the Image URL  contains #SEQNUM
			// Replace #SEQNUM and what is in the parenthesis, and then replace with a character that can be used as a wildcard (*)
			// To retrieve all the files that match this wildcard
			// Find the oldest file in the directory (only if we are overwriting ensequenced URLs)
			//
			if (hasSEQNUM == true)
			{
				// Matches "#SEQNUM(n)" with optional spaces inside the parentheses and captures n
				// as group 1; the same pattern drives the wildcard, the numeric pattern and both
				// substitutions below.
				string _regExpressionString = "#SEQNUM\\s*\\(\\s*(\\d+)\\s*\\)";

				long maximum = 1;

				// Check for match success before doing any replacing.
				if (Regex.Match(this.ImageURL, _regExpressionString).Success)
				{														    
					// Get the # located between the brackets
					MatchCollection mc = Regex.Matches(this.ImageURL, _regExpressionString);
					// Only the first #SEQNUM token sets the cycle length; a token with no digits
					// keeps maximum at 1, so every sequence number becomes 0. A value of 0 would
					// make the modulo below throw, and a number too large for a long makes Parse
					// throw.
					maximum = long.Parse (mc[0].Groups[1].Value);
				}
				else
				{
					// Default to ensequenced 1
					// Did not find anything between #SEQNUM( and ), so keep this value as 1
					//
					maximum =  1;
				}

				// The sequence token becomes "*" so Directory.GetFiles can list every earlier file
				// of the cycle, e.g. "#SEQNUM(10).#EXT" gives "*".
				string regWildCard = Regex.Replace(lastPart, _regExpressionString, "*");
																
				// Replace all the file types with nothing
				// So we can think of the wild card as not including a file extension
				// Replace all the file extensions with '*'
				regWildCard = regWildCard.Replace("#EXT","*").Replace("#SESSION","*").Replace("#CLIENT","*");

				//Get da files
				string[] files = System.IO.Directory.GetFiles(mappedPath,regWildCard);

				DateTime oldestFileDateTime = DateTime.MinValue;
				long oldestFileNumber = -1;

				// The same name as a regular expression that captures the number, e.g.
				// "#SEQNUM(10).#EXT" gives "(\d+)\w*". Other characters in the name are not
				// escaped, so a "." matches any character.
				string regNumeric = Regex.Replace(lastPart, _regExpressionString, "(\\d+)");
				regNumeric = regNumeric.Replace("#EXT","\\w*").Replace("#SESSION",".*").Replace("#CLIENT",".*");
				
				// Result: if ~\GaugeImages\#SEQNUM(10).#EXT,
				// Then
				// lastPart = #SEQNUM(10).#EXT
				// regWildCard = *
				// regNumeric = (\d+)\w*

				// Determine which file is the "oldest"
				foreach (string path in files)
				{
					// Convert all the file paths in the directory to number
					// i.e. c:\gaugeImages\1.png -> 1
					// This is how we determine which file is the oldest (if we are overwriting sequenced)
					//
					MatchCollection mc = Regex.Matches(System.IO.Path.GetFileName(path),regNumeric);
                    
					// Use the RegEx to get the file numbers.
					// Make sure that the Regex matched
					if (mc.Count > 0 && mc[0].Success)
					{
						// Get the number from the GetNum(1) match
						long number = long.Parse(mc[0].Groups[1].Value);

						// Find the last time this file was written
						DateTime fileWrite = System.IO.File.GetLastWriteTime(path);
                        
						// Compare if it's the oldest filename
						// If the filename is older than the latest oldest filename
						// Mark this as the oldest file name
						//
						if (fileWrite.CompareTo(oldestFileDateTime) > 0)
						{
							oldestFileDateTime = fileWrite;
							oldestFileNumber = number;
						}
					}
				}
                
				// Increment the count to get the new file number
				// Added the mod to make sure it stays within the maximum count value
				oldestFileNumber = (oldestFileNumber + 1) % maximum;

				// Substitute in the values
				this.ImageURLResolved = Regex.Replace(this.ImageURLResolved,_regExpressionString, oldestFileNumber.ToString());

				// Replace the EST first:
				// The FilePathResolved is currently: c:\GaugeImages\#SEQNUM(10).#EXT
				// After substituting the EST:        c:\GaugeImages\1.#EXT
				//
				this.FilePathResolved = Regex.Replace(this.FilePathResolved,_regExpressionString,oldestFileNumber.ToString());
			}
            
			// Null when the owner is not an UltraGauge; #SESSION and #CLIENT then both resolve to
			// "unknown".
			UltraGauge gaugeComponentAsUltraGauge = this.GaugeComponent as UltraGauge;

			// Get the image type for substitution
			string imageType = this.ImageType.ToString().ToLower(CultureInfo.InvariantCulture);

			string clientId;

			string sessionId;

			// If we are using #SESSION and #CLIENT tokens in URL, replace those tokens with their values 
			//
			if (gaugeComponentAsUltraGauge != null)
			{

				// Get the client ID and session sequence here because we need them in more than one if
				// statement below
				//
				clientId = gaugeComponentAsUltraGauge.ClientID;

				// Generate the SessionID
                
				try
				{
					// A page with no session, or design mode, falls back to "unknown"; a session
					// access that throws HttpException gives "none". Every gauge in those states
					// shares one file name for a given #CLIENT.
					if (
						gaugeComponentAsUltraGauge.Page != null && 
						gaugeComponentAsUltraGauge.IsDesignMode == false &&
						gaugeComponentAsUltraGauge.Page.Session != null
						)
					{
						sessionId = gaugeComponentAsUltraGauge.Page.Session.SessionID;
					}
					else
					{
						// If the gauge is inside a user control, the Page property
						// will be null, and then we can't get the session.  But that's okay,
						// we'll just let it use null-session (as though no session is available).
						// It's not ideal for caching, but at least it won't crush the server.
						//
						sessionId = "unknown";
					}
				}
				catch(HttpException)
				{
					sessionId = "none";
				}
				
				try
				{
					// map path if we have a valid context			
					if(gaugeComponentAsUltraGauge.Page != null && gaugeComponentAsUltraGauge.Page.Request != null)
						this.FilePathResolved = this.FilePathResolved.Replace(@"~",gaugeComponentAsUltraGauge.Page.Request.PhysicalApplicationPath);
				}
				catch(HttpException)
				{
					// in some rare cases (such as hosted scenarios) the resolve will throw an exception
					// since we make due with the mapped path passed in just have to ignore this
				}

				// Resolve ~ directly out of ImageURL since URL's with rewrite path are most likely to
				// have a ~ but still not be a physical path.
				if (gaugeComponentAsUltraGauge.Page != null)
					this.ImageURLResolved = gaugeComponentAsUltraGauge.Page.ResolveUrl(this.ImageURLResolved);
			}
			else
			{
				sessionId = "unknown";
				clientId = "unknown";
			}

			// Tokens are replaced after ResolveUrl so that "~" is resolved on the template. #EXT
			// becomes the lower-case enum name, e.g. Jpg gives "jpg".
			this.ImageURLResolved = this.ImageURLResolved.Replace("#SESSION",sessionId).Replace("#CLIENT",clientId).Replace("#EXT",imageType);
			this.FilePathResolved = this.FilePathResolved.Replace("#SESSION",sessionId).Replace("#CLIENT",clientId).Replace("#EXT",imageType);

		}

		#endregion _ResolveFilePath

		#region Mode
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_WebGaugeDeploymentScenario_Mode")]
		[DefaultValue(ImageDeploymentMode.FileSystem)]
		public virtual ImageDeploymentMode Mode
		{
			get
			{
				return this._Mode;
			}
			set
			{
				this._Mode = value;
			}
		}

		private ImageDeploymentMode _Mode;
		#endregion  Mode

		#region DeleteOldImages
		/// <summary>
		/// [Using FileSystem Mode Only] Gets or Sets whether or not to delete the oldest file if you're building static references to "rotate" through multiple static references to gauges
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_WebGaugeDeploymentScenario_DeleteOldImages")]
		public virtual bool DeleteOldImages
		{
			get
			{
				return this._DeleteOldImages;
			}
			set
			{
				this._DeleteOldImages = value;
			}
		}
		#endregion DeleteOldImages

		#region ShouldSerialize
		internal override bool ShouldSerialize()
		{
            // Serialize only when some value differs from its declared default; the fallbacks here
            // must match the DefaultValue attributes.
            return
                FILEPATH_DEFAULT.Equals(this.FilePath) == false ||
                IMAGEURL_DEFAULT.Equals(this.ImageURL) == false ||
                IMAGEPIPEURL_DEFAULT.Equals(this.ImagePipeURL) == false ||
                this.ImageType != GaugeImageType.Png ||
                this.Mode != ImageDeploymentMode.FileSystem ||
                this.DeleteOldImages != true;
		}
		#endregion ShouldSerialize

	}
}
