/*
 * Declares the data contract for licence records, fetched by id or listed, and inserted, updated
 * or deleted over a connection from setConnection.
 */
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
	public interface ILicenceManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		LicenceData getLicence(long id);
		ArrayList getLicenceList();
        
		bool save(ref LicenceData data);
		bool update(LicenceData data);
		bool delete(long id);
	}
}
