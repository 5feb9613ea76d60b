namespace Infragistics.Win
{
	public enum TextTrimming
	{
		Word = 0,
		EllipsisCharacter = 1,
		Character = 2,
	}
}
