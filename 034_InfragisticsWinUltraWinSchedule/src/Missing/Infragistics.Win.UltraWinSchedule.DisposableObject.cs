// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.DisposableObject that they use and the part's own files do not hold.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Strong-name checks used before the schedule code asserts a UI permission for a control.
	/// </summary>
	internal static class DisposableObject
	{
		/// <summary>
		/// True when the type's assembly is signed with the same public key as this assembly. An
		/// assembly without a public key matches none.
		/// </summary>
		internal static bool HasSamePublicKey( Type type )
		{
			byte[] ownKey = typeof( DisposableObject ).Assembly.GetName().GetPublicKey();
			byte[] typeKey = type.Assembly.GetName().GetPublicKey();

			if ( ownKey == null || ownKey.Length == 0 || typeKey == null || typeKey.Length != ownKey.Length )
				return false;

			for ( int i = 0; i < ownKey.Length; i++ )
			{
				if ( ownKey[ i ] != typeKey[ i ] )
					return false;
			}

			return true;
		}
	}
}
