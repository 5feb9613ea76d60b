namespace Calrinix.Data.Enums
{
    /// <summary>
    /// The kinds of change a Self Service request can ask for.
    /// </summary>
    public enum ChangeRequestType : int
    {
        /// <summary>
        /// Zero is Undefined, so a default value never looks like a real request.
        /// </summary>
        Undefined = 0,
        CreateNew = 1,
        Update = 2,
        Delete = 3,

        // Names the callers use for the members above.
        Add = CreateNew,
        New = CreateNew,
        Edit = Update,
        EMPLOYEE_DETAILS = Update,
        Employee = Update,
        Absence = Update,
        Task = Delete
    }//enum
}
