using System;

namespace Calrinix.Data
{
    /// <summary>
    /// One self-service request group ([selfServiceRequestGroup] row): its name, the owner's e-mail
    /// address and the employee who authorises its requests.
    /// </summary>
    public class SelfServiceRequestGroupData : BaseData
    {
        public string groupName = string.Empty;
        public string groupOwnerEmail = string.Empty;
        public int authoriserID;

        public SelfServiceRequestGroupData() : base()
        {
        }
    }
}
