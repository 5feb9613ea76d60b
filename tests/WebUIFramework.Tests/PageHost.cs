using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.HtmlControls;

// The pages run in one process-wide ASP.NET runtime (HttpContext.Current, the runtime's static
// state), so the tests run one after the other.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WebUIFramework.Tests
{
	/// <summary>
	/// Runs a Page through System.Web's own life cycle in this process: a GET, then a POST back
	/// with the form fields the first response rendered (view state and the controls' fields).
	/// </summary>
	internal static class PageHost
	{
		private static readonly string AppDir = Path.Combine(Path.GetTempPath(), "webuiframework-tests");

		static PageHost()
		{
			Directory.CreateDirectory(AppDir);
			AppDomain.CurrentDomain.SetData(".appDomain", "*");
			AppDomain.CurrentDomain.SetData(".appPath", AppDir + Path.DirectorySeparatorChar);
			AppDomain.CurrentDomain.SetData(".appVPath", "/");
			AppDomain.CurrentDomain.SetData(".hostingVirtualPath", "/");
			AppDomain.CurrentDomain.SetData(".hostingInstallDir", Path.GetDirectoryName(typeof(object).Assembly.Location));
		}

		/// <summary>
		/// Runs the page for the request and returns the rendered html.
		/// </summary>
		public static string Run(Page page, NameValueCollection form, string query = "")
		{
			page.AppRelativeVirtualPath = "~/default.aspx";
			StringWriter output = new StringWriter();
			Worker worker = new Worker("default.aspx", query, form, output);
			HttpContext context = new HttpContext(worker);
			HttpContext previous = HttpContext.Current;
			HttpContext.Current = context;
			try
			{
				((IHttpHandler)page).ProcessRequest(context);
				context.Response.Flush();
			}
			finally
			{
				HttpContext.Current = previous;
			}
			return output.ToString();
		}

		private class Worker : SimpleWorkerRequest
		{
			private readonly byte[] _body;

			public Worker(string page, string query, NameValueCollection form, TextWriter output) : base(page, query, output)
			{
				if (form != null)
				{
					StringBuilder sb = new StringBuilder();
					foreach (string key in form.AllKeys)
					{
						if (sb.Length > 0)
							sb.Append('&');
						sb.Append(HttpUtility.UrlEncode(key)).Append('=').Append(HttpUtility.UrlEncode(form[key]));
					}
					this._body = Encoding.UTF8.GetBytes(sb.ToString());
				}
			}

			public override string GetHttpVerbName()
			{
				return this._body == null ? "GET" : "POST";
			}

			public override string GetKnownRequestHeader(int index)
			{
				if (this._body != null && index == HeaderContentType)
					return "application/x-www-form-urlencoded";
				if (this._body != null && index == HeaderContentLength)
					return this._body.Length.ToString();
				return base.GetKnownRequestHeader(index);
			}

			public override byte[] GetPreloadedEntityBody()
			{
				return this._body;
			}

			public override bool IsEntireEntityBodyIsPreloaded()
			{
				return true;
			}
		}
	}
}

namespace WebUIFramework.Tests
{
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using System.Web.Script.Serialization;

	/// <summary>
	/// What the browser sends back: the page's hidden fields, with each control's client state
	/// field filled as its client script (ExtenderBase.saveClientState) fills it on submit.
	/// </summary>
	internal static class Browser
	{
		public static NameValueCollection PostBackFields(string html)
		{
			NameValueCollection form = new NameValueCollection();
			foreach (Match input in Regex.Matches(html, "<input[^>]*>", RegexOptions.IgnoreCase))
			{
				string tag = input.Value;
				Match name = Regex.Match(tag, "name=\"([^\"]*)\"");
				if (!name.Success || tag.IndexOf("type=\"hidden\"", StringComparison.OrdinalIgnoreCase) < 0)
					continue;
				Match value = Regex.Match(tag, "value=\"([^\"]*)\"");
				form[HttpUtility.HtmlDecode(name.Groups[1].Value)] = value.Success ? HttpUtility.HtmlDecode(value.Groups[1].Value) : string.Empty;
			}
			return form;
		}

		/// <summary>
		/// The client state the control's script holds: the "props" of its $create call.
		/// </summary>
		public static object[] ClientState(string html, string clientId)
		{
			int at = html.IndexOf("\"id\":\"" + clientId + "\"", StringComparison.Ordinal);
			int start = html.IndexOf("\"props\":", at, StringComparison.Ordinal) + "\"props\":".Length;
			int depth = 0, end = start;
			bool inString = false;
			for (; end < html.Length; end++)
			{
				char c = html[end];
				if (inString)
				{
					if (c == '\\') end++;
					else if (c == '"') inString = false;
					continue;
				}
				if (c == '"') inString = true;
				else if (c == '[') depth++;
				else if (c == ']' && --depth == 0) break;
			}
			string json = html.Substring(start, end - start + 1);
			// The server writes empty array elements (",,"), which JavaScript reads as undefined.
			string previous;
			do
			{
				previous = json;
				json = json.Replace(",,", ",null,").Replace("[,", "[null,").Replace(",]", ",null]");
			}
			while (json != previous);
			return (object[])new JavaScriptSerializer().DeserializeObject(json);
		}

		/// <summary>
		/// The value ExtenderBase.saveClientState writes into the client state field: the state
		/// as the server wrote it, with the positional properties the user changed
		/// ([index, value]) and the changed properties of collection items ([item key, index,
		/// value]).
		/// </summary>
		public static string ClientStateField(object[] state, object[][] changes, object[][] itemChanges)
		{
			Dictionary<string, object> changed = new Dictionary<string, object>();
			foreach (object[] change in changes ?? new object[0][])
				changed[changed.Count.ToString()] = change;
			Dictionary<string, object> itemsChanged = new Dictionary<string, object>();
			foreach (object[] change in itemChanges ?? new object[0][])
				itemsChanged[itemsChanged.Count.ToString()] = change;
			object[] posted = new object[] { PostedState(state), new object[] { changed, new object[] { itemsChanged } } };
			return new JavaScriptSerializer().Serialize(posted);
		}

		public static string ClientStateField(object[] state)
		{
			return ClientStateField(state, null, null);
		}

		private static object[] PostedProps(object props)
		{
			object[] p = props as object[] ?? new object[0];
			Dictionary<string, object> all = p.Length > 1 ? p[1] as Dictionary<string, object> : null;
			object occasional = all != null && all.ContainsKey("o") ? all["o"] : new Dictionary<string, object>();
			return new object[] { p.Length > 0 && p[0] != null ? p[0] : new object[0], occasional };
		}

		private static object[] PostedState(object[] state)
		{
			object[] objects = null, collections = null;
			object[] stateObjects = state.Length > 1 ? state[1] as object[] : null;
			if (stateObjects != null)
			{
				objects = new object[stateObjects.Length];
				for (int i = 0; i < stateObjects.Length; i++)
					objects[i] = stateObjects[i] == null ? null : new object[] { PostedState((object[])stateObjects[i]), new object[] { new Dictionary<string, object>(), new object[0] } };
			}
			object[] stateCollections = state.Length > 2 ? state[2] as object[] : null;
			if (stateCollections != null)
			{
				collections = new object[stateCollections.Length];
				for (int i = 0; i < stateCollections.Length; i++)
				{
					Dictionary<string, object> items = new Dictionary<string, object>();
					foreach (KeyValuePair<string, object> item in (Dictionary<string, object>)stateCollections[i])
						items[item.Key] = PostedProps(item.Value);
					collections[i] = items;
				}
			}
			return new object[] { PostedProps(state[0]), objects, collections };
		}

		/// <summary>
		/// The "&lt;id&gt;:i" field the WebSlider script writes: the values where the user left the
		/// thumbs, then the enabled flags it was rendered with.
		/// </summary>
		public static string SliderField(object[] state, double value)
		{
			Dictionary<string, object> all = (Dictionary<string, object>)((object[])state[0])[1];
			string[] prop = ((string)((Dictionary<string, object>)all["c"])["prop"]).Split('|');
			double min = double.Parse(prop[3], System.Globalization.CultureInfo.InvariantCulture);
			double max = double.Parse(prop[4], System.Globalization.CultureInfo.InvariantCulture);
			double value2 = min + (max - min) * double.Parse(prop[2], System.Globalization.CultureInfo.InvariantCulture) / 100;
			string flags = prop[8];
			return string.Join("|", new string[] { value.ToString(System.Globalization.CultureInfo.InvariantCulture),
				value2.ToString(System.Globalization.CultureInfo.InvariantCulture), flags.Substring(2, 1), flags.Substring(0, 1), flags.Substring(1, 1) });
		}

		/// <summary>
		/// The positional client properties of the control (the values its script changes).
		/// </summary>
		public static object[] Positional(object[] state)
		{
			return (object[])((object[])state[0])[0];
		}
	}
}
