using System;
using System.IO;
using System.Reflection;
using System.Web.UI;
using Xunit;

namespace WebSchedule.Tests
{
	// 029's WebDialog controls (internal to the assembly, so made by reflection): each writes the script
	// that makes its client object with the dialog's url, caption, size, modality and client events.
	public class DialogTests
	{
		private static Control Make(string typeName)
		{
			Assembly assembly = typeof(Infragistics.WebUI.WebSchedule.WebDayView).Assembly;
			Control c = (Control)Activator.CreateInstance(assembly.GetType("Infragistics.WebUI.WebDialog." + typeName, true), true);
			c.ID = "Dlg1";
			Set(c, "ContentUrl", "EditAppointment.aspx");
			Set(c, "Caption", "Edit \"appointment\"");
			Set(c, "FormWidth", 400);
			Set(c, "FormHeight", 300);
			object events = c.GetType().GetProperty("ClientEvents").GetValue(c, null);
			events.GetType().GetProperty("DialogClosed").SetValue(events, "onClosed", null);
			return c;
		}

		private static void Set(object o, string name, object value)
		{
			o.GetType().GetProperty(name).SetValue(o, value, null);
		}

		private static string Render(Control control)
		{
			StringWriter sw = new StringWriter();
			control.RenderControl(new HtmlTextWriter(sw));
			return sw.ToString();
		}

		[Fact]
		public void ActivatorWritesItsClientObjectBeforeItsPostDataField()
		{
			string html = Render(Make("WebDialogActivator"));

			int create = html.IndexOf("new WebDialogActivator(\"Dlg1\",[\"EditAppointment.aspx\",\"Edit \\\"appointment\\\"\",400,300,1,[[\"DialogClosed\",\"onClosed\"]]])");
			Assert.True(create >= 0, html);
			Assert.True(html.IndexOf("id=\"Dlg1_Data\"") > create, html);
		}

		[Fact]
		public void ManagerWritesItsPostDataFieldBeforeItsClientObject()
		{
			string html = Render(Make("WebDialogManager"));

			int create = html.IndexOf("new WebDialogManager(\"Dlg1\",[\"EditAppointment.aspx\"");
			Assert.True(create > html.IndexOf("id=\"Dlg1_Data\""), html);
			Assert.Contains("[[\"DialogClosed\",\"onClosed\"]]", html);
		}
	}
}
