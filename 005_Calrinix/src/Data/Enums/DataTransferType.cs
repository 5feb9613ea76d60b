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
        EHS
    }
}
