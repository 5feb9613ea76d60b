using System;
using System.IO;
using System.Reflection;
using System.Web.UI;

namespace WebControls.Tests
{
	/// <summary>Page-free helpers: render a control and move its view state, as System.Web does.</summary>
	internal static class Render
	{
		public static string Html(Control c)
		{
			StringWriter sw = new StringWriter();
			HtmlTextWriter w = new HtmlTextWriter(sw);
			c.RenderControl(w);
			w.Flush();
			return sw.ToString();
		}

		/// <summary>Puts the control on a page (no request): controls that ask their page for script names need one.</summary>
		public static T OnPage<T>(T c) where T : Control
		{
			Page page = new Page();
			page.Controls.Add(c);
			return c;
		}

		private static object Call(Control c, string name, params object[] args)
		{
			MethodInfo m = typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			return m.Invoke(c, args);
		}

		public static void Load(Control c)
		{
			Call(c, "OnLoad", EventArgs.Empty);
		}

		public static void Track(Control c)
		{
			Call(c, "TrackViewState");
		}

		/// <summary>Saves the view state of one control and loads it into another.</summary>
		public static void MoveViewState(Control from, Control to)
		{
			object state = Call(from, "SaveViewState");
			Call(to, "LoadViewState", state);
		}
	}
}
