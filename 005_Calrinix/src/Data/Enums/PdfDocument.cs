using System.ComponentModel;

namespace Calrinix.Data.Enums
{
    /// <summary>
    /// The various PDF documents available within the Desktop application.
    /// </summary>
    public enum PdfDocument : int
    {
        /// <summary>
        /// The Employersafe HR (All versions) Online Help.
        /// </summary>
        [Description(@"help\EmployersafeHR.pdf")]
        EmployersafeOnlineHelp,

        /// <summary>
        /// The Self Service installation instructions.
        /// </summary>
        [Description(@"Self Service\CALRINIX Self Service installation instructions.pdf")]
        SelfServiceInstallation,

        // Names the callers use for the members above.
        [Description(@"help\EmployersafeHR.pdf")]
        UserGuide = EmployersafeOnlineHelp,
        [Description(@"Self Service\CALRINIX Self Service installation instructions.pdf")]
        SelfService = SelfServiceInstallation
    };//enum

}//namespace
