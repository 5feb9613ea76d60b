/*
 * Declares the data contract for accident witness records, with reads by id, in full or by
 * accident, plus insert, update and delete over a connection given through setConnection.
 */
using System.Data;
using System.Collections;
using Calrinix.Data.EHS;

namespace Calrinix.Data.Interfaces.EHS
{
    public interface IEHSAccidentWitnessManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);

        EHSAccidentWitnessData getAccidentWitness(long id);
        ArrayList getAccidentWitnessList();
        /// <summary>
        /// Narrows the list to witnesses under one accident id, where the overload above takes no
        /// filter.
        /// </summary>
        ArrayList getAccidentWitnessList(long accidentID);

        bool save(ref EHSAccidentWitnessData data);
        bool update(EHSAccidentWitnessData data);
        bool delete(long id);
    }
}
