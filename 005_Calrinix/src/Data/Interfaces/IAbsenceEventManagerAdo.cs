/*
 * Contract for an absence event store: fetch one event by Int64 id, list all events or those
 * within a date range, save, update and delete.
 */
using System;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
    public interface IAbsenceEventManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);

        AbsenceEventData GetAbsenceEvent(Int64 id);

        ArrayList GetAbsenceEventList();
        
        /// <summary>
        /// Save takes ref, so an implementation can hand back a changed object.
        /// </summary>
        Boolean Save(ref AbsenceEventData data);

        Boolean Update(AbsenceEventData data);

        Boolean Delete(Int64 id);

        ArrayList GetAbsenceEventList(DateTime startDate, DateTime endDate);
    }
}
