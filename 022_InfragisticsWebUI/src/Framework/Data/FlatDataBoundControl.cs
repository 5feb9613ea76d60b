using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// A ControlMain bound to flat data: either the object in DataSource or the data source
	/// control named by DataSourceID. It binds on DataBind, or by itself before rendering when it
	/// still requires data binding, like the ASP.NET data-bound controls.
	/// </summary>
	public abstract class FlatDataBoundControl : ControlMain, IDataBoundControl
	{
		private static readonly object EventDataBound = new object();

		private object _dataSource;
		private bool _requiresDataBinding;
		private bool _isDataBound;
		private bool _initialized;
		private DataSourceObject _dataSourceObject;

		protected FlatDataBoundControl()
		{
		}

		#region Properties

		/// <summary>
		/// The object the control binds to: a DataSet, DataTable, DataView, list or any enumerable.
		/// </summary>
		[Bindable(true)]
		[Browsable(false)]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object DataSource
		{
			get { return this._dataSource; }
			set
			{
				this._dataSource = value;
				this._dataSourceObject = null;
				this.OnDataPropertyChanged();
			}
		}

		[DefaultValue("")]
		[IDReferenceProperty(typeof(DataSourceControl))]
		[LocalizedCategory("LC_Data")]
		public virtual string DataSourceID
		{
			get
			{
				object o = this.ViewState["DataSourceID"];
				return o == null ? string.Empty : (string)o;
			}
			set
			{
				this.ViewState["DataSourceID"] = value;
				this._dataSourceObject = null;
				this.OnDataPropertyChanged();
			}
		}

		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
		public virtual string DataMember
		{
			get
			{
				object o = this.ViewState["DataMember"];
				return o == null ? string.Empty : (string)o;
			}
			set
			{
				this.ViewState["DataMember"] = value;
				this.OnDataPropertyChanged();
			}
		}

		/// <summary>
		/// The key fields of the data, separated by commas.
		/// </summary>
		[DefaultValue("")]
		[LocalizedCategory("LC_Data")]
		public virtual string DataKeyFields
		{
			get
			{
				object o = this.ViewState["DataKeyFields"];
				return o == null ? string.Empty : (string)o;
			}
			set
			{
				this.ViewState["DataKeyFields"] = value;
				this.OnDataPropertyChanged();
			}
		}

		[DefaultValue("")]
		[LocalizedCategory("LC_AppStyling")]
		[LocalizedDescription("LD_StyleSetName")]
		public new virtual string StyleSetName
		{
			get { return base.StyleSetName; }
			set { base.StyleSetName = value; }
		}

		[DefaultValue("")]
		[LocalizedCategory("LC_AppStyling")]
		[LocalizedDescription("LD_StyleSetPath")]
		public new virtual string StyleSetPath
		{
			get { return base.StyleSetPath; }
			set { base.StyleSetPath = value; }
		}

		/// <summary>
		/// Set when the data or a setting that shapes it changed, so the control binds again before
		/// it renders.
		/// </summary>
		protected bool RequiresDataBinding
		{
			get { return this._requiresDataBinding; }
			set { this._requiresDataBinding = value; }
		}

		protected bool IsBoundUsingDataSourceID
		{
			get { return this.DataSourceID.Length > 0; }
		}

		protected internal bool IsInitialized
		{
			get { return this._initialized; }
		}

		protected bool IsDataBound
		{
			get { return this._isDataBound; }
		}

		#endregion // Properties

		#region Events

		[LocalizedCategory("LC_Data")]
		public event EventHandler DataBound
		{
			add { this.Events.AddHandler(EventDataBound, value); }
			remove { this.Events.RemoveHandler(EventDataBound, value); }
		}

		protected virtual void OnDataBound(EventArgs e)
		{
			EventHandler handler = this.Events[EventDataBound] as EventHandler;
			if (handler != null)
				handler(this, e);
		}

		#endregion // Events

		#region Data binding

		protected virtual void OnDataPropertyChanged()
		{
			if (this._initialized)
				this._requiresDataBinding = true;
		}

		protected void MarkAsDataBound()
		{
			this._isDataBound = true;
			this._requiresDataBinding = false;
		}

		/// <summary>
		/// Binds when the control still requires it and has data to bind to.
		/// </summary>
		protected virtual void EnsureDataBound()
		{
			if (this._requiresDataBinding && (this.DataSource != null || this.IsBoundUsingDataSourceID))
				this.DataBind();
		}

		/// <summary>
		/// The data wrapped in a DataSourceObject: the DataSource object, or the data source
		/// control named by DataSourceID.
		/// </summary>
		protected DataSourceObject GetDataSourceObject()
		{
			if (this._dataSourceObject != null)
				return this._dataSourceObject;

			object source = this.DataSource;
			if (source == null && this.IsBoundUsingDataSourceID)
			{
				Control control = DataBot.FindDataSourceControl(this, this.DataSourceID);
				if (control == null)
					throw new InvalidOperationException(SR.GetString("DataBot_DataSourceDoesntExist", this.ID, this.DataSourceID));
				source = control as IDataSource;
				if (source == null)
					throw new InvalidOperationException(SR.GetString("DataBot_DataSourceDoesntExist", this.ID, this.DataSourceID));
			}

			if (source == null)
				return null;

			this._dataSourceObject = source as DataSourceObject;
			if (this._dataSourceObject == null)
				this._dataSourceObject = new DataSourceObject(this, source);
			return this._dataSourceObject;
		}

		/// <summary>
		/// Drops the wrapped data so the next binding reads the source again.
		/// </summary>
		protected void ResetDataSourceObject()
		{
			this._dataSourceObject = null;
		}

		public virtual DataSourceSelectArguments CreateDataSourceSelectArguments()
		{
			return new DataSourceSelectArguments();
		}

		protected virtual void ClearDataItems()
		{
		}

		protected internal virtual ObjectCollection CreateItemsCollection(CollectionUIObject item)
		{
			return null;
		}

		protected internal virtual CollectionUIObject CreateItem()
		{
			return null;
		}

		protected virtual DataBindingManager CreateDataBindingManager(WebControl control)
		{
			return null;
		}

		#endregion // Data binding

		#region Life cycle

		protected override void OnLoad(EventArgs e)
		{
			this._initialized = true;
			if (this.Page != null && !this.Page.IsPostBack)
				this._requiresDataBinding = true;
			base.OnLoad(e);
		}

		protected override void OnPreRender(EventArgs e)
		{
			this.EnsureDataBound();
			base.OnPreRender(e);
		}

		#endregion // Life cycle

		#region IDataBoundControl

		DataSourceSelectArguments IDataBoundControl.CreateDataSourceSelectArguments()
		{
			return this.CreateDataSourceSelectArguments();
		}

		void IDataBoundControl.ClearDataItems()
		{
			this.ClearDataItems();
		}

		#endregion // IDataBoundControl
	}
}
