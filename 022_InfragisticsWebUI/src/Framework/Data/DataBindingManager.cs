using System;
using System.Web;
using System.Web.UI;
using System.Security.Permissions;
using System.Web.UI.WebControls;

using Infragistics.Web.UI.Framework;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI.Design;
using System.ComponentModel;

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// Provides a generic class to serve as base class for BindingManager classes associated with the different data iterating controls.
	/// </summary>
	[PersistenceMode( PersistenceMode.InnerProperty )]
	public abstract class DataBindingManager : ObjectBase
	{
		#region Member Variables

		private System.Web.UI.WebControls.WebControl	_control;

		private object				_dataSource;
		private DataSourceType		_dataSourceType;
		private int					_maxDataBindDepth = -1;
		private IHierarchicalDataObject _rootWebObject;
		private bool				_enableAjax;

		#endregion
		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public DataBindingManager( WebControl control )
		{
			_control = control;
		}
		#endregion
		#region Public methods 
		/// <summary>
		/// Used to assign the specified data source to the control and initiate the binding process
		/// </summary>
		/// <param name="dataSource">The data source which will be bound to the owner control. </param>
		public virtual void DataBind( object dataSource )
		{
			// A null source is ignored rather than clearing the control, so the previously bound
			// items stay in place.
			if ( dataSource == null )
				return;

			_dataSource = dataSource;

			// The source kind is worked out once here and stored, so derived classes can read it
			// later through DataSourceType without analysing the source again.
			_dataSourceType = DataBot.AnalyzeDataSource( _dataSource );

			DataBot dBot  = CreateDataBindingBot( _control, dataSource, _dataSourceType );

			// An unrecognised source fails before the existing items are cleared, so the control
			// keeps its old data.
			if ( dBot == null )
				throw new InvalidOperationException( SR.GetString( "DataBot_UnknownDataSourceType", _control.ID ) );

			// clear the existing collection of data items in case this control was bound before
			IDataBoundControl dataBoundControl = _control as IDataBoundControl;
			// Clearing must happen before bindings are populated and before the bot runs;
			// otherwise rebinding would append a second copy of every item.
			dataBoundControl.ClearDataItems( );	

			// Bindings are loaded after clearing and before the bot binds, because the bot reads
			// them while it creates each item.
			this.PopulateDataBindings( );

			// bind the data
			dBot.DataBind( );
		}				
		#endregion
		#region Protected methods 
		#region Property Declarations
		/// <summary>
		/// Gets the control that owns this binding manager.
		/// </summary>
		protected System.Web.UI.WebControls.WebControl Control
		{
			get { return _control; }
		}
		/// <summary>
		/// Gets the data source that was last bound.
		/// </summary>
		protected object DataSource
		{
			get { return _dataSource; }
		}
		/// <summary>
		/// Gets the kind of the data source that was last bound.
		/// </summary>
		protected DataSourceType DataSourceType
		{
			get { return _dataSourceType; }
		}
		/// <summary>
		/// Gets or sets the web object that serves as a dummy root for all other objects created
		/// by the bot.
		/// </summary>
		protected internal IHierarchicalDataObject RootWebObject
		{
			get { return _rootWebObject; }
			set { _rootWebObject = value; }
		}
		/// <summary>
		/// Returns a flag indicating if the control the bot is bound to is in design-time mode
		/// within a visual design tool.
		/// </summary>
		/// <remarks>
		/// This can be used to alter binding mode based on whether the control is in 
		/// design or runtime mode. </remarks>
		protected internal bool DesignMode 
		{
			get
			{
				// With no current HTTP context the control is treated as being hosted in a
				// designer; code that runs outside a request will also read as design mode.
				return ( System.Web.HttpContext.Current == null );
			}
		}

		/// <summary>
		/// Gets/Sets the maximum hierarchical data bind depth 
		/// </summary>
		[ DefaultValue( -1 ) ]
		public int MaxDataBindDepth
		{
			get 
			{ 
				return _maxDataBindDepth; 
			}
			set 
			{ 
				// A value of -1 is the default and leaves the depth of hierarchical binding
				// unlimited.
				_maxDataBindDepth = value; 
			}
		}
		#endregion

		#region Other
		/// <summary>
		/// Creates the data bot that matches the type of the data source.
		/// </summary>
		/// <returns>The data bot, or null if the source type is not supported.</returns>
		protected virtual DataBot CreateDataBindingBot( WebControl control, object dataSource, DataSourceType type )
		{
			// Tabular data source controls, list sources and plain enumerables each get their own
			// bot, while all three hierarchical kinds share one; any other kind returns null,
			// which DataBind reports as an error.
			if ( type == DataSourceType.DataSourceObject )
				return new DSDataBot( control, dataSource, this );
			else if ( type == DataSourceType.IListSource )
				return new FlatDataBot( control, dataSource, this );
			else if ( type == DataSourceType.IEnumerable )
				return new EnumDataBot( control, dataSource as IEnumerable, this );
			else if( type == DataSourceType.IHierarchicalEnumerable ||
				type == DataSourceType.IHierarchicalDataSource ||
				type == DataSourceType.INavigateUIData )
			{
				return new HierarchicalDataBot( control, dataSource, this );				
			}

			return null;
		}
		#endregion // other
		#endregion // Public methods

		#region Protected members
		/// <summary>
		/// Called before the data is bound and is used to load the appropriate data bindings for the owner control.
		/// </summary>
		protected virtual void PopulateDataBindings( )
		{

		}
		/// <summary>
		/// Returns the default data binding.
		/// </summary>
		public abstract DataBinding GetDefaultBinding();
		/// <summary>
		/// Returns the collection of data bindings.
		/// </summary>
		public virtual DataBindingCollection DataBindings
		{
			// Null means this base class keeps no bindings collection of its own.
			get
			{
				// the data binder class is kept independent of any bindings collection
				return null;
			}
		}

		#endregion	//	Protected members

		#region Protected abstract methods

		/// <summary>
		/// Used when the control is into hierarchical binding mode.
		/// </summary>
		/// <returns>Returns the DataSourceSelectArguments used to change mode depends on the owner control.</returns>
		protected internal System.Web.UI.DataSourceSelectArguments CreateDataSourceSelectArguments()
		{
			// This cast assumes the owner implements IDataBoundControl; a control that does not
			// would fail here at run time.
			IDataBoundControl iControl = _control as IDataBoundControl;

			return iControl.CreateDataSourceSelectArguments();
		}
		/// <summary>
		/// Returns a collection of objects corresponding to the type of the owner control.
		/// </summary>
		/// <param name="parent"></param>
		/// <returns>A <see cref="IList"/> collection of objects.</returns>
		protected internal abstract IList CreateCollection( IDataObject parent );
		/// <summary>
		/// Creates the inner item corresponding to the owner control.
		/// </summary>
		/// <param name="collection"></param>
		/// <returns>A web-object corresponding to the type of the owner control.</returns>
		protected internal abstract IDataObject CreateWebObject( IList collection );
		/// <summary>
		/// Called by the bot when it's finished binding a single bot object.
		/// </summary>
		/// <param name="dataObject"></param>
		protected internal virtual void OnItemBound( IDataObject dataObject )
		{
		}

		/// <summary>
		/// Creates the object that serves as the parent of the first level of bound objects.
		/// </summary>
		/// <returns>A <see cref="IDataObject"/>, or null.</returns>
		protected internal virtual IDataObject CreateRootObject()
		{
			// default return null, so the root object will be the actual object binded to the control
			// if this returns a valid object, all the first level of objects will have this object as
			// the parent
			return null;
		}
		/// <summary>
		/// Gets a value indicating whether ajax is enabled.
		/// </summary>
		protected internal bool EnableAjax 
		{
			get { return _enableAjax; }
			set { _enableAjax = value; }
		}
		#endregion // protected abstract
	}
}
