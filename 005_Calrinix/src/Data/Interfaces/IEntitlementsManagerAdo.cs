/*
 * Declares the data contract for holiday entitlement records, plus a normal entitlement value read
 * and written on its own and a month-and-day uniqueness check.
 */
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
	public interface IEntitlementsManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		EntitlementsData getEntitlements(long id);
        ArrayList getEntitlementsList();
        /// <summary>
        /// The normal entitlement is a double that is read here and written through
        /// setNormalEntitlement, apart from the entitlement records.
        /// </summary>
        double getNormalEntitlement();
        bool setNormalEntitlement(double entitlement);
        /// <summary>
        /// Tests a month and day pair, with the record's own id passed first.
        /// </summary>
        bool isUniqueMonthAndDay(long id, int month, int day);

        bool save(ref EntitlementsData data);
		bool update(EntitlementsData data);
		bool delete(long id);
	}
}
