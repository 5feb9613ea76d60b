/*
 * Edits a single location record inside a details frame. On the first request, the Id from the
 * query string is stored in the session; without an Id, the frame is sent to a placeholder page.
 * An Id of "0" means a new record: the Delete button is hidden and no data is loaded. Otherwise
 * the fields are filled from clsValidLocation. Save validates the input, then creates or updates
 * the record; both Save and Delete then refresh the LocationTable frame and clear this frame.
 */
using System;

using PelreRia.Common;

using BusinessRules.Location;

using ResourceManager;
using ResourceManager.Messages;

using PelreRia.Common.Classes;


namespace PelreRia.Sys
{
	/// <summary>
	/// LocationDetails.
	/// </summary>
	public class LocationDetails : clsBasePage
	{
		#region Global Variables
		/// <summary>
		/// Set to true only in CreateUpdate when the selected location is "0", and passed to Update
		/// to mark the save as an insert.
		/// </summary>
		private bool _IS_NEW;
		#endregion

		#region Html controls
		
		protected System.Web.UI.HtmlControls.HtmlForm frmValidLocationDetails;
		
		protected TitleLabel titleLabel;
		
		protected System.Web.UI.WebControls.Label lblLocationCode;
		protected System.Web.UI.WebControls.TextBox txtLocationCode;
		protected System.Web.UI.WebControls.Label lblLocation;
		protected System.Web.UI.WebControls.TextBox txtLocation;
		protected System.Web.UI.WebControls.Label lblInUse;
		protected System.Web.UI.WebControls.CheckBox chkInUse;
		
		#region Web Image Buttons
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnSave;
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnDelete;
		protected Infragistics.WebUI.WebDataInput.WebImageButton btnCancel;
        #endregion

        protected ServerControls.MsgBox.MsgBox MsgBox;
		#endregion

		#region General Procedures
		override protected void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// Click handlers are wired on every request so that postback clicks reach SaveClick
			// and DeleteClick.
			btnDelete.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(DeleteClick);
			btnSave.Click += new Infragistics.WebUI.WebDataInput.ClickHandler(SaveClick);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!this.Page.IsPostBack)
			{
				if (!String.IsNullOrEmpty(Request.QueryString["Id"]))
				{					
					// Save and Delete read the Id from the session, not from the query string.
					SessionManager.Instance.SelectedLocation = Request.QueryString["Id"].ToString();
				}
				else
				{
					// Returning here skips form setup, because the frame is being replaced by the
					// placeholder page.
					Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
					return;
				}
				ConfigureForm();
				if (SessionManager.Instance.SelectedLocation != "0")
					LoadDetail();
				else
					btnDelete.Visible = false;
			}
		}

		private void ConfigureForm()
		{
			this.titleLabel.Text = MSG.DETAILED_INFORMATION;
			this.titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";
			this.frmValidLocationDetails.DefaultFocus= this.txtLocation.UniqueID;

			this.WebImageDeleteButtonSetup(this.btnDelete, BTN.DELETE, string.Format(TOOLTIP.DELETE_SMTH, MSG.LOCATION), string.Format(MSG.DELETE_CONFIRMATION_MESSAGE, MSG.LOCATION), true);
			this.WebImageButtonSetup(this.btnSave, BTN.SAVE	, string.Format(TOOLTIP.SAVE_SMTH, MSG.LOCATION), true);
			this.WebImageButtonSetup(this.btnCancel, BTN.CANCEL, TOOLTIP.CANCEL, false);
			this.btnCancel.Attributes.Add("onclick", "self.location.href='" + UrlBase + "/Common/Dummy.aspx';");

			this.lblLocationCode.Text = MSG.CODE;
			this.txtLocationCode.MaxLength = 50;
			this.txtLocationCode.Columns= 35;
            // The code field is display-only. CreateUpdate writes back only the description and
            // the in-use flag.
            this.txtLocationCode.ReadOnly = true;

			this.lblLocation.Text = MSG.LOCATION;
			this.txtLocation.MaxLength = 50;
			this.txtLocation.Columns= 35;

		}
		#endregion

		#region Data Procedures

		private void LoadDetail()
		{
            clsValidLocation oValidLocation = new clsValidLocation(SessionManager.Instance.SelectedLocation);
            txtLocationCode.Text = oValidLocation.LocCode;
            txtLocation.Text = oValidLocation.LocDesc;
            chkInUse.Checked = oValidLocation.InUse;
		}

		private void ReloadListAndDetails()
		{
			// The list frame is refreshed first, then this frame is replaced by the placeholder
			// page.
			Response.Write("<script>parent.LocationTable.location.href='LocationTable.aspx';</script>");
			Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
		}
		
		private void CreateUpdate()
		{
			try
			{
                clsValidLocation oValidLocation;
				if (SessionManager.Instance.SelectedLocation == "0")
				{
                    _IS_NEW = true;
                    oValidLocation = new clsValidLocation();
                }
				else
				{
                    oValidLocation = new clsValidLocation(SessionManager.Instance.SelectedLocation);
                }
                oValidLocation.LocDesc = txtLocation.Text;
                oValidLocation.InUse = chkInUse.Checked;
                oValidLocation.Update(_IS_NEW);
            }
			catch(Exception ex)
			{
				throw ex;
			}
		}

		private bool ValidateInput()
		{
			// Starting from null lets += yield just the message, since appending a string to null
			// gives that string.
			_Error_Msg = null;

			// The trimmed text is written back into the box, so the saved value is the trimmed
			// one.
			txtLocation.Text = txtLocation.Text.Trim();
			if (txtLocation.Text.Length == 0)					
			{
				_Error_Msg += string.Format(ERROR.SMTH_CANNOT_BE_EMPTY, this.lblLocation.Text);
				return false;
			}

			if (SessionManager.Instance.SelectedLocation == "0")
			{
                // The duplicate check runs only for new records and matches name against every
                // row. Doubling quotes keeps the DataTable filter valid; for example, St. John's
                // becomes name='St. John''s'.
                if (new clsValidLocationSet().CreateTable().Select("name='" + txtLocation.Text.Replace("'", "''") + "'").Length > 0)
                {
                    _Error_Msg += string.Format(ERROR.SMTH_SMTH_ALREADY_EXIST, this.lblLocation.Text, txtLocation.Text);
                    return false;
                }
            }
			return true;
		}
		#endregion

		#region Event
		private void SaveClick(object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
		{
			// When validation fails, the error is shown and nothing is saved.
			if (!ValidateInput())
			{
				this.MsgBox.ShowMessage(_Error_Msg);
				return;
			}
			CreateUpdate();
			ReloadListAndDetails();
		}

		private void DeleteClick(object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
		{
			try
			{
                // Deletes the location held in the session. The button is hidden for new records,
                // where that value is "0".
                clsValidLocation oValidLocation = new clsValidLocation(SessionManager.Instance.SelectedLocation);
                oValidLocation.Delete();	
				ReloadListAndDetails();
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion
	}
}
