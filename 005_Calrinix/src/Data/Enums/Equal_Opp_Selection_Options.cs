namespace Calrinix.Data.Enums
{
    /// <summary>
    /// The groupings of the equal opportunities report (the DataValue of its selector).
    /// </summary>
    public enum Equal_Opp_Selection_Options : short
    {
        Age = 0,
        Disabled = 1,
        Ethnic_Origin = 2,
        Gender = 3,
        Nationality = 4,
        Religion = 5
    }
}
