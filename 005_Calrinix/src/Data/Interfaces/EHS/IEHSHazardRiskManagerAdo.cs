/*
 * Declares the data contract for hazard and risk rows held under a risk assessment, with lookups,
 * two kinds of uniqueness check, bulk removal by assessment, and single-row insert, update and
 * delete.
 */
using System.Data;
using System.Collections;
using Calrinix.Data.EHS;

namespace Calrinix.Data.Interfaces.EHS
{
	public interface IEHSHazardRiskManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		EHSHazardRiskData getEHSHazardRisk(long id);
		ArrayList getEHSHazardRiskList();
        ArrayList getEHSHazardRiskList(long riskAssessmentID);
        /// <summary>
        /// Both isUnique overloads take the row's own id and its assessment id, then test either
        /// the hazard and risk text or the order number.
        /// </summary>
        bool isUnique(long id, long riskAssessmentID, string hazard, string risk);
        bool isUnique(long id, long riskAssessmentID, long orderNumber);
        /// <summary>
        /// Works on the assessment id rather than a row id, unlike delete below.
        /// </summary>
        bool deleteHazards(long riskAssessmentID);

        bool save(ref EHSHazardRiskData data);
		bool update(EHSHazardRiskData data);
		bool delete(long id);
	}
}
