/*
 * Shows one pending employee change request as a grid with a label column, a current-value column
 * and a requested-value column, and lets the user approve or reject it. OnInit attaches the grid's
 * layout and data-source handlers. The data-source handler reads crtype and crid from the query
 * string, loads the request through a manager for that subtype, caches it in session and calls
 * LoadData, which builds and binds a DataTable. Approve writes the request into the live records,
 * deletes the request and emails the employee; Reject only deletes it and emails. Both then write
 * scripts that reload the list frame and move this frame away. The manager fields share the single
 * ado object, and SetupDataManagers, called only from LoadData, must run before the email helpers
 * can send anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using BusinessRules;
using DataAccess.Common;
using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Data.Interfaces;
using Calrinix.Utils;
using ResourceManager;
using ResourceManager.Messages;
using PelreRia.Common.Classes;

namespace PelreRia.EmployeeChangeRequests
{
    public partial class EmployeeChangeRequestsDetails : clsBasePage
    {
        #region Attributes

        /// <summary>
        /// Single connection manager for the page instance, built from the ODBC connection string.
        /// Every manager here, both the fields and the locals made in the click handlers, gets its
        /// ado object from it.
        /// </summary>
        private AdoConnectionManager ado = new AdoConnectionManager(clsBaseDB.GetODBCConnectionString());
        /// <summary>
        /// These manager fields are created without an ado object; SetupDataManagers attaches one.
        /// LoadData reads through the first four, and GetEmployeeEmailAddress reads through
        /// contactManager.
        /// </summary>
        private EmployeeManagerData employeeManager = new EmployeeManagerData();
        private EmployeeContactDetailsManagerData contactManager = new EmployeeContactDetailsManagerData();
        private EmployeeEmergencyContactManagerData emergencyManager = new EmployeeEmergencyContactManagerData();
        private EmployeeMedicalContactsManagerData medicalManager = new EmployeeMedicalContactsManagerData();
        /// <summary>
        /// Assigned only in SetupDataManagers, so it stays null on any request where that method
        /// has not run. SendEmailApproval checks for this.
        /// </summary>
        private IEmailTemplatesManagerAdo emailTemplateManager;
        /// <summary>
        /// Supplies the dictionary from option id to display text that LoadData uses for title,
        /// ethnic origin, marital status, nationality, religion, contact type and relation.
        /// </summary>
        private OptionManagerData optionManager = new OptionManagerData();
        /// <summary>
        /// Passed to GetEmailTemplate together with emailTemplateManager. It is set in
        /// SetupDataManagers from a separate getOptionManagerAdo call.
        /// </summary>
        private IOptionManagerAdo optionManagerInterface;

        #endregion

        #region Page events

        /// <summary>
        /// Form and grid setup is done in the OnLoad override below.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hides every column on the server side, then re-enables only id, item, old and new. The
        /// id column is sent to the client but hidden, and the other three are placed left to
        /// right.
        /// </summary>
        private void webGridInitializeLayout(object sender, Infragistics.WebUI.UltraWebGrid.LayoutEventArgs e)
        {
            // Rows are keyed by the running index that LoadData writes into the id column.
            e.Layout.Bands[0].DataKeyField = "id";

            // Marking every column ServerOnly first means that only the four columns switched back
            // below are sent to the client.
            foreach (Infragistics.WebUI.UltraWebGrid.UltraGridColumn item in e.Layout.Bands[0].Columns)
            {
                item.ServerOnly = true;
            }

            // Starts at -1 so that the first ++order gives 0. This places item at 0, old at 1 and
            // new at 2.
            int order = -1;
            Infragistics.WebUI.UltraWebGrid.UltraGridColumn column;

            column = e.Layout.Bands[0].Columns.FromKey("id");
            // The id column is not ServerOnly but is Hidden, so the key is present on the client
            // without being shown.
            column.ServerOnly = false;
            column.Hidden = true;

            column = e.Layout.Bands[0].Columns.FromKey("item");
            // The field-label column has an empty header, so each row's label in item names the
            // field.
            column.HeaderText = "";
            column.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            column.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            column.ServerOnly = false;
            column.Move(++order);

            column = e.Layout.Bands[0].Columns.FromKey("old");
            column.HeaderText = "Old";
            // The value columns are fixed at 150 pixels, and AllowSizing.Fixed stops the user from
            // resizing them.
            column.Width = 150;
            column.AllowResize = Infragistics.WebUI.UltraWebGrid.AllowSizing.Fixed;
            column.Header.Style.HorizontalAlign = HorizontalAlign.Left;
            column.CellStyle.HorizontalAlign = HorizontalAlign.Left;
            column.ServerOnly = false;
            column.Move(++order);

            column = e.Layout.Bands[0].Columns.FromKey("new");
            // Unlike the item and old columns, no horizontal alignment is set for this column
            // here.
            column.HeaderText = column.HeaderText = "New";
            column.Width = 150;
            column.AllowResize = Infragistics.WebUI.UltraWebGrid.AllowSizing.Fixed;
            column.ServerOnly = false;
            column.Move(++order);
        }

        /// <summary>
        /// Runs on every request, postbacks included, so the grid's layout and data-source events
        /// always have handlers before the page loads.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            webGrid.InitializeLayout += new Infragistics.WebUI.UltraWebGrid.InitializeLayoutEventHandler(webGridInitializeLayout);
            webGrid.InitializeDataSource += new Infragistics.WebUI.UltraWebGrid.InitializeDataSourceEventHandler(webGridInitializeDataSource);
        }

        /// <summary>
        /// Picks the manager from crtype and the request id from crid. For example,
        /// crtype=ContactDetailsChangeRequestData with crid=42 calls
        /// getContactDetailsChangeRequest(42). If crid is not an integer or crtype is not one of
        /// the three names, it returns with nothing cached and nothing bound.
        /// </summary>
        private void webGridInitializeDataSource(object sender, Infragistics.WebUI.UltraWebGrid.UltraGridEventArgs e)
        {
            // Both values come from the URL, so postbacks that keep the same query string produce
            // the same session key.
            string crType = Request.QueryString["crtype"];
            string crId = Request.QueryString["crid"];

            int id;
            // Int32.TryParse returns false for a missing, non-numeric or out-of-range crid. The
            // handler then exits and the grid stays empty.
            if (!Int32.TryParse(crId, out id))
            {
                return;
            }

            ChangeRequestData changeRequest;
            // A string switch compares ordinally and is case-sensitive, so crtype must match one
            // of the three class names exactly.
            switch (crType)
            {
                case "EmployeeDetailsChangeRequestData":
                    // Each branch creates its own change-request manager and attaches the ado
                    // object before the get call.
                    EmployeeDetailsChangeRequestManagerData edManager = new EmployeeDetailsChangeRequestManagerData();
                    edManager.setEmployeeDetailsChangeRequestManagerAdo(ado.getEmployeeDetailsChangeRequestManagerAdo());
                    changeRequest = edManager.getEmployeeDetailsChangeRequest(id);
                    break;
                case "ContactDetailsChangeRequestData":
                    ContactDetailsChangeRequestManagerData cdManager = new ContactDetailsChangeRequestManagerData();
                    cdManager.setContactDetailsChangeRequestManagerAdo(ado.getContactDetailsChangeRequestManagerAdo());
                    changeRequest = cdManager.getContactDetailsChangeRequest(id);
                    break;
                case "EmergencyDetailsChangeRequestData":
                    EmergencyDetailsChangeRequestManagerData emManager = new EmergencyDetailsChangeRequestManagerData();
                    emManager.setEmergencyDetailsChangeRequestManagerAdo(ado.getEmergencyDetailsChangeRequestManagerAdo());
                    changeRequest = emManager.getEmergencyDetailsChangeRequest(id);
                    break;
                // An unrecognised type leaves any earlier session entry untouched.
                default:
                    return;
            }

            // The loaded request is cached for the Approve and Reject postbacks, which read it
            // back from this session key. The key includes the request type and id, so each
            // displayed request keeps its own entry.
            Session[ChangeRequestSessionKey()] = changeRequest;
            // LoadData returns at once when the manager returned null.
            LoadData(changeRequest);
        }

        /// <summary>
        /// Joins a fixed prefix, crtype, an underscore and crid. For example,
        /// crtype=EmergencyDetailsChangeRequestData with crid=7 gives
        /// "changeRequestDataEmergencyDetailsChangeRequestData_7". A missing parameter contributes
        /// an empty string, because string concatenation treats null as empty.
        /// </summary>
        private string ChangeRequestSessionKey()
        {
            return "changeRequestData" + Request.QueryString["crtype"] + "_" + Request.QueryString["crid"];
        }

        /// <summary>
        /// Set up column properties for grid
        /// </summary>
        private void ConfigureGrid()
        {
            // The grid first takes its default preset from an embedded resource. The assignments
            // that follow are applied after the preset.
            webGrid.LoadPreset(clsResourceMgr.GetPreset("ResourceManager.Presets.GridDefault.xml"), true);
            webGrid.DisplayLayout.ViewType = Infragistics.WebUI.UltraWebGrid.ViewType.Flat;
            webGrid.Width = Unit.Percentage(100);
            webGrid.DisplayLayout.RowHeightDefault = Unit.Pixel(20);
            webGrid.Browser = Infragistics.WebUI.UltraWebGrid.BrowserLevel.Xml;

            // Rows are loaded in blocks of RowsRange. LoadData produces at most 26 rows (the
            // emergency case), which fits within the 50-row range.
            webGrid.DisplayLayout.LoadOnDemand = Infragistics.WebUI.UltraWebGrid.LoadOnDemand.Manual;
            webGrid.DisplayLayout.RowsRange = 50;
            webGrid.DisplayLayout.ImageUrls.ImageDirectory = string.Empty;
            webGrid.DisplayLayout.StationaryMargins = Infragistics.WebUI.UltraWebGrid.StationaryMargins.HeaderOnXml;
            webGrid.DisplayLayout.GridLinesDefault = Infragistics.WebUI.UltraWebGrid.UltraGridLines.Both;

            // Grid images are requested through the ResMgr.aspx resource page, using a resource
            // path and a file name as query parameters.
            webGrid.DisplayLayout.ImageUrls.CollapseImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Collaps.gif";
            webGrid.DisplayLayout.ImageUrls.ExpandImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=Expend.gif";
            webGrid.DisplayLayout.ImageUrls.CurrentRowImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=EditRow.gif";
            webGrid.DisplayLayout.ImageUrls.SortAscending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderASC.gif";
            webGrid.DisplayLayout.ImageUrls.SortDescending = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=OrderDESC.gif";
            webGrid.DisplayLayout.ImageUrls.GroupDownArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupDown.gif";
            webGrid.DisplayLayout.ImageUrls.GroupUpArrow = "~/ResMgr.aspx?Path=ResourceManager.Images.Table.&Res=GroupUp.gif";
            webGrid.DisplayLayout.ImageUrls.BlankImage = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Empty.gif";

            // A single header click sorts by that column. Clicking a cell selects its whole row,
            // and only one row can be selected at a time.
            webGrid.DisplayLayout.AllowSortingDefault = Infragistics.WebUI.UltraWebGrid.AllowSorting.Yes;
            webGrid.DisplayLayout.HeaderClickActionDefault = Infragistics.WebUI.UltraWebGrid.HeaderClickAction.SortSingle;
            webGrid.DisplayLayout.SelectTypeRowDefault = Infragistics.WebUI.UltraWebGrid.SelectType.Single;
            webGrid.DisplayLayout.CellClickActionDefault = Infragistics.WebUI.UltraWebGrid.CellClickAction.RowSelect;
        }

        #endregion

        /// <summary>
        /// Builds a DataTable with an integer id, an item label, the stored value (old) and the
        /// requested value (new). It then adds rows according to the request's runtime subtype and
        /// binds the table. Option ids are shown through the dictionary, and an id missing from it
        /// shows as an empty string. Dates after 1 January 1900 show as dd/MM/yy, so 5 March 1984
        /// becomes "05/03/84"; earlier or equal dates show blank.
        /// </summary>
        private void LoadData(ChangeRequestData changeRequest)
        {
            // A null request leaves the grid unbound.
            if (changeRequest == null)
            {
                return;
            }

            // Attaches the ado object to the manager fields before any lookup. It also sets the
            // two email fields that SendEmailApproval later checks.
            SetupDataManagers(ado);
            // One dictionary serves every branch. Both the stored and the requested id of a field
            // are looked up in it.
            Dictionary<long, string> dictionary = optionManager.getOptionDictionary();

            DataTable dt = new DataTable();
            // These are the four column keys that webGridInitializeLayout expects. A key missing
            // from the data would leave FromKey there with no column.
            dt.Columns.Add("id", typeof(int)).Caption = "";
            dt.Columns.Add("item").Caption = "";
            dt.Columns.Add("old").Caption = "Previous";
            dt.Columns.Add("new").Caption = "Requested";

            // The request carries a complete EmployeeData. Its ID selects the stored employee that
            // fills the old column, which gives 17 rows with ids 0 to 16.
            if (changeRequest is EmployeeDetailsChangeRequestData)
            {
                EmployeeDetailsChangeRequestData changeRequestData = changeRequest as EmployeeDetailsChangeRequestData;
                EmployeeData currentEmployee = employeeManager.getEmployee(changeRequestData.EmployeeDetails.getID());

                DataRow row;
                int i = 0;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Surname";
                row["old"] = currentEmployee.getSurname();
                row["new"] = changeRequestData.EmployeeDetails.getSurname();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Forename";
                row["old"] = currentEmployee.getForename();
                row["new"] = changeRequestData.EmployeeDetails.getForename();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Other names";
                row["old"] = currentEmployee.getOtherNames();
                row["new"] = changeRequestData.EmployeeDetails.getOtherNames();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Initials";
                row["old"] = currentEmployee.getInitials();
                row["new"] = changeRequestData.EmployeeDetails.getInitials();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Known as";
                row["old"] = currentEmployee.getKnownAs();
                row["new"] = changeRequestData.EmployeeDetails.getKnownAs();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Title";
                // The ContainsKey guard keeps an unset or unknown option id from throwing
                // KeyNotFoundException and shows an empty string instead.
                row["old"] = dictionary.ContainsKey(currentEmployee.getTitleID()) ? dictionary[currentEmployee.getTitleID()] : "";
                row["new"] = dictionary.ContainsKey(changeRequestData.EmployeeDetails.getTitleID()) ? dictionary[changeRequestData.EmployeeDetails.getTitleID()] : "";
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Gender";
                // The boolean gender flag is shown as "male" when true and "female" when false.
                row["old"] = currentEmployee.getGender() ? "male" : "female";
                row["new"] = changeRequestData.EmployeeDetails.getGender() ? "male" : "female";
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Disabled";
                // Booleans are rendered as "yes" or "no".
                row["old"] = currentEmployee.getDisabled() ? "yes" : "no";
                row["new"] = changeRequestData.EmployeeDetails.getDisabled() ? "yes" : "no";
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "DOB";
                // Only dates strictly after 1900-01-01 are shown, so DateTime.MinValue and
                // 1900-01-01 itself display blank. In a custom format string the "/" is the
                // current culture's date separator.
                row["old"] = currentEmployee.getDateOfBirth() > new DateTime(1900, 01, 01) ? String.Format("{0:dd/MM/yy}", currentEmployee.getDateOfBirth()) : "";
                row["new"] = changeRequestData.EmployeeDetails.getDateOfBirth() > new DateTime(1900, 01, 01) ? String.Format("{0:dd/MM/yy}", changeRequestData.EmployeeDetails.getDateOfBirth()) : "";
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Ethnic origin";
                row["old"] = dictionary.ContainsKey(currentEmployee.getEthnicOriginID()) ? dictionary[currentEmployee.getEthnicOriginID()] : "";
                row["new"] = dictionary.ContainsKey(changeRequestData.EmployeeDetails.getEthnicOriginID()) ? dictionary[changeRequestData.EmployeeDetails.getEthnicOriginID()] : "";
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Marital status";
                row["old"] = dictionary.ContainsKey(currentEmployee.getMaritalStatusID()) ? dictionary[currentEmployee.getMaritalStatusID()] : "";
                row["new"] = dictionary.ContainsKey(changeRequestData.EmployeeDetails.getMaritalStatusID()) ? dictionary[changeRequestData.EmployeeDetails.getMaritalStatusID()] : "";
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Nationality";
                row["old"] = dictionary.ContainsKey(currentEmployee.getNationalityID()) ? dictionary[currentEmployee.getNationalityID()] : "";
                row["new"] = dictionary.ContainsKey(changeRequestData.EmployeeDetails.getNationalityID()) ? dictionary[changeRequestData.EmployeeDetails.getNationalityID()] : "";
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "NI number";
                row["old"] = currentEmployee.getNationalInsuranceNumber();
                row["new"] = changeRequestData.EmployeeDetails.getNationalInsuranceNumber();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Passport number";
                row["old"] = currentEmployee.getPassportNumber();
                row["new"] = changeRequestData.EmployeeDetails.getPassportNumber();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Religion";
                row["old"] = dictionary.ContainsKey(currentEmployee.getReligionID()) ? dictionary[currentEmployee.getReligionID()] : "";
                row["new"] = dictionary.ContainsKey(changeRequestData.EmployeeDetails.getReligionID()) ? dictionary[changeRequestData.EmployeeDetails.getReligionID()] : "";
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Start date";
                row["old"] = currentEmployee.getStartDate() > new DateTime(1900, 01, 01) ? String.Format("{0:dd/MM/yy}", currentEmployee.getStartDate()) : "";
                row["new"] = changeRequestData.EmployeeDetails.getStartDate() > new DateTime(1900, 01, 01) ? String.Format("{0:dd/MM/yy}", changeRequestData.EmployeeDetails.getStartDate()) : "";
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Visa number";
                row["old"] = currentEmployee.getVisaNumber();
                row["new"] = changeRequestData.EmployeeDetails.getVisaNumber();
                dt.Rows.Add(row);
                i++;
            }

            else if (changeRequest is ContactDetailsChangeRequestData)
            {
                ContactDetailsChangeRequestData changeRequestData = null;
                EmployeeContactDetailsData existingContactDetail = null;

                if (changeRequest.Type == ChangeRequestType.New)
                {
                    // For a new contact there is no stored record, so existingContactDetail stays
                    // null and every old cell shows blank.
                    changeRequestData = changeRequest as ContactDetailsChangeRequestData;
                }
                else if (changeRequest.Type == ChangeRequestType.Update)
                {
                    changeRequestData = changeRequest as ContactDetailsChangeRequestData;
                    // The stored record is read with the ID carried in the request, so the old
                    // column shows what is currently saved under that ID.
                    existingContactDetail = contactManager.getContactDetails(changeRequestData.EmployeeContactDetails.getID());


                }
                else if (changeRequest.Type == ChangeRequestType.Delete)
                {
                    // For a delete, changeRequestData stays null. Every new cell then falls to the
                    // empty-string branch.
                    existingContactDetail = (changeRequest as ContactDetailsChangeRequestData).EmployeeContactDetails;

                    // This is the only place that changes the label's text, colour, size or
                    // visibility.
                    lblRequestType.Text = "Note: this is a request to delete the above contact details";
                    lblRequestType.ForeColor = System.Drawing.Color.Red;
                    lblRequestType.Font.Size = new FontUnit(8);
                    lblRequestType.Visible = true;
                }

                DataRow row;
                int i = 0;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Type";
                // Each side is null-checked on its own. If Type is none of the three values, both
                // stay null and all 11 rows show blank on both sides.
                row["old"] = existingContactDetail == null ? "" : (dictionary.ContainsKey(existingContactDetail.getContactTypeID()) ? dictionary[existingContactDetail.getContactTypeID()] : "");
                row["new"] = changeRequestData == null ? "" : (dictionary.ContainsKey(changeRequestData.EmployeeContactDetails.getContactTypeID()) ? dictionary[changeRequestData.EmployeeContactDetails.getContactTypeID()] : "");
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Address 1";
                row["old"] = existingContactDetail == null ? "" : existingContactDetail.getAddress1();
                row["new"] = changeRequestData == null ? "" : changeRequestData.EmployeeContactDetails.getAddress1();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Adddress 2";
                row["old"] = existingContactDetail == null ? "" : existingContactDetail.getAddress2();
                row["new"] = changeRequestData == null ? "" : changeRequestData.EmployeeContactDetails.getAddress2();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Address 3";
                row["old"] = existingContactDetail == null ? "" : existingContactDetail.getAddress3();
                row["new"] = changeRequestData == null ? "" : changeRequestData.EmployeeContactDetails.getAddress3();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Address 4";
                row["old"] = existingContactDetail == null ? "" : existingContactDetail.getAddress4();
                row["new"] = changeRequestData == null ? "" : changeRequestData.EmployeeContactDetails.getAddress4();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Postcode";
                row["old"] = existingContactDetail == null ? "" : existingContactDetail.getPostcode();
                row["new"] = changeRequestData == null ? "" : changeRequestData.EmployeeContactDetails.getPostcode();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Telephone";
                row["old"] = existingContactDetail == null ? "" : existingContactDetail.getTelephone();
                row["new"] = changeRequestData == null ? "" : changeRequestData.EmployeeContactDetails.getTelephone();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Mobile phone";
                row["old"] = existingContactDetail == null ? "" : existingContactDetail.getMobilePhone();
                row["new"] = changeRequestData == null ? "" : changeRequestData.EmployeeContactDetails.getMobilePhone();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Email";
                row["old"] = existingContactDetail == null ? "" : existingContactDetail.getEmail();
                row["new"] = changeRequestData == null ? "" : changeRequestData.EmployeeContactDetails.getEmail();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Active";
                // The Active flag shows as yes or no, or blank when that side is missing.
                row["old"] = existingContactDetail == null ? "" : (existingContactDetail.getActive() ? "yes" : "no");
                row["new"] = changeRequestData == null ? "" : (changeRequestData.EmployeeContactDetails.getActive() ? "yes" : "no");
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Effective date";
                // The effective date belongs to the request rather than the contact record, so the
                // old side is always blank. The new side uses the same 1900 threshold.
                row["old"] = "";
                row["new"] = changeRequestData == null ? "" : (changeRequestData.Effective > new DateTime(1900, 01, 01) ? String.Format("{0:dd/MM/yy}", changeRequestData.Effective) : "");
                dt.Rows.Add(row);
                i++;

            }

            else if (changeRequest is EmergencyDetailsChangeRequestData)
            {
                // The stored emergency contacts and medical contacts are both read with
                // getCalrinixID of the request's first emergency contact, which is the same value
                // the approve path uses.
                EmergencyDetailsChangeRequestData changeRequestData = changeRequest as EmergencyDetailsChangeRequestData;
                List<EmployeeEmergencyContactData> existingContacts = emergencyManager.getEmployeeEmergencyContactGenericList(changeRequestData.EmployeeEmergencyContact1.getCalrinixID());

                EmployeeEmergencyContactData existingContact1 = null;
                EmployeeEmergencyContactData existingContact2 = null;

                // With one stored contact, it is compared with request contact 1 and contact 2
                // stays blank. With two, the one whose name matches request contact 1 (ignoring
                // case) is paired with it and the other with contact 2; with no match, list order
                // is used. Zero, three or more stored contacts leave both old sides blank.
                if (existingContacts != null)
                {
                    if (existingContacts.Count == 1)
                    {
                        existingContact1 = existingContacts[0];
                    }
                    else if (existingContacts.Count == 2)
                    {
                        // Counts the contacts checked before a match. After the break it holds the
                        // matched position, 0 or 1, which decides which stored contact is left for
                        // contact 2.
                        int index = 0;
                        foreach (var contact in existingContacts)
                        {
                            // For example, with stored contacts [P, Q] and request contact 1 named
                            // like Q in different case, the loop breaks with index 1. Contact 1
                            // becomes Q and contact 2 becomes existingContacts[0], which is P.
                            if (String.Equals(changeRequestData.EmployeeEmergencyContact1.getName(), contact.getName(), StringComparison.InvariantCultureIgnoreCase))
                            {
                                existingContact1 = contact;
                                break;
                            }

                            index++;
                        }

                        if (existingContact1 != null)
                        {
                            if (index == 0)
                                existingContact2 = existingContacts[1];
                            else
                                existingContact2 = existingContacts[0];
                        }
                        else
                        {
                            // With no name match, the two stored contacts are paired with the
                            // request's contacts in list order.
                            existingContact1 = existingContacts[0];
                            existingContact2 = existingContacts[1];
                        }
                    }
                }

                EmployeeMedicalContactsData existingMedicalContact = null;
                List<EmployeeMedicalContactsData> medicalContacts = medicalManager.getEmployeeMedicalContactsGenericList(changeRequestData.EmployeeEmergencyContact1.getCalrinixID());
                // Only the first stored medical contact is compared; any further entries are not
                // shown.
                if (medicalContacts != null && medicalContacts.Count > 0)
                {
                    existingMedicalContact = medicalContacts[0];
                }

                DataRow row;
                int i = 0;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Name 1";
                row["old"] = existingContact1 == null ? "" : existingContact1.getName();
                // The requested side reads the request's contacts directly. Only the stored side
                // can be missing and shown blank.
                row["new"] = changeRequestData.EmployeeEmergencyContact1.getName();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Relation 1";
                row["old"] = existingContact1 == null ? "" : (dictionary.ContainsKey(existingContact1.getRelationID()) ? dictionary[existingContact1.getRelationID()] : "");
                row["new"] = dictionary.ContainsKey(changeRequestData.EmployeeEmergencyContact1.getRelationID()) ? dictionary[changeRequestData.EmployeeEmergencyContact1.getRelationID()] : "";
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Address 1";
                row["old"] = existingContact1 == null ? "" : existingContact1.getAddress1();
                row["new"] = changeRequestData.EmployeeEmergencyContact1.getAddress1();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Address 2";
                row["old"] = existingContact1 == null ? "" : existingContact1.getAddress2();
                row["new"] = changeRequestData.EmployeeEmergencyContact1.getAddress2();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Address 3";
                row["old"] = existingContact1 == null ? "" : existingContact1.getAddress3();
                row["new"] = changeRequestData.EmployeeEmergencyContact1.getAddress3();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Address 4";
                row["old"] = existingContact1 == null ? "" : existingContact1.getAddress4();
                row["new"] = changeRequestData.EmployeeEmergencyContact1.getAddress4();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Postcode 1";
                row["old"] = existingContact1 == null ? "" : existingContact1.getPostcode();
                row["new"] = changeRequestData.EmployeeEmergencyContact1.getPostcode();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Telephone 1";
                row["old"] = existingContact1 == null ? "" : existingContact1.getTelephone();
                row["new"] = changeRequestData.EmployeeEmergencyContact1.getTelephone();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Mobile 1";
                row["old"] = existingContact1 == null ? "" : existingContact1.getMobilePhone();
                row["new"] = changeRequestData.EmployeeEmergencyContact1.getMobilePhone();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Work phone 1";
                row["old"] = existingContact1 == null ? "" : existingContact1.getWorkPhone();
                row["new"] = changeRequestData.EmployeeEmergencyContact1.getWorkPhone();
                dt.Rows.Add(row);
                i++;

                // The second contact's rows run from Name 2 to Work phone 2. They are paired with
                // whichever stored contact the matching above left as contact 2.
                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Name 2";
                row["old"] = existingContact2 == null ? "" : existingContact2.getName();
                row["new"] = changeRequestData.EmployeeEmergencyContact2.getName();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Address 1";
                row["old"] = existingContact2 == null ? "" : existingContact2.getAddress1();
                row["new"] = changeRequestData.EmployeeEmergencyContact2.getAddress1();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Address 2";
                row["old"] = existingContact2 == null ? "" : existingContact2.getAddress2();
                row["new"] = changeRequestData.EmployeeEmergencyContact2.getAddress2();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Address 3";
                row["old"] = existingContact2 == null ? "" : existingContact2.getAddress3();
                row["new"] = changeRequestData.EmployeeEmergencyContact2.getAddress3();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Address 4";
                row["old"] = existingContact2 == null ? "" : existingContact2.getAddress4();
                row["new"] = changeRequestData.EmployeeEmergencyContact2.getAddress4();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Postcode 2";
                row["old"] = existingContact2 == null ? "" : existingContact2.getPostcode();
                row["new"] = changeRequestData.EmployeeEmergencyContact2.getPostcode();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Telephone 2";
                row["old"] = existingContact2 == null ? "" : existingContact2.getTelephone();
                row["new"] = changeRequestData.EmployeeEmergencyContact2.getTelephone();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Mobile 2";
                row["old"] = existingContact2 == null ? "" : existingContact2.getMobilePhone();
                row["new"] = changeRequestData.EmployeeEmergencyContact2.getMobilePhone();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Work phone 2";
                row["old"] = existingContact2 == null ? "" : existingContact2.getWorkPhone();
                row["new"] = changeRequestData.EmployeeEmergencyContact2.getWorkPhone();
                dt.Rows.Add(row);
                i++;

                // The last seven rows compare the first stored medical contact with the request's
                // medical contact.
                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Doctor's name";
                row["old"] = existingMedicalContact == null ? "" : existingMedicalContact.getName();
                row["new"] = changeRequestData.EmployeeMedicalContact.getName();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Doctor address";
                row["old"] = existingMedicalContact == null ? "" : existingMedicalContact.getAddress1();
                row["new"] = changeRequestData.EmployeeMedicalContact.getAddress1();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Address 2";
                row["old"] = existingMedicalContact == null ? "" : existingMedicalContact.getAddress2();
                row["new"] = changeRequestData.EmployeeMedicalContact.getAddress2();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Address 3";
                row["old"] = existingMedicalContact == null ? "" : existingMedicalContact.getAddress3();
                row["new"] = changeRequestData.EmployeeMedicalContact.getAddress3();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Address 4";
                row["old"] = existingMedicalContact == null ? "" : existingMedicalContact.getAddress4();
                row["new"] = changeRequestData.EmployeeMedicalContact.getAddress4();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Postcode";
                row["old"] = existingMedicalContact == null ? "" : existingMedicalContact.getPostcode();
                row["new"] = changeRequestData.EmployeeMedicalContact.getPostcode();
                dt.Rows.Add(row);
                i++;

                row = dt.NewRow();
                row["id"] = i;
                row["item"] = "Telephone";
                row["old"] = existingMedicalContact == null ? "" : existingMedicalContact.getTelephone();
                row["new"] = changeRequestData.EmployeeMedicalContact.getTelephone();
                dt.Rows.Add(row);
                i++;
            }

            // Binding happens only when a branch added rows. A request of any other subtype leaves
            // the table empty and the grid unbound.
            if (dt != null && dt.Rows.Count > 0)
            {
                webGrid.DataSource = dt;
                webGrid.DataBind();
                // Makes the first row the active row after binding.
                webGrid.Rows[0].Activate();
            }
        }

        /// <summary>
        /// Form and grid configuration runs only on the first request. Approve and Reject postbacks
        /// skip it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!Page.IsPostBack)
            {
                ConfigureForm();
                ConfigureGrid();
            }
        }

        /// <summary>
        /// Attaches the given connection manager to every manager field and sets both email fields.
        /// Until this has run on the current request, SendEmailApproval returns without sending.
        /// </summary>
        private void SetupDataManagers(AdoConnectionManager ado)
        {
            employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());
            contactManager.setEmployeeContactDetailsManagerAdo(ado.getEmployeeContactDetailsManagerAdo());
            emergencyManager.setEmployeeEmergencyContactManagerAdo(ado.getEmployeeEmergencyContactManagerAdo());
            medicalManager.setEmployeeMedicalContactsManagerAdo(ado.getEmployeeMedicalContactsManagerAdo());
            emailTemplateManager = ado.getEmailTemplatesManagerAdo();
            optionManagerInterface = ado.getOptionManagerAdo();
            optionManager.setOptionManagerAdo(ado.getOptionManagerAdo());
        }

        #region Configuration methods

        /// <summary>
        /// Configure display of form elements
        /// </summary>
        private void ConfigureForm()
        {
            // The title and its icon come from message and image resources.
            titleLabel.Text = MSG.DETAILED_INFORMATION;
            titleLabel.Image = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=ViewDetails.gif";

            // Both buttons use the base page's setup helper, with tooltips formatted around the
            // request message.
            WebImageButtonSetup(btnApprove, BTN.APPROVE, String.Format(TOOLTIP.APPROVE_SMTH, MSG.REQUEST), true, true);
            WebImageButtonSetup(btnReject, BTN.REJECT, String.Format(TOOLTIP.REJECT_SMTH, MSG.REQUEST), true, true);
        }

        #endregion

        /// <summary>
        /// Reads the request cached under the same session key the data-source handler wrote. If
        /// nothing is cached for this crtype and crid, it returns without writing anything or
        /// reloading. Otherwise it applies the request according to its subtype, deletes the
        /// request, sends an approval email and reloads the frames.
        /// </summary>
        protected void btnApprove_Click(object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
        {
            ChangeRequestData changeRequest = Session[ChangeRequestSessionKey()] as ChangeRequestData;
            if (changeRequest == null)
            {
                return;
            }

            // Inside this branch, contactManager is a local variable that hides the field of the
            // same name. All contact reads and writes here go through the local instance.
            if (changeRequest is ContactDetailsChangeRequestData)
            {
                ContactDetailsChangeRequestManagerData cdManager = new ContactDetailsChangeRequestManagerData();
                cdManager.setContactDetailsChangeRequestManagerAdo(ado.getContactDetailsChangeRequestManagerAdo());

                var crData = changeRequest as ContactDetailsChangeRequestData;
                var contactManager = new EmployeeContactDetailsManagerData();
                contactManager.setEmployeeContactDetailsManagerAdo(ado.getEmployeeContactDetailsManagerAdo());

                // Update replaces the stored record: the one with the request's ID is deleted and
                // the request's copy is saved. Passing the field by ref lets save replace the
                // object, so later calls read whatever save left in it.
                if (changeRequest.Type == ChangeRequestType.Update)
                {
                    long contactDetailsId = crData.EmployeeContactDetails.getID();

                    var existingContactDetails = contactManager.getContactDetails(contactDetailsId);
                    if (existingContactDetails != null)
                    {
                        contactManager.delete(existingContactDetails.getID());
                    }

                    contactManager.save(ref crData.EmployeeContactDetails);
                    // In the Update case the email goes out before other contacts are deactivated;
                    // in the New case it goes out after.
                    SendEmailApproval(crData.EmployeeContactDetails.getCalrinixID(), RequestCategory.ContactDetails, EmailType.RequestApproval);

                    // An active saved contact triggers deactivation of the employee's other active
                    // contact details.
                    if (crData.EmployeeContactDetails.getActive())
                    {
                        UpdateMainContactStatus(crData.EmployeeContactDetails, contactManager);
                    }
                }
                else if (changeRequest.Type == ChangeRequestType.Delete)
                {
                    // A delete removes the stored record by the request's ID. The
                    // deletion-approval template is used instead of the plain approval one.
                    long contactDetailsId = crData.EmployeeContactDetails.getID();
                    contactManager.delete(contactDetailsId);
                    SendEmailApproval(crData.EmployeeContactDetails.getCalrinixID(), RequestCategory.ContactDetails, EmailType.RequestDeletionApproval);
                }
                else if (changeRequest.Type == ChangeRequestType.New)
                {
                    contactManager.save(ref crData.EmployeeContactDetails);

                    if (crData.EmployeeContactDetails.getActive())
                    {
                        UpdateMainContactStatus(crData.EmployeeContactDetails, contactManager);
                    }

                    SendEmailApproval(crData.EmployeeContactDetails.getCalrinixID(), RequestCategory.ContactDetails, EmailType.RequestApproval);
                }

                // The request row is deleted after the branch runs, whatever its Type. A Type
                // outside the three values deletes the request with no other change.
                cdManager.delete(changeRequest.getID());
            }
            else if (changeRequest is EmployeeDetailsChangeRequestData)
            {
                // Approving personal details copies 17 fields from the requested EmployeeData onto
                // the freshly loaded stored record and saves that record. Fields not in this list
                // keep their stored values.
                EmployeeDetailsChangeRequestData changeRequestData = changeRequest as EmployeeDetailsChangeRequestData;
                EmployeeDetailsChangeRequestManagerData edManager = new EmployeeDetailsChangeRequestManagerData();
                edManager.setEmployeeDetailsChangeRequestManagerAdo(ado.getEmployeeDetailsChangeRequestManagerAdo());

                // This local variable hides the employeeManager field for the rest of the branch.
                EmployeeManagerData employeeManager = new EmployeeManagerData();
                employeeManager.setEmployeeManagerAdo(ado.getEmployeeManagerAdo());

                long employeeId = changeRequestData.EmployeeDetails.getID();
                EmployeeData existingEmployee = employeeManager.getEmployee(employeeId);
                EmployeeData newDetails = changeRequestData.EmployeeDetails;

                existingEmployee.setSurname(newDetails.getSurname());
                existingEmployee.setForename(newDetails.getForename());
                existingEmployee.setOtherNames(newDetails.getOtherNames());
                existingEmployee.setInitials(newDetails.getInitials());
                existingEmployee.setKnownAs(newDetails.getKnownAs());
                existingEmployee.setTitleID(newDetails.getTitleID());
                existingEmployee.setGender(newDetails.getGender());
                existingEmployee.setStartDate(newDetails.getStartDate());
                existingEmployee.setNationalInsuranceNumber(newDetails.getNationalInsuranceNumber());
                existingEmployee.setDateOfBirth(newDetails.getDateOfBirth());
                existingEmployee.setNationalityID(newDetails.getNationalityID());
                existingEmployee.setEthnicOriginID(newDetails.getEthnicOriginID());
                existingEmployee.setReligionID(newDetails.getReligionID());
                existingEmployee.setMaritalStatusID(newDetails.getMaritalStatusID());
                existingEmployee.setDisabled(newDetails.getDisabled());
                existingEmployee.setPassportNumber(newDetails.getPassportNumber());
                existingEmployee.setVisaNumber(newDetails.getVisaNumber());

                // The employee is updated before the request is deleted. If update throws, the
                // request remains for another attempt.
                employeeManager.update(existingEmployee);

                edManager.delete(changeRequest.getID());

                // The email is addressed by the stored employee's ID.
                SendEmailApproval(existingEmployee.getID(), RequestCategory.PersonalInformation, EmailType.RequestApproval);
            }
            else if (changeRequest is EmergencyDetailsChangeRequestData)
            {
                // Emergency details are replaced wholesale. Every stored emergency and medical
                // contact for the employee is deleted, then each requested contact that has the
                // minimum data is saved.
                EmergencyDetailsChangeRequestData changeRequestData = changeRequest as EmergencyDetailsChangeRequestData;
                EmergencyDetailsChangeRequestManagerData emManager = new EmergencyDetailsChangeRequestManagerData();
                EmployeeEmergencyContactManagerData ecManager = new EmployeeEmergencyContactManagerData();
                EmployeeMedicalContactsManagerData mcManager = new EmployeeMedicalContactsManagerData();

                emManager.setEmergencyDetailsChangeRequestManagerAdo(ado.getEmergencyDetailsChangeRequestManagerAdo());
                ecManager.setEmployeeEmergencyContactManagerAdo(ado.getEmployeeEmergencyContactManagerAdo());
                mcManager.setEmployeeMedicalContactsManagerAdo(ado.getEmployeeMedicalContactsManagerAdo());

                // The value from contact 1 identifies the employee for both the emergency and the
                // medical lookups.
                long employeeId = changeRequestData.EmployeeEmergencyContact1.getCalrinixID();

                // Delete existing emergency details
                var existingEC = ecManager.getEmployeeEmergencyContactGenericList(employeeId);
                if (existingEC != null)
                {
                    foreach (var item in existingEC)
                    {
                        ecManager.delete(item.getID());
                    }
                }

                // Add new details (if minimum data for this table have been provided)
                if (changeRequestData.EmployeeEmergencyContact1.getCalrinixID() > 0 && !String.IsNullOrEmpty(changeRequestData.EmployeeEmergencyContact1.getName()))
                {
                    ecManager.save(ref changeRequestData.EmployeeEmergencyContact1);
                }

                // For example, a second contact with an empty name is not saved, so the employee
                // ends up with only contact 1.
                if (changeRequestData.EmployeeEmergencyContact2.getCalrinixID() > 0 && !String.IsNullOrEmpty(changeRequestData.EmployeeEmergencyContact2.getName()))
                {
                    ecManager.save(ref changeRequestData.EmployeeEmergencyContact2);
                }

                // The medical contacts follow the same delete-all-then-save rule as the emergency
                // contacts.
                var existingMC = mcManager.getEmployeeMedicalContactsGenericList(employeeId);
                if (existingMC != null)
                {
                    foreach (var item in existingMC)
                    {
                        mcManager.delete(item.getID());
                    }
                }

                if (changeRequestData.EmployeeMedicalContact.getCalrinixID() > 0 && !String.IsNullOrEmpty(changeRequestData.EmployeeMedicalContact.getName()))
                {
                    mcManager.save(ref changeRequestData.EmployeeMedicalContact);
                }

                // Here the email is sent before the request is deleted, the opposite order to the
                // personal-details branch.
                SendEmailApproval(changeRequestData.EmployeeEmergencyContact1.getCalrinixID(), RequestCategory.EmergencyInformation, EmailType.RequestApproval);
                emManager.delete(changeRequest.getID());
            }

            // The reload runs after any branch, and also when the cached request matched none of
            // them.
            this.ReloadListAndDetails();
        }

        /// <summary>
        /// Send an approval email notification
        /// </summary>
        private void SendEmailApproval(long employeeID, RequestCategory requestCategory, EmailType emailType)
        {
            // Both fields are set only by SetupDataManagers. If it has not run during this
            // request, the method returns silently.
            if (optionManagerInterface == null || emailTemplateManager == null)
            {
                return;
            }

            EmailTemplatesData template = GetEmailTemplate(requestCategory, emailType, optionManagerInterface, emailTemplateManager);
            if (template != null)
            {
                string emailAddress = GetEmployeeEmailAddress(employeeID);
                // An empty address, as returned for a zero employee ID or an employee with no
                // contact details, means no email is sent.
                if (!String.IsNullOrEmpty(emailAddress))
                {
                    AttemptSendEMail(emailAddress, template.SubjectText, template.BodyText);
                }
            }
        }

        /// <summary>
        /// Send a rejection email notification
        /// </summary>
        private void SendEmailRejection(long employeeID, RequestCategory requestCategory, EmailType emailType)
        {
            EmailTemplatesData template = GetEmailTemplate(requestCategory, emailType, optionManagerInterface, emailTemplateManager);
            if (template != null)
            {
                string emailAddress = GetEmployeeEmailAddress(employeeID);
                if (!String.IsNullOrEmpty(emailAddress))
                {
                    AttemptSendEMail(emailAddress, template.SubjectText, template.BodyText);
                }
            }
        }

        /// <summary>
        /// Retrieve the email address of a given employee
        /// </summary>
        private string GetEmployeeEmailAddress(long employeeID)
        {
            if (contactManager == null || employeeID == 0)
            {
                return String.Empty;
            }

            // The manager's list result is converted into a typed list before the first entry is
            // read.
            List<EmployeeContactDetailsData> existingContacts = Generics.ConvertToList<EmployeeContactDetailsData>(contactManager.getEmployeeContactDetailsList(employeeID));
            if (existingContacts != null && existingContacts.Count > 0)
            {
                EmployeeContactDetailsData existingContact = existingContacts[0];
                if (existingContact != null)
                {
                    return existingContact.getEmail();
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Update the active/inactive flag of an employee contact detail
        /// </summary>
        private void UpdateMainContactStatus(EmployeeContactDetailsData currentContact, EmployeeContactDetailsManagerData contactManager)
        {
            var existingContacts = Generics.ConvertToList<EmployeeContactDetailsData>(contactManager.getEmployeeContactDetailsList(currentContact.getCalrinixID()));
            if (existingContacts == null || existingContacts.Count == 0)
            {
                return;
            }

            foreach (EmployeeContactDetailsData item in existingContacts)
            {
                // Contacts are compared by ID, so the just-saved contact is skipped only if save
                // left its stored ID in currentContact.
                if (item.getID() != currentContact.getID() && item.getActive())
                {
                    item.setActive(false);
                    contactManager.update(item);
                }
            }
        }

        /// <summary>
        /// Rejection deletes the cached request and emails the requesting employee; the stored
        /// employee records are not touched. A missing session entry returns with no reload.
        /// </summary>
        protected void btnReject_Click(object sender, Infragistics.WebUI.WebDataInput.ButtonEventArgs e)
        {
            ChangeRequestData changeRequest = Session[ChangeRequestSessionKey()] as ChangeRequestData;
            if (changeRequest == null)
            {
                return;
            }

            if (changeRequest is ContactDetailsChangeRequestData)
            {
                ContactDetailsChangeRequestManagerData cdManager = new ContactDetailsChangeRequestManagerData();
                cdManager.setContactDetailsChangeRequestManagerAdo(ado.getContactDetailsChangeRequestManagerAdo());
                cdManager.delete(changeRequest.getID());

                // The recipient comes from ChangeRequestManager.GetRequestingEmployeeID rather
                // than from the request's data fields, as the approve path uses.
                SendEmailRejection(ChangeRequestManager.GetRequestingEmployeeID(changeRequest), RequestCategory.ContactDetails, EmailType.RequestRejection);
            }
            else if (changeRequest is EmployeeDetailsChangeRequestData)
            {
                EmployeeDetailsChangeRequestManagerData edManager = new EmployeeDetailsChangeRequestManagerData();
                edManager.setEmployeeDetailsChangeRequestManagerAdo(ado.getEmployeeDetailsChangeRequestManagerAdo());
                edManager.delete(changeRequest.getID());

                SendEmailRejection(ChangeRequestManager.GetRequestingEmployeeID(changeRequest), RequestCategory.PersonalInformation, EmailType.RequestRejection);
            }
            else if (changeRequest is EmergencyDetailsChangeRequestData)
            {
                EmergencyDetailsChangeRequestManagerData emManager = new EmergencyDetailsChangeRequestManagerData();
                emManager.setEmergencyDetailsChangeRequestManagerAdo(ado.getEmergencyDetailsChangeRequestManagerAdo());
                emManager.delete(changeRequest.getID());

                SendEmailRejection(ChangeRequestManager.GetRequestingEmployeeID(changeRequest), RequestCategory.EmergencyInformation, EmailType.RequestRejection);
            }

            // The frames are reloaded even if the request matched none of the three subtypes.
            this.ReloadListAndDetails();
        }

        /// <summary>
        /// Writes two script blocks into the response. The first points the parent's
        /// EmployeeChangeRequestsTable frame back at the list page, so the processed request no
        /// longer appears. The second sends this frame to the dummy page under UrlBase, which
        /// clears the details view.
        /// </summary>
        private void ReloadListAndDetails()
        {
            Response.Write("<script>parent.EmployeeChangeRequestsTable.location.href='EmployeeChangeRequestsTable.aspx';</script>");
            Response.Write("<script>self.location.href='" + UrlBase + "/Common/Dummy.aspx';</script>");
        }
    }
}
