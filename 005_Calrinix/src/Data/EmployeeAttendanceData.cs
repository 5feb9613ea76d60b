/*
 * Holds one employee attendance record on top of BaseExtendedData, adding category and reason ids,
 * duration in two measures, notification and follow-up details, and two flags. ToString and CopyTo
 * combine this class's fields with members inherited from the base.
 */
using System;
using Calrinix.Utils;

namespace Calrinix.Data
{
    public class EmployeeAttendanceData : BaseExtendedData
    {
        protected long              categoryID;
        protected long              reasonID;
        protected double            duration;
        protected double            durationDays;
        /// <summary>
        /// Starts as "" rather than null, so a new record has a readable empty value.
        /// </summary>
        protected string            personNotified = "";
        protected bool              followUp;
        /// <summary>
        /// MinValue is the starting value while no follow-up date is set.
        /// </summary>
        protected DateTime          followUpDate = DateTime.MinValue;
        protected bool              wageDeductable;
        protected bool transferredToSage;

        public EmployeeAttendanceData()
        {
        }

        /// <summary>
        /// Builds a one-line summary from the base's ID, employee id, start and end dates, plus
        /// this record's day count. Dates use the short date format.
        /// </summary>
        public override string ToString()
        {
            return String.Format("ID:{0} Employee:{1} Start:{2:d} End:{3:d} DurationDays{4}",
                ID, getCalrinixID(), getStartDate(), getEndDate(), getDurationDays());
        }

        /// <summary>
        /// Copies the base fields first and then this class's own fields into the target. A null
        /// target is ignored. The copy is field by field, so a field added here must also be added
        /// to this list to be copied.
        /// </summary>
        public void CopyTo(EmployeeAttendanceData data)
        {
            if (data != null)
            {
                base.CopyTo(data);
                data.setDuration(getDuration());
                data.setDurationDays(getDurationDays());
                data.setCategoryID(getCategoryID());
                data.setReasonID(getReasonID());
                data.setPersonNotified(getPersonNotified());
                data.setFollowUp(getFollowUp());
                data.setFollowUpDate(getFollowUpDate());
                data.setWageDeductable(getWageDeductable());
                data.setTransferredToSage(getTransferredToSage());
            }
        }

        public long getCategoryID() { return categoryID; }
        public void setCategoryID(long id) { categoryID = id; }

        public long getReasonID() { return reasonID; }
        public void setReasonID(long id) { reasonID = id; }

        public double getDuration() { return duration; }
        public void setDuration(double d) { duration = d; }

        public double getDurationDays() { return durationDays; }
        public void setDurationDays(double d) { durationDays = d; }

        public string getPersonNotified() { return personNotified; }
        public void setPersonNotified(string txt) { personNotified = txt; }

        public bool    getFollowUp() { return followUp; }
        public void     setFollowUp(bool b) { followUp = b; }

        public DateTime getFollowUpDate() { return followUpDate; }
        public void     setFollowUpDate(DateTime date) { followUpDate = date; }

        public bool    getWageDeductable() { return wageDeductable; }
        public void    setWageDeductable(bool b) { wageDeductable = b; }

        public bool    getTransferredToSage() { return transferredToSage; }
        public void    setTransferredToSage(bool b) { transferredToSage = b; }
    }
}
