/*
 * Holds one hazard and risk entry as plain fields behind get/set pairs, with CopyTo pushing every
 * value into another instance. The three text fields start as empty strings and the two long
 * fields as zero.
 */
using System;

namespace Calrinix.Data.EHS
{
	public class EHSHazardRiskData : BaseData
	{
		protected long riskAssessmentID;
		protected long orderNumber;
		protected string hazard = string.Empty;
		protected string risk = string.Empty;
		protected string document = string.Empty;
		public EHSHazardRiskData()
		{
		}
		/// <summary>
		/// A null target is ignored without error. Otherwise base.CopyTo runs first, then each of
		/// the five fields of this class is written through the target's setters.
		/// </summary>
		public void CopyTo(EHSHazardRiskData data)
		{
			if(data != null)
			{
				base.CopyTo(data);
				data.setRiskAssessmentID(getRiskAssessmentID());
				data.setOrderNumber(getOrderNumber());
				data.setHazard(getHazard());
				data.setRisk(getRisk());
				data.setDocument(getDocument());
			}
		}
		public long getRiskAssessmentID()
		{
			return riskAssessmentID;
		}
		public void setRiskAssessmentID(long l)
		{
			riskAssessmentID = l;
		}
		public long getOrderNumber()
		{
			return orderNumber;
		}
		public void setOrderNumber(long number)
		{
			orderNumber = number;
		}
		public string getHazard()
		{
			return hazard;
		}
		public void setHazard(string txt)
		{
			hazard = txt;
		}
		public string getRisk()
		{
			return risk;
		}
		public void setRisk(string txt)
		{
			risk = txt;
		}
		public string getDocument()
		{
			return document;
		}
		public void setDocument(string txt)
		{
			document = txt;
		}
	}
}
