using System.Collections.Generic;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    /// <summary>
    /// The interface for accessing and updating the e-mail notification templates.
    /// </summary>
    public interface IEmailTemplatesManagerAdo
    {
        /// <summary>
        /// Sets the connection to the database.
        /// </summary>
        /// <param name="connection">THe connection to the database.</param>
        void setConnection(IDbConnection connection);

        /// <summary>
        /// Saves the specified e-mail template to the database.
        /// </summary>
        /// <param name="data">The e-mail template to save.</param>
        /// <returns>Whether or not the save was successful.</returns>
        bool Save(ref EmailTemplatesData data);

        /// <summary>
        /// Updates the specified e-mail template within the database.
        /// </summary>
        /// <param name="data">The e-mail template to update.</param>
        /// <returns>Whether or not the update was successful.</returns>
        bool Update(EmailTemplatesData data);

        /// <summary>
        /// Gets a list of all e-mail templates.
        /// </summary>
        /// <returns>A list of all e-mail templates.</returns>
        List<EmailTemplatesData> GetList();

        /// <summary>
        /// Gets a specific e-mail template based on it's unique ID.
        /// </summary>
        /// <param name="id">The unique ID of the e-mail template to retrieve.</param>
        /// <returns>The <see cref="EmailTemplatesData"/> corresponding to the ID.</returns>
        EmailTemplatesData GetEmailTemplate(long id);
    }
}
