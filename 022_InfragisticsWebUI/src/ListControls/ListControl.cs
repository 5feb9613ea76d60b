using System;
using System.Collections;
using System.Text;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.ListControls
{
    public abstract class ListControl : FlatDataBoundControl
    {
        protected const string ITEMBOUND = "Item";

        #region Fields...



        private object _currentDataSource;

        private DataBindingManager _dataBindingManager;

		private ListItemCollection _items;

        private Infragistics.Web.UI.Framework.Data.DataBinding _itemBinding;

        

        #endregion //Fields

        #region Overrides

        /// <summary>
        /// Overrides teh base onInit
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit( EventArgs e )
        {
            base.OnInit( e );

        }

        #endregion  //Overrides

        #region Properties

        #region Items

        /// <summary>
        /// Gets the items collection for the control
        /// </summary>
        /// <remarks>
        /// <p>No setter is exposed since the items collection is automatically created in the CreateItemsCollection method.</p>
        /// </remarks>
        [Browsable( false )]
        protected internal ListItemCollection Items
        {
            get
            {
                // Created lazily through the virtual factory so a derived control supplies its own
                // collection type; ControlMain is set at once so items can reach the owning
                // control.
                if ( _items == null )
                {
                    _items = (ListItemCollection)CreateItemsCollection( null );
                    _items.ControlMain = this;
                }

                return _items;
            }
        }

        #endregion //Items

        #region OnItemBound
        /// <summary>
        /// Raises the 'ItemBound' event of a control. This is the default override.
        /// </summary>
        /// <param name="e"></param>
        protected internal virtual void OnItemBound( EventArgs e )
        {
            EventHandler itemDataBound = this.Events[ITEMBOUND] as EventHandler;
            if ( itemDataBound != null ) itemDataBound( this, e );
        }
        #endregion //OnItemBound

        #region DataBindingManager

        /// <summary>
		/// Gets the DataBindingManager of the control
        /// </summary>
        protected internal DataBindingManager DataBindingManager
        {
            get
            {
                if ( _dataBindingManager == null )
                {
                    _dataBindingManager = CreateDataBindingManager( this );
                }

                return _dataBindingManager;
            }
        }
        #endregion  //DataBindingManager

        #region ItemBinding

        /// <summary>
        /// Gets the ItemBinding for the Control
        /// </summary>
        protected internal Infragistics.Web.UI.Framework.Data.DataBinding ItemBinding
        {
            get
            {
                if ( _itemBinding == null )
                {
                    _itemBinding = CreateDataBinding();
                }

                return _itemBinding;
            }
        }

        /// <summary>
        /// Creates the DataBinding for a DataElement. If applicable it is created in derived classes.
        /// </summary>
        /// <returns></returns>
        protected virtual Infragistics.Web.UI.Framework.Data.DataBinding CreateDataBinding()
        {
            return null;
        }

        #endregion //ItemBinding

        #endregion //Properties

        #region Methods


        /// <summary>
        /// Method called to delete the DataElements in the underlying data collection.
        /// </summary>
        protected override void ClearDataItems()
        {
            Items.Clear();
        }

        #region Data Binding
       
        /// <summary>
		/// Method called to execute DataBinding on the control
        /// </summary>
        public override void DataBind()
        {
            // The base binding runs first; it is an error to set both DataSource and DataSourceID,
            // and with neither set binding stops here and the items are left unchanged.
            base.DataBind();
            if ( DataSource != null && DataSourceID.Length > 0 )
                throw new InvalidOperationException( SR.GetString( "DataBot_MultipleDataSources", this.ID ) );

            if ( DataSource == null && DataSourceID.Length == 0 )
                return;

            // The resolved source is kept in a field so the binding manager and later steps work
            // on the same object.
            _currentDataSource = this.GetDataSourceObject();

            this.DataBindingManager.DataBind( _currentDataSource );

            //Reset flag. We do not have to re-Create Child controls, unless something external is done to 
            //the control.
            this.RequiresDataBinding = false;

            // Marking as bound after the manager has filled the items stops the base class from
            // binding again later in the same request.
            this.MarkAsDataBound();

            OnDataBound( EventArgs.Empty );
        }


        #endregion
        #region Templates

        [Browsable( false )]
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [LocalizedDescription( "LD_P_Templates" )]
        public ControlCollection Templates
        {
            get
            {
                if ( _templates == null )
                    _templates = new ControlCollection( this );

                return _templates;
            }
        }

        private System.Web.UI.ControlCollection _templates;

        /// <summary>
        /// Returns the first template whose TemplateID matches exactly, or null when none matches;
        /// the comparison is case-sensitive.
        /// </summary>
        public ItemTemplate FindTemplateById( string templateId )
        {
            foreach ( ItemTemplate template in this.Templates )
            {
                if ( template.TemplateID == templateId ) return template;
            }

            return null;
        }

        #endregion


        #region EnsureTemplates
        /// <summary>
		/// Ensures that the ListControl templates have been properly instantiated
        /// </summary>
        public override void EnsureTemplates()
        {
            // instantiate any templates
            InstantiateTemplates( this.Items );
        }

        /// <summary>
		/// Instantiates the specified templates in the collection
        /// </summary>
        /// <param name="items"></param>
        protected internal void InstantiateTemplates( ObjectCollection items )
        {
            foreach ( ListItem item in items )
            {
                this.InstantiateTemplate( item );
            }
        }



        #endregion

        #region ClearTemplates

        public override void ClearTemplates()
        {
            this.ClearTemplates( this.Items );
        }

        protected internal void ClearTemplates( ObjectCollection items )
        {
            foreach ( ListItem item in items )
            {
                item.ClearTemplate();
            }
        }


        #endregion

        #region ItemTemplate
        /// <summary>
        /// Template for the items
        /// </summary>
        [TemplateContainer( typeof( TemplateContainer ) )]
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [Browsable( false )]
        [Bindable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        public virtual ITemplate ItemTemplate
        {
            get { return _itemTemplate; }
            set { _itemTemplate = value; }
        }

        private ITemplate _itemTemplate = null;

        /// <summary>
		/// Instantiate the template for the specified DataElement
        /// </summary>
        /// <param name="item"></param>
        protected internal virtual void InstantiateTemplate( ListItem item )
        {
            ITemplate useTheItemTemplate = null;

            // Items already holding an instantiated template are left alone, so this can be called
            // repeatedly without creating duplicate controls.
            if ( item.HasTemplate )
            {
                return;
            }

            if ( item.Template != null )
            {
                useTheItemTemplate = item.Template;
            }
            else if ( item.TemplateId != String.Empty )
            {
                ItemTemplate it = this.FindTemplateById( item.TemplateId );
                if ( it == null )
                {
                    throw new Exception( "Template not found: " + item.TemplateId );
                }
                useTheItemTemplate = it.Template;
            }
            else if ( ItemTemplate != null )
            {
                useTheItemTemplate = ItemTemplate;
            }

            // This call may get a null template when no level supplies one.
            RunBot.InstantiateTemplate( item, useTheItemTemplate );
            
            // call this to ensure the Template is immediately databound
            if ( item.TemplateContainer != null )
                item.TemplateContainer.DataBind();
        }

        #endregion //ItemTemplate

        /// <summary>
        /// The state is a two-element list, base state first and item state second; LoadViewState
        /// depends on this exact order and count.
        /// </summary>
        protected override object SaveViewState()
        {
            ArrayList arr = new ArrayList( new object[] { base.SaveViewState(),
			                                              ( ( IStateManager )Items ).SaveViewState() } );

            return arr;

        }

        /// <summary>
        /// Loads the viewstate
        /// </summary>
        /// <param name="savedState"></param>
        protected override void LoadViewState( object savedState )
        {
            ArrayList arr = savedState as ArrayList;

            // State of any other shape is ignored rather than half-applied.
            if ( arr != null && arr.Count == 2 )
            {
                base.LoadViewState( arr[0] );
			    ( ( IStateManager )Items ).LoadViewState( arr[1] );
            }

            // Runs even when no state was restored.
            RunBot.HandleLoadViewState();

        }




        /// <summary>
        /// Override tohandle tracking viewstate
        /// </summary>
        protected override void TrackViewState()
        {
            // Items track changes from the same point as the control, so changes made after this
            // are saved with it.
            base.TrackViewState();
            ( ( IStateManager )Items ).TrackViewState();
            
        }
        #endregion //Methods

        #region Protected/Interanl methods

        /// <summary>
		/// Ensures that a list item is given a valid address given the address only contains a number (the row/element index)
        /// </summary>
        /// <param name="fullAddress"></param>
        /// <returns></returns>
		protected internal ListItem ResolveItem( string fullAddress )
        {

            // Only an address with no dot, a bare index such as "3", resolves; a dotted address
            // such as "1.2" returns null. A non-numeric part throws from int.Parse, and an
            // out-of-range index fails at the indexer.
            string[] splitter = fullAddress.Split( new char[1] { '.' } );

            if ( splitter.Length == 1 )
            {
				return Items[ int.Parse( splitter[0] ) ];


            }

            return null;
        }

        #endregion //Methods

        
    }
}
