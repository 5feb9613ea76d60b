/*
 * Holds the settings shared by data bindings and passes binding calls from the IDataBinding
 * interface to overridable hooks. DataMember and Depth live in the object's keyed value store
 * through GetValue and SetValue, and read back as an empty string and -1 when unset. Callers run
 * PreBind with the source's property descriptors before BindValue for each record. The explicit
 * PreBind keeps that collection in Descriptors and then calls the protected hook, so subclasses
 * resolve fields once and reuse them for each record. The design-time schema is kept in ViewState.
 */
#region Using directives

using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.Design;


#endregion

namespace Infragistics.Web.UI.Framework.Data
{
    public class DataBinding : ObjectBase, IDataSourceViewSchemaAccessor, IDataBinding
    {
        protected const string  DATASOURCE_VIEW_SCHEMA = "W2";

        private const string    DEPTH = "b1";
        private const string    DATAMEMBER = "b2";

        private PropertyDescriptorCollection    _descriptors;

        public DataBinding()
        {
        }

        [
        LocalizedDescription("WebBinding_DataMember"),
        LocalizedCategory("LC_DataCriteria"),
        DefaultValue( "" )
        ]    
        public string DataMember
        {
            get
            {
                return GetValue( DATAMEMBER, string.Empty );
            }
            set
            {
                SetValue( DATAMEMBER, value );
            }
        }

        [
        LocalizedDescription("WebBinding_Depth"),
        LocalizedCategory("LC_DataCriteria"),
        DefaultValue( -1 )
        ]        
        public int Depth
        {
            get
            {
                return GetValue( DEPTH, -1 );
            }
            set
            {
                SetValue( DEPTH, value );
            }
        }

        protected PropertyDescriptorCollection  Descriptors
        {
            get { return _descriptors; }
        }

        #region IDataBinding Members

        void IDataBinding.PreBind( PropertyDescriptorCollection descriptors )
        {
            // The collection is stored before the hook runs, so an override can already read
            // Descriptors inside its own PreBind and again later in BindValue.
            _descriptors = descriptors;

            this.PreBind( descriptors );
        }

        /// <summary>
        /// This hook is empty here; overrides resolve their field descriptors in it.
        /// </summary>
        protected virtual void PreBind( PropertyDescriptorCollection descriptors )
        {
        }

        void IDataBinding.BindValue( IDataObject webObject, object value )
        {
            this.BindValue( webObject, value );
        }
        
        protected virtual void BindValue( IDataObject webObject, object value )
        {
        }

        bool IDataBinding.ShouldBindToNextLevel( IHierarchicalDataObject webObject, IHierarchyData hierarchyData )
        {
            return this.ShouldBindToNextLevel( webObject, hierarchyData );
        }
        
        /// <summary>
        /// Returns true by default, so hierarchical binding descends into every level unless a
        /// subclass decides otherwise for a given object and hierarchy node.
        /// </summary>
        protected virtual bool ShouldBindToNextLevel( IHierarchicalDataObject webObject, IHierarchyData hierarchyData )
        {
            return true;
        }

        #endregion

        #region IDataSourceViewSchemaAccessor Members

        /// <summary>
        /// Lets the design-time schema converter read and write the data source view schema. The
        /// value round-trips through ViewState under DATASOURCE_VIEW_SCHEMA.
        /// </summary>
        object IDataSourceViewSchemaAccessor.DataSourceViewSchema
        {
            get
            {
                return ViewState[DATASOURCE_VIEW_SCHEMA];
            }
            set
            {
                ViewState[DATASOURCE_VIEW_SCHEMA] = value;
            }
        }

        #endregion
    }
}
