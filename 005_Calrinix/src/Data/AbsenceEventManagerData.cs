/*
 * Wraps an IAbsenceEventManagerAdo and adds rules for matching employee absences to known absence
 * events. Simple lookups and saves pass straight to the data access object and return null or
 * false when none has been set with setAbsenceEventManagerAdo. The matching logic asks whether an
 * absence qualifies (under three days and counted under the Bradford factor setting), then whether
 * an in-use event covers its start date. DoAbsenceEventThresholdCheck then flags and annotates
 * every qualifying absence starting that day once they make up a large enough share of all
 * employees.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using Calrinix.Utils;
using Calrinix.Data;
using Calrinix.Data.Interfaces;


namespace Calrinix.Data {
	public class AbsenceEventManagerData {

		private IAbsenceEventManagerAdo mAdo;

		public AbsenceEventManagerData() {
		}

		public void setAbsenceEventManagerAdo(IAbsenceEventManagerAdo m) {
			mAdo = m;
		}

		public IAbsenceEventManagerAdo getAbsenceEventManagerAdo() {
			return mAdo;
		}

		public AbsenceEventData getAbsenceEventDetails(long id) {
			if (getAbsenceEventManagerAdo() != null) {
				return getAbsenceEventManagerAdo().GetAbsenceEvent(id);
			}
			return null;
		}

		public ArrayList getAbsenceEventList() {

			if (getAbsenceEventManagerAdo() != null) {
				return getAbsenceEventManagerAdo().GetAbsenceEventList();
			}
			return null;
		}

		public bool save(ref AbsenceEventData data) {
			bool ret = false;
			if (getAbsenceEventManagerAdo() != null) {
				ret = getAbsenceEventManagerAdo().Save(ref data);
			}
			return ret;
		}

		public bool update(AbsenceEventData data) {
			bool ret = false;
			if (getAbsenceEventManagerAdo() != null) {
				ret = getAbsenceEventManagerAdo().Update(data);
			}
			return ret;
		}

		public bool delete(long id) {
			bool ret = false;
			if (getAbsenceEventManagerAdo() != null) {
				ret = getAbsenceEventManagerAdo().Delete(id);
			}
			return ret;
		}

		public ArrayList GetEvents(DateTime startDate, DateTime endDate) {
			if (getAbsenceEventManagerAdo() != null) {
				return getAbsenceEventManagerAdo().GetAbsenceEventList(startDate, endDate);
			}
			return null;
		}

		public bool isAbsenceExpected(DateTime dateTime) {
			//Note the outparam (AbsenceEventData) is thrown away
			//In cases where the event reference is required, access the event through the outparam from the overloaded version of this method
			AbsenceEventData pe;
			return this.isAbsenceExpected(dateTime, out pe);
		}

		/// <summary>
		/// Queries events for a range that starts and ends on the same date and returns the first
		/// one marked InUse. PotentialEvent stays null when there is none or no data access object
		/// is set.
		/// </summary>
		public bool isAbsenceExpected(DateTime dateTime, out AbsenceEventData PotentialEvent) {

			PotentialEvent = null;
			ArrayList absenceEvents = GetEvents(dateTime, dateTime);
			if (absenceEvents != null) {
				foreach (AbsenceEventData absenceEvent in absenceEvents) {

					if (absenceEvent.InUse) {
						PotentialEvent = absenceEvent;
						return true;
					}

				}
			}
			return false;
		}

		/// <summary>
		/// Throws on null data. Otherwise an absence qualifies only when it lasts under three days
		/// and its reason has option properties with the Bradford factor flag set; 2.5 days passes
		/// the length test, 3 does not.
		/// </summary>
		public bool AbsenceIsQualifiedForAbsenceEventsMatching(EmployeeAttendanceData data, OptionPropertiesManagerData propertiesManager) {
			if (data == null) {
				throw new ArgumentNullException("data");
			}

			if (data.getDurationDays() >= 3) {
				return false;
			}

			long reasonID = data.getReasonID();
			OptionPropertiesData props = propertiesManager.getPropertiesForOption(reasonID);
			if (props != null) {
				if (!props.getBradfordFactor()) {
					return false;
				}
			}
			else {
				return false;
			}

			return true;


		}

		/// <summary>
		/// Each value must be non-null, not DBNull and of exactly the expected type, DateTime or
		/// OptionData; GetType is compared directly, so subclasses fail. The duration only has to
		/// parse as a double from its string form. Any failed check returns false with MatchedEvent
		/// null.
		/// </summary>
		public bool DetectAbsenceEventConflictState(object startDate, object endDate, object absenceDuration, object attendanceCategory, object attendanceReason, OptionPropertiesManagerData propertiesManager, out AbsenceEventData MatchedEvent) {
			MatchedEvent = null;
			
			double absenceCheckDuration = 0;

			if (startDate == null
				|| startDate == DBNull.Value
				|| startDate.GetType() != typeof(DateTime)
				|| endDate == null
				|| endDate == DBNull.Value
				|| endDate.GetType() != typeof(DateTime)
				|| absenceDuration == null
				|| absenceDuration == DBNull.Value
				|| !double.TryParse(absenceDuration.ToString(), out absenceCheckDuration)
				|| attendanceCategory == null
				|| attendanceCategory == DBNull.Value
				|| attendanceCategory.GetType() != typeof(OptionData)
				|| attendanceReason == null
				|| attendanceReason == DBNull.Value
				|| attendanceReason.GetType() != typeof(OptionData)) {
				return false;
			}

			// A temporary attendance record is built only so the qualifying rule can be applied to
			// these values; it is not saved.
			EmployeeAttendanceData dt = new EmployeeAttendanceData();
			dt.setCategoryID(((OptionData)attendanceCategory).getID());
			dt.setDurationDays(absenceCheckDuration);
			dt.setEndDate((DateTime)endDate);
			dt.setReasonID(((OptionData)attendanceReason).getID());
			dt.setStartDate((DateTime)startDate);

			// The && short-circuits, so the event lookup runs, and MatchedEvent can be set, only
			// for a qualifying absence.
			if (AbsenceIsQualifiedForAbsenceEventsMatching(dt, propertiesManager) && isAbsenceExpected((DateTime)startDate, out MatchedEvent)) {
				return true;
			}

			return false;

		}

		public bool DoAbsenceEventThresholdCheck(EmployeeAttendanceData absenceData, EmployeeAttendanceManagerData absenceManager, OptionPropertiesManagerData propertiesManager, EmployeeManagerData employeeManager) {

			//Query the absence in question for an absence event
			AbsenceEventData ae;
			// Returns false without changes when no in-use event covers the absence's start date.
			if (!this.isAbsenceExpected(absenceData.getStartDate(), out ae)) {
				return false;
			}

			ArrayList allEventAssociatedAbsencesAll = absenceManager.getAttendancesStartingOn(absenceData.getStartDate());

			//Let's filter the plain start date query.
			List<EmployeeAttendanceData> allEventAssociatedAbsences = new List<EmployeeAttendanceData>();
			foreach (EmployeeAttendanceData absence in allEventAssociatedAbsencesAll) {
				if (AbsenceIsQualifiedForAbsenceEventsMatching(absence, propertiesManager)) {
					allEventAssociatedAbsences.Add(absence);
				}
			}

			//The employee count is used to calculate what % of all employees have an absence on a given day.
			int empCount = 0;
			empCount = employeeManager.getEmployeeCount(ref empCount);

			// Percentage of all employees with a qualifying absence starting that day: 6 absences
			// among 40 employees gives 15. Because this is double division, an employee count of
			// zero gives infinity, or NaN when there are no absences, rather than an exception.
			double thresholdPercentReached = ((double)allEventAssociatedAbsences.Count * 100) / (double)empCount;

			// Tomorrow, moved forward past a weekend: run on a Friday, Saturday and Sunday are
			// skipped and Monday is used.
			DateTime nextWorkingDay = DateTime.Today.AddDays(1);
			while (nextWorkingDay.DayOfWeek == DayOfWeek.Saturday || nextWorkingDay.DayOfWeek == DayOfWeek.Sunday) {
				nextWorkingDay = nextWorkingDay.AddDays(1);
			}

			bool UpdatesOccurred = false;

			string NoteLine = string.Format(ae.AbsenceNoteTemplate, ae.EventName);
			if (thresholdPercentReached >= ae.EventThreshold) {

				foreach (EmployeeAttendanceData knownAssociatedAbsence in allEventAssociatedAbsences) {
					

					// Existing follow-ups are left alone. New ones are due on the later of the
					// next working day and the absence's own start date.
					if (!knownAssociatedAbsence.getFollowUp()) {
						knownAssociatedAbsence.setFollowUp(true);
						DateTime followUpDate;
						if (nextWorkingDay < knownAssociatedAbsence.getStartDate()) {
							followUpDate = knownAssociatedAbsence.getStartDate();
						}
						else {
							followUpDate = nextWorkingDay;
						}
						knownAssociatedAbsence.setFollowUpDate(followUpDate);

					}
					// The Contains check keeps the event note from being added twice when the
					// check is repeated. New notes go first, followed by a blank line.
					if (!knownAssociatedAbsence.getNotes().Contains(NoteLine)) {
						knownAssociatedAbsence.setNotes(NoteLine + Environment.NewLine + Environment.NewLine + knownAssociatedAbsence.getNotes());
					}

					// Every qualifying absence is saved once the threshold is met, even if neither
					// the follow-up nor the notes changed.
					absenceManager.update(knownAssociatedAbsence);

					UpdatesOccurred = true;
				}

			}

			return UpdatesOccurred;
		}

	}
}
