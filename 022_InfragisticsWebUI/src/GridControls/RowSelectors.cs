/*
 * Adds a row selector column to a data grid: an extra th cell at the start of header, record and
 * footer rows, which can show a 1-based row number or images set per record. RowSelectors
 * subscribes to the grid's XSL rendering events in OnLoad and unsubscribes in OnUnload; each
 * handler writes XSL markup into the transform that builds the grid. Record cells call a shared
 * "rowNumber" mode template, which RenderTemplates emits under the same Enabled check. Callers
 * mark single records through the IRowSelectorsBehavior methods, which edit the rowSelectorClass
 * and rowSelectorImageClass attributes that the record XSL reads. RowSelectorClientEvents holds
 * the names of client-side handlers for selector clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;
using System.Text;
using System.Xml;
namespace Infragistics.Web.UI.GridControls
{
	[LocalizedDescription("BHVRD_RowSelectors")]
	[LocalizedDisplayName("BHVR_RowSelectors")]
	public class RowSelectors : GridBehavior, IRowSelectorsBehavior, IBehaviorInterface
	{
		/// <summary>
		/// Joins CSS class names with single spaces and skips null or empty names, so two empty
		/// resolved classes give "" and one gives that name with no stray spaces.
		/// </summary>
		private class CssClassBuilder
		{
			private StringBuilder classes = new StringBuilder();
			public void Append(string className)
			{
				if (!string.IsNullOrEmpty(className))
				{
					if (this.classes.Length > 0)
					{
						this.classes.Append(" ");
					}
					this.classes.Append(className);
				}
			}
			public override string ToString()
			{
				return this.classes.ToString();
			}
		}
		internal const string BehaviorName = "RowSelectors";
		private const string ROWSELECTORCSSCLASS = "RS0";
		private const string HEADERROWSELECTORCSSCLASS = "RS1";
		private const string FOOTERROWSELECTORCSSCLASS = "RS2";
		private const string ROWNUMBERING = "RS3";
		private GridBehaviorEvents.BeforeHeaderCaptionsXslRenderHandler _beforeHeaderCaptionsXslRender;
		private GridBehaviorEvents.BeforeRecordItemsXslRenderHandler _beforeRecordItemsXslRender;
		private GridBehaviorEvents.BeforeFooterCaptionsXslRenderHandler _beforeFooterCaptionsXslRender;
		private GridBehaviorEvents.CreateCustomTemplateHandler _createCustomTemplate;
		/// <summary>
		/// One entry per styling role, in the order of the role indexes 0, 1 and 2 that the record,
		/// header and footer renderers pass to ResolveCssClass. GetRoleCount must stay equal to
		/// this array's length, or GetRoleInfo will index past its end.
		/// </summary>
		private RoleInfo[] _roleInfos = new RoleInfo[]
		{
			new RoleInfo("RowSelector", 9, null, 0),
			new RoleInfo("HeaderRowSelector", -1, null, 100),
			new RoleInfo("FooterRowSelector", -1, null, 100)
		};
		[LocalizedDescription("LD_WDG_ROWSELECTOR_P_RowNumbering")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		public bool RowNumbering
		{
			get
			{
				return GetValue<bool>("RS3", false);
			}
			set
			{
				SetValue("RS3", value);
			}
		}
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		[LocalizedDescription("LD_WDG_ROWSELECTOR_P_RowSelectorCssClass")]
		public string RowSelectorCssClass
		{
			get
			{
				return GetValue<string>("RS0", string.Empty);
			}
			set
			{
				SetValue("RS0", value);
			}
		}
		[LocalizedDescription("LD_WDG_ROWSELECTOR_P_HeaderRowSelectorCssClass")]
		[DefaultValue("")]
		[LocalizedCategory("LC_Appearance")]
		public string HeaderRowSelectorCssClass
		{
			get
			{
				return GetValue<string>("RS1", string.Empty);
			}
			set
			{
				SetValue("RS1", value);
			}
		}
		[LocalizedDescription("LD_WDG_ROWSELECTOR_P_FooterRowSelectorCssClass")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string FooterRowSelectorCssClass
		{
			get
			{
				return GetValue<string>("RS2", string.Empty);
			}
			set
			{
				SetValue("RS2", value);
			}
		}
		public RowSelectors()
		{
		}
		/// <summary>
		/// Any handlers stored by an earlier load are detached before new ones are attached, so
		/// loading twice does not render the selector cells twice. Each new delegate is kept in its
		/// field so OnUnload can detach exactly that instance.
		/// </summary>
		protected override void OnLoad()
		{
			if (this._beforeHeaderCaptionsXslRender != null)
			{
				base.Grid.BehaviorEvents.BeforeHeaderCaptionsXslRender -= this._beforeHeaderCaptionsXslRender;
			}
			if (this._beforeRecordItemsXslRender != null)
			{
				base.Grid.BehaviorEvents.BeforeRecordItemsXslRender -= this._beforeRecordItemsXslRender;
			}
			if (this._beforeFooterCaptionsXslRender != null)
			{
				base.Grid.BehaviorEvents.BeforeFooterCaptionsXslRender -= this._beforeFooterCaptionsXslRender;
			}
			if (this._createCustomTemplate != null)
			{
				base.Grid.BehaviorEvents.CreateCustomTemplates -= this._createCustomTemplate;
			}
			base.Grid.BehaviorEvents.BeforeHeaderCaptionsXslRender += (this._beforeHeaderCaptionsXslRender = new GridBehaviorEvents.BeforeHeaderCaptionsXslRenderHandler(this.RenderHeaderXsl));
			base.Grid.BehaviorEvents.BeforeRecordItemsXslRender += (this._beforeRecordItemsXslRender = new GridBehaviorEvents.BeforeRecordItemsXslRenderHandler(this.RenderRecordXsl));
			base.Grid.BehaviorEvents.BeforeFooterCaptionsXslRender += (this._beforeFooterCaptionsXslRender = new GridBehaviorEvents.BeforeFooterCaptionsXslRenderHandler(this.RenderFooterXsl));
			base.Grid.BehaviorEvents.CreateCustomTemplates += (this._createCustomTemplate = new GridBehaviorEvents.CreateCustomTemplateHandler(this.RenderTemplates));
		}
		protected override void OnUnload()
		{
			base.Grid.BehaviorEvents.BeforeHeaderCaptionsXslRender -= this._beforeHeaderCaptionsXslRender;
			base.Grid.BehaviorEvents.BeforeRecordItemsXslRender -= this._beforeRecordItemsXslRender;
			base.Grid.BehaviorEvents.BeforeFooterCaptionsXslRender -= this._beforeFooterCaptionsXslRender;
			base.Grid.BehaviorEvents.CreateCustomTemplates -= this._createCustomTemplate;
		}
		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			base.RegisterScripts(scriptReferences);
			ScriptReference scriptReference = new ScriptReference();
			scriptReference.Assembly = base.GetType().Assembly.FullName;
			scriptReference.Name = (FrameworkAssemblyRef.IsDebug ? "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridRowSelectors.js" : "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridRowSelectors.js");
			scriptReferences.Add(scriptReference);
		}
		/// <summary>
		/// Sends RowNumbering to the client script under the short key "rn" before the base class
		/// writes the shared behavior properties.
		/// </summary>
		protected override void SaveClientProperties()
		{
			object styleBot = base.Grid.RunBot.StyleBot;
			base.WriteClientOnlyProperty("rn", this.RowNumbering);
			base.SaveClientProperties();
		}
		public override string Name
		{
			get
			{
				return "RowSelectors";
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		protected override ClientEventsBase CreateClientEvents()
		{
			return new RowSelectorClientEvents(base.Grid, base.IsTrackingViewState);
		}
		[LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[LocalizedDescription("LD_P_ClientEvents")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RowSelectorClientEvents RowSelectorClientEvents
		{
			get
			{
				return base.ClientEvents as RowSelectorClientEvents;
			}
		}
		/// <summary>
		/// Writes the XSL for the selector cell of each record, and only while the behavior is
		/// Enabled. A non-empty e.CssClass replaces the resolved RowSelectorCssClass. The class
		/// attribute is an XSL value template that appends the record's own rowSelectorClass: base
		/// "x" and record value "sel" give class "x sel", and with no record value the result is "x
		/// " with a trailing space.
		/// </summary>
		protected virtual void RenderRecordXsl(object sender, RenderingRowSelectorXslEventArgs e)
		{
			string text;
			if (e.CssClass.Length > 0)
			{
				text = e.CssClass;
			}
			else
			{
				text = base.ResolveCssClass(this.RowSelectorCssClass, 0);
			}
			string xAttributeString = base.Grid.RunBot.GetXAttributeString(new string[]
			{
				"adr",
				"0"
			});
			if (base.Enabled)
			{
				e.Writer.WriteStartElement("th");
				e.Writer.WriteAttributeString("class", "{concat('" + text + " ', @rowSelectorClass)}");
				// If the record carries rowSelectorImageClass, the row number is wrapped in a div
				// that has that class so the image can be styled; if it does not, the row number
				// goes straight into the cell.
				e.Writer.WriteStartElement("choose", "http://www.w3.org/1999/XSL/Transform");
				e.Writer.WriteStartElement("when", "http://www.w3.org/1999/XSL/Transform");
				e.Writer.WriteAttributeString("test", "@rowSelectorImageClass");
				e.Writer.WriteStartElement("div");
				e.Writer.WriteAttributeString("class", "{@rowSelectorImageClass}");
				this.RenderRowNumber(e.Writer);
				e.Writer.WriteEndElement();
				e.Writer.WriteEndElement();
				e.Writer.WriteStartElement("otherwise", "http://www.w3.org/1999/XSL/Transform");
				this.RenderRowNumber(e.Writer);
				e.Writer.WriteEndElement();
				e.Writer.WriteEndElement();
				e.Writer.WriteEndElement();
			}
		}
		/// <summary>
		/// Header and footer selector cells get the general row selector class plus their own, each
		/// resolved with its role index. Both are written through RenderMarginXsl, so they share
		/// its Enabled check.
		/// </summary>
		protected virtual void RenderHeaderXsl(object sender, RenderingXslEventArgs e)
		{
			RowSelectors.CssClassBuilder cssClassBuilder = new RowSelectors.CssClassBuilder();
			cssClassBuilder.Append(base.ResolveCssClass(this.RowSelectorCssClass, 0));
			cssClassBuilder.Append(base.ResolveCssClass(this.HeaderRowSelectorCssClass, 1));
			this.RenderMarginXsl(e.Writer, cssClassBuilder.ToString());
		}
		protected virtual void RenderFooterXsl(object sender, RenderingXslEventArgs e)
		{
			RowSelectors.CssClassBuilder cssClassBuilder = new RowSelectors.CssClassBuilder();
			cssClassBuilder.Append(base.ResolveCssClass(this.RowSelectorCssClass, 0));
			cssClassBuilder.Append(base.ResolveCssClass(this.FooterRowSelectorCssClass, 2));
			this.RenderMarginXsl(e.Writer, cssClassBuilder.ToString());
		}
		/// <summary>
		/// Emits the template that RenderRowNumber applies to each Record. With RowNumbering on, a
		/// record whose adr is 0 or more shows idx + 1 (idx 0 shows "1"), and one with a negative
		/// adr shows a non-breaking space. With RowNumbering off, every record shows a non-breaking
		/// space.
		/// </summary>
		protected virtual void RenderRowNumberTemplate(XmlTextWriter writer)
		{
			writer.WriteStartElement("template", "http://www.w3.org/1999/XSL/Transform");
			writer.WriteAttributeString("match", "Record");
			writer.WriteAttributeString("mode", "rowNumber");
			if (this.RowNumbering)
			{
				writer.WriteStartElement("if", "http://www.w3.org/1999/XSL/Transform");
				writer.WriteAttributeString("test", "@adr >= 0");
				writer.WriteStartElement("value-of", "http://www.w3.org/1999/XSL/Transform");
				writer.WriteAttributeString("select", "@idx + 1");
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteStartElement("if", "http://www.w3.org/1999/XSL/Transform");
				writer.WriteAttributeString("test", "@adr < 0");
				writer.WriteStartElement("text", "http://www.w3.org/1999/XSL/Transform");
				// Output escaping is disabled so the entity reaches the page as a non-breaking
				// space rather than as the literal text "&nbsp;". This keeps an empty cell from
				// collapsing.
				writer.WriteAttributeString("disable-output-escaping", "yes");
				writer.WriteString("&nbsp;");
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			else
			{
				writer.WriteStartElement("text", "http://www.w3.org/1999/XSL/Transform");
				writer.WriteAttributeString("disable-output-escaping", "yes");
				writer.WriteString("&nbsp;");
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}
		/// <summary>
		/// The template is written only when Enabled, under the same condition as RenderRecordXsl,
		/// so the record cells always have the rowNumber template they apply.
		/// </summary>
		private void RenderTemplates(object sender, RenderingXslEventArgs e)
		{
			if (base.Enabled)
			{
				this.RenderRowNumberTemplate(e.Writer);
			}
		}
		/// <summary>
		/// Applies the "rowNumber" mode template to the current Record node, so the logic for the
		/// number lives in one place for both branches of the choose.
		/// </summary>
		private void RenderRowNumber(XmlTextWriter writer)
		{
			writer.WriteStartElement("apply-templates", "http://www.w3.org/1999/XSL/Transform");
			writer.WriteAttributeString("select", ".");
			writer.WriteAttributeString("mode", "rowNumber");
			writer.WriteEndElement();
		}
		/// <summary>
		/// Writes an empty th with the given classes so header and footer rows get a cell in the
		/// selector column, as record rows do. Nothing is written when the behavior is disabled.
		/// </summary>
		private void RenderMarginXsl(XmlTextWriter writer, string cssClass)
		{
			if (base.Enabled)
			{
				writer.WriteStartElement("th");
				writer.WriteAttributeString("class", cssClass);
				writer.WriteEndElement();
			}
		}
		/// <summary>
		/// Returns null for an index outside 0 to GetRoleCount() - 1 instead of throwing.
		/// </summary>
		protected override RoleInfo GetRoleInfo(int index)
		{
			if (index < 0 || index >= this.GetRoleCount())
			{
				return null;
			}
			return this._roleInfos[index];
		}
		protected override int GetRoleCount()
		{
			return 3;
		}
		/// <summary>
		/// The attribute set here is what the record XSL tests in its xsl:when, so any non-empty
		/// value makes that record's number render inside the image div.
		/// </summary>
		void IRowSelectorsBehavior.AddSelectorImage(GridRecord record, string className)
		{
			if (!record.XmlAttributes.Contains("rowSelectorImageClass"))
			{
				record.XmlAttributes["rowSelectorImageClass"] = className;
				return;
			}
			record.XmlAttributes["rowSelectorImageClass"] = this.AddClass((string)record.XmlAttributes["rowSelectorImageClass"], className);
		}
		/// <summary>
		/// When removing the last class leaves an empty result, the attribute is removed as well,
		/// so the xsl:when test fails and the cell goes back to the plain row number.
		/// </summary>
		void IRowSelectorsBehavior.RemoveSelectorImage(GridRecord record, string className)
		{
			if (record.XmlAttributes.Contains("rowSelectorImageClass"))
			{
				string text = this.RemoveClass((string)record.XmlAttributes["rowSelectorImageClass"], className);
				if (string.IsNullOrEmpty(text))
				{
					record.XmlAttributes.Remove("rowSelectorImageClass");
					return;
				}
				record.XmlAttributes["rowSelectorImageClass"] = text;
			}
		}
		/// <summary>
		/// Classes added here are appended to the record's selector cell class by the concat in
		/// RenderRecordXsl.
		/// </summary>
		void IRowSelectorsBehavior.AddSelectorClass(GridRecord record, string className)
		{
			if (!record.XmlAttributes.Contains("rowSelectorClass"))
			{
				record.XmlAttributes["rowSelectorClass"] = className;
				return;
			}
			record.XmlAttributes["rowSelectorClass"] = this.AddClass((string)record.XmlAttributes["rowSelectorClass"], className);
		}
		void IRowSelectorsBehavior.RemoveSelectorClass(GridRecord record, string className)
		{
			if (record.XmlAttributes.Contains("rowSelectorClass"))
			{
				string text = this.RemoveClass((string)record.XmlAttributes["rowSelectorClass"], className);
				if (string.IsNullOrEmpty(text))
				{
					record.XmlAttributes.Remove("rowSelectorClass");
					return;
				}
				record.XmlAttributes["rowSelectorClass"] = text;
			}
		}
		/// <summary>
		/// Adds a class to a space-separated list only when it is not already there. "a b" plus "c"
		/// gives "a b c", "a b" plus "b" stays "a b", and an empty list gives the new name alone,
		/// which may itself be null or empty.
		/// </summary>
		private string AddClass(string existingClasses, string className)
		{
			if (string.IsNullOrEmpty(existingClasses) || existingClasses == className)
			{
				return className;
			}
			if (string.IsNullOrEmpty(className) || Array.IndexOf(existingClasses.Split(new char[] { ' ' }), className) >= 0)
			{
				return existingClasses;
			}
			return existingClasses + " " + className;
		}
		/// <summary>
		/// Drops every token equal to className. "a b a" minus "a" gives "b", and "a a" minus "a"
		/// gives "", which makes the callers remove the attribute. A list that is empty, or exactly
		/// className, returns null.
		/// </summary>
		private string RemoveClass(string existingClasses, string className)
		{
			if (string.IsNullOrEmpty(existingClasses) || existingClasses == className)
			{
				return null;
			}
			StringBuilder stringBuilder = new StringBuilder();
			string[] array = existingClasses.Split(new char[]
			{
				' '
			});
			for (int i = 0; i < array.Length; i++)
			{
				string text = array[i];
				if (text != className)
				{
					if (stringBuilder.Length > 0)
					{
						stringBuilder.Append(" ");
					}
					stringBuilder.Append(text);
				}
			}
			return stringBuilder.ToString();
		}
	}
}
namespace Infragistics.Web.UI.GridControls
{
	public class RowSelectorClientEvents : ClientEventsBase
	{
		/// <summary>
		/// The exposed property ids 1, 2, 4 and 6 are the 1-based positions in _namesLocal of
		/// RowSelectorClicking, RowSelectorClicked, HeaderRowSelectorClicked and
		/// FooterRowSelectorClicked. The header and footer "Clicking" entries, at ids 3 and 5, have
		/// no property in this class.
		/// </summary>
		protected const int NumberOfProperties = 7;
		private const int RowSelectorClickingID = 1;
		private const int RowSelectorClickedID = 2;
		private const int HeaderRowSelectorClickedID = 4;
		private const int FooterRowSelectorClickedID = 6;
		private const int NumberOfPropertiesLocal = 6;
		private static string[] _namesLocal = new string[]
		{
			"RowSelectorClicking",
			"RowSelectorClicked",
			"HeaderRowSelectorClicking",
			"HeaderRowSelectorClicked",
			"FooterRowSelectorClicking",
			"FooterRowSelectorClicked"
		};
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_RowSelectorClicking")]
		[NotifyParentProperty(true)]
		public string RowSelectorClicking
		{
			get
			{
				return base.GetProperty(1);
			}
			set
			{
				base.SetProperty(1, value);
			}
		}
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_RowSelectorClicked")]
		public string RowSelectorClicked
		{
			get
			{
				return base.GetProperty(2);
			}
			set
			{
				base.SetProperty(2, value);
			}
		}
		[DefaultValue("")]
		[LocalizedDescription("LD_CV_HeaderRowSelectorClicked")]
		[NotifyParentProperty(true)]
		public string HeaderRowSelectorClicked
		{
			get
			{
				return base.GetProperty(4);
			}
			set
			{
				base.SetProperty(4, value);
			}
		}
		[LocalizedDescription("LD_CV_FooterRowSelectorClicked")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string FooterRowSelectorClicked
		{
			get
			{
				return base.GetProperty(6);
			}
			set
			{
				base.SetProperty(6, value);
			}
		}
		/// <summary>
		/// The local event names are registered with the base class when the object is built, so
		/// they are in place before any property is read or set.
		/// </summary>
		public RowSelectorClientEvents(WebDataGrid owner, bool trackViewState) : base(owner, trackViewState)
		{
			base.AddNames(RowSelectorClientEvents._namesLocal);
		}
	}
}
