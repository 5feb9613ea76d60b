using System;

namespace Calrinix.Data
{
    /// <summary>
    /// One absence event ([absenceEvent] row): a dated event (e.g. a sporting fixture) with the day
    /// absences are expected, the absence count that raises a warning and the note template
    /// used for it. Events downloaded from the absence events service carry its EventGuid.
    /// </summary>
    public class AbsenceEventData
    {
        public long id;

        public AbsenceEventData()
        {
        }

        public long getID() { return id; }
        public void setID(long value) { id = value; }

        public string AbsenceNoteTemplate { get; set; }
        public bool CanDelete { get; set; }
        public string CreatedBy { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateDownloaded { get; set; }
        public string EventComment { get; set; }
        public DateTime EventDate { get; set; }
        public string EventName { get; set; }
        public int EventThreshold { get; set; }
        public long EventTypeID { get; set; }
        public DateTime ExpectedAbsenceDate { get; set; }
        public bool InUse { get; set; }
        public string EventGuid { get; set; }
    }
}
