/*
 * Extends list item binding with three data source field names, which supply an image URL, a hover
 * image URL and alternate text for each ImageItem. PreBind first lets the base resolve its own
 * fields, then looks up a descriptor for each image field that is set. BindValue lets the base
 * assign the list item values, then reads the record through those descriptors. A field that is
 * blank or not found leaves its descriptor null, and the matching item property is then not
 * touched.
 */
#region Using directives

using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Infragistics.Web.UI.Framework.Data;

using WebControls = System.Web.UI.WebControls;

#endregion

namespace Infragistics.Web.UI.ListControls
{
    public class ImageItemBinding : ListItemBinding
    {

        private const string                    IMG_URL = "I1";
        private const string                    HOVER_URL = "I2";
        private const string                    ALT_TEXT = "I3";

        /// <summary>
        /// These are resolved once in PreBind and reused for every record in BindValue; null means
        /// the field is unset or was not found.
        /// </summary>
        private PropertyDescriptor       _imageUrlDescriptor;
        private PropertyDescriptor       _hoverUrlDescriptor;
        private PropertyDescriptor       _altTextDescriptor;

        [
        LocalizedDescription("LD_P_ImageUrlField"),
        TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" ), 
        NotifyParentProperty( true ), 
        DefaultValue( "" )
        ]
        public string ImageUrlField
        {
            get
            {
                return GetValue( IMG_URL, string.Empty );
            }
            set
            {
                SetValue( IMG_URL, value );
            }
        }

        [
        LocalizedDescription("LD_P_HoverUrlField"),
        TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" ), 
        NotifyParentProperty( true ), 
        DefaultValue( "" ),
        ]
        public string HoverUrlField
        {
            get
            {
                return GetValue( HOVER_URL, string.Empty );
            }
            set
            {
                SetValue( HOVER_URL, value );
            }
        }

        [
        LocalizedDescription("LD_P_AltTextField"),
        TypeConverter( "System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" ), 
        NotifyParentProperty( true ), 
        DefaultValue( "" ),
        ]
        public string AltTextField
        {
            get
            {
                return GetValue( ALT_TEXT, string.Empty );
            }
            set
            {
                SetValue( ALT_TEXT, value );
            }
        }

        protected override void PreBind ( PropertyDescriptorCollection descriptors )
        {
            // The base resolves target, tooltip, key and navigate URL descriptors first.
            base.PreBind( descriptors );

            if ( ! string.IsNullOrEmpty( this.ImageUrlField ) )
            {
                // Find ignores case here, so a field named "Photo" matches a source property
                // "photo"; a name with no match gives null.
                _imageUrlDescriptor = descriptors.Find( this.ImageUrlField, true );
            }
            if ( ! string.IsNullOrEmpty( this.HoverUrlField ) )
            {
                _hoverUrlDescriptor = descriptors.Find( this.HoverUrlField, true );
            }
            if ( ! string.IsNullOrEmpty( this.AltTextField ) )
            {
                _altTextDescriptor = descriptors.Find( this.AltTextField, true );
            }
        }

        protected override void BindValue( IDataObject webObject, object value )
        {
            // Runs the list item binding first, so target, tooltip, key and navigate URL are set
            // before the image values.
            base.BindValue( webObject, value );


            //  Assume ImageItem per binding which is on ImageItemCollection
            ImageItem imageItem = (ImageItem)webObject;

            if ( _imageUrlDescriptor != null )
            {
                string imageUrl = (string)_imageUrlDescriptor.GetValue( value );
                // An empty or null image URL keeps the item's existing ImageUrl instead of
                // clearing it.
                if ( ! string.IsNullOrEmpty( imageUrl ) )
                {
                    imageItem.ImageUrl = imageUrl;
                }
            }

            if ( _hoverUrlDescriptor != null )
            {
                // Unlike the image URL, hover URL and alt text are assigned as read, even when
                // null. The field must hold a string or null because of the direct cast.
                imageItem.HoverImageUrl = (string)_hoverUrlDescriptor.GetValue( value );
            }

            if ( _altTextDescriptor != null )
            {
                imageItem.AltText = (string)_altTextDescriptor.GetValue( value );
            }
        }

    }
}
