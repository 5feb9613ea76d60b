/*
 * Holds one link between a profile and a restriction: the profile id, the restriction id and the
 * restriction type id. Each is stored in a protected field and exposed through a read-write
 * property on this BaseData subclass.
 */
namespace Calrinix.Data
{
    public class ProfileRestrictionsData : BaseData
    {
        #region Instance Properties

        protected long profileId;
        protected long restrictionId;
        protected int restrictionTypeId;

        public long ProfileID
        {
            get { return profileId; }
            set { profileId = value; }
        }

        public long RestrictionID
        {
            get { return restrictionId; }
            set { restrictionId = value; }
        }

        public int RestrictionTypeID
        {
            get { return restrictionTypeId; }
            set { restrictionTypeId = value; }
        }
        #endregion
    }
}
