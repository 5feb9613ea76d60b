/*
 * Base class for objects that bind a web control to a data object through a DataBindingManager.
 * The constructor stores the control, the data and the manager, and DataBind passes control to the
 * subclass's PerformDataBinding. Two static helpers serve callers before binding.
 * FindDataSourceControl resolves a data source control ID by searching outward through naming
 * containers, and AnalyzeDataSource sorts a data object into a DataSourceType.
 */
#region Using directives

using System.Data;
using System.Collections;
using System.ComponentModel;

using System.Xml.XPath;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;

#endregion // Using directives

namespace Infragistics.Web.UI.Framework.Data
{
	public abstract class DataBot
	{
		#region Private Members

		/// <summary>
		/// Does the actual binding; DataBind calls it, and each subclass decides how it uses Data
		/// and CurrentBinding.
		/// </summary>
		protected abstract void PerformDataBinding();

		private WebControl _control;
		private DataBindingManager _dataBindingManager;

		private object _data;
		private DataBinding _currentBinding;
		#endregion

		public DataBot( WebControl control, object data, DataBindingManager dataBindingManager )
		{
			this._control = control;
			this._data = data;
			this._dataBindingManager = dataBindingManager;
		} // DataBot(..)

		protected WebControl Control
		{
			get { return this._control; }
		} // Control

		protected object Data
		{
			get { return this._data; }
			set { this._data = value; }
		} // Data

		protected DataBinding CurrentBinding
		{
			get { return this._currentBinding; }
			set { this._currentBinding = value; }
		}
		public DataBindingManager DataBindingManager
		{
			get { return this._dataBindingManager; }
			set { this._dataBindingManager = value; }
		}

		public virtual void DataBind()
		{
			PerformDataBinding();
		} // DataBind()

		/// <summary>
		/// Empty hook that subclasses may override.
		/// </summary>
		protected virtual void PerformDataSelection()
		{
		} // PerformDataSelection()

        // Go up a naming container if necessary.
		public static Control FindDataSourceControl( Control control, string controlID )
		{
            // The search starts at the control's naming container, not at the control itself, and
            // moves up one level per pass. It stops at the first match or at the page, and
            // reaching the page without a match returns null.
            Control namingContainer = control;
            Control dataSourceControl = null;

            if (control == control.Page)
                return control.FindControl(controlID);

            while (namingContainer != null)
            {
                namingContainer = namingContainer.NamingContainer;

                // Running out of naming containers before the page is reached means the control
                // has no page above it.
                if (namingContainer == null)
                    throw new HttpException(SR.GetString("DataBot_NoNamingContainer", control.GetType().Name, control.ID));

                dataSourceControl = namingContainer.FindControl(controlID);

                if (dataSourceControl != null || namingContainer == control.Page)
                    break;
            }

            return dataSourceControl;
		} // FindDataSourceControl()

		public static DataSourceType AnalyzeDataSource( object dataSource )
		{
			// Checks run in order and the first match wins. A SiteMapDataSource also implements
			// IHierarchicalDataSource and IDataSource, but it is reported as INavigateUIData
			// because its test comes first.
			if ( dataSource == null )
				return DataSourceType.Invalid;
			if ( dataSource is DataSourceObject )
			{
				return DataSourceType.DataSourceObject;
			}
			if ( dataSource is SiteMapDataSource )
				return DataSourceType.INavigateUIData;
			if ( dataSource is IHierarchicalEnumerable )
				return DataSourceType.IHierarchicalEnumerable;
			if ( dataSource is IHierarchicalDataSource )
				return DataSourceType.IHierarchicalDataSource;
			if ( dataSource is IListSource )
				return DataSourceType.IListSource;
			if ( dataSource is IDataSource )
				return DataSourceType.IDataSource;
			if ( dataSource is IEnumerable )
				return DataSourceType.IEnumerable;
			return DataSourceType.Invalid;
		} // AnalyzeDataSource()
	} // class DataBot
} // namespace Infragistics.Web.UI.Framework.Data
