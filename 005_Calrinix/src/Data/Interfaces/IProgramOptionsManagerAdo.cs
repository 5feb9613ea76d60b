/*
 * Declares the data contract for program options, fetched by id or by option name, listed in a
 * typed generic list, and inserted, updated or deleted.
 */
using System.Data;
using System.Collections.Generic;

namespace Calrinix.Data.Interfaces
{
    public interface IProgramOptionsManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);

        ProgramOptionsData getProgramOption(long id);
        /// <summary>
        /// Looks up by an option name string as well as by numeric id.
        /// </summary>
        ProgramOptionsData getProgramOption(string optionName);

        List<ProgramOptionsData> getProgramOptionsList();

        bool save(ref ProgramOptionsData data);
        bool update(ProgramOptionsData data);
        bool delete(long id);
    }
}
