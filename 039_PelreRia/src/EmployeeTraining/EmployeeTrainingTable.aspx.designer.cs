using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.WebUI.UltraWebGrid;
using PelreRia.Common.Classes;

namespace PelreRia.EmployeeTraining
{
	public partial class EmployeeTrainingTable
	{
		protected HtmlForm form1;
		protected TitleLabel titleLabel;
		protected HtmlTableRow trSelectCourseStatus;
		protected Label lblCourseStatus;
		protected DropDownList ddlCourseStatus;
		protected UltraWebGrid webGrid;
		protected Label lblUserMessage;
	}
}
