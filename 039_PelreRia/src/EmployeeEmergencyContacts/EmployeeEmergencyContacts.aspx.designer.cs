namespace PelreRia.EmployeeEmergencyContacts
{
    public partial class EmployeeEmergencyContacts
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected TitleLabel titleEmergencyContacts;
        protected System.Web.UI.WebControls.Label lblNokname;
        protected System.Web.UI.WebControls.TextBox txtnok1name;
        protected System.Web.UI.WebControls.DropDownList ddlNok1rel;
        protected System.Web.UI.WebControls.TextBox txtnok2name;
        protected System.Web.UI.WebControls.DropDownList ddlNok2rel;
        protected System.Web.UI.WebControls.Label lblNokaddress1;
        protected System.Web.UI.WebControls.TextBox txtNok1address1;
        protected System.Web.UI.WebControls.TextBox txtNok2address1;
        protected System.Web.UI.WebControls.Label lblNokaddress2;
        protected System.Web.UI.WebControls.TextBox txtNok1address2;
        protected System.Web.UI.WebControls.TextBox txtNok2address2;
        protected System.Web.UI.WebControls.Label lblNokaddress3;
        protected System.Web.UI.WebControls.TextBox txtNok1address3;
        protected System.Web.UI.WebControls.TextBox txtNok2address3;
        protected System.Web.UI.WebControls.Label lblNokaddress4;
        protected System.Web.UI.WebControls.TextBox txtNok1address4;
        protected System.Web.UI.WebControls.TextBox txtNok2address4;
        protected System.Web.UI.WebControls.Label lblNokpost;
        protected System.Web.UI.WebControls.TextBox txtNok1post;
        protected System.Web.UI.WebControls.TextBox txtNok2post;
        protected System.Web.UI.WebControls.Label lblNokhomeph;
        protected System.Web.UI.WebControls.TextBox txtNok1homeph;
        protected System.Web.UI.WebControls.TextBox txtNok2homeph;
        protected System.Web.UI.WebControls.Label lblNokworkph;
        protected System.Web.UI.WebControls.TextBox txtNok1workph;
        protected System.Web.UI.WebControls.TextBox txtNok2workph;
        protected System.Web.UI.WebControls.Label lblNokmobileph;
        protected System.Web.UI.WebControls.TextBox txtNok1mobileph;
        protected System.Web.UI.WebControls.TextBox txtNok2mobileph;
        protected System.Web.UI.HtmlControls.HtmlTable tblMedicalDetails;
        protected TitleLabel titleMedicalDetails;
        protected System.Web.UI.WebControls.Label lblDoctorsName;
        protected System.Web.UI.WebControls.TextBox txtDoctorsName;
        protected System.Web.UI.WebControls.Label lblSurgeryTelephone;
        protected System.Web.UI.WebControls.TextBox txtSurgeryTelephone;
        protected System.Web.UI.WebControls.Label lblSurgeryAddress1;
        protected System.Web.UI.WebControls.TextBox txtSurgeryAddress1;
        protected System.Web.UI.WebControls.Label lblSurgeryTelephone2;
        protected System.Web.UI.WebControls.TextBox txtSurgeryTelephone2;
        protected System.Web.UI.WebControls.Label lblSurgeryAddress2;
        protected System.Web.UI.WebControls.TextBox txtSurgeryAddress2;
        protected System.Web.UI.WebControls.Label lblMedicalNotes;
        protected System.Web.UI.WebControls.TextBox txtMedicalNotes;
        protected System.Web.UI.WebControls.Label lblSurgeryAddress3;
        protected System.Web.UI.WebControls.TextBox txtSurgeryAddress3;
        protected System.Web.UI.WebControls.Label lblSurgeryAddress4;
        protected System.Web.UI.WebControls.TextBox txtSurgeryAddress4;
        protected System.Web.UI.WebControls.Label lblSurgeryPostcode;
        protected System.Web.UI.WebControls.TextBox txtSurgeryPostcode;
        protected Infragistics.WebUI.WebDataInput.WebImageButton btnSave;
        protected ServerControls.MsgBox.MsgBox MsgBox;
    }
}
