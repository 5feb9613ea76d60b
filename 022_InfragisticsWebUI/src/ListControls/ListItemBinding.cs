/*
 * Binds data source fields to list item properties: target, tooltip, key and navigate URL. PreBind
 * turns each configured field name into a property descriptor once, and BindValue reads those
 * descriptors for every record and assigns the results to the ListItem. NavigateUrlFields may name
 * several comma-separated fields, whose values are combined through NavigateUrlFormatString.
 * DataMember and Depth are replaced here by fixed values and hidden from the designer.
 */
#region Using directives

using System;
using System.Web;
using System.Collections;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using WebControls = System.Web.UI.WebControls;

using Infragistics.Web.UI.Framework.Data;
using System.Web.UI.Design;

#endregion

namespace Infragistics.Web.UI.ListControls
{
    public class ListItemBinding : Infragistics.Web.UI.Framework.Data.DataBinding
    {
        private const string            NAVIGATEURLFORMATSTRING = "n1";
        private const string            NAVIGATEURL = "n2";
        private const string            TARGET = "n3";
        private const string            KEYTAG = "n4";
        private const string            FORMATSTRING = "n5";

        private const string            TOOLTIP = "N12";

        private const string            ENABLED = "N13";
        private const string            VISIBLE = "N14";
        private const string            ACCESSKEY = "N15";

        /// <summary>
        /// These are set by PreBind and read by BindValue; null when the field is unset or
        /// unmatched, which leaves the item property alone.
        /// </summary>
        private PropertyDescriptor      _targetDescriptor;
        private PropertyDescriptor      _toolTipDescriptor;
        private PropertyDescriptor      _keyDescriptor;

        /// <summary>
        /// Holds the descriptors for the navigate URL fields, in the order the fields are listed in
        /// NavigateUrlFields.
        /// </summary>
        private ArrayList               _navigateUrlDescriptors;


        /// <summary>
        /// Hides the base DataMember: through this type it always reads empty and ignores writes.
        /// Code that uses a DataBinding reference still reaches the base property, because the
        /// member is hidden rather than overridden.
        /// </summary>
        [Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]        
        public string DataMember
        {
            get
            {
                return String.Empty;
            }
            set
            {
            }
        }


        /// <summary>
        /// Hidden in the same way as DataMember, with a fixed value of -1.
        /// </summary>
        [Browsable( false ), EditorBrowsable( EditorBrowsableState.Never )]                
        public int Depth
        {
            get
            {
                return -1;
            }
            set
            {
            }
        }


        [NotifyParentProperty( true ), DefaultValue( "" ), LocalizedDescription( "LD_P_NavigateUrlFormatString" )]
        public string NavigateUrlFormatString
        {
            get
            {
                return GetValue( NAVIGATEURLFORMATSTRING, string.Empty );
            }
            set
            {
                SetValue( NAVIGATEURLFORMATSTRING, value );
            }
        }
        
        /// <summary>
        /// Holds one field name, or several separated by commas such as "Id, Name".
        /// </summary>
        [
        NotifyParentProperty( true ), 
        DefaultValue( "" ), 
        LocalizedDescription( "LD_P_NavigateUrlField" ),
        TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )

        ]
        public string NavigateUrlFields
        {
            get
            {
                return GetValue( NAVIGATEURL, string.Empty );
            }
            set
            {
                SetValue( NAVIGATEURL, value );
            }
        }
        
        [
        NotifyParentProperty( true ),         
        DefaultValue( "" ), 
        LocalizedDescription( "LD_P_TargetField" ),
        TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )

        ]
        public string TargetField
        {
            get
            {
                return GetValue( TARGET, string.Empty );
            }
            set
            {
                SetValue( TARGET, value );
            }
        }


        [
        NotifyParentProperty( true ),           
        DefaultValue( "" ), 
        TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" ),
        LocalizedDescription( "LD_P_ToolTipField" )        
        ]
        public string ToolTipField
        {
            get
            {
                return GetValue( TOOLTIP, string.Empty );
            }
            set
            {
                SetValue( TOOLTIP, value );
            }
        }


        [
        NotifyParentProperty( true ),              
        DefaultValue( "" ), 
        TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" ),
        LocalizedDescription( "LD_P_KeyField" )        
        ]
        public string KeyField
        {
            get
            {
                return GetValue( KEYTAG, string.Empty );
            }
            set
            {
                SetValue( KEYTAG, value );
            }
        }



        protected override void PreBind( PropertyDescriptorCollection descriptors )
        {
            //  The PreBind does a non strict find, and if not found, the data
            //  bind will just not happen.
            if ( ! string.IsNullOrEmpty( this.TargetField ) )
            {
                // Find ignores case; a name with no match returns null.
                _targetDescriptor = descriptors.Find( this.TargetField, true );
            }
            if ( ! string.IsNullOrEmpty( this.ToolTipField ) )
            {
                _toolTipDescriptor = descriptors.Find( this.ToolTipField, true );
            }
            if ( ! string.IsNullOrEmpty( this.KeyField ) )
            {
                _keyDescriptor = descriptors.Find( this.KeyField, true );
            }

            // An empty setting still splits into one empty entry, so this branch runs and the list
            // is rebuilt on each PreBind.
            string[] fields = this.NavigateUrlFields.Split( ',' );
            if ( fields.Length > 0 )
            {
                _navigateUrlDescriptors = new ArrayList( 2 );
                foreach ( string field in fields )
                {
                    // Spaces around each name are trimmed, and a name with no match is left out,
                    // which shifts later values down. For example, with "Id, Missing, Name",
                    // Name's value fills {1} rather than {2}.
                    PropertyDescriptor descriptor = descriptors.Find( field.Trim(), true );

                    if ( descriptor != null )
                    {
                        _navigateUrlDescriptors.Add( descriptor );
                    }
                }
            }
        }

        protected override void BindValue( IDataObject webObject, object value )
        {
            //  Assume ListItem per binding which is on ListItemCollection
            ListItem listItem = (ListItem)webObject;

            // Each of these fields must hold a string or null, since the values are cast directly.
            if ( _targetDescriptor != null )
            {
                listItem.Target = (string)_targetDescriptor.GetValue( value );
            }

            if ( _toolTipDescriptor != null )
            {
                listItem.ToolTip = (string)_toolTipDescriptor.GetValue( value );
            }

            if ( _keyDescriptor != null )
            {
                listItem.Key = (string)_keyDescriptor.GetValue( value );
            }

            if ( _navigateUrlDescriptors != null )
            {
                // Values are gathered in descriptor order, so they fill {0}, {1} and so on in the
                // format string.
                ArrayList fieldValues = new ArrayList( 2 );

                foreach ( PropertyDescriptor descriptor in _navigateUrlDescriptors )
                {
                    fieldValues.Add( descriptor.GetValue( value ) );
                }

                if ( ! string.IsNullOrEmpty( this.NavigateUrlFormatString ) )
                {
                    // For example, format "show.aspx?id={0}&n={1}" with values 7 and "abc" gives
                    // "show.aspx?id=7&n=abc". Formatting uses the current culture, so numbers and
                    // dates follow it.
                    listItem.NavigateUrl = string.Format( CultureInfo.CurrentCulture, this.NavigateUrlFormatString, fieldValues.ToArray() );
                }
                else
                {
                    // Without a format string, the URL is copied only when exactly one field
                    // resolved and its value is a string; otherwise NavigateUrl keeps its current
                    // value.
                    if ( fieldValues.Count == 1 )
                    {
                        if ( fieldValues[ 0 ] is string )
                        {
                            listItem.NavigateUrl = (string)fieldValues[ 0 ];
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns an empty string for every binding instead of the type name.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }
        
    }
}
