using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.WebUI.UltraWebGrid;

namespace PelreRia.EmployeeSearch
{
	public partial class EmployeeSearchTable
	{
		protected HtmlForm Form1;
		protected UltraWebGrid webGrid;
		protected Label lblUserMessage;
	}
}
