/*
 * Declares the data contract for subtasks of an EHS task, listed in full or by task id and saved
 * either one at a time or as a whole list for one task.
 */
using System.Data;
using System.Collections;
using Calrinix.Data.EHS;

namespace Calrinix.Data.Interfaces.EHS
{
	public interface IEHSTaskSubtaskManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		EHSTaskSubtaskData getEHSTaskSubtask(long id);
		ArrayList getEHSTaskSubtaskList();
        ArrayList getEHSTaskSubtaskList(long taskID);
        
        /// <summary>
        /// This overload takes an untyped ArrayList together with the owning task id, next to the
        /// single-record ref save below.
        /// </summary>
        bool save(long taskID, ArrayList list);
        bool save(ref EHSTaskSubtaskData data);
		bool update(EHSTaskSubtaskData data);
		bool delete(long id);
	}
}
