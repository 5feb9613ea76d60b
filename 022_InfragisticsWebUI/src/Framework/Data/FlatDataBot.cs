/*
 * Binds flat tabular data taken from an IDataSource. DataBind reads the source, creates select
 * arguments, and asks the view named by DataMember to select. The view's callback stores the
 * result as EnumerableData, which the inherited binding pass then walks.
 */
using System;
using System.Collections;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework.Data
{
	public class FlatDataBot: EnumDataBot
	{
		private IDataSource _currentDataSource;
		private bool _currentDataSourceValid;
		private DataSourceView _currentView;
		private bool _currentViewValid;
		private DataSourceSelectArguments _selectArguments;
		private string _dataMember = string.Empty;

		public FlatDataBot(WebControl control, object data, DataBindingManager dataBindingManager)
			: base(control, data, dataBindingManager)
		{
		}

		protected IDataSource CurrentDataSource
		{
			get { return this._currentDataSource; }
			set { this._currentDataSource = value; }
		}

		protected bool CurrentDataSourceValid
		{
			get { return this._currentDataSourceValid; }
			set { this._currentDataSourceValid = value; }
		}

		protected DataSourceView CurrentView
		{
			get { return this._currentView; }
			set { this._currentView = value; }
		}

		protected bool CurrentViewValid
		{
			get { return this._currentViewValid; }
			set { this._currentViewValid = value; }
		}

		public DataSourceSelectArguments SelectArguments
		{
			get { return this._selectArguments; }
			set { this._selectArguments = value; }
		}

		public string DataMember
		{
			get { return this._dataMember; }
			set { this._dataMember = value; }
		}

		public override void DataBind()
		{
			this._currentDataSource = base.Data as IDataSource;

			// Selection runs before the base DataBind, so the selected rows are in place before
			// binding goes on.
			SelectArguments = DataBindingManager.CreateDataSourceSelectArguments();
			PerformDataSelection();

			CurrentBinding = DataBindingManager.GetDefaultBinding();
			if (base.Data != null)
				base.DataBind();
		}

		protected override void PerformDataSelection()
		{
			DataSourceView view = GetDataSourceView();
			// With null select arguments nothing is selected, and EnumerableData keeps whatever it
			// held before.
			if (this._selectArguments != null)
				view.Select(_selectArguments, new DataSourceViewSelectCallback(OnDataSourceViewSelectCallback));
		}

		private void OnDataSourceViewSelectCallback(IEnumerable data)
		{
			EnumerableData = data;
		}

		protected DataSourceView GetDataSourceView()
		{
			// The view is looked up once and cached. Later calls ignore changes to DataMember or
			// the data source until CurrentViewValid is set to false.
			if (!this._currentViewValid)
			{
				string viewName = DataMember;
				_currentDataSourceValid = true;

				DataSourceView view = _currentDataSource.GetView(viewName);
				if (view == null)
					throw new InvalidOperationException(SR.GetString("DataBot_ViewNotFound", new object[] { Control.ID }));

				this._currentView = view;
				this._currentViewValid = true;
			}

			return this._currentView;
		}
	}
}
