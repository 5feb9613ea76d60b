using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace PelreRia.EmployeeSearch
{
	public partial class EmployeeHierarchy
	{
		protected HtmlForm form1;
		protected TreeView webTree;
	}
}
