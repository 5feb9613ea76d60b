/*
 * Declares the data contract for accident records, which are fetched by id, listed in full or by
 * date range, and inserted, updated or deleted over a connection handed in through setConnection.
 */
using System;
using System.Data;
using System.Collections;
using Calrinix.Data.EHS;

namespace Calrinix.Data.Interfaces.EHS
{
	public interface IEHSAccidentManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

        EHSAccidentData getAccident(long id);
		ArrayList getAccidentList();
        ArrayList getAccidentList(DateTime dateFrom, DateTime dateTo);

        /// <summary>
        /// The record is passed by ref, so the callee can assign a different object to the caller's
        /// variable, while update takes it by value.
        /// </summary>
        bool save(ref EHSAccidentData data);
        bool update(EHSAccidentData data);
        bool delete(long id);
	}
}
