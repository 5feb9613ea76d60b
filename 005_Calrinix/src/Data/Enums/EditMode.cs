namespace Calrinix.Data.Enums
{
    /// <summary>
    /// READONLY is zero, so a default mode never permits editing.
    /// </summary>
    public enum EditMode : short
    {
        READONLY = 0,
        ADD,
        UPDATE
    }//enum
}
