/*
 * Declares the data contract for system parameter records, fetched by id and inserted, updated or
 * deleted.
 */
using System.Data;

namespace Calrinix.Data.Interfaces
{
	public interface ISystemParametersManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		SystemParametersData getSystemParameters(long id);
        
		bool save(ref SystemParametersData data);
		bool update(SystemParametersData data);
		bool delete(long id);
	}
}
