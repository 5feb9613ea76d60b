/*
 * Editing modes stored in a short: READONLY is 0, ADD is 1 and UPDATE is 2, and every later name
 * is an alias of one of these three.
 */
namespace Calrinix.Data.Enums
{
    public enum EditMode : short
    {
        READONLY = 0,
        ADD,
        UPDATE,

        // Names the callers use for the members above.
        None = READONLY,
        /// <summary>
        /// Several names share each value, so Enum.ToString on a value may return any one of them;
        /// compare values, not names.
        /// </summary>
        NONE = READONLY,
        eNone = READONLY,
        NO_EDIT = READONLY,
        NOT_EDITING = READONLY,
        notEditing = READONLY,
        Unknown = READONLY,
        ViewModeFlag = READONLY,
        ReadOnly = READONLY,
        Add = ADD,
        New = ADD,
        eNew = ADD,
        AddModeFlag = ADD,
        Edit = UPDATE,
        EDIT = UPDATE,
        Update = UPDATE,
        update = UPDATE,
        Editing = UPDATE,
        Updating = UPDATE,
        eChanged = UPDATE,
        EditModeFlag = UPDATE
    }//enum
}
