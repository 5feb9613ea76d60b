using System;
using System.ComponentModel;

namespace Calrinix.Data.Enums
{
    /// <summary>
    /// An enumerated list of options associated with CRB checks.
    /// </summary>
    public enum CRBStatus : Int64
    {
        /// <summary>
        /// Empty.
        /// </summary>
        [Description("")]
        Nothing = 0,

        /// <summary>
        /// Yes.
        /// </summary>
        [Description("Yes")]
        Yes = 1,

        /// <summary>
        /// No.
        /// </summary>
        [Description("No")]
        No = 2
    }// End CRBStatus enum
}// End Calrinix.Data.Enums namespace
