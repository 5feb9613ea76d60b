using System.Data;

namespace Calrinix.Data.Interfaces
{
    /// <summary>
    /// The interface for a Self Service change request.
    /// </summary>
    public interface IChangeRequestManagerAdo
    {
        /// <summary>
        /// Sets the conncetion to the database.
        /// </summary>
        /// <param name="connection">The connection to the database.</param>
        void setConnection(IDbConnection connection);

        /// <summary>
        /// Deletes a change request.
        /// </summary>
        /// <param name="id">The unique ID of the request to delete.</param>
        /// <returns>Whether or not the delete operation was successful.</returns>
        bool delete(long id);
    }
}
