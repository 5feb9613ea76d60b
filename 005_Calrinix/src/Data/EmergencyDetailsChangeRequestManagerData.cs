using System.Collections.Generic;

using Calrinix.Data.Interfaces;
using Calrinix.Data;

namespace Calrinix.Data
{
	public class EmergencyDetailsChangeRequestManagerData : Calrinix.Data.ChangeRequestManager
	{

		private IEmergencyDetailsChangeRequestManagerAdo mAdo;

		public void setEmergencyDetailsChangeRequestManagerAdo(IEmergencyDetailsChangeRequestManagerAdo m)
		{
			mAdo = m;
		}
		
		public IEmergencyDetailsChangeRequestManagerAdo getEmergencyDetailsChangeRequestManagerAdo()
		{
			return mAdo;
		}

		public EmergencyDetailsChangeRequestData getEmergencyDetailsChangeRequest( long id )
		{
			EmergencyDetailsChangeRequestData myData = null;

			if (getEmergencyDetailsChangeRequestManagerAdo() != null)
			{
				myData = getEmergencyDetailsChangeRequestManagerAdo().getEmergencyDetailsChangeRequest(id);
			}

			return myData;
		}

		public List<EmergencyDetailsChangeRequestData> getEmergencyDetailsChangeRequestList()
		{
			List<EmergencyDetailsChangeRequestData> myList = null;
			
			if (getEmergencyDetailsChangeRequestManagerAdo() != null)
			{
				myList = getEmergencyDetailsChangeRequestManagerAdo().getEmergencyDetailsChangeRequestList();
			}

			return myList;
		}

		public bool save(ref EmergencyDetailsChangeRequestData data)
		{
			bool saved = false;

			if (getEmergencyDetailsChangeRequestManagerAdo() != null)
			{
				saved = getEmergencyDetailsChangeRequestManagerAdo().save(ref data);
			}
			return saved;
		}

		public void delete(long id)
		{
			if (getEmergencyDetailsChangeRequestManagerAdo() != null)
			{
				getEmergencyDetailsChangeRequestManagerAdo().delete(id);
			}
		}

	}
}
