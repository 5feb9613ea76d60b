/*
 * Exception whose constructor puts a fixed text in the inherited message field, for a profile that
 * is still assigned to a user record.
 */
namespace Calrinix.Data.Exceptions
{
	public class LoginProfileStillInUseException : CalrinixBaseException
	{

		#region Constructors

		public LoginProfileStillInUseException()
			: base()
		{
			message = "The profile has been assigned to a user record and cannot be deleted.";
		}

	    #endregion Constructors

	}
}
