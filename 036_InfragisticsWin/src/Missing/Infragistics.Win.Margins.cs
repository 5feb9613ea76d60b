// Missing piece written from its callers: the members of the class Infragistics.Win.Margins that they
// use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class Margins
	{
		public virtual int Bottom { get; set; }
		public virtual int Height { get; set; }
		public virtual int Width { get; set; }
		public event global::Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChanged;
		public virtual int Top { get; set; }
		public virtual int Left { get; set; }
		public virtual void Dispose() {  }
		public virtual global::Infragistics.Win.Margins Clone() {  return default(global::Infragistics.Win.Margins); }
		public Margins(int p0, int p1, int p2, int p3, bool p4) {  }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual void Reset() {  }
	}
}
