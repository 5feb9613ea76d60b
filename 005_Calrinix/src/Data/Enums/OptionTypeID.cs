namespace Calrinix.Data.Enums
{
    /// <summary>
    /// The [dataType] id of an option list, as stored in [dataOption].[typeID] (same numbers as DataOptionType).
    /// </summary>
    public enum OptionTypeID : short
    {
        AbsenceEvent = (short)DataOptionType.ABSENCE_EVENT
    }
}
