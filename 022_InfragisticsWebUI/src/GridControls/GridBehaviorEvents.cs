using System;
using System.Web.UI;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Infragistics.Web.UI.GridControls
{
	#region Grid's event handlers delegates
	/// <summary>
	/// This class holds one private delegate field per grid hook. Each hook exposes a public event
	/// with add and remove accessors over that field, a ...Handled flag that is true while at least
	/// one subscriber is attached, and an On... method that the grid calls. Every On... method
	/// first checks the field for null, so raising a hook with no subscribers is a no-op.
	/// </summary>
	public class GridBehaviorEvents
	{
		#region delgates

		#region AfterContentRenderHandler

		public delegate void AfterContentRenderHandler(object sender, RenderEventArgs e);

		#endregion //AfterContentRenderHandler

		#region AfterFooterCaptionsXslRenderHandler

		public delegate void AfterFooterCaptionsXslRenderHandler(object sender, RenderingXslEventArgs e);

		#endregion //AfterFooterCaptionsXslRenderHandler

		#region AfterFooterXslRenderHandler

		public delegate void AfterFooterXslRenderHandler(object sender, RenderingXslEventArgs e);

		#endregion //AfterFooterXslRenderHandler

		#region AfterGridRenderHandler

		public delegate void AfterGridRenderHandler(object sender, RenderEventArgs e);

		#endregion //AfterGridRenderHandler

		#region AfterHeaderCaptionsXslRenderHandler

		public delegate void AfterHeaderCaptionsXslRenderHandler(object sender, RenderingXslEventArgs e);

		#endregion //AfterHeaderCaptionsXslRenderHandler

		#region AfterHeaderXslRenderHandler

		public delegate void AfterHeaderXslRenderHandler(object sender, RenderingXslEventArgs e);

		#endregion //AfterHeaderXslRenderHandler

		#region AfterRecordItemsXslRenderHandler

		public delegate void AfterRecordItemsXslRenderHandler(object sender, RenderingXslEventArgs e);

		#endregion //AfterRecordItemsXslRenderHandler

		#region BeforeContentRenderHandler

		public delegate void BeforeContentRenderHandler(object sender, RenderEventArgs e);

		#endregion //BeforeContentRenderHandler

		#region BeforeFooterCaptionsXslRenderHandler

		public delegate void BeforeFooterCaptionsXslRenderHandler(object sender, RenderingXslEventArgs e);

		#endregion //BeforeFooterCaptionsXslRenderHandler

		#region BeforeFooterXslRenderHandler

		public delegate void BeforeFooterXslRenderHandler(object sender, RenderingXslEventArgs e);

		#endregion //BeforeFooterXslRenderHandler

		#region BeforeGridRenderHandler

		public delegate void BeforeGridRenderHandler(object sender, RenderEventArgs e);

		#endregion //BeforeGridRenderHandler

		#region BeforeHeaderCaptionsXslRenderHandler

		public delegate void BeforeHeaderCaptionsXslRenderHandler(object sender, RenderingXslEventArgs e);

		#endregion //BeforeHeaderCaptionsXslRenderHandler

		#region BeforeHeaderXslRenderHandler

		public delegate void BeforeHeaderXslRenderHandler(object sender, RenderingXslEventArgs e);

		#endregion //BeforeHeaderXslRenderHandler

		#region BeforeRecordItemsXslRenderHandler

		/// <summary>
		/// This delegate uses a different args type from the other XSL hooks, because it also
		/// carries a CSS class.
		/// </summary>
		public delegate void BeforeRecordItemsXslRenderHandler(object sender, RenderingRowSelectorXslEventArgs e);

		#endregion //BeforeRecordItemsXslRenderHandler	

		#region BehaviorsLoadedHandler

		public delegate void BehaviorsLoadedHandler(object sender, EventArgs e);

		#endregion //BehaviorsLoadedHandler

		#region ContentTrailRenderHandler

		public delegate void ContentTrailRenderHandler(object sender, RenderEventArgs e);

		#endregion //ContentTrailRenderHandler

		#region CreateCustomTemplateHandler

		public delegate void CreateCustomTemplateHandler(object sender, RenderingXslEventArgs e);

		#endregion //CreateCustomTemplateHandler

		#region DataBindingHandler

		public delegate void DataBindingHandler(object sender, EventArgs e);

		#endregion //DataBindingHandler

		#region DataBoundHandler

		public delegate void DataBoundHandler(object sender, EventArgs e);
		#endregion //DataBoundHandler

		#region DataSourceChangedHandler
		public delegate void DataSourceChangedHandler(object sender, EventArgs e);

		#endregion //DataSourceChangedHandler

		#region HorizontalScrollbarRenderingHandler

		public delegate void HorizontalScrollbarRenderingHandler(object sender, RenderingEventArgs e);

		#endregion //HorizontalScrollbarRenderingHandler

		#region PreRenderHandler

		/// <summary>
		/// Unlike the other hooks, this delegate takes no event args.
		/// </summary>
		public delegate void PreRenderHandler(object sender);

		#endregion //PreRenderHandler

		#region RegisterScriptDescriptorsHandler

		public delegate void RegisterScriptDescriptorsHandler(object sender, EventArgs e);

		#endregion //RegisterScriptDescriptorsHandler

		#region RegisterScriptsHandler

		public delegate void RegisterScriptsHandler(object sender, RegisterScriptsEventArgs e);

		#endregion //RegisterScriptsHandler

		#region ResetToDefault

		public delegate void ResetToDefaultHandler(object sender, EventArgs e);

		#endregion

		#region ScrollTopChangedHandler
		/// <summary>
		/// The int is the previous scroll-top value.
		/// </summary>
		public delegate void ScrollTopChangedHandler(object sender, int oldValue);

		#endregion //ScrollTopChangedHandler

		#region VerticalScrollbarRenderingHandler

		public delegate void VerticalScrollbarRenderingHandler(object sender, RenderingEventArgs e);
		#endregion //VerticalScrollbarRenderingHandler

		#endregion //delgates

		#region Members
		/// <summary>
		/// This is the owner passed to the constructor and used as sender by most raisers. It stays
		/// null when the parameterless constructor is used.
		/// </summary>
		private WebDataGrid _grid = null;

		// Events
		#region PreRender
		private PreRenderHandler PreRenderevent = null;

		#endregion //PreRender

		#region BeforeGridRender
		private BeforeGridRenderHandler BeforeGridRenderevent = null;

		#endregion //BeforeGridRender

		#region AfterGridRender
		private AfterGridRenderHandler AfterGridRenderevent = null;

		#endregion //AfterGridRender

		#region BeforeContentRender
		private BeforeContentRenderHandler BeforeContentRenderevent = null;

		#endregion //BeforeContentRender

		#region AfterContentRender
		private AfterContentRenderHandler AfterContentRenderevent = null;

		#endregion //AfterContentRender

		#region VerticalScrollbarRendering
		private VerticalScrollbarRenderingHandler VerticalScrollbarRenderingevent = null;

		#endregion //VerticalScrollbarRendering

		#region HorizontalScrollbarRendering
		private HorizontalScrollbarRenderingHandler HorizontalScrollbarRenderingevent = null;

		#endregion //HorizontalScrollbarRendering

		#region RegisterScriptDescriptors
		private RegisterScriptDescriptorsHandler RegisterScriptDescriptorsevent = null;

		#endregion //RegisterScriptDescriptors

		#region RegisterScripts
		private RegisterScriptsHandler RegisterScriptsevent = null;

		#endregion //RegisterScripts

		#region BeforeRecordItemsXslRender
		private BeforeRecordItemsXslRenderHandler BeforeRecordItemsXslRenderevent = null;

		#endregion //BeforeRecordItemsXslRender

		#region AfterRecordItemsXslRender
		private AfterRecordItemsXslRenderHandler AfterRecordItemsXslRenderevent = null;

		#endregion //AfterRecordItemsXslRender

		#region BeforeHeaderCaptionsXslRender
		private BeforeHeaderCaptionsXslRenderHandler BeforeHeaderCaptionsXslRenderevent = null;

		#endregion //BeforeHeaderCaptionsXslRender

		#region AfterHeaderCaptionsXslRender
		private AfterHeaderCaptionsXslRenderHandler AfterHeaderCaptionsXslRenderevent = null;

		#endregion //AfterHeaderCaptionsXslRender

		#region BeforeFooterCaptionsXslRender
		private BeforeFooterCaptionsXslRenderHandler BeforeFooterCaptionsXslRenderevent = null;

		#endregion //BeforeFooterCaptionsXslRender

		#region AfterFooterCaptionsXslRender
		private AfterFooterCaptionsXslRenderHandler AfterFooterCaptionsXslRenderevent = null;

		#endregion //AfterFooterCaptionsXslRender

		#region BeforeHeaderXslRender
		private BeforeHeaderXslRenderHandler BeforeHeaderXslRenderevent = null;
		#endregion //BeforeHeaderXslRender

		#region AfterHeaderXslRender
		private AfterHeaderXslRenderHandler AfterHeaderXslRenderevent = null;

		#endregion //AfterHeaderXslRender

		#region BeforeFooterXslRender
		private BeforeFooterXslRenderHandler BeforeFooterXslRenderevent = null;

		#endregion //BeforeFooterXslRender

		#region AfterFooterXslRender
		private AfterFooterXslRenderHandler AfterFooterXslRenderevent = null;

		#endregion //AfterFooterXslRender

		#region CreateCustomTemplates
		private CreateCustomTemplateHandler CreateCustomTemplateevent = null;

		#endregion //CreateCustomTemplates

		#region DataBinding
		private DataBindingHandler DataBindingevent = null;

		#endregion //DataBinding

		#region DataBound
		private DataBoundHandler DataBoundevent = null;

		#endregion //DataBound

		#region DataSourceChanged
		private DataSourceChangedHandler DataSourceChangedevent = null;

		#endregion //DataSourceChanged

		#region ResetToDefault
		private ResetToDefaultHandler ResetToDefaultevent = null;

		#endregion //ResetToDefault

		#region ContentTrailRender
		private ContentTrailRenderHandler ContentTrailRenderevent = null;

		#endregion //ContentTrailRender

		#region BehaviorsLoaded
		private BehaviorsLoadedHandler BehaviorsLoadedevent = null;

		#endregion //BehaviorsLoaded

		#region ScrollTopChanged
		private ScrollTopChangedHandler ScrollTopChangedevent = null;

		#endregion //ScrollTopChanged

		#endregion //Members

		#region Constructor

		/// <summary>
		/// Creates an instance of the GridBehaviorEvents class.
		/// </summary>
		public GridBehaviorEvents()
		{
		}

		/// <summary>
		/// Creates an instance of the GridBehaviorEvents class.
		/// </summary>
		/// <param name="owner">The <see cref="WebDataGrid" /> object (i.e. the Infragistics Web Datagrid) to which this instance of the GridBehaviorEvents class belongs.</param>
		public GridBehaviorEvents(WebDataGrid owner)
		{
			// This owner becomes the sender for every raiser that does not take an explicit
			// sender.
			this._grid = owner;
		}

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// Returns the Infragistics Web DataGrid object to which this instance of the GridBehaviorEvents class belongs.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebDataGrid Grid
		{
			get { return this._grid; }
		}
		#endregion //Properties

		#region Events

		#region PreRender

		/// <summary>
		/// Raised before the main Javascript client engine code has been initialized.
		/// </summary>
		public event PreRenderHandler PreRender
		{
			add { this.PreRenderevent += value; }
			remove { this.PreRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool PreRenderHandled
		{
			get { return this.PreRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		public void OnPreRender()
		{
			// The null check means that with no subscribers nothing is raised and no exception is
			// thrown.
			if (this.PreRenderHandled)
			{				
				// PreRender subscribers get only the owning grid and no event args. This is why
				// the delegate takes a single parameter.
				this.PreRenderevent(this.Grid);
			}
		}
		#endregion //PreRender

		#region BeforeGridRender
		/// <summary>
		/// Raised after the grid's column layout has been loaded,
		/// but before the HTML content for the grid is generated.
		/// </summary>
		public event BeforeGridRenderHandler BeforeGridRender
		{
			add { this.BeforeGridRenderevent += value; }
			remove { this.BeforeGridRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool BeforeGridRenderHandled
		{
			get { return this.BeforeGridRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The HTMLTextWriter</param>
		public void OnBeforeGridRender(HtmlTextWriter writer)
		{
			if (this.BeforeGridRenderHandled)
			{
				// A new args object wraps the writer passed in. Handlers write into the same
				// output stream the grid is rendering to, so anything they emit lands before the
				// grid's HTML.
				RenderEventArgs e = new RenderEventArgs(writer);
				// Handlers receive this.Grid as sender. Grid is null if the parameterless
				// constructor was used, so subscribers cannot rely on a non-null sender.
				this.BeforeGridRenderevent(this.Grid, e);
			}
		}
		#endregion //BeforeGridRender

		#region AfterGridRender
		/// <summary>
		/// Raised after the HTML content for the main grid has been generated.
		/// </summary>
		public event AfterGridRenderHandler AfterGridRender
		{
			add { this.AfterGridRenderevent += value; }
			remove { this.AfterGridRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool AfterGridRenderHandled
		{
			get { return this.AfterGridRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The HTMLTextWriter</param>
		public void OnAfterGridRender(HtmlTextWriter writer)
		{
			if (this.AfterGridRenderevent != null)
			{
				// Handlers share the grid's writer. Output written here follows the grid HTML
				// already emitted.
				RenderEventArgs e = new RenderEventArgs(writer);
				this.AfterGridRenderevent(this.Grid, e);
			}
		}
		#endregion //AfterGridRender

		#region BeforeContentRender
		/// <summary>
		/// Raised before the HTML content for the scrolling region of the main grid has been generated (i.e. the scrolling rows, plus headers and footers).
		/// </summary>
		public event BeforeContentRenderHandler BeforeContentRender
		{
			add { this.BeforeContentRenderevent += value; }
			remove { this.BeforeContentRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool BeforeContentRenderHandled
		{
			get { return this.BeforeContentRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The HTMLTextWriter</param>
		public void OnBeforeContentRender(HtmlTextWriter writer)
		{
			if (this.BeforeContentRenderevent != null)
			{
				RenderEventArgs e = new RenderEventArgs(writer);
				this.BeforeContentRenderevent(this.Grid, e);
			}
		}
		#endregion //BeforeContentRender

		#region AfterContentRender
		/// <summary>
		/// Raised after the HTML content for the scrolling region of the main grid has been generated (i.e. the scrolling rows, plus headers and footers).
		/// </summary>
		public event AfterContentRenderHandler AfterContentRender
		{
			add { this.AfterContentRenderevent += value; }
			remove { this.AfterContentRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool AfterContentRenderHandled
		{
			get { return this.AfterContentRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The HTMLTextWriter</param>
		public void OnAfterContentRender(HtmlTextWriter writer)
		{
			if (this.AfterContentRenderevent != null)
			{
				RenderEventArgs e = new RenderEventArgs(writer);
				this.AfterContentRenderevent(this.Grid, e);
			}
		}
		#endregion //AfterContentRender

		#region VerticalScrollbarRendering
		/// <summary>
		/// Enables a custom vertical scrollbar to be created for the grid.
		/// </summary>
		public event VerticalScrollbarRenderingHandler VerticalScrollbarRendering
		{
			add { this.VerticalScrollbarRenderingevent += value; }
			remove { this.VerticalScrollbarRenderingevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool VerticalScrollbarRenderingHandled
		{
			get { return this.VerticalScrollbarRenderingevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The HTMLTextWriter</param>
		public bool OnVerticalScrollbarRendering(HtmlTextWriter writer)
		{
			if (this.VerticalScrollbarRenderingevent != null)
			{
				RenderingEventArgs e = new RenderingEventArgs(writer);
				this.VerticalScrollbarRenderingevent(this.Grid, e);

				// Only this hook and the horizontal scrollbar hook report back to the caller. The
				// Cancel flag is read after every subscriber has run, so the last handler to set
				// it decides the result. A true return means a handler asked to suppress the
				// grid's default vertical scrollbar output.
				return e.Cancel;
			}
			// With no subscribers nothing can cancel, so the grid's default scrollbar rendering
			// always goes ahead.
			return false;
		}
		#endregion //VerticalScrollbarRendering

		#region HorizontalScrollbarRendering

		/// <summary>
		/// Enables a custom horizontal scrollbar to be created for the grid.
		/// </summary>
		public event HorizontalScrollbarRenderingHandler HorizontalScrollbarRendering
		{
			add { this.HorizontalScrollbarRenderingevent += value; }
			remove { this.HorizontalScrollbarRenderingevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool HorizontalScrollbarRenderingHandled
		{
			get { return this.HorizontalScrollbarRenderingevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The HTMLTextWriter</param>
		public bool OnHorizontalScrollbarRendering(HtmlTextWriter writer)
		{
			if (this.HorizontalScrollbarRenderingevent != null)
			{
				RenderingEventArgs e = new RenderingEventArgs(writer);
				this.HorizontalScrollbarRenderingevent(this.Grid, e);

				// The rule is the same as for the vertical scrollbar. Cancel is read once after
				// the whole invocation list has run, and a later handler can clear a flag that an
				// earlier one set.
				return e.Cancel;
			}
			// With no subscribers this returns false, which keeps the default horizontal
			// scrollbar.
			return false;
		}
		#endregion //HorizontalScrollbarRendering

		#region RegisterScriptDescriptors
		/// <summary>
		/// Raised when ScriptDescriptors and ScriptReferences are being
		/// registered with the ScriptManager. You can only register additional scripts
		/// on the client in response to this event.
		/// </summary>
		public event RegisterScriptDescriptorsHandler RegisterScriptDescriptors
		{
			add { this.RegisterScriptDescriptorsevent += value; }
			remove { this.RegisterScriptDescriptorsevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool RegisterScriptDescriptorsHandled
		{
			get { return this.RegisterScriptDescriptorsevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		public void OnRegisterScriptDescriptors()
		{
			if (this.RegisterScriptDescriptorsevent != null)
			{
				// A new empty args object is passed; handlers receive no data beyond the sender.
				EventArgs e = new EventArgs();
				this.RegisterScriptDescriptorsevent(this.Grid, e);
			}
		}
		#endregion //RegisterScriptDescriptors

		#region RegisterScripts
		/// <summary>
		/// Raised when ScriptDescriptors and ScriptReferences are being
		/// registered with the ScriptManager. You can only register additional scripts
		/// on the client in response to this event.
		/// </summary>
		public event RegisterScriptsHandler RegisterScripts
		{
			add { this.RegisterScriptsevent += value; }
			remove { this.RegisterScriptsevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool RegisterScriptsHandled
		{
			get { return this.RegisterScriptsevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		public void OnRegisterScripts(List<ScriptReference> scriptReferences)
		{
			if (this.RegisterScriptsevent != null)
			{
				// Subscribers get the caller's list inside the args rather than a copy made here.
				// Any references they add to it are seen by the code that registers scripts.
				RegisterScriptsEventArgs e = new RegisterScriptsEventArgs(scriptReferences);
				this.RegisterScriptsevent(this.Grid, e);
			}
		}
		#endregion //RegisterScripts

		#region BeforeRecordItemsXslRender
		/// <summary>
		/// Fires before the row records in custom XSLT has been processed.
		/// </summary>
		public event BeforeRecordItemsXslRenderHandler BeforeRecordItemsXslRender
		{
			add { this.BeforeRecordItemsXslRenderevent += value; }
			remove { this.BeforeRecordItemsXslRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool BeforeRecordItemsXslRenderHandled
		{
			get { return this.BeforeRecordItemsXslRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The LineAndEmptyCellDecoratorXmlTextWriter</param>
		/// <param name="cssClass">The SelectorCssClass</param>
		public void OnBeforeRecordItemsXslRender(XmlTextWriter writer, string cssClass)
		{
			if (this.BeforeRecordItemsXslRenderevent != null)
			{
				// This is the one XSL hook whose args also carry a CSS class for the row selector.
				// Its delegate therefore takes RenderingRowSelectorXslEventArgs instead of the
				// plain XSL args.
				RenderingRowSelectorXslEventArgs e = new RenderingRowSelectorXslEventArgs(writer, cssClass);
				this.BeforeRecordItemsXslRenderevent(this.Grid, e);
			}
		}
		#endregion //BeforeRecordItemsXslRender

		#region AfterRecordItemsXslRender
		/// <summary>
		/// Fires after the row records in custom XSLT has been processed.
		/// </summary>
		public event AfterRecordItemsXslRenderHandler AfterRecordItemsXslRender
		{
			add { this.AfterRecordItemsXslRenderevent += value; }
			remove { this.AfterRecordItemsXslRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool AfterRecordItemsXslRenderHandled
		{
			get { return this.AfterRecordItemsXslRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The XMLTextWriter</param>
		public void OnAfterRecordItemsXslRender(XmlTextWriter writer)
		{
			if (this.AfterRecordItemsXslRenderevent != null)
			{
				RenderingXslEventArgs e = new RenderingXslEventArgs(writer);
				this.AfterRecordItemsXslRenderevent(this.Grid, e);
			}
		}
		#endregion //AfterRecordItemsXslRender

		#region BeforeHeaderCaptionsXslRender
		/// <summary>
		/// Fires before the headers in custom XSLT has been processed.
		/// </summary>
		public event BeforeHeaderCaptionsXslRenderHandler BeforeHeaderCaptionsXslRender
		{
			add { this.BeforeHeaderCaptionsXslRenderevent += value; }
			remove { this.BeforeHeaderCaptionsXslRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool BeforeHeaderCaptionsXslHeaderHandled
		{
			// Despite its name, this flag reports subscribers to BeforeHeaderCaptionsXslRender.
			get { return this.BeforeHeaderCaptionsXslRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The XMLTextWriter</param>
		public void OnBeforeHeaderCaptionsXslRender(XmlTextWriter writer)
		{
			if (this.BeforeHeaderCaptionsXslRenderevent != null)
			{
				RenderingXslEventArgs e = new RenderingXslEventArgs(writer);
				this.BeforeHeaderCaptionsXslRenderevent(this.Grid, e);
			}
		}
		#endregion //BeforeHeaderCaptionsXslRender

		#region AfterHeaderCaptionsXslRender
		/// <summary>
		/// Fires after the headers in custom XSLT has been processed.
		/// </summary>
		public event AfterHeaderCaptionsXslRenderHandler AfterHeaderCaptionsXslRender
		{
			add { this.AfterHeaderCaptionsXslRenderevent += value; }
			remove { this.AfterHeaderCaptionsXslRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool AfterHeaderCaptionsXslRenderHandled
		{
			get { return this.AfterHeaderCaptionsXslRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The XMLTextWriter</param>
		public void OnAfterHeaderCaptionsXslRender(XmlTextWriter writer)
		{
			if (this.AfterHeaderCaptionsXslRenderevent != null)
			{
				RenderingXslEventArgs e = new RenderingXslEventArgs(writer);
				this.AfterHeaderCaptionsXslRenderevent(this.Grid, e);
			}
		}
		#endregion //AfterHeaderCaptionsXslRender

		#region BeforeFooterCaptionsXslRender
		/// <summary>
		/// Fires before the footers in custom XSLT has been processed.
		/// </summary>
		public event BeforeFooterCaptionsXslRenderHandler BeforeFooterCaptionsXslRender
		{
			add { this.BeforeFooterCaptionsXslRenderevent += value; }
			remove { this.BeforeFooterCaptionsXslRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool BeforeFooterCaptionsXslRenderHandled
		{
			get { return this.BeforeFooterCaptionsXslRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The XMLTextWriter</param>
		public void OnBeforeFooterCaptionsXslRender(XmlTextWriter writer)
		{
			if (this.BeforeFooterCaptionsXslRenderevent != null)
			{
				RenderingXslEventArgs e = new RenderingXslEventArgs(writer);
				this.BeforeFooterCaptionsXslRenderevent(this.Grid, e);
			}
		}
		#endregion //BeforeFooterCaptionsXslRender

		#region AfterFooterCaptionsXslRender
		/// <summary>
		/// Fires after the footers in custom XSLT has been processed.
		/// </summary>
		public event AfterFooterCaptionsXslRenderHandler AfterFooterCaptionsXslRender
		{
			add { this.AfterFooterCaptionsXslRenderevent += value; }
			remove { this.AfterFooterCaptionsXslRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool AfterFooterCaptionsXslRenderHandled
		{
			get { return this.AfterFooterCaptionsXslRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The XMLTextWriter</param>
		public void OnAfterFooterCaptionsXslRender(XmlTextWriter writer)
		{
			if (this.AfterFooterCaptionsXslRenderevent != null)
			{
				RenderingXslEventArgs e = new RenderingXslEventArgs(writer);
				this.AfterFooterCaptionsXslRenderevent(this.Grid, e);
			}
		}
		#endregion //AfterFooterCaptionsXslRender

		#region BeforeHeaderXslRender
		/// <summary>
		/// Fires before the headers in custom XSLT has been processed.
		/// </summary>
		public event BeforeHeaderXslRenderHandler BeforeHeaderXslRender
		{
			add { this.BeforeHeaderXslRenderevent += value; }
			remove { this.BeforeHeaderXslRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool BeforeHeaderXslHeaderHandled
		{
			// Despite its name, this flag reports subscribers to BeforeHeaderXslRender.
			get { return this.BeforeHeaderXslRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The XMLTextWriter</param>
		public void OnBeforeHeaderXslRender(XmlTextWriter writer)
		{
			if (this.BeforeHeaderXslRenderevent != null)
			{
				RenderingXslEventArgs e = new RenderingXslEventArgs(writer);
				this.BeforeHeaderXslRenderevent(this.Grid, e);
			}
		}
		#endregion //BeforeHeaderXslRender

		#region AfterHeaderXslRender
		/// <summary>
		/// Fires after the headers in custom XSLT has been processed.
		/// </summary>
		public event AfterHeaderXslRenderHandler AfterHeaderXslRender
		{
			add { this.AfterHeaderXslRenderevent += value; }
			remove { this.AfterHeaderXslRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool AfterHeaderXslRenderHandled
		{
			get { return this.AfterHeaderXslRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The XMLTextWriter</param>
		public void OnAfterHeaderXslRender(XmlTextWriter writer)
		{
			if (this.AfterHeaderXslRenderevent != null)
			{
				RenderingXslEventArgs e = new RenderingXslEventArgs(writer);
				this.AfterHeaderXslRenderevent(this.Grid, e);
			}
		}
		#endregion //AfterHeaderXslRender

		#region BeforeFooterXslRender
		/// <summary>
		/// Fires before the footers in custom XSLT has been processed.
		/// </summary>
		public event BeforeFooterXslRenderHandler BeforeFooterXslRender
		{
			add { this.BeforeFooterXslRenderevent += value; }
			remove { this.BeforeFooterXslRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool BeforeFooterXslHeaderHandled
		{
			// Despite its name, this flag reports subscribers to BeforeFooterXslRender.
			get { return this.BeforeFooterXslRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The XMLTextWriter</param>
		public void OnBeforeFooterXslRender(XmlTextWriter writer)
		{
			if (this.BeforeFooterXslRenderevent != null)
			{
				RenderingXslEventArgs e = new RenderingXslEventArgs(writer);
				this.BeforeFooterXslRenderevent(this.Grid, e);
			}
		}
		#endregion //BeforeFooterXslRender

		#region AfterFooterXslRender
		/// <summary>
		/// Fires after the footers in custom XSLT has been processed.
		/// </summary>
		public event AfterFooterXslRenderHandler AfterFooterXslRender
		{
			add { this.AfterFooterXslRenderevent += value; }
			remove { this.AfterFooterXslRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool AfterFooterXslRenderHandled
		{
			get { return this.AfterFooterXslRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The XMLTextWriter</param>
		public void OnAfterFooterXslRender(XmlTextWriter writer)
		{
			if (this.AfterFooterXslRenderevent != null)
			{
				RenderingXslEventArgs e = new RenderingXslEventArgs(writer);
				this.AfterFooterXslRenderevent(this.Grid, e);
			}
		}
		#endregion //AfterFooterXslRender

		#region CreateCustomTemplates
		/// <summary>
		/// Fires after the custom template headers in custom XSLT has been processed.
		/// </summary>
		public event CreateCustomTemplateHandler CreateCustomTemplates
		{
			add { this.CreateCustomTemplateevent += value; }
			remove { this.CreateCustomTemplateevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool CreateCustomTemplatesHandled
		{
			get { return this.CreateCustomTemplateevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The XMLTextWriter</param>
		public void OnCreateCustomTemplates(XmlTextWriter writer)
		{
			if (this.CreateCustomTemplateevent != null)
			{
				// Handlers write custom template XSL through the same XmlTextWriter the grid is
				// using.
				RenderingXslEventArgs e = new RenderingXslEventArgs(writer);
				this.CreateCustomTemplateevent(this.Grid, e);
			}
		}
		#endregion //CreateCustomTemplates

		#region DataBinding
		/// <summary>
		/// Fires before databind.
		/// </summary>
		public event DataBindingHandler DataBinding
		{
			add { this.DataBindingevent += value; }
			remove { this.DataBindingevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool DataBindingHandled
		{
			get { return this.DataBindingevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		public void OnDataBinding()
		{
			if (this.DataBindingevent != null)
			{
				// This hook carries only the sender. The args are empty.
				EventArgs e = new EventArgs();
				this.DataBindingevent(this.Grid, e);
			}
		}
		#endregion //DataBinding

		#region DataBound
		/// <summary>
		/// Fires before databound.
		/// </summary>
		public event DataBoundHandler DataBound
		{
			add { this.DataBoundevent += value; }
			remove { this.DataBoundevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool DataBoundHandled
		{
			get { return this.DataBoundevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		public void OnDataBound()
		{
			if (this.DataBoundevent != null)
			{
				// This hook carries only the sender. The args are empty.
				EventArgs e = new EventArgs();
				this.DataBoundevent(this.Grid, e);
			}
		}
		#endregion //DataBound

		#region DataSourceChanged
		/// <summary>
		/// Raised when the DataSource property of the Datagrid is modified.
		/// </summary>
		public event DataSourceChangedHandler DataSourceChanged
		{
			add { this.DataSourceChangedevent += value; }
			remove { this.DataSourceChangedevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool DataSourceChangedHandled
		{
			get { return this.DataSourceChangedevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		public void OnDataSourceChanged(object sender, EventArgs args)
		{
			if (this.DataSourceChangedevent != null)
			{
				// Unlike most raisers here, this one forwards the caller's own sender and args
				// unchanged instead of passing this.Grid. Subscribers therefore see whatever
				// object raised the change, which need not be the grid.
				this.DataSourceChangedevent(sender, args);
			}
		}
		#endregion //DataSourceChanged

		#region ResetToDefault
		/// <summary>
		/// Fires after the user interface is cleared out
		/// </summary>
		public event ResetToDefaultHandler ResetToDefault
		{
			add { this.ResetToDefaultevent += value; }
			remove { this.ResetToDefaultevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool ResetToDefaultHandled
		{
			get { return this.ResetToDefaultevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		public void OnResetToDefault()
		{
			if (this.ResetToDefaultevent != null)
			{
				// Handlers are notified with the grid as sender and empty args.
				EventArgs e = new EventArgs();
				this.ResetToDefaultevent(this.Grid, e);
			}
		}
		#endregion //ResetToDefault

		#region ContentTrailRender
		/// <summary>
		/// Fires after the html is generated.
		/// </summary>
		public event ContentTrailRenderHandler ContentTrailRender
		{
			add { this.ContentTrailRenderevent += value; }
			remove { this.ContentTrailRenderevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool ContentTrailRenderHandled
		{
			get { return this.ContentTrailRenderevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		/// <param name="writer">The HTMLTextWriter</param>
		public void OnContentTrailRender(HtmlTextWriter writer)
		{
			if (this.ContentTrailRenderevent != null)
			{
				// The writer is wrapped so that subscribers can append trailing HTML to the same
				// output.
				RenderEventArgs e = new RenderEventArgs(writer);
				this.ContentTrailRenderevent(this.Grid, e);
			}
		}
		#endregion //ContentTrailRender

		#region BehaviorsLoaded
		/// <summary>
		/// Raised when behaviors have been loaded.
		/// </summary>
		public event BehaviorsLoadedHandler BehaviorsLoaded
		{
			add { this.BehaviorsLoadedevent += value; }
			remove { this.BehaviorsLoadedevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool BehaviorsLoadedHandled
		{
			get { return this.BehaviorsLoadedevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		public void OnBehaviorsLoaded(object sender, EventArgs args)
		{
			if (this.BehaviorsLoadedevent != null)
			{
				// Sender and args pass straight through from the caller, so the sender may differ
				// from Grid.
				this.BehaviorsLoadedevent(sender, args);
			}
		}
		#endregion //BehaviorsLoaded

		#region ScrollTopChanged
		/// <summary>
		/// Raised i.e. by AutoLoad behavior
		/// </summary>
		public event ScrollTopChangedHandler ScrollTopChanged
		{
			add { this.ScrollTopChangedevent += value; }
			remove { this.ScrollTopChangedevent -= value; }
		}
		/// <summary>
		/// returns true if NOT null. Otherwise returns false.
		/// </summary>
		public bool ScrollTopChangedHandled
		{
			get { return this.ScrollTopChangedevent != null; }
		}
		/// <summary>
		/// Call this function after setting up the event arguments.
		/// </summary>
		public void OnScrollTopChanged(object sender, int oldValue)
		{
			if (this.ScrollTopChangedevent != null)
			{
				// The sender comes from the caller, and oldValue is the scroll position before the
				// change, not the new one. Handlers must read the current value from elsewhere.
				this.ScrollTopChangedevent(sender, oldValue);
			}
		}
		#endregion //ScrollTopChanged

		#endregion //Events
	}
	#endregion //Grid's event handlers delegates
}
