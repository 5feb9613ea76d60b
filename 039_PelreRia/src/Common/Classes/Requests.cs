using BusinessRules.Common;

namespace PelreRia.Common.Classes
{
    /// <summary>
    /// Holiday request statuses by their stored codes (clsRequestStatusType.Values), as DeleteRequests purges them.
    /// </summary>
    public enum Requests
    {
        CancelledByEmployee = clsRequestStatusType.Values.Cancelled,
        Rejected = clsRequestStatusType.Values.Rejected
    }
}
