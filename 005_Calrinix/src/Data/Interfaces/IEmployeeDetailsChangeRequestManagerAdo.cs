using System.Collections.Generic;

namespace Calrinix.Data.Interfaces
{
    /// <summary>
    /// The interface for a Self Service change request.
    /// </summary>
    public interface IEmployeeDetailsChangeRequestManagerAdo : IChangeRequestManagerAdo
    {
        /// <summary>
        /// Saves the specified change request to the database.
        /// <para>
        /// When the request is successfully saved to the database, the ID is updated to correspond.
        /// </para>
        /// </summary>
        /// <param name="request">The request to save.</param>
        /// <returns>Whether or not the save operation was successful.</returns>
        bool save(ref EmployeeDetailsChangeRequestData request);

        /// <summary>
        /// Gets a specific change request based on its unique ID.
        /// </summary>
        /// <param name="id">The unique ID of the request to request.</param>
        /// <returns>The <see cref="EmployeeDetailsChangeRequestData"/> referring to the specified change request.</returns>
        EmployeeDetailsChangeRequestData getEmployeeDetailsChangeRequest(long id);

        /// <summary>
        /// Gets a list of all change requests.
        /// </summary>
        /// <returns>A list of <see cref="EmployeeDetailsChangeRequestData"/> containing all change requests.</returns>
        List<EmployeeDetailsChangeRequestData> getEmployeeDetailsChangeRequestList();
    }
}
