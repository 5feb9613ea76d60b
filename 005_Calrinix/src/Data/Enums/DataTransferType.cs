namespace Calrinix.Data.Enums
{
    /// <summary>
    /// The possible data transfer types.
    /// </summary>
    public enum DataTransferType : int
    {
        /// <summary>
        /// Undefined is zero, so an unset value is not a real transfer kind.
        /// </summary>
        Undefined,
        Personnel,
        EHS,

        // Names the callers use for the members above.
        Employersafe = Personnel,
        HSeSafe = EHS,
        Undetermined = Undefined,

        // Transfers other than the two uploads above: the information upload, the stationery
        // downloads and the general risk assessment templates.
        Upload = 3,
        Downloads = 4,
        GRATemplates = 5
    }
}
