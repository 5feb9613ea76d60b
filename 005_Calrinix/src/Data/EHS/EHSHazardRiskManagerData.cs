/*
 * Handles hazard risk records through an IEHSHazardRiskManagerAdo that the caller supplies. Each
 * data call returns null or false while no ado is set. save and update first run validateData,
 * which throws ArgumentException for a duplicate order number, a blank hazard or risk, or a
 * repeated hazard and risk pair, before handing the record to the ado. exportToXml writes the
 * whole list through XmlEHSHazardRiskWriter, and readFromXml rebuilds records from a file through
 * XmlEHSHazardRiskParser without storing them.
 */
using System;
using System.Collections;

using Calrinix.Data;
using Calrinix.Ado;
using Calrinix.Data.Interfaces;
using Calrinix.Data.Interfaces.EHS;
using Calrinix.Xml.EHS;

namespace Calrinix.Data.EHS
{
	public class EHSHazardRiskManagerData
	{
		/// <summary>
		/// Null until setEHSHazardRiskManagerAdo is called.
		/// </summary>
		private Calrinix.Data.Interfaces.EHS.IEHSHazardRiskManagerAdo mAdo;

		public EHSHazardRiskManagerData(){}

		public void setEHSHazardRiskManagerAdo(IEHSHazardRiskManagerAdo m)
		{
			mAdo = m;
		}
		
		public IEHSHazardRiskManagerAdo getEHSHazardRiskManagerAdo()
		{
			return mAdo;
		}

		//Defaul implementation of the GetEHSHazardRisk method
		public EHSHazardRiskData getEHSHazardRisk( long id )
		{

			EHSHazardRiskData myData=null;

			if (getEHSHazardRiskManagerAdo() != null)
			{
				myData = getEHSHazardRiskManagerAdo().getEHSHazardRisk(id);
			}

			return myData;
			
		}//getEHSHazardRisk


		//Defaul implementation of the GetEHSHazardRiskList method
		public ArrayList getEHSHazardRiskList()
		{
			// Null here means no ado is set, which a caller can tell apart from an empty list
			// returned by the ado.
			ArrayList myList=null;
			
			if (getEHSHazardRiskManagerAdo() != null)
			{
				myList = getEHSHazardRiskManagerAdo().getEHSHazardRiskList();
			}

			return myList;
			
		}//getEHSHazardRiskList


		//Defaul implementation of the GetEHSHazardRiskList method
		public ArrayList getEHSHazardRiskList(long riskAssessmentID)
		{
			ArrayList myList=null;
			
			if (getEHSHazardRiskManagerAdo() != null)
			{
				myList = getEHSHazardRiskManagerAdo().getEHSHazardRiskList(riskAssessmentID);
			}

			return myList;
			
		}//getEHSHazardRiskList


		/// <summary>
		/// Returns false when no ado is set, which reads the same as "not unique".
		/// </summary>
		public bool isUnique(long id, long riskAssessmentID, string hazard, string risk)
		{
			bool unique = false;

			if (getEHSHazardRiskManagerAdo() != null)
			{
				unique = getEHSHazardRiskManagerAdo().isUnique(id, riskAssessmentID, hazard, risk);
			}

			return unique;

		}//isUnique
		
		
		public bool isUnique(long id, long riskAssessmentID, long orderNumber)
		{
			bool unique = false;

			if (getEHSHazardRiskManagerAdo() != null)
			{
				unique = getEHSHazardRiskManagerAdo().isUnique(id, riskAssessmentID, orderNumber);
			}

			return unique;

		}//isUnique


		public bool deleteHazards(long riskAssessmentID)
		{
			bool deleted = false;

			if (getEHSHazardRiskManagerAdo() != null)
			{
				deleted = getEHSHazardRiskManagerAdo().deleteHazards(riskAssessmentID);
			}

			return deleted;
		}//deleteHazards


		/// <summary>
		/// Exports every hazard risk in every assessment, not just one assessment. true means a
		/// list was fetched and the writer opened to write it.
		/// </summary>
		public bool exportToXml(string file)
		{
			bool exported = false;

			try 
			{
				ArrayList risks = null;

				risks = getEHSHazardRiskList();
			
				if (risks != null)
				{
					XmlEHSHazardRiskWriter writer = new XmlEHSHazardRiskWriter(file);

					// If the writer does not open, nothing is written, the writer is not closed,
					// and false is returned.
					if (writer.openWriter())
					{
						foreach(EHSHazardRiskData data in risks)
						{

							writer.addElement(data.getID(),
								data.getRiskAssessmentID(),
								data.getOrderNumber(),
								data.getHazard(),
								data.getRisk(),
								data.getDocument());
						}

						writer.closeWriter();
						exported = true;
					}
				}
			} 
			catch (Exception ex)
			{
				throw ex;
			}

			return exported;

		}//exportToXml


		/// <summary>
		/// A missing file gives an empty list rather than an error. The records are only built in
		/// memory and not saved.
		/// </summary>
		public ArrayList readFromXml(string file)
		{
			ArrayList list = new ArrayList();

			try 
			{
				if (System.IO.File.Exists(file))
				{
					XmlEHSHazardRiskParser parser = new XmlEHSHazardRiskParser();

					parser.getXml(file);

					System.Xml.XmlNodeList nodelist = parser.getElementList();

					if (nodelist != null)
					{
						EHSHazardRiskData data;

						foreach (System.Xml.XmlElement element in nodelist)
						{
								data = new EHSHazardRiskData();
						
								// long.Parse and int.Parse throw on text that is not numeric; the
								// exception is rethrown, so the records already parsed are lost to
								// the caller.
								data.setID(long.Parse(parser.getID(element)));
								data.setRiskAssessmentID(long.Parse(parser.getRiskAssessmentID(element)));
								data.setOrderNumber(int.Parse(parser.getOrderNumber(element)));
								data.setHazard(parser.getHazard(element));
								data.setRisk(parser.getRisk(element));
								data.setDocument(parser.getDocument(element));

								list.Add(data);
						}//foreach
					}
				}
			} 
			catch (Exception ex)
			{
				throw ex;
			}

			return list;

		}//readFromXml


		/// <summary>
		/// With no ado set, nothing is validated and false is returned. Otherwise validation errors
		/// reach the caller before anything is written.
		/// </summary>
		public bool save( ref EHSHazardRiskData data)
		{
			bool saved = false;

			if (getEHSHazardRiskManagerAdo() != null)
			{
				try 
				{
					validateData(data);
					saved = getEHSHazardRiskManagerAdo().save( ref data);
				} 
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return saved;
		}
		
		
		public bool update(EHSHazardRiskData data)
		{
			bool updated = false;

			if (getEHSHazardRiskManagerAdo() != null)
			{
				try 
				{
					validateData(data);
					updated = getEHSHazardRiskManagerAdo().update(data);
				} 
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return updated;
		}
		
		
		public bool delete(long id)
		{
			bool deleted = false;

			if (getEHSHazardRiskManagerAdo() != null)
			{
				try 
				{
					deleted = getEHSHazardRiskManagerAdo().delete(id);
				} 
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return deleted;
		}

		/// <summary>
		/// Never returns false: it either returns true or throws. The checks run in order: order
		/// number first, then a blank hazard, then a blank risk, then the hazard and risk pair. A
		/// null hazard or risk makes Length throw NullReferenceException instead of
		/// ArgumentException.
		/// </summary>
		private bool validateData(EHSHazardRiskData data)
		{
			bool valid = true;

			if (data != null)
			{
				// The record's own id is passed along with the assessment and order number so the
				// ado can judge uniqueness for this record.
				if (!isUnique(data.getID(), data.getRiskAssessmentID(), data.getOrderNumber()))
				{
					throw new ArgumentException("The order number has already been used for this risk assessment.", "Order Number");
				}

				if (data.getHazard().Length == 0)
				{
					throw new ArgumentException("The value cannot be blank.", "Hazard");
				}

				if (data.getRisk().Length == 0)
				{
					throw new ArgumentException("The value cannot be blank.", "Risk");
				}
				
				if (!isUnique(data.getID(), data.getRiskAssessmentID(), data.getHazard(), data.getRisk()))
				{
					throw new ArgumentException("This hazard and risk has already been used for this risk assessment.", "Hazard");
				}
			
			}
			else
			{
				throw new ArgumentException("The object cannot be null.");
			}

			return valid;
		}
	}
}
