using System;

namespace Infragistics.Win.UltraWinMaskedEdit
{
	/// <summary>
	/// Which characters the text of a masked edit holds.
	/// </summary>
	public enum MaskMode
	{
		/// <summary>Only the characters typed in</summary>
		Raw,
		/// <summary>Typed characters and literals</summary>
		IncludeLiterals,
		/// <summary>Typed characters and prompt characters</summary>
		IncludePromptChars,
		/// <summary>Typed characters, literals and prompt characters</summary>
		IncludeBoth,
	}
}
