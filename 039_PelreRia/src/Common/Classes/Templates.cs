/*
 * Builds the content of a loading indicator. clsProgressControl implements ITemplate, so a control
 * that takes it as a template calls InstantiateIn, which adds a two-row table to the container: a
 * loading label above an animated image. Templates itself serves only as the outer class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
namespace PelreRia.Common.Classes
{
    public class Templates
    {
        public Templates()
        {
        }

        #region Classes
        public class clsProgressControl : TemplateControl, ITemplate
        {
            #region Constructors
            public clsProgressControl()
            {
            }
            #endregion

            #region Public Methods
            /// <summary>
            /// Creates new controls on every call, so each container gets its own copies; the table
            /// is added to the container only after both rows are built.
            /// </summary>
            public  void InstantiateIn(Control control)
            {
                HtmlTable tbl = new HtmlTable();
                tbl.Width = "62px";
                tbl.CellPadding = 0;
                tbl.CellSpacing = 0;
                tbl.Border = 0;

                //  steps row
                HtmlTableRow row = new HtmlTableRow();
                HtmlTableCell cell = new HtmlTableCell();
                Label stepLabel = new Label();
                // The text comes from the resource messages rather than a literal, so it follows
                // whatever those resources hold.
                stepLabel.Text = ResourceManager.Messages.MSG.LOADING;
                stepLabel.CssClass = "Progress";
                cell.Controls.Add(stepLabel);
                cell.Align = "center";
                row.Controls.Add(cell);
                row.Height = "8px";
                tbl.Rows.Add(row);

                //  bar row
                row = new HtmlTableRow();

                cell = new HtmlTableCell();

                Image img = new Image();
                // The image is served through ResMgr.aspx, with resource path and name in the
                // query string, rather than from a static file.
                img.ImageUrl = "~/ResMgr.aspx?Path=ResourceManager.Images.Misc.&Res=Progress.gif";
                cell.Controls.Add(img);
                row.Height = "6px";
                row.Controls.Add(cell);
               
                tbl.Rows.Add(row);

                control.Controls.Add(tbl);
            }
            #endregion
        }
        #endregion
    }
}
