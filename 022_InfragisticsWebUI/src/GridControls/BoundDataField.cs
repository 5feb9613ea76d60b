using System;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework.Data;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Provides access to the data field information of column bound to a field in the data source.
	/// </summary>
	public class BoundDataField : GridField
	{
		/// <summary>
		/// Keys are prefixed BDF to avoid colliding with the GridField keys GF0 and GF1.
		/// </summary>
		private const string DataFieldNameProp = "BDF0";
		private DataField _dataField;

		private const string FormatProp = "BDF1";
		private const string HtmlEncodeProp = "BDF2";

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundDataField"/> class.
		/// </summary>
		public BoundDataField()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BoundDataField"/> class.
		/// </summary>
		/// <param name="trackViewState">Set to true to track view state changes.</param>
		public BoundDataField(bool trackViewState) : base(trackViewState)
		{
		}

		/// <summary>
		/// Returns the field in the data source to which this field is 'bound'
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_WDG_BDF_DataFieldName")]
		[DefaultValue("")]
		public string DataFieldName
		{
			get
			{
				string df = this.GetValue<string>(DataFieldNameProp, String.Empty);

				// With no name set, the column's Key doubles as the data field name.
				if (df.Length == 0)
					df = this.Key;

				return df;
			}
			set { this.SetValue(DataFieldNameProp, value, String.Empty); }
		}

		/// <summary>
		/// Gets or sets the underlying field in the data source
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public DataField DataSourceField
		{
			get { return _dataField; }
			set
			{
				// The name is stored as well, so DataFieldName stays available after a postback,
				// when this object reference is gone.
				_dataField = value;

				if (_dataField == null)
					this.SetValue(DataFieldNameProp, String.Empty, String.Empty);
				else
					this.SetValue(DataFieldNameProp, _dataField.Name, String.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the format of the value of the column
		/// </summary>
		[LocalizedDescription("WDG_GF_Format")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue("")]
		public string DataFormatString
		{
			get { return this.GetValue<string>(FormatProp, String.Empty); }
			set { this.SetValue(FormatProp, value, String.Empty); }
		}

		/// <summary>
		/// Gets or sets whether the formatted content is encoded
		/// </summary>
		[LocalizedDescription("WDG_GF_HtmlEncode")]
		[DefaultValue(true)]
		[LocalizedCategory("LC_Data")]
		public bool HtmlEncode
		{
			get { return this.GetValue<bool>(HtmlEncodeProp, true); }
			set { this.SetValue(HtmlEncodeProp, value, true); }
		}

		/// <summary>
		/// Returns the type of the column. If an explicit type has not been set this will return
		/// the type of the field assigned to the <see cref="BoundDataField.DataSourceField"/>.
		/// </summary>
		public override Type Type
		{
			get 
			{
				// string is treated as "no explicit type", so a column explicitly set to string
				// still reports the data source field's type.
				if ( base.Type != typeof(string) )
					return base.Type;

				if (this.DataSourceField != null)
					return this.DataSourceField.Type;

				return base.Type;
			}
			set
			{
				base.Type = value;
			}
		}

		/// <summary>
        /// Copies the properties of this field to the specified field.
		/// </summary>
		/// <param name="field">The field receiving the property values.</param>
        public override void CopyPropertiesTo(ControlDataField field)
        {
			base.CopyPropertiesTo(field);

			BoundDataField bdf = field as BoundDataField;

			if ( bdf != null )
			{
				bdf.DataFormatString = this.DataFormatString;
				// This copies the resolved name, which may be the Key, and stores it as an
				// explicit name on the target.
				bdf.DataFieldName = this.DataFieldName;
			}
		}

		/// <summary>
		/// Writes out additional client-side properties
		/// </summary>
		protected override void SaveClientProperties()
		{
			base.SaveClientProperties();

			this.WriteClientOnlyProperty("cf", this.DataFormatString);
		}
		
		/// <summary>
		/// Virtual method that can be overridden to customize formatting
		/// </summary>
		/// <param name="value">Value of the column</param>
		/// <returns>FormattedValue</returns>
		public override string FormatValue( object value )
		{
			// A custom FormatFieldMethod result is returned unchanged and is not HTML-encoded.
			string val = base.FormatValue( value );
			if ( val == null )
			{
				// For example, "{0:C}" applied to 5 gives the currency text. A format string that
				// does not fit the value throws FormatException.
				if(!string.IsNullOrEmpty(DataFormatString))
					val = string.Format(DataFormatString, value);
				// Encoding applies only to text produced by DataFormatString.
				if (this.HtmlEncode && null!= val)
					val = System.Web.HttpUtility.HtmlEncode(val);
			}

			return val;
		}

		/// <summary>
		/// Returns the value of the cell data formatted according to the field level properties.
		/// </summary>
		/// <param name="value">The value of the cell</param>
		/// <returns>The value of the cell as a string.</returns>
		protected internal override string FormattedString( object value )
		{
			string formattedValue = this.FormatValue(value);
			// When the format yields null, DateTime columns get the short date pattern "d". Other
			// values get ToString(), and null becomes an empty string.
			if ( null != formattedValue || this.Type.FullName == "System.DateTime"  )
			{
				if ( null != value && null == formattedValue )
				{
					if ( value is System.DateTime )
						formattedValue = ((DateTime)value).ToString("d");
					else
						formattedValue = value.ToString();
				}
			}
			else if ( null != value )
				formattedValue = value.ToString();
			else
				formattedValue = string.Empty;

			return formattedValue;
		}
	}
}
