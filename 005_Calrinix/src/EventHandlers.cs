/*
 * Fifteen void delegates, each taking an object sender and an event argument, for showing screens
 * and refreshing the employee list and warning light. Most use plain System.EventArgs.
 */
namespace Calrinix
{
    public delegate void ShowHomeEventHandler(object sender, System.EventArgs e);

    public delegate void ShowJobEventHandler(object sender, System.EventArgs e);

    public delegate void ShowMainDetailsEventHandler(object sender, System.EventArgs e);

    public delegate void ShowNotesEventHandler(object sender, System.EventArgs e);

    public delegate void ShowOtherDetailsEventHandler(object sender, System.EventArgs e);

    /// <summary>
    /// One of two delegates with a specific argument type, Calrinix.Data.ProcedureEventArgs.
    /// </summary>
    public delegate void ShowOtherProcedureEventHandler(object sender, Calrinix.Data.ProcedureEventArgs e);

    public delegate void ShowQualificationEventHandler(object sender, System.EventArgs e);

    public delegate void ShowReportsEventHandler(object sender, System.EventArgs e);

    public delegate void ShowSystemMaintenanceEventHandler(object sender, System.EventArgs e);

    public delegate void ShowTasksEventHandler(object sender, System.EventArgs e);

    public delegate void ShowTrainingEventHandler(object sender, System.EventArgs e);

    public delegate void ShowTrainingNeedsEventHandler(object sender, System.EventArgs e);

    public delegate void ShowVehicleDetailsEventHandler(object sender, System.EventArgs e);

    /// <summary>
    /// The other delegate with a specific argument, UpdateEmployeeScreenListEventArgs from
    /// Calrinix.Data.
    /// </summary>
    public delegate void UpdateEmployeeScreenListEventHandler(object sender, Calrinix.Data.UpdateEmployeeScreenListEventArgs e);

    public delegate void UpdateWarningLightEventHandler(object sender, System.EventArgs e);
}
