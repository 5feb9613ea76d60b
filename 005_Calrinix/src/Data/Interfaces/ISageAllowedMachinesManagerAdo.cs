/*
 * Declares the data contract for allowed-machine records, fetched, listed, inserted, updated or
 * deleted, plus two checks keyed by machine name.
 */
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
    public interface ISageAllowedMachinesManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);

        SageAllowedMachinesData getSageAllowedMachine(long id);
        ArrayList getSageAllowedMachinesList();

        bool save(ref SageAllowedMachinesData data);
        bool update(SageAllowedMachinesData data);
        bool delete(long id);

        /// <summary>
        /// Both checks take only a machine name string and return a bool, with no record id.
        /// </summary>
        bool isUniqueMachineName(string machineName);
        bool isSageLinkAllowedForMachine(string machineName);
    }
}
