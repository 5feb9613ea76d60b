using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using System.Security.Permissions;

namespace Infragistics.Web.UI.GridControls
{
	public class ColumnFilteringSetting : ColumnEditSetting
	{
		const string FILTERSETTINGSDISABLEDCSSCLASS = "P0";

		string _beforeFilterAppliedImageUrl;
		string _beforeFilterAppliedAltText;
		string _afterFilterAppliedImageUrl;
		
		public ColumnFilteringSetting()
		{
		}

		public ColumnFilteringSetting(WebDataGrid grid)
			:base(grid)
		{			
		}		

		/// <summary>
		/// The key is assigned after the base constructor has bound the grid.
		/// </summary>
		public ColumnFilteringSetting(WebDataGrid grid, string columnKey)
			:base(grid)
		{
			this.ColumnKey = columnKey;
		}

		#region Public

		/// <summary>
		/// Gets or sets a value indicating whether allow filtering on this column.
		/// </summary>
		/// <value><b>boolean</b><br />
		/// Default is <b>true</b> 
		/// </value>
		[DefaultValue(true),
		LocalizedDescription("LD_P_CFS_Enabled")]
		public bool Enabled
		{
			get
			{
				// Enabled is the inverse of ReadOnly and stores no state of its own; setting
				// either changes both.
				return !this.ReadOnly;
			}
			set
			{
				this.ReadOnly = !value;
			}
		}

		/// <summary>
		/// Returns or sets a value that determines whether the user can filter the contents of this column or not. Set to true to disable the ability to filter.
		/// </summary>
		/// <value>Boolean value. Default is false</value>
		[Browsable(false),
		LocalizedDescription("LD_P_ReadOnly"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ReadOnly
		{
			get
			{
				return base.ReadOnly;
			}
			set
			{
				base.ReadOnly = value;
			}
		}
		
		/// <summary>
		/// Returns or sets the path to the image which will be displayed in the column before a filter criteria has been applied.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property defines the image which will be displayed in the column before a filter criteria has been applied.</p>
		/// </remarks>
		/// <value>String value</value>
		[DefaultValue("igg_Filter.gif"),
		LocalizedDescription("LD_P_BeforeFilterAppliedImageUrl"),
		NotifyParentProperty(true)]
		public string BeforeFilterAppliedImageUrl
		{
			get
			{
				// Null is replaced by the default on first read; an empty string is kept as set.
				if (this._beforeFilterAppliedImageUrl == null ||
					this._beforeFilterAppliedImageUrl.Length < 0)
					this._beforeFilterAppliedImageUrl = "igg_Filter.gif";

				return this._beforeFilterAppliedImageUrl;
			}
			set
			{
				this._beforeFilterAppliedImageUrl = value;
			}
		}

		/// <summary>
		/// Returns or sets a value to be used as the alternate text (alt attribute) for the image specified by the BeforeFilterAppliedImageUrl property.
		/// </summary>
		/// <value>String value</value>
		[DefaultValue("Filter Not Applied"),
		LocalizedDescription("LD_P_BeforeFilterAppliedAltText"),
		NotifyParentProperty(true)]
		public string BeforeFilterAppliedAltText
		{
			get
			{
				// Null is replaced by the default text on first read; an empty string is kept as
				// set.
				if (this._beforeFilterAppliedAltText == null ||
					this._beforeFilterAppliedAltText.Length < 0)
					this._beforeFilterAppliedAltText = "Filter Not Applied";

				return this._beforeFilterAppliedAltText;
			}
			set
			{
				this._beforeFilterAppliedAltText = value;
			}
		}
		
		/// <summary>
		/// Returns or sets the path to the image which will be displayed in the column after a filter criteria has been applied.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property defines the image which will be displayed in the column after a filter criteria has been applied. You may wish to have any number of changes in display based on whether a filter criteria is applied or not. This property would have to be set in conjunction with the BeforeFilterAppliedImageUrl property to get such display.</p>
		/// </remarks>
		/// <value>String value</value>
		[DefaultValue("igg_FilterApplied.gif"),
		LocalizedDescription("LD_P_AfterFilterAppliedImageUrl"),
		NotifyParentProperty(true)]
		public string AfterFilterAppliedImageUrl
		{
			get
			{
				// Null is replaced by the default image name on first read; an empty string is
				// kept as set.
				if (this._afterFilterAppliedImageUrl == null ||
					this._afterFilterAppliedImageUrl.Length < 0)
					this._afterFilterAppliedImageUrl = "igg_FilterApplied.gif";

				return this._afterFilterAppliedImageUrl;
			}
			set
			{
				this._afterFilterAppliedImageUrl = value;
			}
		}


		/// <summary>
		/// Gets or sets the CSS class applied to the filter drop-down, when it's disabled.
		/// </summary>
		/// <value>The CSS class applied to the filter drop-down, when it's disabled.</value>
		[DefaultValue(""),
		LocalizedDescription("LD_P_CFS_DisabledCssClass")]
		public string DisabledCssClass
		{
			get
			{
				return this.GetValue(FILTERSETTINGSDISABLEDCSSCLASS, "");
			}
			set
			{
				this.SetValue(FILTERSETTINGSDISABLEDCSSCLASS, value);
			}
		}
		#endregion // Public 

		#region Utilitiy Methods
		protected override void SaveClientProperties()
		{
			// The enabled flag goes to the client under the short name "fse" ahead of the base
			// class properties.
			this.WriteClientOnlyProperty("fse", this.Enabled);
			base.SaveClientProperties();
		}
		#endregion // Utilitiy Methods
	}
}
