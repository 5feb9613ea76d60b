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
