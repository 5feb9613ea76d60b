/*
 * Declares the data contract for option properties, fetched by their own id or by an option id,
 * listed, and inserted, updated or deleted.
 */
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
	public interface IOptionPropertiesManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		OptionPropertiesData getOptionProperties(long id);
        /// <summary>
        /// Looks up by the owning option's id rather than the properties record's id.
        /// </summary>
        OptionPropertiesData getPropertiesForOption(long optionID);
		ArrayList getOptionPropertiesList();

		bool save(ref OptionPropertiesData data);
		bool update(OptionPropertiesData data);
		bool delete(long id);
	}
}
