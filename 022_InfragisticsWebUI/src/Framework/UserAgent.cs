using System;
using System.Web;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Provides information about the requesting browser.
	/// </summary>
	public class UserAgent
	{
		private HttpRequest		_request;				// request to retrieve browser information from
		private bool			_userAgentDefined;		// true if user agent is present (could be filtered under some circumstances)
		private string			_userAgent;				// requesting web agent
		
		/// <summary>
		/// Returns the valid user agent object if it can be obtained from the current context
		/// </summary>
		public UserAgent() 
		{
			// When there is no request, the agent is taken to be IE on Windows, version 6.
			if (HttpContext.Current == null || HttpContext.Current.Request == null)
			{
				_request = null;														
				_userAgent = "MSIE";
			}
			else													
			{
				_request = HttpContext.Current.Request;
				// When a request has no user agent, _userAgentDefined stays false and every agent
				// check below returns false.
				if (_request.UserAgent == null)
					_userAgentDefined = false;
				else
				{
					_userAgentDefined = true;
					_userAgent = _request.UserAgent;
				}
			}
		}

        /// <summary>
        /// Returns the version of the browser as the sum of its major and minor version.
        /// </summary>
        public double	Version	
		{
			get 
			{
				// if request couldn't be retrieved we will return the default supported version 6.0
				if (_request == null) return 6;
					
				// default version if there is no user agent
				if (!_userAgentDefined) return 0;

				// Major and minor are added together, so 6.0 gives 6 and 5.5 gives 5.5. The result
				// is only right while the minor part is below 1.
				return _request.Browser.MajorVersion + _request.Browser.MinorVersion;
			}
        }

        /// <summary>
        /// Returns true if the caller is a web crawler - if so save the rendering time and output only the innerText
        /// </summary>
        public bool		IsWebCrawler()	
		{
			// Without a request, _userAgentDefined is false, so the default "MSIE" agent is never
			// checked here.
			if (!_userAgentDefined) return false;	// no user agent - treat as internet explorer 6
			
			// All checks are case-sensitive except "fast", which is matched after lowering case.
			// Short tokens such as "Site" or "gsa" match anywhere in the string.
			return _userAgent.IndexOf("almaden") >= 0 ||
				_userAgent.IndexOf("Arachnoidea") >= 0 ||
				_userAgent.IndexOf("CipinetBot") >= 0 ||
				_userAgent.IndexOf("DoCoMo") >= 0 ||
				_userAgent.IndexOf("EuripBot") >= 0 || 
				_userAgent.ToLower().IndexOf("fast") >= 0 || 
				_userAgent.IndexOf("Gaisbot") >= 0 ||
				_userAgent.IndexOf("Gigabot") >= 0 || 
				_userAgent.IndexOf("Googlebot") >= 0 || 
				_userAgent.IndexOf("grub") >= 0 || 
				_userAgent.IndexOf("gsa") >= 0 || 
				_userAgent.IndexOf("inktomi") >= 0 || 
				_userAgent.IndexOf("ichiro") >= 0 || 
				_userAgent.IndexOf("infoseek") >= 0 ||
				_userAgent.IndexOf("libwww") >= 0 || 
				_userAgent.IndexOf("MSNBOT") >= 0 ||
				_userAgent.IndexOf("Search") >= 0 ||
				_userAgent.IndexOf("Scooter") >= 0 ||
				_userAgent.IndexOf("Site") >= 0 || 
				_userAgent.IndexOf("Snoopy") >= 0 ||
				_userAgent.IndexOf("Spider") >= 0 ||
				_userAgent.IndexOf("Vagabondo") >= 0;
		}

		/// <summary>
		/// Returns true if the calling user agent is Opera
		/// </summary>
		public bool		IsOpera				
		{ 
			get 
			{
				if (!_userAgentDefined) return false;	// no user agent - treat as internet explorer
				
				return _userAgent.IndexOf("Opera") >= 0;
			}
		}

		/// <summary>
		/// Returns true if the calling user agent is Safari
		/// </summary>
		public bool		IsSafari			
		{ 
			get 
			{
				if (!_userAgentDefined) return false;	// no user agent - treat as internet explorer 6
				
				return _userAgent.IndexOf("Safari") >= 0;
			}
		}

		/// <summary>
		/// Returns true if the calling user agent is Internet Explorer
		/// </summary>
		public bool		IsIE				
		{
			get 
			{
				if (!_userAgentDefined) return false;	// no user agent

				// The Opera check is made first because some Opera agents also contain "MSIE".
				if (this.IsOpera) return false;
				
				return _userAgent.IndexOf("MSIE") >= 0;
			}
		}
		
		/// <summary>
		/// Returns true if the calling user agent is Internet Explorer running under Windows
		/// </summary>
		public bool		IsWinIE				
		{ 
			get 
			{
				return this.IsIE && this.IsWindows;
			}
		}
		
		/// <summary>
		/// Returns true if the calling user agent is Internet Explorer 5.5 or above
		/// </summary>
		public bool		IsIE55plus			
		{ 
			get 
			{
				return this.IsWinIE && this.Version >= 5.5;
			}
		}
		
		/// <summary>
		/// Returns true if the calling user agent is Internet Explorer 6
		/// </summary>
		public bool		IsIE6				
		{
			get 
			{
				// An exact match on the summed version, so 6.0 matches but 6.1 does not.
				return this.IsWinIE && this.Version == 6.0;
			}
		}
		
		/// <summary>
		/// Returns true if the calling user agent is Internet Explorer running on the Macintosh platform
		/// </summary>
		public bool		IsMacIE				
		{ 
			get 
			{
				return this.IsIE && this.IsMac;
			}
		}
		
		/// <summary>
		/// Returns true if the calling user agent is Netscape 6
		/// </summary>
		public bool		IsNetscape6			
		{ 
			get 
			{
				if (!_userAgentDefined) return false;	// no user agent - treat as internet explorer 6
				
				return _userAgent.IndexOf("Netscape6") >= 0;
			}
		}
		
		/// <summary>
		/// Returns true if the calling user agent is Mozilla
		/// </summary>
		public bool		IsMozilla			
		{ 
			get 
			{
				if (!_userAgentDefined) return false;	// no user agent - treat as internet explorer 6
				
				return _userAgent.IndexOf("Gecko") >= 0;
			}
		}
		
		/// <summary>
		/// Returns true if the calling user agent is a machine running Macintosh OS
		/// </summary>
		public bool		IsMac				
		{
			get 
			{
				if (_request == null) return false;	// if retrieval of request failed, we will return the default false result
				// The Platform value is lowered before the prefix test, so the check does not
				// depend on case.
				return _request.Browser.Platform.ToLower().StartsWith("mac");	
			}
		}
		
		/// <summary>
		/// Returns true if the calling user agent has Win32 API
		/// </summary>
		public bool		IsWindows			
		{ 
			get 
			{
				if (_request == null) return true;	// if retrieval of request failed, we will return the default true result
				return _request.Browser.Win32;	
			}
		}
	}
}
