// Missing piece written from its callers: the members of the class
// Infragistics.Win.AppStyling.Definitions.AppStyleProperty that they use and the part's own files do not
// hold.
namespace Infragistics.Win.AppStyling.Definitions
{
	public partial class AppStyleProperty
	{
		public AppStyleProperty(string prop, global::System.Type type, global::System.ComponentModel.TypeConverter conv) {  }
		public virtual object DefaultValue { get; set; }
		public virtual global::Infragistics.Win.ValueConstraint Constraint { get; set; }
		public virtual string Description { get; set; }
	}
}
