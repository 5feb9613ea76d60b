/*
 * Declares the data contract for EHS task records, with lookups by id or by hazard id, full,
 * customer and filtered lists, integer counts, and insert, update and delete over a connection
 * from setConnection.
 */
using System;
using System.Data;
using System.Collections;
using Calrinix.Data.Enums;
using Calrinix.Data.EHS;

namespace Calrinix.Data.Interfaces.EHS
{
	public interface IEHSTaskManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		EHSTaskData getEHSTask(long id);
        EHSTaskData getEHSTaskForSRAHazard(long hazardID);
		ArrayList getEHSTaskList();
        ArrayList getEHSCustomerTaskList();
        /// <summary>
        /// The filtered list combines an ActionPlanStatus, a start and end date, category and
        /// location ids, and two separate user strings, assignTo and userID.
        /// </summary>
        ArrayList getEHSTaskList(ActionPlanStatus status, DateTime startDate, DateTime endDate,
            long categoryID, string assignTo, string userID, long locationID);
		int getCustomerTaskCount(bool countChecked);
        /// <summary>
        /// The red and yellow counts are keyed by a user id string, while the customer count takes
        /// only a countChecked flag.
        /// </summary>
        int getRedCount(string userID);
        int getYellowCount(string userID);

		bool save(ref EHSTaskData data);
        bool update(EHSTaskData data);
        bool delete(long id);
	}
}
