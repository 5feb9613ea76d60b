#region Using directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.CalcEngine;
#endregion

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>The document type the page declares (what the renderer may write).</summary>
	public enum RenderDtdType { NotSet = 0, Html40 = 1, Xhtml10Transitional = 2, Xhtml10Strict = 3, Xhtml11Strict = 4 }

	/// <summary>What the designer of the grid keeps (it is told the grid changed).</summary>
	internal class GridDesignerState
	{
		internal bool IsDirty;
	}

	/// <summary>The rows a grid makes again on a postback without data: itemCount empty items.</summary>
	internal sealed class DummyDataSource : ICollection
	{
		private int count;
		internal DummyDataSource(int count) { this.count = count; }
		public int Count { get { return this.count; } }
		public bool IsSynchronized { get { return false; } }
		public object SyncRoot { get { return this; } }
		public void CopyTo(Array array, int index) { for (int i = 0; i < this.count; i++) array.SetValue(null, index + i); }
		public IEnumerator GetEnumerator() { for (int i = 0; i < this.count; i++) yield return null; }
	}

	/// <summary>A parent control that binds its data itself (a combo with a grid inside).</summary>
	public interface IDataBindable
	{
		bool RequiresDataBinding { get; set; }
	}

	/// <summary>
	/// The state and helpers of UltraWebGrid that its other partial files use and none declares.
	/// </summary>
	public partial class UltraWebGrid
	{
		#region Fields
		internal GridRendererBase renderer;
		internal DataSourceSelectArguments dsArguments;
		internal int rowToStart;
		internal int serverRowsLength = -1;
		internal ArrayList _filterValuesGatheredAtBind;
		internal UltraGridColumn _filterColumnForDataAck;
		internal object _filterValueListGatheredAtBind;
		internal bool firstTimeInit = true;
		internal bool bInitialized;
		internal bool bCreateChildrenAllowed = true;
		internal bool isDisposing;
		internal bool isRendertime;
		internal bool renderStarted;
		internal bool isXmlHttpRequest;
		internal bool dropDownCombo;
		internal bool dropDownComboInitDS;
		internal System.Text.StringBuilder renderedPostJavaScript;
		internal int _autoRowCount;
		internal string _sortOrder = string.Empty;
		internal string[] _dataSourceViews;
		internal string boundDataSourceID = string.Empty;
		internal string designDataSourceID = string.Empty;
		internal string imageDirectory = string.Empty;
		internal RowsCollection tempRows;
		internal BandsCollection tempBands;
		internal IUltraCalcManager calcManager;
		internal UltraWebGrid lastCalcManagerGridRegisteredTo;
		internal bool CustomBind;
		internal RenderDtdType DocumentType = RenderDtdType.NotSet;
		internal GridDataBinding dataBinding;
		internal GridDesignerState gridDesigner = new GridDesignerState();
		internal object mRendererConsumer;
		private GridWebAgent webAgent;
		private Infragistics.WebUI.WebControls.ClientMachine client;
		#endregion Fields

		#region Internal properties
		/// <summary>The layout (short name the other pieces use).</summary>
		internal UltraGridLayout lo { get { return this.DisplayLayout; } }

		internal bool IsDesign { get { return this.Site != null && this.Site.DesignMode; } }

		internal bool IsRendertime { get { return this.isRendertime; } }

		internal bool EnableAppStylingResolved { get { return false; } }

		internal GridWebAgent WebAgent
		{
			get
			{
				if (this.webAgent == null)
					this.webAgent = new GridWebAgent(this);
				return this.webAgent;
			}
		}

		internal Infragistics.WebUI.WebControls.ClientMachine Client
		{
			get
			{
				if (this.client == null)
				{
					this.client = new Infragistics.WebUI.WebControls.ClientMachine();
					this.client.FillValues(this);
				}
				return this.client;
			}
		}

		/// <summary>The calculation manager of the page (none is ever set here).</summary>
		internal IUltraCalcManager CalcManager { get { return this.calcManager; } }

		private bool? needPerformGroupRows;

		/// <summary>True when grouped (OutlookGroupBy) rows must be built before rendering.</summary>
		internal bool NeedPerformGroupRows
		{
			set { this.needPerformGroupRows = value; }
			get
			{
				if (this.needPerformGroupRows.HasValue)
					return this.needPerformGroupRows.Value;
				if (this.DisplayLayout.ViewType != ViewType.OutlookGroupBy)
					return false;
				foreach (UltraGridBand band in this.DisplayLayout.Bands)
					foreach (UltraGridColumn column in band.Columns)
						if (column.IsGroupByColumn)
							return true;
				return false;
			}
		}
		#endregion Internal properties

		#region Helpers
		internal static bool IsNullOrEmpty(string s)
		{
			return s == null || s.Length == 0;
		}

		internal bool IsWebCrawler()
		{
			return Infragistics.WebUI.WebControls.ClientMachine.IsWebCrawler(this.Page);
		}

		/// <summary>The client name of the grid (its client id).</summary>
		internal string GetGridName()
		{
			return this.ClientID;
		}

		/// <summary>Reads the document type the page's DOCTYPE implies (no DOCTYPE information: html 4).</summary>
		internal void IdentifyDocumentType(Page page)
		{
			this.DocumentType = RenderDtdType.Html40;
		}

		/// <summary>Tells a designer that the grid changed.</summary>
		internal void RaiseComponentChanged()
		{
			Infragistics.WebUI.Shared.Style.UpdateDesigner(this, "DisplayLayout");
		}

		internal void RegisterWithCalcManager()
		{
			if (this.calcManager != null)
				this.lastCalcManagerGridRegisteredTo = this;
		}

		internal void UnRegisterFromCalcManager()
		{
			this.lastCalcManagerGridRegisteredTo = null;
		}

		/// <summary>Prepares the footer formulas for the calculation manager (none here).</summary>
		internal void ReadyFooterFormulas()
		{
		}

		/// <summary>A change record of a rows collection: kind, index and count.</summary>
		internal static int[] CreateCollectionChangeTriplet(int kind, int index, int count)
		{
			return new int[] { kind, index, count };
		}

		/// <summary>The column a posted filter names: "band,column" indexes or a column key.</summary>
		internal UltraGridColumn ResolveColumnLevel(string level)
		{
			if (level == null)
				return null;
			string[] parts = level.Split(',', '_', ':');
			int b, c;
			if (parts.Length >= 2 && int.TryParse(parts[parts.Length - 2], out b) && int.TryParse(parts[parts.Length - 1], out c)
				&& b >= 0 && b < this.Bands.Count && c >= 0 && c < this.Bands[b].Columns.Count)
				return this.Bands[b].Columns[c];
			foreach (UltraGridBand band in this.Bands)
			{
				UltraGridColumn column = band.Columns.FromKey(level);
				if (column != null)
					return column;
			}
			return null;
		}
		#endregion Helpers
	}
}
