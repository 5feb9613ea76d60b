#region Using directives
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.XPath;
using Infragistics.WebUI.Shared;
#endregion

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// The pieces of UltraWebGrid the other partial files call but none holds: the constructor and
	/// licence, the layout, the browser level, presets, the event handler fields, and the members of
	/// the interfaces the grid declares.
	/// </summary>
	public partial class UltraWebGrid
	{
		#region Event handler fields
		private FilterPopulatingEventHandler FilterPopulatingHandler;
		private FilterPopulatedEventHandler FilterPopulatedHandler;
		private RowFilterApplyingEventHandler RowFilterApplyingHandler;
		private RowFilterAppliedEventHandler RowFilterAppliedHandler;
		private ActiveCellChangeEventHandler ActiveCellChangeHandler;
		private ActiveRowChangeEventHandler ActiveRowChangeHandler;
		private AddRowEventHandler AddRowHandler;
		private AddRowBatchEventHandler AddRowBatchHandler;
		private ClickCellButtonEventHandler ClickCellButtonHandler;
		private ClickEventHandler ClickHandler;
		private CollapseRowEventHandler CollapseRowHandler;
		private ColumnMoveEventHandler ColumnMoveHandler;
		private ColumnSizeChangeEventHandler ColumnSizeChangeHandler;
		private ClickEventHandler DblClickHandler;
		private DeleteRowEventHandler DeleteRowHandler;
		private DeleteRowBatchEventHandler DeleteRowBatchHandler;
		private ExpandRowEventHandler ExpandRowHandler;
		private GroupColumnEventHandler GroupColumnHandler;
		private InitializeBandEventHandler InitializeBandHandler;
		private InitializeDataSourceEventHandler InitializeDataSourceHandler;
		private XmlHTTPRequestEventHandler XmlHTTPRequestHandler;
		private InitializeFooterEventHandler InitializeFooterHandler;
		private InitializeLayoutEventHandler InitializeLayoutHandler;
		private InitializeRowEventHandler InitializeRowHandler;
		private InitializeGroupByRowEventHandler InitializeGroupByRowHandler;
		private MoveRowEventHandler MoveRowHandler;
		private PageIndexChangedEventHandler PageIndexChangedHandler;
		private RowSizeChangeEventHandler RowSizeChangeHandler;
		private SelectedCellsChangeEventHandler SelectedCellsChangeHandler;
		private SelectedColumnsChangeEventHandler SelectedColumnsChangeHandler;
		private SelectedRowsChangeEventHandler SelectedRowsChangeHandler;
		private SortColumnEventHandler SortColumnHandler;
		private UnGroupColumnEventHandler UnGroupColumnHandler;
		private UpdateGridEventHandler UpdateGridHandler;
		private UpdateCellEventHandler UpdateCellHandler;
		private UpdateCellBatchEventHandler UpdateCellBatchHandler;
		private UpdateRowEventHandler UpdateRowHandler;
		private UpdateRowBatchEventHandler UpdateRowBatchHandler;
		private DemandLoadEventHandler DemandLoadHandler;
		private EventHandler SelectedIndexChangedHandler;
		private TemplatedColumnRestoredEventHandler TemplatedColumnRestoredHandler;
		#endregion Event handler fields

		private UltraLicense license;
		private UltraGridLayout displayLayout;
		private ParsedStyleCollection parsedStyles;
		private string callbackResult = string.Empty;

		#region Constructor
		public UltraWebGrid()
		{
			this.license = LicenseManager.Validate(typeof(UltraWebGrid), this) as UltraLicense;
			this.displayLayout = new UltraGridLayout();
			this.displayLayout.Grid = this;
			this.dataBinding = new GridDataBinding(this);
		}

		public UltraWebGrid(string id) : this()
		{
			this.ID = id;
		}
		#endregion Constructor

		#region DisplayLayout, Browser, presets
		/// <summary>The grid's layout: bands, rows and the defaults of its columns and rows.</summary>
		[PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
		public UltraGridLayout DisplayLayout
		{
			get { return this.displayLayout; }
		}

		/// <summary>How much the grid relies on browser script (Xml: rows are loaded on demand by the script).</summary>
		[DefaultValue(BrowserLevel.NotSet)]
		public BrowserLevel Browser
		{
			get { object o = this.ViewState["Browser"]; return o is BrowserLevel ? (BrowserLevel)o : BrowserLevel.NotSet; }
			set { this.ViewState["Browser"] = value; }
		}

		public void LoadPreset(string filePath, bool reset)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.LoadPreset(this, filePath, reset);
		}

		public void LoadPreset(Stream stream, bool reset)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.LoadPreset(this, stream, reset);
		}

		public void LoadPreset(TextReader reader, bool reset)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.LoadPreset(this, reader, reset);
		}

		public void SavePreset(string filePath, string name, string desc, Infragistics.WebUI.PresetType presetType)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.SavePreset(this, filePath, name, desc, presetType);
		}

		public void SavePreset(TextWriter textWriter, string name, string desc, Infragistics.WebUI.PresetType presetType)
		{
			Infragistics.WebUI.Util.Serialization.Serializer.SavePreset(this, textWriter, name, desc, presetType);
		}

		XmlDocument Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization.FilterDocument
		{
			get { return null; }
		}
		#endregion DisplayLayout, Browser, presets

		#region Life cycle
		private bool dataBound;

		/// <summary>Raises InitializeDataSource (once), where the page gives the grid its data; the grid then binds it
		/// unless the page bound it there.</summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!this.IsDesign && !this.OnInitializeDataSource() && !this.dataBound)
				this.DataBind();
		}

		protected override void OnDataBinding(EventArgs e)
		{
			this.dataBound = true;
			base.OnDataBinding(e);
		}

		/// <summary>Readies the rows, the renderer and the client script for rendering.</summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (!this.IsDesign && this.Page != null)
				this.PreRenderGrid();
		}
		#endregion Life cycle

		#region Postback
		/// <summary>Takes the grid's posted client state (none: the client script posts no state).</summary>
		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			return false;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
		}

		/// <summary>A postback of the grid: "Page:n" selects a page of rows.</summary>
		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
		{
			if (eventArgument != null && eventArgument.StartsWith("Page:"))
			{
				int page;
				if (int.TryParse(eventArgument.Substring(5), NumberStyles.Integer, CultureInfo.InvariantCulture, out page))
				{
					int old = this.DisplayLayout.Pager.CurrentPageIndex;
					if (!this.OnPageIndexChanged(page, old))
						this.DisplayLayout.Pager.CurrentPageIndex = page;
				}
			}
		}

		void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument)
		{
			this.callbackResult = string.Empty;
		}

		string ICallbackEventHandler.GetCallbackResult()
		{
			return this.callbackResult;
		}
		#endregion Postback

		#region Design time, client-side events, images
		string Infragistics.WebUI.Design.IProvideDesignTimeHtml.GetDesignTimeHtml()
		{
			StringWriter sw = new StringWriter(CultureInfo.InvariantCulture);
			HtmlTextWriter w = new HtmlTextWriter(sw);
			this.RenderControl(w);
			return sw.ToString();
		}

		string Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideControlName()
		{
			return this.ID;
		}

		object Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideEvents()
		{
			return this.DisplayLayout.ClientSideEvents;
		}

		string Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution.ResolveImageUrl(string url)
		{
			return this.ResolveGridImageUrl(url);
		}

		string Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution.ResolveImageResourceUrl(string path)
		{
			return this.Page == null ? path : this.Page.ClientScript.GetWebResourceUrl(typeof(UltraWebGrid), path);
		}

		string Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution.ResolveImageResourceUrl(Type type, string path)
		{
			return this.Page == null ? path : this.Page.ClientScript.GetWebResourceUrl(type, path);
		}

		/// <summary>An image url resolved against the layout's image directory.</summary>
		internal string ResolveGridImageUrl(string url)
		{
			if (url == null || url.Length == 0)
				return string.Empty;
			if (url.StartsWith("~") || url.StartsWith("/") || url.IndexOf(':') > 0)
				return Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(url, this);
			return Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(this.DisplayLayout.ImageUrls.ImageDirectory, this) + url;
		}
		#endregion Design time, client-side events, images

		#region App styling (no style sets here)
		void IProvideAppStyling.DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
		{
		}

		void IProvideAppStyling.InitializeStyles()
		{
		}

		ParsedStyleCollection IProvideAppStyling.ParsedStyles
		{
			get { return this.parsedStyles; }
			set { this.parsedStyles = value; }
		}

		string IProvideAppStyling.ResolveImageUrl(string url)
		{
			return this.ResolveGridImageUrl(url);
		}

		string IProvideAppStyling.StyleSetPathResolved
		{
			get { return string.Empty; }
		}

		string IProvideAppStyling.StyleSheetFileName
		{
			get { return "ig_webgrid.css"; }
			set { }
		}

		string IProvideAppStyling.StylePrefix
		{
			get { return "igtbl_"; }
			set { }
		}
		#endregion App styling

		#region XPath
		XPathNavigator IXPathNavigable.CreateNavigator()
		{
			return new XPathDataNavigator(this);
		}

		IXPathDataNavigable IXPathDataNavigable.GetFirstChild() { return this.DisplayLayout; }
		IXPathDataNavigable IXPathDataNavigable.GetFirstSibling() { return this; }
		IXPathDataNavigable IXPathDataNavigable.GetNextSibling() { return null; }
		IXPathDataNavigable IXPathDataNavigable.GetParent() { return null; }
		IXPathDataNavigable IXPathDataNavigable.GetPreviousSibling() { return null; }
		XPathNodeType IXPathDataNavigable.GetType() { return XPathNodeType.Element; }
		bool IXPathDataNavigable.HasAttributes { get { return false; } }
		bool IXPathDataNavigable.HasChildren { get { return true; } }
		int IXPathDataNavigable.GetAttributeIndex(string name) { return -1; }
		string IXPathDataNavigable.GetAttribute(int index) { return null; }
		string IXPathDataNavigable.GetAttribute(string name) { return null; }
		string IXPathDataNavigable.GetAttributeName(int index) { return null; }
		string IXPathDataNavigable.LocalName { get { return "UltraWebGrid"; } }
		string IXPathDataNavigable.Value { get { return null; } }
		#endregion XPath
	}
}
