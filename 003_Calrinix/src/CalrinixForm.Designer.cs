using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DeployLX.Licensing.v3;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;

using Calrinix.Forms;
using Calrinix.Forms.Controls;
using Calrinix.Forms.Controls.Employee;
using Calrinix.Forms.Components;
using Calrinix.Helpers;
using Calrinix.Objects;
using Calrinix.SageErrorLogging;

using WebServiceUpdate;

namespace Calrinix
{
	public partial class CalrinixForm : System.Windows.Forms.Form, ICalrinixForm
	{
		/// <summary>
		/// Menu and toolbar entries are instances joined by key to the manager's tools, so keys
		/// must match; shared captions and enabled states apply to every instance.
		/// </summary>
		private void InitializeComponent() 
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar mainToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("mainToolbar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool fileItem = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("fileItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool employeeItem = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("employeeItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool reportsItem = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("reportsItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool systemItem = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("systemItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool sageItem = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("sageItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool helpItem = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("helpItem");
            Infragistics.Win.UltraWinToolbars.UltraToolbar toolbarMenu = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbarMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileHomeItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileHomeItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileNewItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileNewItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileOpenItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileOpenItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileSaveItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileSaveItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileDeleteItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileDeleteItem");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool employeeScreensItem = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("employeeScreensItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeePreviousItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeePreviousItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeNextItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeNextItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool helpOnlineHelpItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpOnlineHelpItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool fileItem1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("fileItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileHomeItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileHomeItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileAttendanceItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileAttendanceItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileNewItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileNewItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileOpenItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileOpenItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileSaveItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileSaveItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileDeleteItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileDeleteItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileExitItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileExitItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool windowItem = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("windowItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool helpItem1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("helpItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool helpOnlineHelpItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpOnlineHelpItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool helpSelfService = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpSelfService");
            Infragistics.Win.UltraWinToolbars.ButtonTool helpTrainingItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpTrainingItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool helpBackupItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpBackupItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool helpSoftwareUpdate = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpSoftwareUpdate");
            Infragistics.Win.UltraWinToolbars.ButtonTool helpAboutItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpAboutItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileExitItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileExitItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileNewItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileNewItem");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool fileOpenItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileOpenItem");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool helpBackupItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpBackupItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool helpAboutItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpAboutItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileSaveItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileSaveItem");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool fileHomeItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileHomeItem");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool helpOnlineHelpItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpOnlineHelpItem");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool fileDeleteItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileDeleteItem");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool employeeItem1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("employeeItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeMainDetailsItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeMainDetailsItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeAttendanceItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeAttendanceItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeAttendanceSummaryItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeAttendanceSummaryItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeBenefitsItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeBenefitsItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeDocumentsItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeDocumentsItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeProceduresItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeProceduresItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeEmergencyContactsItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeEmergencyContactsItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeJobItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeJobItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeNotesItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeNotesItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeOtherDetailsItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeOtherDetailsItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeOtherProceduresItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeOtherProceduresItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeQualificationsItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeQualificationsItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeTrainingItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeTrainingItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeVehicleItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeVehicleItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeMainDetailsItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeMainDetailsItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeNotesItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeNotesItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeDocumentsItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeDocumentsItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeAttendanceItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeAttendanceItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeJobItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeJobItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeEmergencyContactsItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeEmergencyContactsItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeOtherDetailsItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeOtherDetailsItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool systemItem1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("systemItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemUserItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemUserItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemUserProfileItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemUserProfileItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemLicenceItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemLicenceItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemCompanyItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemCompanyItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemDocumentItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemDocumentItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemOptionItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemOptionItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemAttendanceItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemAttendanceItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemHolidayYearItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemHolidayYearItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemUploadItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemUploadItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemHolidayItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemHolidayItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemAbsenceEvents = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemAbsenceEvents");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemHolidayEntitlementItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemHolidayEntitlementItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemResetSerial = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemResetSerial");
            Infragistics.Win.UltraWinToolbars.ButtonTool sageLinkConfiguration = new Infragistics.Win.UltraWinToolbars.ButtonTool("sageLinkConfiguration");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemUserItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemUserItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemDocumentItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemDocumentItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemOptionItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemOptionItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemCompanyItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemCompanyItem");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool employeeScreensItem1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("employeeScreensItem");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeAttendanceSummaryItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeAttendanceSummaryItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool reportsItem1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("reportsItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsAbsenceSummaryItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsAbsenceSummaryItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsEmployeeAbsenceItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsEmployeeAbsenceItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsEqualOpportunitiesItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsEqualOpportunitiesItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsDataProtectionItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsDataProtectionItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsLeaverItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsLeaverItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsNewStarterItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsNewStarterItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsNotesItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsNotesItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsDepartmentItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsDepartmentItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsManagementItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsManagementItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsQualificationItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsQualificationItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeePreviousItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeePreviousItem");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeNextItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeNextItem");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool systemHolidayItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemHolidayItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemAttendanceItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemAttendanceItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeProceduresItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeProceduresItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool helpTrainingItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpTrainingItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemLicenceItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemLicenceItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileAttendanceItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileAttendanceItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsEqualOpportunitiesItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsEqualOpportunitiesItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsAbsenceSummaryItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsAbsenceSummaryItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsEmployeeAbsenceItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsEmployeeAbsenceItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeOtherProceduresItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeOtherProceduresItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemUserProfileItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemUserProfileItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsDataProtectionItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsDataProtectionItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeTrainingItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeTrainingItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeVehicleItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeVehicleItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemHolidayYearItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemHolidayYearItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsLeaverItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsLeaverItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsNewStarterItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsNewStarterItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsNotesItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsNotesItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsDepartmentItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsDepartmentItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemHolidayEntitlementItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemHolidayEntitlementItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsManagementItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsManagementItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemUploadItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemUploadItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeQualificationsItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeQualificationsItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool employeeBenefitsItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("employeeBenefitsItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool reportsQualificationItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reportsQualificationItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileMigrationItem1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileItem2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("b755f7f6-dde5-4b78-961f-f9856d80e62d");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool2");
            Infragistics.Win.UltraWinToolbars.ButtonTool fileMigrationItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("fileMigrationItem");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Sage = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Sage");
            Infragistics.Win.UltraWinToolbars.ButtonTool sageLinkConfiguration1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("f8653324-29ce-4351-8d62-8f1676438fe2");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PayrollConfigure = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PayrollConfigure");
            Infragistics.Win.UltraWinToolbars.ButtonTool sageLinkConfiguration3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("f8653324-29ce-4351-8d62-8f1676438fe2");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool sageItem1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("sageItem");
            Infragistics.Win.UltraWinToolbars.ButtonTool configureSagePayrollLink2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("configureSagePayrollLink");
            Infragistics.Win.UltraWinToolbars.ButtonTool startPayrollLink1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("startPayrollLink");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool configureLink = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("configureLink");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool configurePayroll = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("configurePayroll");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("6cb2611f-aad0-45d7-a10f-27ece4c47ebc", "");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool configurePayrollLink1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("configurePayrollLink");
            Infragistics.Win.UltraWinToolbars.ButtonTool configureSagePayrollLink1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("configureSagePayrollLink");
            Infragistics.Win.UltraWinToolbars.ButtonTool startLink1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("startLink");
            Infragistics.Win.UltraWinToolbars.ButtonTool startPayrollLink = new Infragistics.Win.UltraWinToolbars.ButtonTool("startPayrollLink");
            Infragistics.Win.UltraWinToolbars.ButtonTool sageLinkConfig = new Infragistics.Win.UltraWinToolbars.ButtonTool("sageLinkConfig");
            Infragistics.Win.UltraWinToolbars.ButtonTool sageLinkConfiguration2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("sageLinkConfiguration");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemResetSerial1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemResetSerial");
            Infragistics.Win.UltraWinToolbars.ButtonTool systemAbsenceEvents1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("systemAbsenceEvents");
            Infragistics.Win.UltraWinToolbars.ButtonTool helpSoftwareUpdate1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpSoftwareUpdate");
            Infragistics.Win.UltraWinToolbars.ButtonTool helpSelfService1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("helpSelfService");
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("a4d04f50-ca30-411d-bd12-ca0703b21068"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("050bb9a2-f6ba-4e1c-9f1d-d4cb3a579c44"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("a4d04f50-ca30-411d-bd12-ca0703b21068"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("771f8ee3-114c-42cd-93aa-f0f171d7c32f"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("7c02f54c-7c06-44ac-ab93-6b1f373a9f19"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("771f8ee3-114c-42cd-93aa-f0f171d7c32f"), -1);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("71a1ff5c-dc2f-46df-86d9-9461a8237ca9"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("e1507fa5-583d-4711-bac9-a390bde0fa82"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("71a1ff5c-dc2f-46df-86d9-9461a8237ca9"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("500a9072-b4f2-42c5-8dd6-783c605df34a"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane4 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("2a4db42c-909a-4c5d-b0c2-328be096bc03"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("500a9072-b4f2-42c5-8dd6-783c605df34a"), -1);
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalrinixForm));
            this.employeeSearchControl = new Calrinix.Forms.Controls.EmployeeSearchControl();
            this.taskControl = new Calrinix.Forms.Controls.TaskControl();
            this.calrinixTrainingControl = new Calrinix.Forms.Controls.CalrinixTrainingControl();
            this.sageErrorsControl1 = new SageErrorsControl();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.CalrinixForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.reportsControl = new Calrinix.Forms.Controls.ReportsControl();
            this.systemControl = new Calrinix.Forms.Controls.SystemMaintenanceControl();
            this.attendanceControl = new Calrinix.Forms.Controls.AttendanceControl();
            this.employeeControl = new Calrinix.Forms.Controls.Employee.EmployeeControl();
            this.calrinixControl = new Calrinix.Forms.Controls.CalrinixControl();
            this._CalrinixForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CalrinixForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CalrinixForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CalrinixForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._CalrinixFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._CalrinixFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._CalrinixFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._CalrinixFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._CalrinixFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.ultraStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea3 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.CalrinixForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).BeginInit();
            this._CalrinixFormAutoHideControl.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow4.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.SuspendLayout();
            // 
            // employeeSearchControl
            // 
            this.employeeSearchControl.AutoScroll = true;
            this.employeeSearchControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.employeeSearchControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.employeeSearchControl.Location = new System.Drawing.Point(0, 18);
            this.employeeSearchControl.Name = "employeeSearchControl";
            this.employeeSearchControl.Size = new System.Drawing.Size(440, 558);
            this.employeeSearchControl.TabIndex = 2;
            // 
            // taskControl
            // 
            this.taskControl.AutoScroll = true;
            this.taskControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(191)))), ((int)(((byte)(99)))));
            this.taskControl.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.taskControl.Location = new System.Drawing.Point(0, 18);
            this.taskControl.Name = "taskControl";
            this.taskControl.Size = new System.Drawing.Size(440, 558);
            this.taskControl.TabIndex = 15;
            this.taskControl.Tag = 1;
            // 
            // calrinixTrainingControl
            // 
            this.calrinixTrainingControl.Location = new System.Drawing.Point(0, 18);
            this.calrinixTrainingControl.Name = "calrinixTrainingControl";
            this.calrinixTrainingControl.Size = new System.Drawing.Size(642, 558);
            this.calrinixTrainingControl.TabIndex = 5;
            // 
            // sageErrorsControl1
            // 
            this.sageErrorsControl1.AutoScroll = true;
            this.sageErrorsControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.sageErrorsControl1.Location = new System.Drawing.Point(0, 18);
            this.sageErrorsControl1.Name = "sageErrorsControl1";
            this.sageErrorsControl1.Size = new System.Drawing.Size(440, 558);
            this.sageErrorsControl1.TabIndex = 5;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager.ShowQuickCustomizeButton = false;
            mainToolbar.DockedColumn = 0;
            mainToolbar.DockedRow = 0;
            mainToolbar.IsMainMenuBar = true;
            mainToolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fileItem,
            employeeItem,
            reportsItem,
            systemItem,
            sageItem,
            helpItem});
            mainToolbar.Text = "Main Menu";
            toolbarMenu.DockedColumn = 0;
            toolbarMenu.DockedRow = 1;
            fileNewItem.InstanceProps.IsFirstInGroup = true;
            fileSaveItem.InstanceProps.IsFirstInGroup = true;
            employeeScreensItem.InstanceProps.IsFirstInGroup = true;
            employeeScreensItem.InstanceProps.Width = 221;
            helpOnlineHelpItem.InstanceProps.IsFirstInGroup = true;
            toolbarMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fileHomeItem,
            fileNewItem,
            fileOpenItem,
            fileSaveItem,
            fileDeleteItem,
            employeeScreensItem,
            employeePreviousItem,
            employeeNextItem,
            helpOnlineHelpItem});
            toolbarMenu.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            toolbarMenu.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.Right;
            toolbarMenu.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            toolbarMenu.Text = "Toolbar";
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            mainToolbar,
            toolbarMenu});
            fileItem1.SharedProps.Caption = "&File";
            fileItem1.SharedProps.Category = "File";
            fileAttendanceItem.InstanceProps.IsFirstInGroup = true;
            fileNewItem1.InstanceProps.IsFirstInGroup = true;
            fileSaveItem1.InstanceProps.IsFirstInGroup = true;
            fileExitItem.InstanceProps.IsFirstInGroup = true;
            fileItem1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fileHomeItem1,
            fileAttendanceItem,
            fileNewItem1,
            fileOpenItem1,
            fileSaveItem1,
            fileDeleteItem1,
            fileExitItem});
            windowItem.SharedProps.Caption = "&Window";
            windowItem.SharedProps.Category = "Window";
            helpItem1.SharedProps.Caption = "&Help";
            helpItem1.SharedProps.Category = "Help";
            helpOnlineHelpItem1.InstanceProps.IsFirstInGroup = true;
            helpBackupItem.InstanceProps.IsFirstInGroup = true;
            helpAboutItem.InstanceProps.IsFirstInGroup = true;
            helpItem1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            helpOnlineHelpItem1,
            helpSelfService,
            helpTrainingItem,
            helpBackupItem,
            helpSoftwareUpdate,
            helpAboutItem});
            fileExitItem1.SharedProps.Caption = "E&xit";
            fileExitItem1.SharedProps.Category = "File";
            appearance2.Image = resources.GetObject("appearance2.Image");
            fileNewItem2.SharedProps.AppearancesLarge.Appearance = appearance2;
            appearance3.Image = resources.GetObject("appearance3.Image");
            fileNewItem2.SharedProps.AppearancesSmall.Appearance = appearance3;
            fileNewItem2.SharedProps.Caption = "&New Employee";
            fileNewItem2.SharedProps.Category = "File";
            fileNewItem2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance4.Image = resources.GetObject("appearance4.Image");
            fileOpenItem2.SharedProps.AppearancesLarge.Appearance = appearance4;
            appearance5.Image = resources.GetObject("appearance5.Image");
            fileOpenItem2.SharedProps.AppearancesSmall.Appearance = appearance5;
            fileOpenItem2.SharedProps.Caption = "Em&ployee Details";
            fileOpenItem2.SharedProps.Category = "File";
            helpBackupItem1.SharedProps.Caption = "&Backup Files";
            helpBackupItem1.SharedProps.Category = "Help";
            helpAboutItem1.SharedProps.Caption = "&About...";
            helpAboutItem1.SharedProps.Category = "Help";
            appearance6.Image = resources.GetObject("appearance6.Image");
            fileSaveItem2.SharedProps.AppearancesLarge.Appearance = appearance6;
            appearance7.Image = resources.GetObject("appearance7.Image");
            fileSaveItem2.SharedProps.AppearancesSmall.Appearance = appearance7;
            fileSaveItem2.SharedProps.Caption = "&Save";
            fileSaveItem2.SharedProps.Category = "File";
            fileSaveItem2.SharedProps.Enabled = false;
            appearance8.Image = resources.GetObject("appearance8.Image");
            fileHomeItem2.SharedProps.AppearancesLarge.Appearance = appearance8;
            appearance9.Image = resources.GetObject("appearance9.Image");
            fileHomeItem2.SharedProps.AppearancesSmall.Appearance = appearance9;
            fileHomeItem2.SharedProps.Caption = "Ho&me";
            fileHomeItem2.SharedProps.Category = "File";
            appearance10.Image = resources.GetObject("appearance10.Image");
            helpOnlineHelpItem2.SharedProps.AppearancesLarge.Appearance = appearance10;
            appearance11.Image = resources.GetObject("appearance11.Image");
            helpOnlineHelpItem2.SharedProps.AppearancesSmall.Appearance = appearance11;
            helpOnlineHelpItem2.SharedProps.Caption = "&Online Help";
            helpOnlineHelpItem2.SharedProps.Category = "Help";
            appearance12.Image = resources.GetObject("appearance12.Image");
            fileDeleteItem2.SharedProps.AppearancesLarge.Appearance = appearance12;
            appearance13.Image = resources.GetObject("appearance13.Image");
            fileDeleteItem2.SharedProps.AppearancesSmall.Appearance = appearance13;
            fileDeleteItem2.SharedProps.Caption = "&Delete";
            fileDeleteItem2.SharedProps.Category = "File";
            fileDeleteItem2.SharedProps.Enabled = false;
            employeeItem1.SharedProps.Caption = "&Employee";
            employeeItem1.SharedProps.Category = "Employee";
            employeeItem1.SharedProps.Enabled = false;
            employeeItem1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            employeeMainDetailsItem,
            employeeAttendanceItem,
            employeeAttendanceSummaryItem,
            employeeBenefitsItem,
            employeeDocumentsItem,
            employeeProceduresItem,
            employeeEmergencyContactsItem,
            employeeJobItem,
            employeeNotesItem,
            employeeOtherDetailsItem,
            employeeOtherProceduresItem,
            employeeQualificationsItem,
            employeeTrainingItem,
            employeeVehicleItem});
            employeeMainDetailsItem1.SharedProps.Caption = "&Main Details";
            employeeMainDetailsItem1.SharedProps.Category = "Employee";
            employeeNotesItem1.SharedProps.Caption = "&Notes / Reminders";
            employeeNotesItem1.SharedProps.Category = "Employee";
            employeeDocumentsItem1.SharedProps.Caption = "&Documents";
            employeeDocumentsItem1.SharedProps.Category = "Employee";
            employeeAttendanceItem1.SharedProps.Caption = "&Attendance";
            employeeAttendanceItem1.SharedProps.Category = "Employee";
            employeeJobItem1.SharedProps.Caption = "&Job / Salary";
            employeeJobItem1.SharedProps.Category = "Employee";
            employeeEmergencyContactsItem1.SharedProps.Caption = "&Emergency Contacts";
            employeeEmergencyContactsItem1.SharedProps.Category = "Employee";
            employeeOtherDetailsItem1.SharedProps.Caption = "&Other Details";
            employeeOtherDetailsItem1.SharedProps.Category = "Employee";
            systemItem1.SharedProps.Caption = "S&ystem";
            systemItem1.SharedProps.Category = "System";
            systemResetSerial.InstanceProps.IsFirstInGroup = true;
            systemItem1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            systemUserItem,
            systemUserProfileItem,
            systemLicenceItem,
            systemCompanyItem,
            systemDocumentItem,
            systemOptionItem,
            systemAttendanceItem,
            systemHolidayYearItem,
            systemUploadItem,
            systemHolidayItem,
            systemAbsenceEvents,
            systemHolidayEntitlementItem,
            systemResetSerial,
            sageLinkConfiguration});
            systemUserItem1.SharedProps.Caption = "&User Maintenance";
            systemUserItem1.SharedProps.Category = "System";
            systemDocumentItem1.SharedProps.Caption = "&Document Maintenance";
            systemDocumentItem1.SharedProps.Category = "System";
            systemOptionItem1.SharedProps.Caption = "&Option Maintenance";
            systemOptionItem1.SharedProps.Category = "System";
            systemCompanyItem1.SharedProps.Caption = "&Company Information";
            systemCompanyItem1.SharedProps.Category = "System";
            employeeScreensItem1.SharedProps.Caption = "View Screen";
            employeeScreensItem1.SharedProps.Category = "Employee";
            employeeScreensItem1.SharedProps.Enabled = false;
            valueListItem14.DataValue = "employeeMainDetailsItem";
            valueListItem14.DisplayText = "Main Details";
            valueListItem15.DataValue = "employeeAttendanceItem";
            valueListItem15.DisplayText = "Attendance";
            valueListItem16.DataValue = "employeeAttendanceSummaryItem";
            valueListItem16.DisplayText = "Attendance Summary";
            valueListItem17.DataValue = "employeeBenefitsItem";
            valueListItem17.DisplayText = "Benefits";
            valueListItem18.DataValue = "employeeDocumentsItem";
            valueListItem18.DisplayText = "Documents";
            valueListItem19.DataValue = "employeeProceduresItem";
            valueListItem19.DisplayText = "Disciplinary / Grievance";
            valueListItem20.DataValue = "employeeEmergencyContactsItem";
            valueListItem20.DisplayText = "Emergency Contacts";
            valueListItem21.DataValue = "employeeJobItem";
            valueListItem21.DisplayText = "Job / Salary";
            valueListItem22.DataValue = "employeeNotesItem";
            valueListItem22.DisplayText = "Notes / Reminders";
            valueListItem23.DataValue = "employeeOtherDetailsItem";
            valueListItem23.DisplayText = "Other Details";
            valueListItem24.DataValue = "employeeOtherProceduresItem";
            valueListItem24.DisplayText = "Other Procedures";
            valueListItem25.DataValue = "employeeQualificationsItem";
            valueListItem25.DisplayText = "Qualifications";
            valueListItem26.DataValue = "employeeTrainingItem";
            valueListItem26.DisplayText = "Training";
            valueListItem27.DataValue = "employeeVehicleItem";
            valueListItem27.DisplayText = "Vehicle Details";
            valueList1.ValueListItems.Add(valueListItem14);
            valueList1.ValueListItems.Add(valueListItem15);
            valueList1.ValueListItems.Add(valueListItem16);
            valueList1.ValueListItems.Add(valueListItem17);
            valueList1.ValueListItems.Add(valueListItem18);
            valueList1.ValueListItems.Add(valueListItem19);
            valueList1.ValueListItems.Add(valueListItem20);
            valueList1.ValueListItems.Add(valueListItem21);
            valueList1.ValueListItems.Add(valueListItem22);
            valueList1.ValueListItems.Add(valueListItem23);
            valueList1.ValueListItems.Add(valueListItem24);
            valueList1.ValueListItems.Add(valueListItem25);
            valueList1.ValueListItems.Add(valueListItem26);
            valueList1.ValueListItems.Add(valueListItem27);
            employeeScreensItem1.ValueList = valueList1;
            employeeAttendanceSummaryItem1.SharedProps.Caption = "Attendance &Summary";
            employeeAttendanceSummaryItem1.SharedProps.Category = "Employee";
            reportsItem1.SharedProps.Caption = "&Reports";
            reportsItem1.SharedProps.Category = "Reports";
            reportsItem1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            reportsAbsenceSummaryItem,
            reportsEmployeeAbsenceItem,
            reportsEqualOpportunitiesItem,
            reportsDataProtectionItem,
            reportsLeaverItem,
            reportsNewStarterItem,
            reportsNotesItem,
            reportsDepartmentItem,
            reportsManagementItem,
            reportsQualificationItem});
            appearance14.Image = resources.GetObject("appearance14.Image");
            employeePreviousItem1.SharedProps.AppearancesLarge.Appearance = appearance14;
            employeePreviousItem1.SharedProps.Caption = "Prev";
            employeePreviousItem1.SharedProps.Category = "Employee";
            employeePreviousItem1.SharedProps.Enabled = false;
            appearance15.Image = resources.GetObject("appearance15.Image");
            employeeNextItem1.SharedProps.AppearancesLarge.Appearance = appearance15;
            employeeNextItem1.SharedProps.Caption = "Next";
            employeeNextItem1.SharedProps.Category = "Employee";
            employeeNextItem1.SharedProps.Enabled = false;
            systemHolidayItem1.SharedProps.Caption = "&Holiday Maintenance";
            systemHolidayItem1.SharedProps.Category = "System";
            systemAttendanceItem1.SharedProps.Caption = "&Attendance Maintenance";
            systemAttendanceItem1.SharedProps.Category = "System";
            employeeProceduresItem1.SharedProps.Caption = "Disciplinary / &Grievance";
            employeeProceduresItem1.SharedProps.Category = "Employee";
            helpTrainingItem1.SharedProps.Caption = "&Training";
            helpTrainingItem1.SharedProps.Category = "Help";
            systemLicenceItem1.SharedProps.Caption = "&Licence Details";
            systemLicenceItem1.SharedProps.Category = "System";
            fileAttendanceItem1.SharedProps.Caption = "&Attendance";
            fileAttendanceItem1.SharedProps.Category = "File";
            reportsEqualOpportunitiesItem1.SharedProps.Caption = "E&qual Opportunities";
            reportsEqualOpportunitiesItem1.SharedProps.Category = "Reports";
            reportsAbsenceSummaryItem1.SharedProps.Caption = "&Absence by Reason";
            reportsAbsenceSummaryItem1.SharedProps.Category = "Reports";
            reportsEmployeeAbsenceItem1.SharedProps.Caption = "&Employee Attendance";
            reportsEmployeeAbsenceItem1.SharedProps.Category = "Reports";
            employeeOtherProceduresItem1.SharedProps.Caption = "Other &Procedures";
            employeeOtherProceduresItem1.SharedProps.Category = "Employee";
            systemUserProfileItem1.SharedProps.Caption = "User &Profile Maintenance";
            systemUserProfileItem1.SharedProps.Category = "System";
            reportsDataProtectionItem1.SharedProps.Caption = "&Data Protection";
            reportsDataProtectionItem1.SharedProps.Category = "Reports";
            employeeTrainingItem1.SharedProps.Caption = "&Training";
            employeeTrainingItem1.SharedProps.Category = "Employee";
            employeeVehicleItem1.SharedProps.Caption = "&Vehicle Details";
            employeeVehicleItem1.SharedProps.Category = "Employee";
            systemHolidayYearItem1.SharedProps.Caption = "Holiday &Year Maintenance";
            systemHolidayYearItem1.SharedProps.Category = "System";
            reportsLeaverItem1.SharedProps.Caption = "&Leaver Report";
            reportsLeaverItem1.SharedProps.Category = "Reports";
            reportsNewStarterItem1.SharedProps.Caption = "&New Starter";
            reportsNewStarterItem1.SharedProps.Category = "Reports";
            reportsNotesItem1.SharedProps.Caption = "Notes and &Reminders";
            reportsNotesItem1.SharedProps.Category = "Reports";
            reportsDepartmentItem1.SharedProps.Caption = "De&partment / Location";
            reportsDepartmentItem1.SharedProps.Category = "Reports";
            systemHolidayEntitlementItem1.SharedProps.Caption = "Holiday &Entitlement";
            systemHolidayEntitlementItem1.SharedProps.Category = "System";
            reportsManagementItem1.SharedProps.Caption = "&Management Report";
            reportsManagementItem1.SharedProps.Category = "Reports";
            systemUploadItem1.SharedProps.Caption = "Uploa&d Information";
            systemUploadItem1.SharedProps.Category = "System";
            employeeQualificationsItem1.SharedProps.Caption = "&Qualifications";
            employeeQualificationsItem1.SharedProps.Category = "Employee";
            employeeBenefitsItem1.SharedProps.Caption = "&Benefits";
            employeeBenefitsItem1.SharedProps.Category = "Employee";
            reportsQualificationItem1.SharedProps.Caption = "&Qualifications Report";
            reportsQualificationItem1.SharedProps.Category = "Reports";
            fileMigrationItem1.SharedProps.Caption = "&Migration Wizard";
            fileItem2.SharedProps.Caption = "&File";
            fileItem2.SharedProps.Category = "File";
            buttonTool2.SharedProps.Caption = "ButtonTool2";
            buttonTool2.SharedProps.Category = "File";
            fileMigrationItem.SharedProps.Caption = "&Migration Wizard";
            fileMigrationItem.SharedProps.Category = "File";
            Sage.SharedProps.Caption = "sageItem";
            Sage.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            sageLinkConfiguration1});
            PayrollConfigure.SharedProps.Caption = "Configure Payroll Link";
            sageLinkConfiguration3.SharedProps.Caption = "Configure Payroll Link";
            sageItem1.SharedProps.Caption = "Sage";
            sageItem1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            configureSagePayrollLink2,
            startPayrollLink1});
            configureLink.SharedProps.Caption = "Configure Payroll Link";
            configurePayroll.SharedProps.Caption = "Configure Payroll Link";
            stateButtonTool1.SharedProps.Caption = "Configure Payroll Link";
            configurePayrollLink1.SharedProps.Caption = "Configure Payroll Link";
            configureSagePayrollLink1.SharedProps.Caption = "Configure Payroll Link";
            startLink1.SharedProps.Caption = "Start Payroll Link";
            startPayrollLink.SharedProps.Caption = "Start Payroll Link";
            sageLinkConfig.SharedProps.Caption = "Configure Sage Payroll Link";
            sageLinkConfig.SharedProps.Category = "System";
            sageLinkConfiguration2.SharedProps.Caption = "Configure &Sage Payroll Link";
            sageLinkConfiguration2.SharedProps.Category = "System";
            systemResetSerial1.SharedProps.Caption = "Enter &New Serial Number";
            systemResetSerial1.SharedProps.Category = "System";
            systemAbsenceEvents1.SharedProps.Caption = "Absence Events &Maintenance";
            systemAbsenceEvents1.SharedProps.Category = "System";
            helpSoftwareUpdate1.SharedProps.Caption = "Software Update...";
            helpSelfService1.SharedProps.Caption = "Self Service";
            helpSelfService1.SharedProps.Category = "Help";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            fileItem1,
            windowItem,
            helpItem1,
            fileExitItem1,
            fileNewItem2,
            fileOpenItem2,
            helpBackupItem1,
            helpAboutItem1,
            fileSaveItem2,
            fileHomeItem2,
            helpOnlineHelpItem2,
            fileDeleteItem2,
            employeeItem1,
            employeeMainDetailsItem1,
            employeeNotesItem1,
            employeeDocumentsItem1,
            employeeAttendanceItem1,
            employeeJobItem1,
            employeeEmergencyContactsItem1,
            employeeOtherDetailsItem1,
            systemItem1,
            systemUserItem1,
            systemDocumentItem1,
            systemOptionItem1,
            systemCompanyItem1,
            employeeScreensItem1,
            employeeAttendanceSummaryItem1,
            reportsItem1,
            employeePreviousItem1,
            employeeNextItem1,
            systemHolidayItem1,
            systemAttendanceItem1,
            employeeProceduresItem1,
            helpTrainingItem1,
            systemLicenceItem1,
            fileAttendanceItem1,
            reportsEqualOpportunitiesItem1,
            reportsAbsenceSummaryItem1,
            reportsEmployeeAbsenceItem1,
            employeeOtherProceduresItem1,
            systemUserProfileItem1,
            reportsDataProtectionItem1,
            employeeTrainingItem1,
            employeeVehicleItem1,
            systemHolidayYearItem1,
            reportsLeaverItem1,
            reportsNewStarterItem1,
            reportsNotesItem1,
            reportsDepartmentItem1,
            systemHolidayEntitlementItem1,
            reportsManagementItem1,
            systemUploadItem1,
            employeeQualificationsItem1,
            employeeBenefitsItem1,
            reportsQualificationItem1,
            fileMigrationItem1,
            fileItem2,
            buttonTool2,
            fileMigrationItem,
            Sage,
            PayrollConfigure,
            sageLinkConfiguration3,
            sageItem1,
            configureLink,
            configurePayroll,
            stateButtonTool1,
            configurePayrollLink1,
            configureSagePayrollLink1,
            startLink1,
            startPayrollLink,
            sageLinkConfig,
            sageLinkConfiguration2,
            systemResetSerial1,
            systemAbsenceEvents1,
            helpSoftwareUpdate1,
            helpSelfService1});
            this.ultraToolbarsManager.UseLargeImagesOnToolbar = true;
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            this.ultraToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.ultraToolbarsManager_ToolValueChanged);
            // 
            // CalrinixForm_Fill_Panel
            // 
            this.CalrinixForm_Fill_Panel.Controls.Add(this.reportsControl);
            this.CalrinixForm_Fill_Panel.Controls.Add(this.systemControl);
            this.CalrinixForm_Fill_Panel.Controls.Add(this.attendanceControl);
            this.CalrinixForm_Fill_Panel.Controls.Add(this.employeeControl);
            this.CalrinixForm_Fill_Panel.Controls.Add(this.calrinixControl);
            this.CalrinixForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CalrinixForm_Fill_Panel.Location = new System.Drawing.Point(0, 64);
            this.CalrinixForm_Fill_Panel.Name = "CalrinixForm_Fill_Panel";
            this.CalrinixForm_Fill_Panel.Size = new System.Drawing.Size(1019, 620);
            this.CalrinixForm_Fill_Panel.TabIndex = 0;
            // 
            // reportsControl
            //
            this.reportsControl.BackColor = System.Drawing.Color.White;
            this.reportsControl.Enabled = false;
            this.reportsControl.Location = new System.Drawing.Point(0, 0);
            this.reportsControl.Name = "reportsControl";
            this.reportsControl.Size = new System.Drawing.Size(1000, 630);
            this.reportsControl.TabIndex = 4;
            this.reportsControl.Visible = false;
            //
            // systemControl
            //
            this.systemControl.BackColor = System.Drawing.Color.White;
            this.systemControl.Enabled = false;
            this.systemControl.Location = new System.Drawing.Point(0, 0);
            this.systemControl.Name = "systemControl";
            this.systemControl.Size = new System.Drawing.Size(1000, 630);
            this.systemControl.TabIndex = 3;
            this.systemControl.Visible = false;
            // 
            // attendanceControl
            //
            this.attendanceControl.BackColor = System.Drawing.Color.White;
            this.attendanceControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.attendanceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attendanceControl.Enabled = false;
            this.attendanceControl.Location = new System.Drawing.Point(0, 0);
            this.attendanceControl.Name = "attendanceControl";
            this.attendanceControl.Size = new System.Drawing.Size(1019, 620);
            this.attendanceControl.TabIndex = 2;
            this.attendanceControl.Visible = false;
            // 
            // employeeControl
            // 
            this.employeeControl.AutoScroll = true;
            this.employeeControl.BackColor = System.Drawing.Color.White;
            this.employeeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.employeeControl.Enabled = false;
            this.employeeControl.Location = new System.Drawing.Point(0, 0);
            this.employeeControl.Name = "employeeControl";
            this.employeeControl.Size = new System.Drawing.Size(1019, 620);
            this.employeeControl.TabIndex = 1;
            this.employeeControl.Visible = false;
            // 
            // calrinixControl
            //
            this.calrinixControl.AutoScroll = true;
            this.calrinixControl.BackColor = System.Drawing.Color.White;
            this.calrinixControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calrinixControl.Location = new System.Drawing.Point(0, 0);
            this.calrinixControl.Name = "calrinixControl";
            this.calrinixControl.Size = new System.Drawing.Size(1019, 620);
            this.calrinixControl.TabIndex = 0;
            //
            // _CalrinixForm_Toolbars_Dock_Area_Left
            //
            this._CalrinixForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CalrinixForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._CalrinixForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CalrinixForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CalrinixForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 64);
            this._CalrinixForm_Toolbars_Dock_Area_Left.Name = "_CalrinixForm_Toolbars_Dock_Area_Left";
            this._CalrinixForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 620);
            this._CalrinixForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _CalrinixForm_Toolbars_Dock_Area_Right
            // 
            this._CalrinixForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CalrinixForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._CalrinixForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._CalrinixForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CalrinixForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1040, 64);
            this._CalrinixForm_Toolbars_Dock_Area_Right.Name = "_CalrinixForm_Toolbars_Dock_Area_Right";
            this._CalrinixForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 620);
            this._CalrinixForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _CalrinixForm_Toolbars_Dock_Area_Top
            // 
            this._CalrinixForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CalrinixForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._CalrinixForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._CalrinixForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CalrinixForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CalrinixForm_Toolbars_Dock_Area_Top.Name = "_CalrinixForm_Toolbars_Dock_Area_Top";
            this._CalrinixForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1040, 64);
            this._CalrinixForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _CalrinixForm_Toolbars_Dock_Area_Bottom
            // 
            this._CalrinixForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CalrinixForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._CalrinixForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CalrinixForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CalrinixForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 684);
            this._CalrinixForm_Toolbars_Dock_Area_Bottom.Name = "_CalrinixForm_Toolbars_Dock_Area_Bottom";
            this._CalrinixForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1040, 0);
            this._CalrinixForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraDockManager
            // 
            this.ultraDockManager.AnimationSpeed = Infragistics.Win.UltraWinDock.AnimationSpeed.Fastest;
            this.ultraDockManager.AutoHideDelay = 200;
            dockAreaPane1.DockedBefore = new System.Guid("771f8ee3-114c-42cd-93aa-f0f171d7c32f");
            dockableControlPane1.Control = this.employeeSearchControl;
            dockableControlPane1.FlyoutSize = new System.Drawing.Size(440, -1);
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(346, 7, 440, 610);
            dockableControlPane1.Pinned = false;
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Employee Search";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(416, 576);
            dockAreaPane2.DockedBefore = new System.Guid("71a1ff5c-dc2f-46df-86d9-9461a8237ca9");
            dockableControlPane2.Control = this.taskControl;
            dockableControlPane2.FlyoutSize = new System.Drawing.Size(440, -1);
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(298, 18, 440, 610);
            dockableControlPane2.Pinned = false;
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(251)))), ((int)(((byte)(152)))));
            dockableControlPane2.Settings.Appearance = appearance16;
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            dockableControlPane2.Text = "Current Tasks";
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2});
            dockAreaPane2.Size = new System.Drawing.Size(440, 481);
            dockAreaPane3.DockedBefore = new System.Guid("500a9072-b4f2-42c5-8dd6-783c605df34a");
            dockableControlPane3.Control = this.calrinixTrainingControl;
            dockableControlPane3.FlyoutSize = new System.Drawing.Size(642, -1);
            dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(323, 17, 440, 568);
            dockableControlPane3.Pinned = false;
            dockableControlPane3.Size = new System.Drawing.Size(100, 100);
            dockableControlPane3.Text = "Training";
            dockAreaPane3.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane3});
            dockAreaPane3.Size = new System.Drawing.Size(484, 576);
            dockAreaPane4.Key = "SageLinkErrorDockArea";
            dockableControlPane4.Control = this.sageErrorsControl1;
            dockableControlPane4.FlyoutSize = new System.Drawing.Size(440, -1);
            dockableControlPane4.OriginalControlBounds = new System.Drawing.Rectangle(115, 63, 440, 610);
            dockableControlPane4.Pinned = false;
            dockableControlPane4.Size = new System.Drawing.Size(100, 100);
            dockableControlPane4.Text = "Sage Link";
            dockAreaPane4.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane4});
            dockAreaPane4.Size = new System.Drawing.Size(99, 576);
            this.ultraDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2,
            dockAreaPane3,
            dockAreaPane4});
            this.ultraDockManager.HostControl = this;
            this.ultraDockManager.ShowCloseButton = false;
            this.ultraDockManager.SplitterBarWidth = 1;
            this.ultraDockManager.AfterHideFlyout += new Infragistics.Win.UltraWinDock.ControlPaneEventHandler(this.ultraDockManager_AfterHideFlyout);
            this.ultraDockManager.BeforeShowFlyout += new Infragistics.Win.UltraWinDock.CancelableControlPaneEventHandler(this.ultraDockManager_BeforeShowFlyout);
            // 
            // _CalrinixFormUnpinnedTabAreaLeft
            //
            this._CalrinixFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._CalrinixFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._CalrinixFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 64);
            this._CalrinixFormUnpinnedTabAreaLeft.Name = "_CalrinixFormUnpinnedTabAreaLeft";
            this._CalrinixFormUnpinnedTabAreaLeft.Owner = this.ultraDockManager;
            this._CalrinixFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 620);
            this._CalrinixFormUnpinnedTabAreaLeft.TabIndex = 5;
            // 
            // _CalrinixFormUnpinnedTabAreaRight
            // 
            this._CalrinixFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._CalrinixFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._CalrinixFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(1019, 64);
            this._CalrinixFormUnpinnedTabAreaRight.Name = "_CalrinixFormUnpinnedTabAreaRight";
            this._CalrinixFormUnpinnedTabAreaRight.Owner = this.ultraDockManager;
            this._CalrinixFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(21, 620);
            this._CalrinixFormUnpinnedTabAreaRight.TabIndex = 6;
            // 
            // _CalrinixFormUnpinnedTabAreaTop
            // 
            this._CalrinixFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._CalrinixFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._CalrinixFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 64);
            this._CalrinixFormUnpinnedTabAreaTop.Name = "_CalrinixFormUnpinnedTabAreaTop";
            this._CalrinixFormUnpinnedTabAreaTop.Owner = this.ultraDockManager;
            this._CalrinixFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(1019, 0);
            this._CalrinixFormUnpinnedTabAreaTop.TabIndex = 7;
            // 
            // _CalrinixFormUnpinnedTabAreaBottom
            // 
            this._CalrinixFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._CalrinixFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._CalrinixFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 684);
            this._CalrinixFormUnpinnedTabAreaBottom.Name = "_CalrinixFormUnpinnedTabAreaBottom";
            this._CalrinixFormUnpinnedTabAreaBottom.Owner = this.ultraDockManager;
            this._CalrinixFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1019, 0);
            this._CalrinixFormUnpinnedTabAreaBottom.TabIndex = 8;
            // 
            // _CalrinixFormAutoHideControl
            //
            this._CalrinixFormAutoHideControl.Controls.Add(this.dockableWindow1);
            this._CalrinixFormAutoHideControl.Controls.Add(this.dockableWindow4);
            this._CalrinixFormAutoHideControl.Controls.Add(this.dockableWindow3);
            this._CalrinixFormAutoHideControl.Controls.Add(this.dockableWindow2);
            this._CalrinixFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._CalrinixFormAutoHideControl.Location = new System.Drawing.Point(836, 62);
            this._CalrinixFormAutoHideControl.Name = "_CalrinixFormAutoHideControl";
            this._CalrinixFormAutoHideControl.Owner = this.ultraDockManager;
            this._CalrinixFormAutoHideControl.Size = new System.Drawing.Size(41, 576);
            this._CalrinixFormAutoHideControl.TabIndex = 9;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.employeeSearchControl);
            this.dockableWindow1.Location = new System.Drawing.Point(1, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(440, 576);
            this.dockableWindow1.TabIndex = 36;
            // 
            // dockableWindow4
            // 
            this.dockableWindow4.Controls.Add(this.taskControl);
            this.dockableWindow4.Location = new System.Drawing.Point(1, 0);
            this.dockableWindow4.Name = "dockableWindow4";
            this.dockableWindow4.Owner = this.ultraDockManager;
            this.dockableWindow4.Size = new System.Drawing.Size(642, 576);
            this.dockableWindow4.TabIndex = 37;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this.calrinixTrainingControl);
            this.dockableWindow3.Location = new System.Drawing.Point(1, 0);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.ultraDockManager;
            this.dockableWindow3.Size = new System.Drawing.Size(440, 576);
            this.dockableWindow3.TabIndex = 38;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.sageErrorsControl1);
            this.dockableWindow2.Location = new System.Drawing.Point(1, 0);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.ultraDockManager;
            this.dockableWindow2.Size = new System.Drawing.Size(440, 576);
            this.dockableWindow2.TabIndex = 39;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Right;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(460, 62);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(417, 576);
            this.windowDockingArea1.TabIndex = 10;
            // 
            // ultraStatusBar
            // 
            this.ultraStatusBar.Location = new System.Drawing.Point(0, 684);
            this.ultraStatusBar.Name = "ultraStatusBar";
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel1.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Default;
            this.ultraStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1});
            this.ultraStatusBar.Size = new System.Drawing.Size(1040, 23);
            this.ultraStatusBar.TabIndex = 1;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Right;
            this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea2.Location = new System.Drawing.Point(330, 62);
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.ultraDockManager;
            this.windowDockingArea2.Size = new System.Drawing.Size(441, 481);
            this.windowDockingArea2.TabIndex = 16;
            // 
            // windowDockingArea4
            // 
            this.windowDockingArea4.Dock = System.Windows.Forms.DockStyle.Right;
            this.windowDockingArea4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea4.Location = new System.Drawing.Point(392, 62);
            this.windowDockingArea4.Name = "windowDockingArea4";
            this.windowDockingArea4.Owner = this.ultraDockManager;
            this.windowDockingArea4.Size = new System.Drawing.Size(485, 576);
            this.windowDockingArea4.TabIndex = 26;
            // 
            // windowDockingArea3
            // 
            this.windowDockingArea3.Dock = System.Windows.Forms.DockStyle.Right;
            this.windowDockingArea3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea3.Location = new System.Drawing.Point(777, 62);
            this.windowDockingArea3.Name = "windowDockingArea3";
            this.windowDockingArea3.Owner = this.ultraDockManager;
            this.windowDockingArea3.Size = new System.Drawing.Size(100, 576);
            this.windowDockingArea3.TabIndex = 31;
            // 
            // CalrinixForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1040, 707);
            this.Controls.Add(this._CalrinixFormAutoHideControl);
            this.Controls.Add(this.CalrinixForm_Fill_Panel);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this.windowDockingArea2);
            this.Controls.Add(this.windowDockingArea4);
            this.Controls.Add(this.windowDockingArea3);
            this.Controls.Add(this._CalrinixFormUnpinnedTabAreaTop);
            this.Controls.Add(this._CalrinixFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._CalrinixFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._CalrinixFormUnpinnedTabAreaRight);
            this.Controls.Add(this._CalrinixForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CalrinixForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CalrinixForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CalrinixForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.ultraStatusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "CalrinixForm";
            this.Text = "Employersafe";
            this.Load += new System.EventHandler(this.CalrinixForm_Load);
            this.Shown += new System.EventHandler(this.CalrinixForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalrinixForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.CalrinixForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).EndInit();
            this._CalrinixFormAutoHideControl.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow4.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
