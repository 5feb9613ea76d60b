/*
 * Passes self-service request group operations through to an ISelfServiceRequestGroupManagerAdo
 * supplied by setSelfServiceRequestGroupManagerAdo. That setter must be called first. Until then,
 * the lookup and getList return null, and save, update and delete return false without touching
 * storage.
 */
using System.Collections.Generic;


namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for SelfServiceRequestManagerData.
	/// </summary>
	public class SelfServiceRequestGroupManagerData
	{
		private Calrinix.Data.Interfaces.ISelfServiceRequestGroupManagerAdo mAdo;

        public void setSelfServiceRequestGroupManagerAdo(Calrinix.Data.Interfaces.ISelfServiceRequestGroupManagerAdo m)
		{ 
			mAdo = m;
		}
		
        public Calrinix.Data.Interfaces.ISelfServiceRequestGroupManagerAdo getSelfServiceRequestGroupManagerAdo()
		{
			return mAdo;
		}

        public SelfServiceRequestGroupData getSelfServiceRequestGroup(long id)
        {
            if (getSelfServiceRequestGroupManagerAdo() != null)
            {
                // Delegates to the ado's getSelfServiceRequest with the same id.
                return getSelfServiceRequestGroupManagerAdo().getSelfServiceRequest(id);
            }
            return null;
        }

        public bool save(ref SelfServiceRequestGroupData data)
        {
            bool b = false;

            if (getSelfServiceRequestGroupManagerAdo() != null)
            {
                // Passed by ref, so the ado can replace the caller's reference as well as change
                // the object.
                b = getSelfServiceRequestGroupManagerAdo().save(ref data);
            }
            return b;
        }

        public bool update(SelfServiceRequestGroupData data)
        {
            bool b = false;
            if (getSelfServiceRequestGroupManagerAdo() != null)
            {
                b = getSelfServiceRequestGroupManagerAdo().update(data);
            }
            return b;
        }

        public bool delete(long id)
        {
            bool b = false;
            if (getSelfServiceRequestGroupManagerAdo() != null)
            {
                b = getSelfServiceRequestGroupManagerAdo().delete(id);
            }
            return b;
        }

        public List<SelfServiceRequestGroupData> getList()
        {
            if (getSelfServiceRequestGroupManagerAdo() != null)
            {
                return getSelfServiceRequestGroupManagerAdo().getList();
            }
            // Returns null rather than an empty list when no ado is set, so callers must check
            // before iterating.
            return null;
        }

	} // class
}
