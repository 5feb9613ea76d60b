using System.Collections.Generic;

namespace Calrinix.Data.Interfaces
{
    /// <summary>
    /// The interface for a Self Service change request.
    /// </summary>
    public interface IEmergencyDetailsChangeRequestManagerAdo : IChangeRequestManagerAdo
    {
        /// <summary>
        /// Saves the specified change request to the database.
        /// <para>
        /// When the request is successfully saved to the database, the ID is updated to correspond.
        /// </para>
        /// </summary>
        /// <param name="request">The request to save.</param>
        /// <returns>Whether or not the save operation was successful.</returns>
        bool save(ref EmergencyDetailsChangeRequestData request);

        /// <summary>
        /// Gets a list of all change requests.
        /// </summary>
        /// <returns>A list of <see cref="EmergencyDetailsChangeRequestData"/> containing all change requests.</returns>
        List<EmergencyDetailsChangeRequestData> getEmergencyDetailsChangeRequestList();

        /// <summary>
        /// Gets a specific change request based on its unique ID.
        /// </summary>
        /// <param name="id">The unique ID of the request to request.</param>
        /// <returns>The <see cref="EmergencyDetailsChangeRequestData"/> referring to the specified change request.</returns>
        EmergencyDetailsChangeRequestData getEmergencyDetailsChangeRequest(long id);
    }
}
