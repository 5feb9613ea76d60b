/*
 * Builds one list of due tasks from six follow-up sources (attendance, benefit, note,
 * qualification, training and vehicle details), each reached through an ado that is set directly
 * or all at once through setManagerAdo. Each per-source builder turns every follow-up record into
 * a TaskListData with the next id from a shared counter, a type, a description and a colour
 * warning from getTaskWarning, so getTaskList can chain them and get distinct ascending ids. Ids
 * used in descriptions are turned into names by lookup in optionList. exportToXml appends freshly
 * built tasks after an existing list and writes them all to an XML file; readFromXml loads such a
 * file back.
 */
using System;
using System.Collections;
using Calrinix;
using Calrinix.Data;
using Calrinix.Data.Enums;
using Calrinix.Data.Interfaces;
using Calrinix.Ado;
using Calrinix.Utils;
using Calrinix.Xml;

namespace Calrinix.Data
{
	/// <summary>
	/// Generates a list of tasks which are due
	/// </summary>
	public class TaskListManagerData
	{
		/// <summary>
		/// Any source ado may stay null; its builder then contributes an empty list.
		/// </summary>
		private IEmployeeAttendanceManagerAdo adoAttendance = null;

		private IEmployeeBenefitManagerAdo adoBenefit = null;

		private IEmployeeNoteManagerAdo adoNote = null;

		private IEmployeeQualificationManagerAdo adoQualification = null;

		private IEmployeeTrainingManagerAdo adoTraining = null;

		private IEmployeeVehicleDetailsManagerAdo adoVehicle = null;

		/// <summary>
		/// Shared by every builder that turns a category, reason, benefit, note type or course id
		/// into a name.
		/// </summary>
		private ArrayList optionList = null;

		public TaskListManagerData()
		{
		}

		/// <summary>
		/// A null manager leaves all six ados as they were; otherwise every one is replaced by what
		/// the manager returns, even if that is null.
		/// </summary>
		public void setManagerAdo(AdoConnectionManager adoManager)
		{
			if (adoManager != null)
			{
				setEmployeeAttendanceManagerAdo(adoManager.getEmployeeAttendanceManagerAdo());
				setEmployeeBenefitManagerAdo(adoManager.getEmployeeBenefitManagerAdo());
				setEmployeeNoteManagerAdo(adoManager.getNoteManagerAdo());
				setEmployeeQualificationManagerAdo(adoManager.getEmployeeQualificationManagerAdo());
				setEmployeeTrainingManagerAdo(adoManager.getEmployeeTrainingManagerAdo());
				setEmployeeVehicleDetailsManagerAdo(adoManager.getEmployeeVehicleDetailsManagerAdo());
			}
		}

		public void setEmployeeAttendanceManagerAdo(IEmployeeAttendanceManagerAdo ado)
		{
			adoAttendance = ado;
		}

		public void setEmployeeBenefitManagerAdo(IEmployeeBenefitManagerAdo ado)
		{
			adoBenefit = ado;
		}

		public void setEmployeeNoteManagerAdo(IEmployeeNoteManagerAdo ado)
		{
			adoNote = ado;
		}

		public void setEmployeeQualificationManagerAdo(IEmployeeQualificationManagerAdo ado)
		{
			adoQualification = ado;
		}

		public void setEmployeeTrainingManagerAdo(IEmployeeTrainingManagerAdo ado)
		{
			adoTraining = ado;
		}

		public void setEmployeeVehicleDetailsManagerAdo(IEmployeeVehicleDetailsManagerAdo ado)
		{
			adoVehicle = ado;
		}

		public void setOptionList(ArrayList list)
		{
			optionList = list;
		}

		/// <summary>
		/// The category and reason ids of each attendance record become the task type and
		/// description through optionList. nextID is advanced once per record, so starting at 5
		/// with three records the tasks get 5, 6 and 7 and the caller's counter ends at 8.
		/// </summary>
		public ArrayList getAttendanceTaskList(ref long nextID)
		{
			ArrayList attendanceTaskList = new ArrayList();

			if (adoAttendance != null)
			{
				ArrayList aList = adoAttendance.getFollowUpList();
				if (aList != null)
				{
					TaskListData tdata;
					OptionManagerData optionManager = new OptionManagerData();

					foreach (EmployeeAttendanceData adata in aList)
					{
						tdata = new TaskListData();
						tdata.setTaskID(nextID);
						tdata.setTaskType(optionManager.getOptionName(adata.getCategoryID(), optionList));
						tdata.setDescription(optionManager.getOptionName(adata.getReasonID(), optionList));
						tdata.setDueDate(adata.getFollowUpDate());
						// The warning is computed against today's date when the task is built and
						// then stored; it is not recalculated later, including after readFromXml.
						tdata.setTaskWarning(getTaskWarning(adata.getFollowUpDate()));
						nextID++;

						attendanceTaskList.Add(tdata);
					}
				}
			}

			return attendanceTaskList;
		}

		public ArrayList getBenefitTaskList(ref long nextID)
		{
			ArrayList benefitTaskList = new ArrayList();

			if (adoBenefit != null)
			{
				ArrayList aList = adoBenefit.getFollowUpList();
				if (aList != null)
				{
					TaskListData tdata;
					OptionManagerData optionManager = new OptionManagerData();

					foreach (EmployeeBenefitData adata in aList)
					{
						tdata = new TaskListData();
						tdata.setTaskID(nextID);
						// Benefit tasks share a fixed type; only the description comes from the
						// benefit id.
						tdata.setTaskType("Benefit");
						tdata.setDescription(optionManager.getOptionName(adata.getBenefitID(), optionList));
						tdata.setDueDate(adata.getFollowUpDate());
						tdata.setTaskWarning(getTaskWarning(adata.getFollowUpDate()));
						nextID++;

						benefitTaskList.Add(tdata);
					}
				}
			}

			return benefitTaskList;
		}

		public ArrayList getNoteTaskList(ref long nextID)
		{
			ArrayList noteTaskList = new ArrayList();

			if (adoNote != null)
			{
				ArrayList aList = adoNote.getFollowUpList();
				if (aList != null)
				{
					TaskListData tdata;
					OptionManagerData optionManager = new OptionManagerData();

					foreach (EmployeeNoteData adata in aList)
					{
						tdata = new TaskListData();
						tdata.setTaskID(nextID);
						tdata.setTaskType("Note");
						tdata.setDescription(optionManager.getOptionName(adata.getNoteTypeID(), optionList));
						tdata.setDueDate(adata.getFollowUpDate());
						tdata.setTaskWarning(getTaskWarning(adata.getFollowUpDate()));
						nextID++;

						noteTaskList.Add(tdata);
					}
				}
			}

			return noteTaskList;
		}

		public ArrayList getQualificationTaskList(ref long nextID)
		{
			ArrayList qualificationTaskList = new ArrayList();

			if (adoQualification != null)
			{
				ArrayList aList = adoQualification.getFollowUpList();
				if (aList != null)
				{
					TaskListData tdata;

					foreach (EmployeeQualificationData adata in aList)
					{
						tdata = new TaskListData();
						tdata.setTaskID(nextID);
						tdata.setTaskType("Qualification");
						// Qualification and subject are joined with a comma, with no option
						// lookup, so empty parts leave a bare comma.
						tdata.setDescription(adata.getQualification() + ", " + adata.getSubject());
						tdata.setDueDate(adata.getFollowUpDate());
						tdata.setTaskWarning(getTaskWarning(adata.getFollowUpDate()));
						nextID++;

						qualificationTaskList.Add(tdata);
					}
				}
			}

			return qualificationTaskList;
		}

		public ArrayList getTrainingTaskList(ref long nextID)
		{
			ArrayList trainingTaskList = new ArrayList();

			if (adoTraining != null)
			{
				ArrayList aList = adoTraining.getFollowUpList();
				if (aList != null)
				{
					TaskListData tdata;
					OptionManagerData optionManager = new OptionManagerData();

					foreach (EmployeeTrainingData adata in aList)
					{
						tdata = new TaskListData();
						tdata.setTaskID(nextID);
						tdata.setTaskType("Training");
						// The course id is looked up in the same optionList used by the other
						// sources.
						tdata.setDescription(optionManager.getOptionName(adata.getCourseID(), optionList));
						tdata.setDueDate(adata.getFollowUpDate());
						tdata.setTaskWarning(getTaskWarning(adata.getFollowUpDate()));
						nextID++;

						trainingTaskList.Add(tdata);
					}
				}
			}

			return trainingTaskList;
		}

		public ArrayList getVehicleDetailsTaskList(ref long nextID)
		{
			ArrayList vehicleTaskList = new ArrayList();

			if (adoVehicle != null)
			{
				ArrayList aList = adoVehicle.getFollowUpList();
				if (aList != null)
				{
					TaskListData tdata;

					foreach (EmployeeVehicleDetailsData adata in aList)
					{
						tdata = new TaskListData();
						tdata.setTaskID(nextID);
						tdata.setTaskType("Vehicle");
						// Only the vehicle make is used as the description.
						tdata.setDescription(adata.getMake());
						tdata.setDueDate(adata.getFollowUpDate());
						tdata.setTaskWarning(getTaskWarning(adata.getFollowUpDate()));
						nextID++;

						vehicleTaskList.Add(tdata);
					}
				}
			}

			return vehicleTaskList;
		}

		/// <summary>
		/// The call order attendance, benefit, note, qualification, training, vehicle fixes both
		/// the list order and the id order. nextID is taken by value, so the ref calls advance only
		/// this local copy and the caller's variable is unchanged.
		/// </summary>
		public ArrayList getTaskList(long nextID)
		{
			ArrayList taskList = new ArrayList();

			taskList.AddRange(getAttendanceTaskList(ref nextID));
			taskList.AddRange(getBenefitTaskList(ref nextID));
			taskList.AddRange(getNoteTaskList(ref nextID));
			taskList.AddRange(getQualificationTaskList(ref nextID));
			taskList.AddRange(getTrainingTaskList(ref nextID));
			taskList.AddRange(getVehicleDetailsTaskList(ref nextID));

			return taskList;
		}

		/// <summary>
		/// Returns one past the largest task id in the list, or 1 for a null or empty list; ids 3
		/// and 7 give 8. Every element must be a TaskListData or the foreach cast throws.
		/// </summary>
		private long getNextID(ArrayList list)
		{
			long nextID = 0L;

			if (list != null)
			{
				foreach (TaskListData data in list)
				{
					nextID = Math.Max(nextID, data.getTaskID());
				}
			}

			return (nextID + 1);
		}

		/// <summary>
		/// Classifies a due date against today: no date (DateTime.MinValue) is green, today or
		/// earlier is red, up to and including 14 days ahead is yellow, and later is green. A date
		/// 14 days out is yellow; 15 days out is green.
		/// </summary>
		private TaskWarning getTaskWarning(DateTime date)
		{
			TaskWarning warning = TaskWarning.GREEN;

			int numReminderDays = 14;

			if (date == DateTime.MinValue)
			{
				// GREEN ... no date attached
				warning = TaskWarning.GREEN;
			}
			else if (date <= DateTime.Today)
			{
				// RED ... task is today/overdue
				warning = TaskWarning.RED;
			}
			else if (date <= DateTime.Today + new TimeSpan(numReminderDays, 0, 0, 0, 0))
			{
				// YELLOW ... task is within reminder days
				warning = TaskWarning.YELLOW;
			}
			else
			{
				// GREEN ... task is due after reminder
				warning = TaskWarning.GREEN;
			}

			return warning;
		}

		/// <summary>
		/// Writes the given tasks followed by newly generated ones whose ids start after the
		/// highest id in taskList, so the two sets cannot share an id. A null taskList means only
		/// generated tasks are written, numbered from 1. Returns false if the writer cannot be
		/// opened; exceptions are rethrown.
		/// </summary>
		public bool exportToXml(ArrayList taskList, string file)
		{
			bool retValue = false;

			try
			{
				ArrayList filteredTaskList = new ArrayList();

				if (taskList != null)
					filteredTaskList.AddRange(taskList);
				
				filteredTaskList.AddRange(getTaskList(getNextID(taskList)));

				if (filteredTaskList != null)
				{
					XmlTaskListWriter writer = new XmlTaskListWriter(file);

					if (writer.openWriter())
					{
						foreach (TaskListData data in filteredTaskList)
						{
							// The warning enum is written as its integer value, which readFromXml
							// casts back.
							writer.addElement(data.getTaskID(),
											  data.getTaskType(),
											  data.getDescription(),
											  data.getDueDate(),
											  (int)data.getTaskWarning());
						}

						// retValue is set only after the writer has been closed.
						writer.closeWriter();
						retValue = true;
					}
				}
			}
			catch(Exception e)
			{
				throw(e);
			}
		
			return retValue;
		}

		/// <summary>
		/// Returns an empty list when the file does not exist. Each element's id and warning are
		/// parsed as integers, and any parse failure is rethrown to the caller. An empty due date
		/// becomes DateTime.MinValue, the same no-date value getTaskWarning treats as green.
		/// </summary>
		public ArrayList readFromXml(string file)
		{
			ArrayList returnList = new ArrayList();

			try
			{
				if (System.IO.File.Exists(file))
				{
					XmlTaskListParser parser = new XmlTaskListParser();

					// The parser must load the file before getElementList can return its elements.
					parser.getXml(file);

					System.Xml.XmlNodeList taskList = parser.getElementList();

					if (taskList != null)
					{
						TaskListData data;
						string sDate;

						foreach (System.Xml.XmlElement node in taskList)
						{
							data = new TaskListData();

							data.setTaskID(long.Parse(parser.getTaskID(node)));
							data.setTaskType(parser.getTaskType(node));
							data.setDescription(parser.getDescription(node));
							sDate = parser.getDueDate(node);
							if (sDate.Length > 0)
								data.setDueDate(Convert.ToDateTime(sDate));
							else
								data.setDueDate(DateTime.MinValue);

							data.setTaskWarning((TaskWarning)int.Parse(parser.getTaskWarning(node)));

							returnList.Add(data);
						}
					}
				}
			}
			catch(Exception e)
			{
				throw(e);
			}

			return returnList;
		}
	}
}
