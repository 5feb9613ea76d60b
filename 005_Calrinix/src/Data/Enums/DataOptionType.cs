namespace Calrinix.Data.Enums
{

    /// <summary>
    /// Numbering starts at one and each value selects a list of options; renumbering would point
    /// stored options at the wrong list.
    /// </summary>
    public enum DataOptionType : long
    {
        TITLE = (long)1,
        MARITAL_STATUS = (long)2,
        POSITION = (long)3,
        ABSENCE_REASON = (long)4,
        ETHNIC_ORIGIN = (long)5,
        RELIGION = (long)6,
        RELATION = (long)7,
        NATIONALITY = (long)8,
        CONTACT = (long)9,
        TIME_PERIOD = (long)10,
        ATTENDANCE = (long)11,
        LOCATION = (long)12,
        DEPARTMENT = (long)13,
        NOTES_CATEGORY = (long)14,
        DOCUMENT_TYPE = (long)15,
        JOB_REASON = (long)16,
        MEDICAL_TYPE = (long)17,
        LEAVING_REASON = (long)18,
        DISCIPLINARY = (long)19,
        NOTICE_PERIOD = (long)20,
        COURSE = (long)21,
        EHS_RISK_CATEGORY = (long)22,
        BENEFIT = (long)23,
        ABSENCE_EVENT = (long)24,
        REQUEST_TYPE = (long)25
    }
}
