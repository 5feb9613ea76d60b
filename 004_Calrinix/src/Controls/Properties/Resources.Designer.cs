namespace Calrinix.Controls.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calrinix.Controls.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string MaxEmployees_Band1 {
            get {
                return ResourceManager.GetString("MaxEmployees_Band1", resourceCulture);
            }
        }
        
        public static string MaxEmployees_Band2 {
            get {
                return ResourceManager.GetString("MaxEmployees_Band2", resourceCulture);
            }
        }
        
        public static string MaxEmployees_Band3 {
            get {
                return ResourceManager.GetString("MaxEmployees_Band3", resourceCulture);
            }
        }
        
        public static string MaxEmployees_Band4 {
            get {
                return ResourceManager.GetString("MaxEmployees_Band4", resourceCulture);
            }
        }
        
        public static string MaxEmployees_Band5 {
            get {
                return ResourceManager.GetString("MaxEmployees_Band5", resourceCulture);
            }
        }
        
        public static string MaxEmployees_Band6 {
            get {
                return ResourceManager.GetString("MaxEmployees_Band6", resourceCulture);
            }
        }
        
        public static string UI_AbsenceEntry_DurationMaximumExceeded {
            get {
                return ResourceManager.GetString("UI_AbsenceEntry_DurationMaximumExceeded", resourceCulture);
            }
        }
        
        public static string UI_AbsenceEntry_NoFollowUpDate {
            get {
                return ResourceManager.GetString("UI_AbsenceEntry_NoFollowUpDate", resourceCulture);
            }
        }
        
        public static string UI_AbsenceEntry_StartDateInvalid {
            get {
                return ResourceManager.GetString("UI_AbsenceEntry_StartDateInvalid", resourceCulture);
            }
        }
        
        public static string UI_AbsenceEntry_StartDateInvalidMultiple {
            get {
                return ResourceManager.GetString("UI_AbsenceEntry_StartDateInvalidMultiple", resourceCulture);
            }
        }
        
        public static string UI_AbsenceEntry_StartDateInvalidMultipleSubject {
            get {
                return ResourceManager.GetString("UI_AbsenceEntry_StartDateInvalidMultipleSubject", resourceCulture);
            }
        }
        
        public static string UI_AttendanceMaintConfirm {
            get {
                return ResourceManager.GetString("UI_AttendanceMaintConfirm", resourceCulture);
            }
        }
        
        public static string UI_CopyingEmployeePhoto {
            get {
                return ResourceManager.GetString("UI_CopyingEmployeePhoto", resourceCulture);
            }
        }
        
        public static string UI_DatabaseError {
            get {
                return ResourceManager.GetString("UI_DatabaseError", resourceCulture);
            }
        }
        
        public static string UI_DatabaseErrorSubject {
            get {
                return ResourceManager.GetString("UI_DatabaseErrorSubject", resourceCulture);
            }
        }
        
        public static string UI_DatabaseNotFound {
            get {
                return ResourceManager.GetString("UI_DatabaseNotFound", resourceCulture);
            }
        }
        
        public static string UI_DocumentEntry_DeleteFileError {
            get {
                return ResourceManager.GetString("UI_DocumentEntry_DeleteFileError", resourceCulture);
            }
        }
        
        public static string UI_DocumentEntry_DeleteFileException {
            get {
                return ResourceManager.GetString("UI_DocumentEntry_DeleteFileException", resourceCulture);
            }
        }
        
        public static string UI_EmployeeJob_AttendanceMarkedForFollowUp {
            get {
                return ResourceManager.GetString("UI_EmployeeJob_AttendanceMarkedForFollowUp", resourceCulture);
            }
        }
        
        public static string UI_EmployeeJob_OverlapWarning {
            get {
                return ResourceManager.GetString("UI_EmployeeJob_OverlapWarning", resourceCulture);
            }
        }
        
        public static string UI_ErrorLicence {
            get {
                return ResourceManager.GetString("UI_ErrorLicence", resourceCulture);
            }
        }
        
        public static string UI_IncorrectLoginDetails {
            get {
                return ResourceManager.GetString("UI_IncorrectLoginDetails", resourceCulture);
            }
        }
        
        public static string UI_MaxEmployeesExceeded {
            get {
                return ResourceManager.GetString("UI_MaxEmployeesExceeded", resourceCulture);
            }
        }
        
        public static string UI_MaxEmployeesExceededSubject {
            get {
                return ResourceManager.GetString("UI_MaxEmployeesExceededSubject", resourceCulture);
            }
        }
        
        public static string UI_MaxEmployeesReached {
            get {
                return ResourceManager.GetString("UI_MaxEmployeesReached", resourceCulture);
            }
        }
        
        public static string UI_MaxEmployeesReachedSubject {
            get {
                return ResourceManager.GetString("UI_MaxEmployeesReachedSubject", resourceCulture);
            }
        }
        
        public static string UI_MissingLicence {
            get {
                return ResourceManager.GetString("UI_MissingLicence", resourceCulture);
            }
        }
        
        public static string UI_NoCALRINIXDataSource {
            get {
                return ResourceManager.GetString("UI_NoCALRINIXDataSource", resourceCulture);
            }
        }
        
        public static string UI_OptionMaintConfirm {
            get {
                return ResourceManager.GetString("UI_OptionMaintConfirm", resourceCulture);
            }
        }
        
        public static string UI_ResetSerialConfirmation {
            get {
                return ResourceManager.GetString("UI_ResetSerialConfirmation", resourceCulture);
            }
        }
        
        public static string UI_ResetSerialSubject {
            get {
                return ResourceManager.GetString("UI_ResetSerialSubject", resourceCulture);
            }
        }
        
        public static string UI_SageLink_IncompatiblePayrollVersion {
            get {
                return ResourceManager.GetString("UI_SageLink_IncompatiblePayrollVersion", resourceCulture);
            }
        }
        
        public static string UI_SageLink_MultiplePayrollCopiesStartupWarning {
            get {
                return ResourceManager.GetString("UI_SageLink_MultiplePayrollCopiesStartupWarning", resourceCulture);
            }
        }
        
        public static string UI_SageLink_MultiplePayrollCopiesSubject {
            get {
                return ResourceManager.GetString("UI_SageLink_MultiplePayrollCopiesSubject", resourceCulture);
            }
        }
        
        public static string UI_SageLink_MultiplePayrollCopiesWarning {
            get {
                return ResourceManager.GetString("UI_SageLink_MultiplePayrollCopiesWarning", resourceCulture);
            }
        }
        
        public static string UI_Training_NoFollowUpDate {
            get {
                return ResourceManager.GetString("UI_Training_NoFollowUpDate", resourceCulture);
            }
        }
        
        public static string UI_ESafeManager_NoCredentials {
            get {
                return ResourceManager.GetString("UI_ESafeManager_NoCredentials", resourceCulture);
            }
        }
        
        public static string UI_AE_AbsenceDateClash {
            get {
                return ResourceManager.GetString("UI_AE_AbsenceDateClash", resourceCulture);
            }
        }
        
        public static string UI_AE_AbsenceDateText {
            get {
                return ResourceManager.GetString("UI_AE_AbsenceDateText", resourceCulture);
            }
        }
        
        public static string UI_AE_AbsenceExpectedText {
            get {
                return ResourceManager.GetString("UI_AE_AbsenceExpectedText", resourceCulture);
            }
        }
        
        public static string UI_AE_AbsenceNoteTemplateText {
            get {
                return ResourceManager.GetString("UI_AE_AbsenceNoteTemplateText", resourceCulture);
            }
        }
        
        public static string UI_AE_AbsenceWarningThresholdText {
            get {
                return ResourceManager.GetString("UI_AE_AbsenceWarningThresholdText", resourceCulture);
            }
        }
        
        public static string UI_AE_CalendarAbsenceLink {
            get {
                return ResourceManager.GetString("UI_AE_CalendarAbsenceLink", resourceCulture);
            }
        }
        
        public static string UI_AE_CantDelete {
            get {
                return ResourceManager.GetString("UI_AE_CantDelete", resourceCulture);
            }
        }
        
        public static string UI_AE_ConfirmTurnOff {
            get {
                return ResourceManager.GetString("UI_AE_ConfirmTurnOff", resourceCulture);
            }
        }
        
        public static string UI_AE_ConfirmTurnOn {
            get {
                return ResourceManager.GetString("UI_AE_ConfirmTurnOn", resourceCulture);
            }
        }
        
        public static string UI_AE_DefaultAbsenceWarningTemplate {
            get {
                return ResourceManager.GetString("UI_AE_DefaultAbsenceWarningTemplate", resourceCulture);
            }
        }
        
        public static string UI_AE_Description {
            get {
                return ResourceManager.GetString("UI_AE_Description", resourceCulture);
            }
        }
        
        public static string UI_AE_EventDateClash {
            get {
                return ResourceManager.GetString("UI_AE_EventDateClash", resourceCulture);
            }
        }
        
        public static string UI_AE_EventName {
            get {
                return ResourceManager.GetString("UI_AE_EventName", resourceCulture);
            }
        }
        
        public static string UI_AE_EventType {
            get {
                return ResourceManager.GetString("UI_AE_EventType", resourceCulture);
            }
        }
        
        public static string UI_AE_InUse {
            get {
                return ResourceManager.GetString("UI_AE_InUse", resourceCulture);
            }
        }
        
        public static string UI_AE_NoEventSelected {
            get {
                return ResourceManager.GetString("UI_AE_NoEventSelected", resourceCulture);
            }
        }
        
        public static string UI_AE_RemoveEventConfirmation {
            get {
                return ResourceManager.GetString("UI_AE_RemoveEventConfirmation", resourceCulture);
            }
        }
        
        public static string UI_AE_SaveEventError {
            get {
                return ResourceManager.GetString("UI_AE_SaveEventError", resourceCulture);
            }
        }
        
        public static string UI_AE_Val {
            get {
                return ResourceManager.GetString("UI_AE_Val", resourceCulture);
            }
        }
        
        public static string UI_AE_Val_AbsenceDate {
            get {
                return ResourceManager.GetString("UI_AE_Val_AbsenceDate", resourceCulture);
            }
        }
        
        public static string UI_AE_Val_AbsenceDateBeforeEventDate {
            get {
                return ResourceManager.GetString("UI_AE_Val_AbsenceDateBeforeEventDate", resourceCulture);
            }
        }
        
        public static string UI_AE_Val_EventDate {
            get {
                return ResourceManager.GetString("UI_AE_Val_EventDate", resourceCulture);
            }
        }
        
        public static string UI_AE_Val_EventNameEmpty {
            get {
                return ResourceManager.GetString("UI_AE_Val_EventNameEmpty", resourceCulture);
            }
        }
        
        public static string UI_AE_Val_EventType {
            get {
                return ResourceManager.GetString("UI_AE_Val_EventType", resourceCulture);
            }
        }
        
        public static string UI_AE_Val_NewEventNotInUse {
            get {
                return ResourceManager.GetString("UI_AE_Val_NewEventNotInUse", resourceCulture);
            }
        }
        
        public static string UI_AE_Val_NoAbsenceWarningWarning {
            get {
                return ResourceManager.GetString("UI_AE_Val_NoAbsenceWarningWarning", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap icon_footycalendar_48 {
            get {
                object obj = ResourceManager.GetObject("icon_footycalendar_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap splash_ehs {
            get {
                object obj = ResourceManager.GetObject("splash_ehs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap splash_esafe {
            get {
                object obj = ResourceManager.GetObject("splash_esafe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap training_phone_numbers {
            get {
                object obj = ResourceManager.GetObject("training_phone_numbers", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
