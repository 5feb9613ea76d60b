/*
 * Declares the data contract for risk assessment records: fetch by id, list all, check uniqueness,
 * and insert, update or delete over a connection from setConnection.
 */
using System.Data;
using System.Collections;
using Calrinix.Data.EHS;

namespace Calrinix.Data.Interfaces.EHS
{
	public interface IEHSRiskAssessmentManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		EHSRiskAssessmentData getEHSRiskAssessment(long id);
		ArrayList getEHSRiskAssessmentList();
        /// <summary>
        /// Uniqueness is tested on the subject and location id together, with the record's own id
        /// passed first.
        /// </summary>
        bool isUnique(long id, string subject, long locationID);

        bool save(ref EHSRiskAssessmentData data);
		bool update(EHSRiskAssessmentData data);
		bool delete(long id);
	}
}
