namespace Calrinix
{
    // === SEARCH & SELECT ===
    public delegate void SearchSelectEventHandler(object sender, Calrinix.Data.SearchSelectEventArgs e);

    /// <summary>
    /// Handlers that carry no payload use plain EventArgs. Handlers that pass a selection or record
    /// use the Calrinix.Data event-args types.
    /// </summary>
    public delegate void ShowDocumentsEventHandler(object sender, System.EventArgs e);

    public delegate void ShowEmergencyContactsEventHandler(object sender, System.EventArgs e);

    public delegate void ShowAddEmployeeFormEventHandler(object sender, System.EventArgs e);

    // === EMPLOYEE SEARCH ===
    public delegate void ShowEmployeeSearchEventHandler(object sender, Calrinix.Data.SearchSelectEventArgs e);

    // === ATTENDANCE ===
    public delegate void ShowAttendanceEventHandler(object sender, Calrinix.Data.EmployeeAttendanceEventArgs e);

    public delegate void ShowAttendanceSummaryEventHandler(object sender, System.EventArgs e);

    public delegate void ShowBenefitEventHandler(object sender, System.EventArgs e);

    // === EMPLOYEE OFFENCES ===
    public delegate void ShowDisciplinaryEventHandler(object sender, Calrinix.Data.ProcedureEventArgs e);

    // === BACK ===
    public delegate void BackEventHandler(object sender, System.EventArgs e);

    /// <summary>
    /// Unlike the others, this handler returns a value, so a screen can ask its host for the shared
    /// ApplicationData. With several subscribers, C# keeps only the last handler's return value.
    /// </summary>
    public delegate Calrinix.Data.ApplicationData GetApplicationDataEventHandler(object sender, System.EventArgs e);

    public delegate void ShowBlankScreenEventHandler(object sender, System.EventArgs e);

    // === COMPANY RISK ASSESSMENT ===
    public delegate void ShowEHSTaskEventHandler(object sender, Calrinix.Data.EHSTaskEventArgs e);
}
