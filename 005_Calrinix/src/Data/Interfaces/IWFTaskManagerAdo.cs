/*
 * Declares a read-only data contract for workflow tasks, fetched by a string instance id or listed
 * in full.
 */
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
    public interface IWFTaskManagerAdo
    {
        void setConnection(System.Data.IDbConnection connection);

        WFTaskData getWorkflowTask(string instanceID);
        ArrayList getWorkflowTaskList();
    }
}
