namespace Infragistics.WebUI.WebCombo
{
	using System.Drawing.Design;
	using System.Data;
	using System.Web;
	using System.ComponentModel;
	using Infragistics.WebUI.UltraWebGrid;
	using Infragistics.WebUI.Shared;
	// The design-time warning box answers with the Windows Forms dialog types.
	using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
	using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
	using DialogResult = System.Windows.Forms.DialogResult;

	/// <summary>
	/// Represents the Pager object for the WebCombo control.
	/// </summary>
	public class Pager : Infragistics.WebUI.UltraWebGrid.Pager
	{
		private WebCombo combo;

		/// <summary>
		/// Initializes a new instance of the <see cref="Pager"/> class.
		/// </summary>
		public Pager()
		{
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public WebCombo Combo
		{
			get 
			{ return combo; }
			set 
			{ 
				// Attaching a combo makes this pager act on that combo's grid layout; setting null
				// keeps the previous layout.
				combo = value; 
				if ( combo != null )
					this.Lo = combo.rp.grid.DisplayLayout;
			}
		}


		/// <summary>
		/// Gets or sets a value indicating whether pager in the Grid is active.
		/// </summary>
		/// <value>If True then pager in the Grid is active; otherwise, False. The default is False.</value>
		public override bool AllowPaging 
		{ 
			get
			{
				// Paging only works over XmlHTTP, so it reads as off with no combo or when XmlHTTP
				// is disabled, whatever is stored.
				if( Combo==null || !Combo.EnableXmlHTTP ) return false;
				return base.AllowPaging;
			}
			set 
			{
				// Only at design time does turning paging on without XmlHTTP ask the user; at run
				// time the value is stored as is and the getter still returns false.
				if ( Combo!=null && Combo.IsDesign && !Combo.EnableXmlHTTP && value!=false )
				{
					if( Infragistics.WebUI.Shared.MessageBox.Show( SR.GetString("MB_AllowSetProperty_Warning"), 
						SR.GetString("MBWebCombo"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes )
					{
						// XmlHTTP is turned on before paging is stored, and the change is reported
						// so the designer persists EnableXmlHTTP. Answering No stores nothing.
						Combo.EnableXmlHTTP = true;
						base.AllowPaging = value;
						Combo.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["EnableXmlHTTP"], false, true);
					}
				}
				else
				{
					base.AllowPaging = value;
					// Paging cannot be used with Suggest type-ahead, so it is switched to Extended
					// and the change is reported to the designer.
					if ( value && Combo != null && Combo.ComboTypeAhead == TypeAhead.Suggest )
					{
						Combo.ComboTypeAhead = TypeAhead.Extended;
						Combo.RaiseComponentChanged(TypeDescriptor.GetProperties(this)["ComboTypeAhead"], TypeAhead.Suggest, TypeAhead.Extended);
					}
				}
			}
		}
		


	}
}
