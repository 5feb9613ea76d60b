/*
 * Declares the data contract for employee work patterns, fetched by id, listed in full or fetched
 * per employee, with insert, update and delete.
 */
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
    public interface IEmployeeWorkPatternManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);

        EmployeeWorkPatternData getWorkPattern(long id);
        ArrayList getWorkPatternList();
        /// <summary>
        /// Returns a single record for a calrinixID rather than a list.
        /// </summary>
        EmployeeWorkPatternData getEmployeeWorkPattern(long calrinixID);

        bool save(ref EmployeeWorkPatternData data);
        bool update(EmployeeWorkPatternData data);
        bool delete(long id);
    }
}
