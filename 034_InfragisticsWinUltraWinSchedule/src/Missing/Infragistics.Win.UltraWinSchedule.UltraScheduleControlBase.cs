// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.UltraScheduleControlBase that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraScheduleControlBase
	{
		/// <summary>Replaces each specifier in the date/time format string that is not inside a quoted literal or escaped.</summary>
		public static void ReplaceIfNotInsideLiteralString(string specifier, string replacement, ref string timeString)
		{
			global::System.Text.StringBuilder result = new global::System.Text.StringBuilder();
			char quote = '\0';
			for ( int i = 0; i < timeString.Length; i++ )
			{
				char c = timeString[ i ];
				if ( quote == '\0' && string.CompareOrdinal( timeString, i, specifier, 0, specifier.Length ) == 0 )
				{
					result.Append( replacement );
					i += specifier.Length - 1;
					continue;
				}
				if ( c == '\\' && i + 1 < timeString.Length )
				{
					result.Append( c ).Append( timeString[ ++i ] );
					continue;
				}
				if ( c == '\'' || c == '"' )
					quote = quote == '\0' ? c : quote == c ? '\0' : quote;
				result.Append( c );
			}
			timeString = result.ToString();
		}

		/// <summary>Removes quoted or escaped literals (and the spaces beside them) from both ends of the format string.</summary>
		public static void StripLiteralsOffEndsOfTimeFormatString(ref string timeString)
		{
			string text = timeString.Trim();
			while ( text.Length > 0 )
			{
				char last = text[ text.Length - 1 ], first = text[ 0 ];
				if ( ( last == '\'' || last == '"' ) && text.LastIndexOf( last, text.Length - 2 ) >= 0 )
					text = text.Substring( 0, text.LastIndexOf( last, text.Length - 2 ) ).TrimEnd();
				else if ( text.Length > 1 && text[ text.Length - 2 ] == '\\' )
					text = text.Substring( 0, text.Length - 2 ).TrimEnd();
				else if ( ( first == '\'' || first == '"' ) && text.IndexOf( first, 1 ) > 0 )
					text = text.Substring( text.IndexOf( first, 1 ) + 1 ).TrimStart();
				else if ( first == '\\' && text.Length > 1 )
					text = text.Substring( 2 ).TrimStart();
				else
					break;
			}
			timeString = text;
		}
	}
}
