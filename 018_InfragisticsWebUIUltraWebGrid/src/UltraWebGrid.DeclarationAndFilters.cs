using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Web.SessionState;
using System.Xml;
using System.Xml.XPath;
using Infragistics.WebUI.UltraWebGrid;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// Infragistics.WebUI.UltraWebGrid namespace contains the Infragistics ASP.NET UltraWebGrid and all its associated classes.
	/// </summary>
	///  <remarks>
	///  <br>The UltraWebGrid control renders a DataGrid with such features as grouping by columns, 
	/// displaying totals over data, cell based editing, merge groups, merge columns, and a multitude of dynamic 
	/// display options that compliment Drag and Drop and Active Column and Group sorting.</br>
	///  </remarks>
	[
	Designer("Infragistics.WebUI.UltraWebGrid.Design.UltraGridDesigner,Pelvalio.WebUI.UltraWebGrid.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb"),
	ToolboxData("<{0}:UltraWebGrid runat=server></{0}:UltraWebGrid>"),
	DefaultProperty("DisplayLayout"),
	Infragistics.WebUI.Shared.UltraLicense("UltraWebGrid"),
	LicenseProvider(typeof(Infragistics.WebUI.Shared.UltraLicenseProvider)),
	Infragistics.WebUI.Design.IntellisenseTargetNamespace("http://schemas.example/ASPNET/WebControls/UltraWebGrid"),DefaultEvent("InitializeLayout"),System.Web.UI.ValidationProperty("ValidationProperty")
	]
	public partial class UltraWebGrid : BaseDataList, 
		IPostBackDataHandler,
		IPostBackEventHandler,
		Infragistics.WebUI.Shared.IUltraLicensedComponent,
        INamingContainer,
        Infragistics.WebUI.Design.IGetClientSideEvents,
        Infragistics.WebUI.UltraWebGrid.IPlugInConsumer ,
        Infragistics.WebUI.Design.IProvideDesignTimeHtml, 
        Infragistics.WebUI.UltraWebGrid.ICanEditNavBar
        ,Infragistics.WebUI.Util.Serialization.ISupportPresetSerialization, Infragistics.WebUI.CalcEngine.IUltraCalcParticipant
        , ICallbackEventHandler, IResolveStyles
        , Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution
        , IXPathDataNavigable
        , System.Xml.XPath.IXPathNavigable
        , Infragistics.WebUI.Shared.ISmartCallbackRender
        , Infragistics.WebUI.Shared.IProvideStyleSheet
        , Infragistics.WebUI.Shared.IProvideAppStyling
        , Infragistics.WebUI.Shared.IProvideDefaultStyles 
        
	{
		
		internal int[]	rowToExpand=null;

	
		private void RehydrateCurrentFilters(string curFilters, UltraGridBand band)
		{
			if(IsNullOrEmpty(curFilters))
				return;
			string allFilters=curFilters;
			string[] aryLevels=allFilters.Split('\u0003');
			bool bNewArray=false;
		//till here, we can assume this grid to be a regular grid/hierarchical one with single band()
			ColumnFiltersCollection filters=null;
			//newly added to support non-hierarchical , calendarcombo grid with multiple bands 
			//we need to check whether the grid is using single or multiple filters
			if(band.RowFilterModeResolved == RowFilterMode.AllRowsInBand)
			{
				// With AllRowsInBand the filters live on the band itself; otherwise they belong to
				// one row set, which is Rows for band 0.
				filters=band.ColumnFilters;
			}
			else
			{
				if(band.Index==0)
					filters=Rows.ColumnFilters;
				else
				{
					filters=new ColumnFiltersCollection();
					bNewArray=true;
				}
			}
			//till here to find whether the grid is using single or multipel filters
			for(int i=0;i<aryLevels.Length;i++)
			{
				if(aryLevels[i].Length==0)
					continue;
				//each valid filter have atleast 3 parts delimited by comma
				string[] filterPart=aryLevels[i].Split('\u0005');
				UltraGridColumn column=ResolveColumnLevel(filterPart[0]);
				// Conditions for a column that already has a filter are added to it, so one column
				// can hold several conditions.
				ColumnFilter filter=filters.GetFilterByColumn(column);
				if(filter==null)
				{
					filter=filters.Add(column);
				}
				FilterCondition condition=filter.FilterConditions.Add((FilterComparisionOperator)int.Parse(filterPart[1]),filterPart[2]);
				// Empty and NotEmpty conditions keep the posted string as it is; only the
				// other operators get the value converted to the column's type.
				if(condition.ComparisonOperator!=FilterComparisionOperator.Empty
					&& condition.ComparisonOperator!=FilterComparisionOperator.NotEmpty
					&& column.DataType!=null && column.DataType.Length>0)
				{
					// A DataType string that Type.GetType cannot resolve gives null, and the value
					// is kept as a string.
					Type t=System.Type.GetType(column.DataType);
					//make sure that the datatype is not of string
					if(t!=null && filterPart[2]!=null && !t.Equals(filterPart[2].GetType()) && System.ComponentModel.TypeDescriptor.GetConverter(t).CanConvertFrom(filterPart[2].GetType()))
					{
						try
						{
							// Values are parsed with the invariant culture, so a posted "1.5"
							// reads the same on every server culture; if conversion throws, the
							// raw string stays as the compare value.
							condition.CompareValue=System.ComponentModel.TypeDescriptor.GetConverter(t).ConvertFrom(null,System.Globalization.CultureInfo.InvariantCulture,filterPart[2]);					
						}
						catch(Exception)
						{
						}
					}
				}

			}
			if(bNewArray)
			{
				// A band below the top level keeps its filters in a nested row set, reached by
				// following the first row down one level for each entry after the first in
				// rowToExpand; this needs Rows and each nested set to hold a row.
				UltraGridRow aboveRow = Rows[0];

				// grid in no postback, so assing all filters to the first row.
				for (int j=1;j<rowToExpand.Length;j++)
					aboveRow = aboveRow.Rows[0];
				if (filters!=null) // no need to check if filters is null, but I keep it here for clarity.
					aboveRow.Rows.setColumnFilters(filters);
			}
			
			
		}
	}
}
