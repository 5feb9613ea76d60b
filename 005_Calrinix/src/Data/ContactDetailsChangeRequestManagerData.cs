using System.Collections.Generic;

using Calrinix.Data.Interfaces;
using Calrinix.Data;

namespace Calrinix.Data
{
	public class ContactDetailsChangeRequestManagerData : Calrinix.Data.ChangeRequestManager
	{

		private IContactDetailsChangeRequestManagerAdo mAdo;

		public void setContactDetailsChangeRequestManagerAdo(IContactDetailsChangeRequestManagerAdo m)
		{
			mAdo = m;
		}
		
		public IContactDetailsChangeRequestManagerAdo getContactDetailsChangeRequestManagerAdo()
		{
			return mAdo;
		}

		public ContactDetailsChangeRequestData getContactDetailsChangeRequest( long id )
		{
			ContactDetailsChangeRequestData myData = null;

			if (getContactDetailsChangeRequestManagerAdo() != null)
			{
				myData = getContactDetailsChangeRequestManagerAdo().getContactDetailsChangeRequest(id);
			}

			return myData;
		}

		public List<ContactDetailsChangeRequestData> getContactDetailsChangeRequestList()
		{
			List<ContactDetailsChangeRequestData> myList = null;
			
			if (getContactDetailsChangeRequestManagerAdo() != null)
			{
				myList = getContactDetailsChangeRequestManagerAdo().getContactDetailsChangeRequestList();
			}

			return myList;
		}

		public bool save(ref ContactDetailsChangeRequestData data)
		{
			bool saved = false;

			if (getContactDetailsChangeRequestManagerAdo() != null)
			{
				saved = getContactDetailsChangeRequestManagerAdo().save(ref data);
			}
			return saved;
		}

		public void delete(long id)
		{
			if (getContactDetailsChangeRequestManagerAdo() != null)
			{
				getContactDetailsChangeRequestManagerAdo().delete(id);
			}
		}

	}
}
