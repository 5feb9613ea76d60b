namespace Calrinix.Data.Enums
{
    /// <summary>
    /// Unique values corresponding to the Calrinix suite of applications.
    /// </summary>
    /// <remarks>
    /// Copy this class in its entirety to any application which is part of the Calrinix suite, Employersafe, and EmployersafeHR
    /// in order to maintain consistency.
    /// </remarks>
    public enum CalrinixProduct : int {
        /// <summary>
        /// A value to use to detect deliberative / programatic misuse.
        /// </summary>
        Dunno = 0,

        /// <summary>
        /// EmployersafeHR Desktop.
        /// </summary>
        Personnel = 1,

        /// <summary>
        /// EmployersafeHR H&amp;S.
        /// </summary>
        HealthAndSafety = 2,

        /// <summary>
        /// EmployersafeHR Self Service.
        /// </summary>
        SelfService = 3,

        /// <summary>
        /// EmployersafeHR Recruitment.
        /// </summary>
        /// <remarks>This is to reserve as an option for the future.</remarks>
        Recruitment = 4
    }//enum
}//namespace
