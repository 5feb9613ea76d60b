// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.AppStyling.Definitions.AppStyleProperty that the part's own
// files call and the component family's absent base would supply.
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
