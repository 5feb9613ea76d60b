using System;
using System.IO;
using System.Collections;
using System.Xml;
using Calrinix.Data.EHS;
using Calrinix.Data.Interfaces.EHS;
using Calrinix.Xml.EHS;

namespace Calrinix.Data.EHS
{
	/// <summary>
	/// This object is part of the system that interrogates the database to 
	/// return information about current EHSTaskSubtasks and their uses
	/// within exisiting Elements
	/// The sequence is manager -> ManagerData -> ManagerAdo.
	/// A <see cref="EHSTaskSubtaskData"/> object is returned with details from the DB.
	/// </summary>
	public class EHSTaskSubtaskManagerData
	{
		/// <summary>
		/// Null until setEHSTaskSubtaskManagerAdo is called; every method checks for it and quietly
		/// returns null or false rather than throwing.
		/// </summary>
		private IEHSTaskSubtaskManagerAdo mAdo = null;

		#region Constructors

		public EHSTaskSubtaskManagerData()
		{
			
		}
		
		#endregion
		
		#region Convenience methods

		public void setEHSTaskSubtaskManagerAdo(IEHSTaskSubtaskManagerAdo m) {this.mAdo = m;}
		public IEHSTaskSubtaskManagerAdo getEHSTaskSubtaskManagerAdo() {return this.mAdo;}

		/// <summary>
		/// Returns null both when no Ado is set and when the Ado finds nothing, so a null result
		/// does not say which.
		/// </summary>
		public EHSTaskSubtaskData getEHSTaskSubtask(long id)
		{
			if(getEHSTaskSubtaskManagerAdo() != null)
				return getEHSTaskSubtaskManagerAdo().getEHSTaskSubtask(id);

			return null;
		}

		public ArrayList getEHSTaskSubtaskList()
		{
			if(getEHSTaskSubtaskManagerAdo() != null)
				return getEHSTaskSubtaskManagerAdo().getEHSTaskSubtaskList();

			return null;
		}

		public ArrayList getEHSTaskSubtaskList(long taskID)
		{
			if(getEHSTaskSubtaskManagerAdo() != null)
				return getEHSTaskSubtaskManagerAdo().getEHSTaskSubtaskList(taskID);

			return null;
		}
		#endregion

		#region Xml methods
		/// <summary>
		/// Exports all the information from the database to an XML file.
		/// </summary>
		/// <param name="file">The name of the file to be saved to.</param>
		/// <returns>true if successful, false otherwise</returns>
		public bool exportToXml(string file)
		{
			// Stays false when the subtask list is null, so nothing is written for a null list but
			// an empty list is still reported as saved.
			bool saved = false;

			try
			{
				ArrayList taskList = null;
				taskList = getEHSTaskSubtaskList();

				if(taskList != null)
				{
					XmlEHSTaskSubtaskWriter writer = new XmlEHSTaskSubtaskWriter(file);
					// If the writer fails to open, nothing is written and saved stays false.
					if(writer.openWriter())
					{
						// The list is untyped, so an element that is not EHSTaskSubtaskData throws
						// an InvalidCastException here.
						foreach(EHSTaskSubtaskData t in taskList)
						{
							writer.addElement(t.getID(), 
											  t.getTaskID(),
											  t.getDescription(), 
											  t.getCompleted()
											  );
						}
						writer.closeWriter();
						saved = true;
					}
				}
			}
			catch(Exception e)
			{
				// error processing
				throw e;
			}
		
			return saved;
		}

		/// <summary>
		/// Passes the whole list for one task to the Ado in a single call, with no validation of
		/// each item here.
		/// </summary>
		public bool save(long taskID, ArrayList list)
		{
			bool result = false;

			if(getEHSTaskSubtaskManagerAdo() != null)
			{
				try
				{
					result = getEHSTaskSubtaskManagerAdo().save(taskID, list);
				}
				catch(Exception e)
				{
					// error processing
					throw e;
				}
			}

			return result;
		}

		/// <summary>
		/// Reads an xml file and builds an ArrayList of EHSTasks from the file contents.
		/// If the file doesn't exist the ArrayList is empty.
		/// </summary>
		/// <param name="file">The name of the file to parse.</param>
		/// <returns></returns>
		public ArrayList readFromXml(string file)
		{
			// Starts empty, so a missing file yields an empty list rather than null.
			ArrayList result = new ArrayList();

			try
			{
				if(File.Exists(file))
				{
					XmlEHSTaskSubtaskParser parser = new XmlEHSTaskSubtaskParser();
					parser.getXml(file);
					XmlNodeList list = parser.getElementList();

					if(list != null)
					{
						EHSTaskSubtaskData data = null;						
						foreach (XmlElement element in list)
						{
							data = new EHSTaskSubtaskData();
							// Parse throws on a missing or non-numeric ID; the catch rethrows it,
							// so one bad element aborts the whole read and no partial list is
							// returned.
							data.setID(Int64.Parse(parser.getID(element)));
							data.setTaskID(Int64.Parse(parser.getTaskID(element)));
							data.setDescription(parser.getDescription(element));
							// Boolean.Parse accepts only "True" or "False" in any case, with
							// surrounding white space allowed; anything else throws.
							data.setCompleted(Boolean.Parse(parser.getCompleted(element)));

							result.Add(data);
						}
					}
				}
			}
			catch(Exception e)
			{
				// error processing
				throw e;
			}

			return result;
		}
		#endregion
		
		#region Modify data and save

		/// <summary>
		/// Saves a new EHSTaskSubtask to the database.
		/// </summary>
		/// <param name="data">A populated EHSTaskSubtaskData record.</param>
		/// <returns>bool</returns>
		public bool save(ref EHSTaskSubtaskData data)
		{
			bool result = false;

			if(getEHSTaskSubtaskManagerAdo() != null)
			{
				try
				{
					// Validation runs before the Ado call, so a null object or a blank description
					// throws an ArgumentException and nothing is saved.
					this.validateData(data);

					// Passed by ref so the Ado can write back values such as a new ID into the
					// caller's object.
					result = getEHSTaskSubtaskManagerAdo().save(ref data);
				}
				catch(Exception e)
				{
					// error processing
					throw e;
				}
			}

			return result;
		}

		/// <summary>
		/// Updates an existing EHSTaskSubtask to the database.
		/// </summary>
		/// <param name="data">An updataed EHSTaskSubtaskData object.</param>
		/// <returns>bool</returns>
		public bool update(EHSTaskSubtaskData data)
		{
			bool result = false;

			if(getEHSTaskSubtaskManagerAdo() != null)
			{
				try
				{
					this.validateData(data);

					result = getEHSTaskSubtaskManagerAdo().update(data);
				}
				catch(Exception e)
				{
					// error processing
					throw e;
				}
			}

			return result;
		}
		#endregion

		#region Remove data

		/// <summary>
		/// Deletes the EHSTaskSubtask and all dependancies corresponding to the ID.
		/// </summary>
		/// <param name="id">ID corresponding to a record in the database.</param>
		/// <returns>true if successful, false otherwise</returns>
		public bool delete(long id)
		{
			bool result = false;

			if(getEHSTaskSubtaskManagerAdo() != null)
			{
				try
				{
					// No validation here; the id is passed to the Ado as given.
					result = getEHSTaskSubtaskManagerAdo().delete(id);
				}
				catch(Exception e)
				{
					// error processing
					throw e;
				}
			}

			return result;
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Either returns true or throws, so the return value carries no extra information.
		/// </summary>
		private bool validateData(EHSTaskSubtaskData data)
		{
			bool isValid = true;

			if(data != null)
			{
				// A null description would throw a NullReferenceException here rather than the
				// ArgumentException.
				if(data.getDescription().Length == 0)
					throw new ArgumentException("The value cannot be blank.", "Description");
			}
			else
			{
				throw new ArgumentException("The object cannot be null.");
			}

			return isValid;
		}
		
		#endregion
	}
}
