/*
 * Declares the data contract for login profiles, fetched by id or by user, listed, checked for
 * use, and inserted, updated or deleted.
 */
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
	public interface ILoginProfileManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		LoginProfileData getLoginProfile(long id);
		LoginProfileData getLoginProfile(string user);
		ArrayList getLoginProfileList();
        
        /// <summary>
        /// Takes a profile id and returns a bool for whether it is in use.
        /// </summary>
        bool isProfileBeingUsed(long id);
        
		bool save(ref LoginProfileData data);
		bool update(LoginProfileData data);
		bool delete(long id);
	}
}
