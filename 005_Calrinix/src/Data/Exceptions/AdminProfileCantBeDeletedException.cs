/*
 * This exception sets the inherited message field to say that the ADMIN profile cannot be deleted.
 */
namespace Calrinix.Data.Exceptions
{
    public class AdminProfileCantBeDeletedException: CalrinixBaseException
    {
        public AdminProfileCantBeDeletedException()
        {
            message = "The ADMIN profile cannot be deleted.";
        }
    }
}
