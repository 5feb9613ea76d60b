namespace Infragistics.Win
{
	public partial class AppearancesCollection : global::Infragistics.Shared.KeyedSubObjectsCollectionBase
	{
		public override bool IsReadOnly { get { return default(bool); } }
	}
}
