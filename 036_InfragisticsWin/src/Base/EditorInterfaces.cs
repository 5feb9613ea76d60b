using System;

namespace Infragistics.Win
{
	/// <summary>
	/// Implemented by controls and designer objects that edit a value of a given type.
	/// </summary>
	public interface IEditType
	{
		/// <summary>
		/// The type of the value being edited.
		/// </summary>
		Type EditType { get; }
	}

	/// <summary>
	/// How an embeddable editor displays its element.
	/// </summary>
	public enum EmbeddableElementDisplayStyle
	{
		/// <summary>Default</summary>
		Default,
		/// <summary>Standard</summary>
		Standard,
		/// <summary>Office 2000</summary>
		Office2000,
		/// <summary>Office XP</summary>
		OfficeXP,
		/// <summary>Office 2003</summary>
		Office2003,
		/// <summary>Visual Studio 2005</summary>
		VisualStudio2005,
		/// <summary>Office 2007</summary>
		Office2007,
	}
}
