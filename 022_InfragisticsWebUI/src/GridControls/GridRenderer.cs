/*
 * Renders a WebDataGrid by building an XSLT stylesheet in code and applying it to the grid's XML
 * data. RenderContents fires the pre-render behavior event and measures the inner table width. It
 * then calls GenerateXsl, whose Frame step writes the stylesheet in order: document start, a root
 * template, the grid template with the outer div, tables and scrollbar cells, the heading, footing
 * and caption templates, and the record, item and literal-node templates. The XML writer and an
 * HTML writer share one StringWriter over a reused StringBuilder, and behaviors add to templates
 * through BehaviorEvents calls. GenerateRecordsXsl builds a smaller stylesheet with only the
 * record templates.
 */
#region using

using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Xsl;
using System.Security.Permissions;
using System.Security;
using System.IO;
using System.Xml.XPath;
using System.ComponentModel.Design;
using System.Resources;
using System.Xml.Serialization;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.Framework;

#endregion

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Class that provides rendering for the <see cref="Infragistics.Web.UI.GridControls.WebDataGrid"/>.
    /// </summary>
    public class GridRenderer : RendererBase
	{
        #region Overrides
        #region RenderContents
        /// <summary>
        /// Renders the <see cref="Infragistics.Web.UI.GridControls.WebDataGrid"/> control contents into the provided HtmlTextWriter writer.
        /// </summary>
        /// <param name="writer">A System.Web.UI.HtmlTextWriter that represents the output stream to render HTML content on the client.</param>
        protected internal override void RenderContents(HtmlTextWriter writer)
        {
            // The renderer's Control is expected to be a WebDataGrid. The result is kept in _grid
            // because the Grid property and the template-writing methods read the grid from that
            // field.
            this._grid = this.Control as WebDataGrid;
            WebDataGrid grid = this._grid;
            // _designMode is read by GridMatch, the scrollbar methods and FieldCaptionsEnd while
            // the stylesheet is being generated, so it must be set before GenerateXsl runs below.
            this._designMode = grid.RunBot.DesignMode;

            // We should not be relying on the PreRender to be called in case someone changes the data during this phase.
            grid.BehaviorEvents.OnPreRender();

            grid.IsRendering = true;

            base.RenderContents(writer);

            // If there is an error and an error template, then simply render the error template.
            if (!this._designMode && grid.IsError && grid.HasErrorTemplate)
            {
                // In the error case only the error template is written; no stylesheet is generated
                // and no transform runs.
                grid.ErrorTemplateContainer.RenderControl(writer);
                return;
            }

            // CalculateInnerTableWidth pretty much has to be called before the creation of the Xsl
            // because the scrollbar width comes off of the client width while rendering
            this._innerTableWidth = this.Grid.ProjectedInnerTableWidth();

            //NJ. create a XslCompiledTransform object
            XslCompiledTransform xslTrans = new XslCompiledTransform();

            // Use == to come up with a bool for initialization.
            bool sendToInnerWriter = _designMode || grid.RunBot.UserAgent.IsIE && FrameworkAssemblyRef.IsDebug == true;
                

            // Because && binds tighter than ||, output is buffered in design mode, or when
            // UserAgent.IsIE is true and the framework assembly is a debug build. Otherwise the
            // transform writes straight to the page writer.
            StringBuilder innersb = null;
            StringWriter innersw = null;
            HtmlTextWriter innerwriter = null;

            if (sendToInnerWriter)
            {
                // On the buffered path the whole transform output is collected in a string first,
                // which keeps its indented form. That string is copied to the page writer after
                // the transform.
                innersb = new StringBuilder(65536);
                innersw = new StringWriter(innersb);
                innerwriter = new HtmlTextWriter(innersw);
            }
            else
            {
                innerwriter = writer;
            }

            // see if we had a specified width
            if (!this._innerTableWidth.IsEmpty)
            {
                // Example: an inner width of 500px gives "width:500px;". GridMatch and
                // FieldCaptionsStart append this fragment to the data and caption table styles, so
                // it must be set before GenerateXsl is called below.
                this._tableWidth = string.Format("width:{0};", this._innerTableWidth.ToString()); 
            }
            // Generate Xsl from xml definition in string s.
            XmlTextReader xt = new XmlTextReader(GenerateXsl());
            // The generated stylesheet is read by an XmlTextReader, which parses the DOCTYPE so
            // that the nbsp entity declared in DocumentStart resolves. Any raw markup written into
            // the stylesheet must therefore be well-formed XML, or Load throws.
            xslTrans.Load(xt);

            // OutputSettings reflects the stylesheet's xsl:output element (html method, no XML
            // declaration) and cannot be edited in place, so a clone is changed instead.
            XmlWriterSettings settings = xslTrans.OutputSettings.Clone();
            // Keep the indentation only when the output goes to the inner writer
            if (!sendToInnerWriter)
            {
                // For direct output, indentation and newline characters are switched off, so no
                // whitespace is added between the elements sent to the page.
                settings.Indent = false;
                settings.NewLineChars = "";
            }

            // Since we cannot set the DtdProcessing property on the XmlTextReader we should use the Create 
            // method to create an XmlReader.
            XmlReader bodyReader = XmlReader.Create(new StringReader(grid.XmlRoot.CreateNavigator().OuterXml));


            XmlWriter xwOut = XmlWriter.Create(innerwriter, settings);

            // The transform enters through the root template written by RootMatch, which applies
            // templates to xml/WebDataGrid. The data XML therefore needs a top-level xml element
            // with a WebDataGrid child, or no grid markup is produced.
            xslTrans.Transform(bodyReader, xwOut);

            string markerOuterXML = null;

            if (sendToInnerWriter)
            {
                // Stop writing to the inner string writer.
                innersw.Flush();

                // get a string of the xml to render out cleanly... when we need to debug
                string xml = this.Grid.XmlRoot.CreateNavigator().InnerXml;

                // The buffered markup goes to the page writer in one piece. On the direct path the
                // transform has already written there.
                markerOuterXML = innersw.ToString();
                writer.Write(markerOuterXML);
            }

            this.Grid.IsRendering = false;

            // The reset runs only after the transform has read its input from XmlRoot.
            if (this._designMode)
            {
                // reset the xml client data artifacts
                ((IXPathDataNavigableObject)grid).Reset();
            }
        }
        #endregion // RenderContents

        #endregion // Overrides

        #region Methods

        #region Public Methods

        #region GenerateXsl
        /// <summary>
        /// Generates the Xsl for the [Infragistics.Web.UI.GridControls.]WebDataGrid.
        /// </summary>
        /// <returns>This function returns a TextReader which contains the generated Xsl</returns>
        public virtual System.IO.TextReader GenerateXsl()
        {
            // Clearing the shared builder stops a renderer that is used more than once from
            // appending a new stylesheet after the previous one.
            this.bufferXsl.Remove(0, this.bufferXsl.Length);

            // Generate the Xsl into string s.
            // 
            // NOTE: It's important that each of the functions below writes into the bufferXsl
            // string builder and that no one resizes the builder because then we'll be referencing
            // the old/deleted builder.
            this.sw = new StringWriter(this.bufferXsl);
            // The XML writer and the HTML writer created below both target this StringWriter, so
            // their output interleaves in call order. The template methods rely on this to mix
            // XSLT elements with literal HTML tags in one stylesheet.
            this.o = new XmlTextWriter(sw);

            // this fine collaborator will use the same substrate as the main text writer
            this.htmlWriter = new HtmlTextWriter(this.sw);

            // Xsl
            this.Frame();

            // Get a string representation of Gridie's rendering blueprint.
            StringReader sr = new StringReader(this.bufferXsl.ToString());

            // ToString takes a snapshot of the builder, so later generation into bufferXsl does
            // not change what the caller reads from this reader.
            return sr;
        }
        #endregion // GenerateXsl

        #region GenerateRecordsXsl
        /// <summary>
        /// Generates the Xsl for the records of the given [Infragistics.Web.UI.GridControls.]WebDataGrid.
        /// </summary>
        /// <returns>This function returns a TextReader which contains the generated Xsl</returns>
        public virtual System.IO.TextReader GenerateRecordsXsl(WebDataGrid grid)
        {
            // The grid comes from the argument rather than from Control, so record XSL can be
            // produced without RenderContents. The methods below read the grid through Grid, which
            // returns this field.
            this._grid = grid;

            this.bufferXsl.Remove(0, this.bufferXsl.Length);

            // Generate the Xsl into string s.
            // 
            // NOTE: It's important that each of the functions below writes into the bufferXsl
            // string builder and that no one resizes the builder because then we'll be referencing
            // the old/deleted builder.
            this.sw = new StringWriter(this.bufferXsl);
            this.o = new XmlTextWriter(sw);

            // this fine collaborator will use the same substrate as the main text writer
            this.htmlWriter = new HtmlTextWriter(this.sw);

            // Xsl Generation
            this.DocumentStart();

            // <template match="/">...
            this.o.WriteStartElement("template", XMLNS);
            // This root template applies Records directly from the document root, so the input
            // must have Records as its document element. When the grid has an empty-rows template
            // and no records, Records writes the rendered template markup here instead.
            this.o.WriteAttributeString("match", "/");
                this.Records();
            this.o.WriteEndElement();
            // </template match="/">

            // templates that match the rest of the nodes
            this.RecordMatchContent();
            // Behaviors write their extra templates here, after the record templates and while the
            // stylesheet element is still open.
            this.Grid.BehaviorEvents.OnCreateCustomTemplates(this.o);

            this.DocumentEnd();


            // Get a string representation of Gridie's rendering blueprint.
            return new StringReader(this.bufferXsl.ToString());
        }
        #endregion // GenerateRecordsXsl

        #region Helper Generation methods


        #region DocumentStart
        /// <summary>
        /// Opens the stylesheet with the XML declaration, a DOCTYPE, the xsl:stylesheet element and
        /// an xsl:output that selects HTML output without an XML declaration. The stylesheet
        /// element stays open; DocumentEnd must be called after all templates to close it.
        /// </summary>
        private void DocumentStart()
        {
            this.o.WriteStartDocument();

            // The internal subset declares nbsp, so "&nbsp;" in raw markup parses as XML. It
            // expands to a disable-output-escaping text node, so the HTML output still contains a
            // literal &nbsp;.
            this.o.WriteDocType("xsl:stylesheet",
                null, null, "<!ENTITY nbsp \"<xsl:text disable-output-escaping='yes'>&amp;nbsp;</xsl:text>\">");

            //Create an empty element for < xsl:stylesheet ...
            this.o.WriteStartElement("xsl", "stylesheet", XMLNS);
            // In design mode a __designer namespace declaration is added to the stylesheet
            // element, so literal markup that uses that prefix still parses.
            if ( this.RunBot.DesignMode )
            {
                this.o.WriteAttributeString("xmlns:__designer", "http://www.microsoft.com/aspx/designer");
            }
            //Add attributes to the empty element for < xsl:stylesheet ...
            this.o.WriteAttributeString("version", "1.0");

            this.o.WriteStartElement("xsl", "output", XMLNS);
            this.o.WriteAttributeString("method", "html");
            this.o.WriteAttributeString("omit-xml-declaration", "yes");
            this.o.WriteEndElement();
        }
        #endregion // DocumentStart

        #region DocumentEnd
        /// <summary>
        /// Closes the stylesheet element left open by DocumentStart and ends the document; both
        /// generators call this last.
        /// </summary>
        private void DocumentEnd()
        {
            // close the stylesheet element
            this.o.WriteEndElement();

            // now close the document off
            this.o.WriteEndDocument();
        }
        #endregion // DocumentEnd

        #region Frame
        /// <summary>
        /// Writes the full grid stylesheet. The order of calls here only decides where each
        /// template sits in the stylesheet; the nesting of the output comes from the
        /// apply-templates calls inside GridMatch and the area templates.
        /// </summary>
        protected virtual void Frame()
        {
            this.DocumentStart();

            this.RootMatch();
            this.GridMatch();

            // GridMatch applies the BeforeGrid and AfterGrid modes only under these same flags, so
            // a mode's template exists exactly when something applies it. An applied mode with no
            // template would fall back to XSLT's built-in rule and output the node text escaped.
            if ( this.Grid.BehaviorEvents.BeforeGridRenderHandled )
                this.BeforeGridLiteralNodeMatch() ;

            if ( this.Grid.BehaviorEvents.AfterGridRenderHandled )
                this.AfterGridLiteralNodeMatch() ;

            // Area templates are written only when the grid XML has a heading or footing area.
            // This matches the HasHeaderXml and HasFooterXml guards in HeadingArea and
            // FootingArea, which write the apply-templates for those areas. Header, Footer and
            // Caption templates are only reached from inside those areas.
            if ( this.Grid.HasHeaderXml || this.Grid.HasFooterXml )
            {
                if ( this.Grid.HasHeaderXml )
                    this.HeadingAreaMatch();

                if ( this.Grid.HasFooterXml )
                    this.FootingAreaMatch();

                if ( this.Grid.ShowHeader || this.Grid.ShowFooter )
                {
                    if ( this.Grid.ShowHeader )
                        this.HeaderMatch();

                    if ( this.Grid.ShowFooter )
                        this.FooterMatch();

                    // One Caption template serves both header and footer rows, so it is written
                    // once when either one is shown.
                    this.CaptionMatch();
                }

                this.ToolRowMatch();
            }

            this.FieldsMatch();
            this.FieldMatch();
            this.RecordMatchContent();
            this.Grid.BehaviorEvents.OnCreateCustomTemplates(this.o);

            this.DocumentEnd();

        }
        #endregion // Frame

        #region RootMatch
        /// <summary>
        /// The root template is the transform's entry point: it selects WebDataGrid under a
        /// top-level xml element. Everything else is reached from the WebDataGrid template that
        /// GridMatch writes.
        /// </summary>
        protected virtual void RootMatch()
        {
            // < xsl:template match="/">
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "/");

            // < xsl:apply-templates select="xml/WebDataGrid"/>
            this.o.WriteStartElement("apply-templates", XMLNS);
            this.o.WriteAttributeString("select", "xml/WebDataGrid");
            this.o.WriteEndElement();
            this.o.WriteEndElement();
        }
        #endregion // RootMatch

        #region GridMatch
        /// <summary>
        /// Writes the WebDataGrid template, which emits the whole visible grid: an outer div, then
        /// a table with a heading tbody, a data tbody and a footing tbody. The data row holds the
        /// scrolling container cell and, when the grid has a height, a vertical scrollbar cell. The
        /// div and table are opened with the HTML writer so their attributes can be collected
        /// first; most other tags are written as raw text.
        /// </summary>
        protected virtual void GridMatch()
        {

            // <template match="/WebDataGrid">
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "WebDataGrid");

            // literal content before the grid
            this.BeforeGrid();

            // empty space after java script
            this.o.WriteRaw(string.Empty);

            // NJ 10/8/07 - Render CSS styles as style properties instead of RenderControl
            this.htmlWriter.AddAttribute(HtmlTextWriterAttribute.Id, "{@ID}");
            // {@ID} and {@class} are attribute value templates, so the transform fills the div's
            // id and class from the WebDataGrid element's attributes. The empty raw write above
            // makes the XML writer finish the template's pending start tag, so the div that the
            // HTML writer renders into the shared StringWriter lands inside the template element.
            this.htmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "{@class}");

            // ControlStyle is read only when it was already created, so an unstyled control does
            // not get a style object created here. Its properties and those of the Attributes
            // collection are both added as inline styles on the div.
            if (Control.ControlStyleCreated && !Control.ControlStyle.IsEmpty)
            {

                CssStyleCollection styles = Control.ControlStyle.GetStyleAttributes(Control);
                foreach (string key in styles.Keys)
                {
                    htmlWriter.AddStyleAttribute(key, styles[key]);
                }
            }
            CssStyleCollection elementStyles = _grid.Attributes.CssStyle;
            foreach (string key in elementStyles.Keys)
            {
                htmlWriter.AddStyleAttribute(key, elementStyles[key]);
            }

            // The width is set here only when the grid has no width of its own. A pixel or
            // percentage inner table width is copied, so 80% gives width:80%; any other unit, or
            // an empty width, gives auto.
            this.htmlWriter.AddStyleAttribute("overflow", "hidden");

            // width of the control
            if (this.Grid.WidthOfControl.IsEmpty)
            {

                // Auto width
                if (!this._innerTableWidth.IsEmpty &&
                    (_innerTableWidth.Type == UnitType.Pixel || _innerTableWidth.Type == UnitType.Percentage))
                {
                    // Use _innerTableWidth instead to accomodate use of percentage.
                    this.htmlWriter.AddStyleAttribute("width", _innerTableWidth.ToString());
                }
                else
                {
                    this.htmlWriter.AddStyleAttribute("width", "auto");
                }
            }

            // A grid that is set to become visible on the client renders with visibility hidden.
            // The same flag selects the hidden client ids for the outer table, the data table and
            // the caption tables further down.
            if (this.Grid.IsSetVisibleOnClient)
            {
                this.htmlWriter.AddStyleAttribute("visibility", "hidden");
            }

            // height of the control
            if (this.Grid.HeightOfControl.IsEmpty)
            {
                // When the grid has a height, the container div inside the data cell gets a
                // computed height instead; see GetComputedContainerHeight.
                this.htmlWriter.AddStyleAttribute("height", "auto");
            }

            // standard attribtues
            this.AddStandardAttributesToRender(this.htmlWriter);
            if (!this.Grid.Enabled)
                this.htmlWriter.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");

            // All attributes and styles collected so far go onto this div. HtmlTextWriter clears
            // its pending attributes when a tag is rendered, so the table attributes added next
            // start fresh.
            this.htmlWriter.RenderBeginTag(HtmlTextWriterTag.Div); 
             
            htmlWriter.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
            htmlWriter.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            htmlWriter.AddAttribute(HtmlTextWriterAttribute.Border, "0");

            // table to enclose data since we want to support width on the grid control
            if (!this.Grid.WidthOfControl.IsEmpty ||
                !this._innerTableWidth.IsEmpty && _innerTableWidth.Type == UnitType.Percentage)
            {
                // A fixed layout at 100% of the div is used when the grid has its own width or a
                // percentage inner width. In design mode a fluid grid gets the 100% width but
                // keeps the automatic layout.
                this.htmlWriter.AddStyleAttribute("table-layout", "fixed");

                this.htmlWriter.AddStyleAttribute("width", "100%");
            }
            else if (this._designMode)
            {
                // In the designer a fluid width grid still needs this property
                this.htmlWriter.AddStyleAttribute("width", "100%");
            }

            if (this._designMode)
            {
                this.htmlWriter.AddStyleAttribute("height", "100%");
            }

            if (this.Grid.IsSetVisibleOnClient)
            {
                this.htmlWriter.AddAttribute(HtmlTextWriterAttribute.Id, this.Grid.RunBot.GetXAttributeValue(ClientAttributeMarker, "outerTbl,hdn"));
            }

            this.htmlWriter.RenderBeginTag(HtmlTextWriterTag.Table);
            if (!this.Grid.HeightOfControl.IsEmpty && !this._designMode)
            {
                // The bottom scrollbar should be the same width as the data container
                if (this.Grid.HeightOfControl.IsEmpty == false)
                {
                    #region Render Colgroup
                    // When the grid has a height outside design mode, the table has two columns.
                    // The first takes 100%, and the second is as wide as the scrollbar and holds
                    // the cells written by VerticalScrollbar, FieldCaptionsEnd and
                    // HorizontalScrollbar under the same condition.
                    var colWidth = this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, "vsb", ClientAttributeSubMkr, "vScrWidth");
                    this.o.WriteRaw("<colgroup>" +
                        "<col style=\"width:100%;\"></col>" +
                        "<col " + colWidth + " style=\"width:" + this.Grid.GetScrollbarWidth().ToString() + ";\"></col>" +
                        "</colgroup>");
                     #endregion //Render Colgroup
                }
            }

            // header
            {
                // Render the header area id.
                this.o.WriteRaw(string.Format("<tbody {0}>", this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, "headingArea")));

                // Behavior content meant to come before the grid body goes first in the heading
                // tbody, followed by the output of the heading area template.
                this.BeforeContent();

                this.HeadingArea();

                this.o.WriteRaw("</tbody>");
            }

            // The data tbody holds a single row: the container cell with the data table, then the
            // vertical scrollbar cell when the grid has a height.
            this.o.WriteRaw("<tbody><tr>");
            // data container
            {
                Unit computedHeight = this.GetComputedContainerHeight();

                string divHtml;
                if (_designMode)
                {
                    // In design mode the container fills its cell and scrolls by itself, because
                    // the separate scrollbar elements are not written in that mode.
                    divHtml = "overflow:auto;width:100%;height:100%;";
                }
                else
                {
                    // Example: for a 400px grid with header and footer shown, divHtml is
                    // "overflow:hidden;height:320px;". With an empty computed height it is just
                    // "overflow:hidden;".
                    divHtml = string.Format(
                        "overflow:hidden;{0}",
                        computedHeight.IsEmpty ? string.Empty : string.Format("height:{0};", computedHeight.ToString()));

                    // Specifying 100% width causes complications when calculating the widths of columns,
                    // so it is only added for IE6 when the grid has an explicit width.
                    //
                    if (RunBot.UserAgent.IsIE6)
                    {
                        if (_grid.WidthOfControl.IsEmpty == false)
                        {
                            divHtml += "width:100%;";
                        }
                    }
                }

                this.o.WriteRaw(string.Format("<td style=\"vertical-align:top;\"><div {0} style=\"{1}\">",
                    this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, "container"), divHtml));

                // The data table style is built from up to three parts. The first is fixed layout,
                // when the grid or inner table has a pixel or percentage width. The second is the
                // width fragment from RenderContents, or 100% in design mode when that fragment is
                // empty. The third is hidden visibility. Example: an inner width of 500px on a
                // grid that is not hidden gives style="table-layout:fixed;width:500px;". An empty
                // result adds no style attribute at all.
                string tableStyle = string.Empty;
                if (this.Grid.WidthOfControl.IsEmpty == false || !this._innerTableWidth.IsEmpty &&
                    (this._innerTableWidth.Type == UnitType.Pixel || this._innerTableWidth.Type == UnitType.Percentage))
                {
                    tableStyle = "table-layout:fixed;";
                }

                tableStyle = string.Format("{0}{1}", tableStyle, 
                    (_tableWidth.Length == 0 && _designMode ? "width:100%;" : _tableWidth));

                if (this.Grid.IsSetVisibleOnClient)
                {
                    tableStyle += "visibility:hidden";
                }

                if (tableStyle.Length > 0)
                {
                    tableStyle = string.Format(" style=\"{0}\"", tableStyle); 
                }

                // The data table's client id carries the hidden marker when the grid is set to
                // become visible on the client.
                string dataTableId = string.Empty;
                if (this.Grid.IsSetVisibleOnClient)
                {
                    dataTableId = this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, "dataTbl,hdn");
                }
                else
                {
                    dataTableId = this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, "dataTbl");
                }

                // cellspacing comes from the grid setting. When UserAgent.IsIE is true, the frame
                // and rules attributes are added here, as they are on the caption tables.
                this.o.WriteRaw(string.Format("<table cellspacing=\"{0}\" cellpadding=\"0\" border=\"0\"{1}{2} {3}>",
                    this.Grid.CellSpacing,
                    (this.Grid.RunBot.UserAgent.IsIE ? " frame=\"box\" rules=\"all\"" : string.Empty),
                    tableStyle,
                    dataTableId));

                 //Render out the columns 
                this.Columns();

                // Records either applies the Records template or, when the grid has an empty-rows
                // template and no records, writes that template's markup in place of the rows.
                this.Records();

                this.o.WriteRaw("</table>");

                // Render LiteralNode nodes for contentTrail
                this.ContentTrail();
            }
            // The container cell closes after any content-trail literal nodes, so trail content
            // sits below the data table inside the scrolling div.
            this.o.WriteRaw("</div></td>");

            // vertical scrollbar
            this.VerticalScrollbar();

            this.o.WriteRaw("</tr>");
            this.o.WriteRaw("</tbody>");

            // footer
            {
                // Render the footer area id.
                this.o.WriteRaw(string.Format("<tbody {0}>", this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, "footingArea")));

                // horizontal scrollbar
                this.HorizontalScrollbar();

                // The footing tbody holds the horizontal scrollbar row first, then the footing
                // area, then behavior content meant for after the body.
                this.FootingArea();

                this.AfterContent();

                this.o.WriteRaw("</tbody>");
            }

            // The HTML writer keeps its own stack of open tags: this call closes the table and the
            // next one closes the outer div.
            this.htmlWriter.RenderEndTag();

            this.htmlWriter.RenderEndTag();

            // Literal nodes for after the grid are applied outside the div, before the template
            // element is closed.
            this.AfterGrid();

            // close the element
            this.o.WriteEndElement();
        }

        // <summary>
        // Gets the height of the data container: the pixel height of the control reduced by 10%
        // each for a shown header and a shown footer.
        // </summary>
        private Unit GetComputedContainerHeight()
        {
            double multiplicationFactor;

            Unit computedHeight = this.Grid.HeightOfControl;

            if (!computedHeight.IsEmpty)
            {
                // Each shown header or footer takes 10% off the height. For 400px with both shown
                // the result is 400 × 0.8 = 320px; with only one shown it is 360px.
                multiplicationFactor = 1;
                if (this.Grid.ShowHeader)
                    multiplicationFactor -= .10;
                if (this.Grid.ShowFooter)
                    multiplicationFactor -= .10;

                // 10% == 0.1

                if (this.Grid.HeightOfControl.Type == UnitType.Pixel)
                {
                    // Only pixel heights are scaled, and the product is truncated to whole pixels.
                    // A percentage or other unit falls through to Unit.Empty, so the container
                    // gets no explicit height.
                    return Unit.Pixel((int)(this.Grid.HeightOfControl.Value * multiplicationFactor));
                }
            }
            return Unit.Empty;
        }
        #endregion // GridMatch

        #region ColumnsMatch
        /// <summary>
        /// Applies the Fields template inside the data table, ahead of the rows.
        /// </summary>
        protected virtual void Columns()
        {
            // < xsl:apply-templates select="Fields"/>
            this.o.WriteStartElement("apply-templates", XMLNS);
            this.o.WriteAttributeString("select", "Fields");
            this.o.WriteEndElement();
        }


        /// <summary>
        /// The Fields template has no body, so a Fields element produces no output. Without this
        /// template, XSLT's built-in rule would output the text of Fields and its descendants.
        /// </summary>
        protected virtual void FieldsMatch()
        {
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "Fields");

            this.o.WriteEndElement();
        }

        /// <summary>
        /// Writes a Field template that outputs one empty col element for each Field it is applied
        /// to.
        /// </summary>
        protected virtual void FieldMatch()
        {
            // Column Style
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "Field");
            this.o.WriteRaw("<col />");
            this.o.WriteEndElement();

        }
        #endregion // ColumnsMatch


        #region HeaderArea
        /// <summary>
        /// Applies the HeadingArea template inside the heading tbody. It is guarded by the same
        /// HasHeaderXml flag that made Frame write that template.
        /// </summary>
        protected virtual void HeadingArea()
        {
            // <xsl:apply-templates select="HeadingArea"/>
            if (this.Grid.HasHeaderXml)
            {
                this.o.WriteStartElement("apply-templates", XMLNS);
                this.o.WriteAttributeString("select", "HeadingArea");
                this.o.WriteEndElement();
            }
        }

        /// <summary>
        /// The HeadingArea template builds one table row. FieldCaptionsStart opens the row, cell,
        /// div and caption table; behavior output and the Header template fill the table;
        /// FieldCaptionsEnd closes them and adds the scrollbar cell. The two calls must stay
        /// paired, because the raw tags only balance across both.
        /// </summary>
        protected virtual void HeadingAreaMatch()
        {
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "HeadingArea");

            this.FieldCaptionsStart("header");

            this.Grid.BehaviorEvents.OnBeforeHeaderXslRender(this.o);

            if (this.Grid.ShowHeader)
            {
                this.o.WriteStartElement("apply-templates", XMLNS);
                this.o.WriteAttributeString("select", "Header");
                this.o.WriteEndElement();
            }

            this.Grid.BehaviorEvents.OnAfterHeaderXslRender(this.o);

            this.FieldCaptionsEnd(true);

            this.o.WriteEndElement();

        }
        #endregion // HeaderArea

        #region HeaderMatch
        /// <summary>
        /// The Header template writes the column header row. FieldCaptions invokes the
        /// header-caption behavior events before and after the per-caption apply-templates.
        /// </summary>
        protected virtual void HeaderMatch()
        {
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "Header");

            FieldCaptions("headerContent", 
                new FireEventMethod(this.FireBeforeHeaderCaptionsRenderEvent), 
                new FireEventMethod(this.FireAfterHeaderCaptionsRenderEvent));

            this.o.WriteEndElement();

        }
        #endregion // HeaderMatch

        #region FooterArea
        /// <summary>
        /// Applies the FootingArea template inside the footing tbody, under the same HasFooterXml
        /// flag that made Frame write that template.
        /// </summary>
        protected virtual void FootingArea()
        {
            // < xsl:apply-templates select="FootingArea"/> 
            if (this.Grid.HasFooterXml)
            {
                this.o.WriteStartElement("apply-templates", XMLNS);
                this.o.WriteAttributeString("select", "FootingArea");
                this.o.WriteEndElement();
            }
        }

        /// <summary>
        /// Footer counterpart of HeadingAreaMatch: the same row, caption table and scrollbar cell,
        /// using the footer client id and footer behavior events.
        /// </summary>
        protected virtual void FootingAreaMatch()
        {
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "FootingArea");

            this.FieldCaptionsStart("footer");

            this.Grid.BehaviorEvents.OnBeforeFooterXslRender(this.o);

            if (this.Grid.ShowFooter)
            {
                // < xsl:apply-templates select="Footer"/> 
                this.o.WriteStartElement("apply-templates", XMLNS);
                this.o.WriteAttributeString("select", "Footer");
                this.o.WriteEndElement();
            }
            this.Grid.BehaviorEvents.OnAfterFooterXslRender(this.o);

            // false selects the footer form of the scrollbar cell, in which behavior intersection
            // rows come before the footer's own row.
            this.FieldCaptionsEnd(false);

            this.o.WriteEndElement();
        }
        #endregion // FooterArea

        #region FooterMatch
        /// <summary>
        /// The Footer template writes the footer caption row, with the footer-caption behavior
        /// events around the captions.
        /// </summary>
        protected virtual void FooterMatch()
        {
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "Footer");

            FieldCaptions("footerContent",
                new FireEventMethod(this.FireBeforeFooterCaptionsRenderEvent),
                new FireEventMethod(this.FireAfterFooterCaptionsRenderEvent));

            this.o.WriteEndElement();
        }
        #endregion // FooterMatch

        #region FieldCaptions
        protected virtual void FieldCaptionsStart(string clientId)
        {
            // captions row
            this.o.WriteRaw(string.Format(
                "<tr {0} class=\"{1}\">",
                this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, clientId), "{@class}"));
            {
                // captions area
                this.o.WriteRaw("<td><div style=\"overflow:hidden;\">");
                {
                    // captions table
                    string tableStyle = "table-layout:fixed;" + this._tableWidth;

                    // As with the data table, a grid that is set to become visible on the client
                    // gets hidden visibility and the hidden form of the content id, such as
                    // headerContent,hdn.
                    string contentId = string.Empty;
                    if (this.Grid.IsSetVisibleOnClient)
                    {
                        tableStyle += "visibility:hidden";
                        contentId = this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, clientId + "Content,hdn");
                    }
                    else
                    {
                        contentId = this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, clientId + "Content");
                    }

                    this.o.WriteRaw(string.Format("<table {0} cellspacing=\"0\" cellpadding=\"0\" border=\"0\"{1} style=\"{2}\">",
                        contentId,
                        (this.Grid.RunBot.UserAgent.IsIE ? " frame=\"box\" rules=\"all\"" : string.Empty), 
                        tableStyle ) );
                }
            }
        }

        /// <summary>
        /// Closes what FieldCaptionsStart opened and always closes the row. When the grid has a
        /// height outside design mode, it first adds a cell in the scrollbar column, filled with
        /// intersection rows. top is true for the header and false for the footer.
        /// </summary>
        protected virtual void FieldCaptionsEnd(bool top)
        {
            this.o.WriteRaw("</table></div></td>");

            #region Scrollbar Intersections
            // table setup
            string intersectionContent = "<table border=\"0\" " +
                "cellpadding=\"0\" cellspacing=\"0\" " +
                "style=\"width:100%;height:100%\">";

            // The header's or footer's own intersection row is added only when that header or
            // footer is shown. For the header this row comes before the behavior rows; for the
            // footer the behavior rows come first. Example: a shown footer with one behavior row
            // gives the behavior row, then the footer row.
            string intersections = "";

            // handle scrollbar intersections by the header or footer
            if ((top && Grid.ShowHeader) || 
                (!top && Grid.ShowFooter)      )
            intersections +=
                string.Format(
                    "<tr><td class=\"{0}\">&nbsp;</td></tr>",
                    _grid.RunBot.StyleBot.GetStyleClassString((top) ? 2 : 4) + " " +
                    _grid.RunBot.StyleBot.GetStyleClassString((top) ? 8 : 9));

            // handle all the behaviors
            if (top)
            {
                intersections += GetVSIntersectionsHTML(_grid.Behaviors, top);
            }
            else  // we need to put the row at the beginning of collection for the bottom row
            {
                intersections = GetVSIntersectionsHTML(_grid.Behaviors, top) + intersections;
            }

            // When there are no rows, the table wrapper is dropped entirely, and the cell below
            // carries the style classes itself.
            if (intersections.Length > 0)
                intersectionContent += intersections + "</table>";
            else
                intersectionContent = "";

            #endregion //table setup

            if (!this.Grid.HeightOfControl.IsEmpty && !this._designMode)
            {
                this.o.WriteRaw(string.Format(
                    "<td {0}{1} style=\"margin:0px;padding:0px;display:none;\">{2}</td>",
                    this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, "vsb"),
                    (intersectionContent.Length == 0) ? string.Format(" class=\"{0}\"",
                    _grid.RunBot.StyleBot.GetStyleClassString((top) ? 2 : 4) + " " +
                    _grid.RunBot.StyleBot.GetStyleClassString((top) ? 8 : 9)) : string.Empty,
                    intersectionContent));
            }

            this.o.WriteRaw("</tr>");
        }

        /// <summary>
        /// Collects intersection rows from behaviors depth first. A behavior that implements
        /// IScrollbarIntersection and reports an intersection for the requested side adds the HTML
        /// it reads. When that HTML is null or empty, it adds a default one-cell row with that
        /// side's CSS class instead. A behavior that is also a container has its child behaviors
        /// searched only while it is enabled, but its own intersection is checked regardless of
        /// Enabled.
        /// </summary>
        private string GetVSIntersectionsHTML(GridBehaviorCollection behaviors, bool top)
        {
            // loop through the items in the GridBehaviorCollection to see if they implement 
            // the IScrollbarIntersection interface.  
            // Build a string of the HTML containing all the new intersections
            StringBuilder intersections = new StringBuilder();

            foreach (GridBehavior item in behaviors)
            {
                IScrollbarIntersection sbi = item as IScrollbarIntersection;
                if (sbi != null)
                {
                    if (top && sbi.HasTopScrollbarIntersection)
                    {
                        // check to see if they are using the default
                        // and if it is empty, grab the CSS from the 
                        // element's specified class and use it instead
                        string newString = sbi.TopIntersectionHTML;
                        newString = (string.IsNullOrEmpty(newString)) ? 
                            string.Format(
                            "<tr><td class=\"{0}\">&nbsp;</td></tr>",
                            sbi.TopScrollbarIntersectionCss) :
                            newString;
                        intersections.Append(newString); 
                    }
                    else if (!top && sbi.HasBottomScrollbarIntersection)
                    {
                        // check to see if they are using the default
                        // and if it is empty, grab the CSS from the 
                        // element's specified class and use it instead
                        string newString = sbi.TopIntersectionHTML;
                        newString = (string.IsNullOrEmpty(newString)) ?
                            string.Format(
                            "<tr><td class=\"{0}\">&nbsp;</td></tr>",
                            sbi.BottomScrollbarIntersectionCss) :
                            newString;
                        intersections.Append(newString);
                    }
                }

                // recursively check the subbehaviors
                IGridBehaviorContainer gbc = item as IGridBehaviorContainer;
                if (item.Enabled && gbc != null)
                {
                    intersections.Append(GetVSIntersectionsHTML(gbc.Behaviors, top));
                }
            }

            return intersections.ToString();
        }


        /// <summary>
        /// Parameterless callback type that HeaderMatch and FooterMatch use to pass their caption
        /// event calls into FieldCaptions.
        /// </summary>
        protected delegate void FireEventMethod();


        /// <summary>
        /// Writes the caption row: the before callback's output, one cell per Caption through the
        /// Caption template, then the after callback's output. The callbacks run while the
        /// stylesheet is being generated, so what they write becomes XSLT in the stylesheet, not
        /// page output.
        /// </summary>
        protected virtual void FieldCaptions(string clientId,
            FireEventMethod beforeCaptionEvent, FireEventMethod afterCaptionEvent)
        {
            this.o.WriteRaw(string.Format("<tr {0} >",
                this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, "columnHeaderRow")));
            {

                beforeCaptionEvent.Invoke(); 

                // for each caption
                this.o.WriteStartElement("apply-templates", XMLNS);
                this.o.WriteAttributeString("select", "Caption");
                this.o.WriteEndElement();

                afterCaptionEvent.Invoke();
            }
            this.o.WriteRaw("</tr>");
        }

        /// <summary>
        /// Each Caption becomes a th whose client address, index, key, class and style are
        /// attribute value templates read from the Caption element. Pre-text, text and post-text
        /// are output with escaping disabled, so HTML in those values reaches the page as markup.
        /// </summary>
        protected virtual void CaptionMatch()
        {
            // caption match
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "Caption");
            {
                this.o.WriteRaw(string.Format(
                    "<th {0} class=\"{1}\" style=\"{2}\">",
                    this.Grid.RunBot.GetXAttributeString(
                        ClientAttributeAddress, "{@adr}",
                        ClientAttributeIndex, "{@index}",
                        ClientAttributeKey, "{@key}")
                        ,"{@class}"
                        , "{@style}"
                    ));

                // pre-text
                this.o.WriteStartElement("value-of", XMLNS);
                this.o.WriteAttributeString("disable-output-escaping", "yes");
                this.o.WriteAttributeString("select", "@preText");
                this.o.WriteEndElement();
                // text
                this.o.WriteStartElement("value-of", XMLNS);
                this.o.WriteAttributeString("disable-output-escaping", "yes");
                this.o.WriteAttributeString("select", ".");
                this.o.WriteEndElement();
                // post-text
                this.o.WriteStartElement("value-of", XMLNS);
                this.o.WriteAttributeString("disable-output-escaping", "yes");
                this.o.WriteAttributeString("select", "@postText");
                this.o.WriteEndElement();

                this.o.WriteRaw("</th>");
            }
            this.o.WriteEndElement();
        }
        #endregion // FieldCaptions

        #region ToolRowMatch
        protected virtual void ToolRowMatch()
        {

        }
        #endregion // ToolRowMatch

        #region vscrollbar
        /// <summary>
        /// Adds the scrollbar cell to the data row only when the grid has a height outside design
        /// mode, matching the second col of the colgroup. A behavior that returns true from the
        /// rendering event supplies the content through the HTML writer. Otherwise a div with the
        /// container's computed height, scrolling only vertically, holds a 1px-wide child.
        /// </summary>
        protected virtual void VerticalScrollbar()
        {
            if (!this.Grid.HeightOfControl.IsEmpty &&
                !_designMode)
            {
                this.o.WriteRaw(string.Format("<td {0} style=\"display:none;\">",
                    RunBot.GetXAttributeString(ClientAttributeMarker, "vsb")));

                if (!this.Grid.BehaviorEvents.OnVerticalScrollbarRendering(this.htmlWriter))
                {
                    // the vertical scrollbar is actually a div instead of a scrolling area
                    this.o.WriteRaw(string.Format("<div {0} style=\"overflow-x:hidden;overflow-y:scroll;height:{1};\"><div style=\"width:1px;\"></div></div>",
                        this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, "vScrBar"),       // 0
                        (RunBot.DesignMode)? "": this.GetComputedContainerHeight().ToString()));    // 1
                }

                this.o.WriteRaw("</td>");
            }
        }
        #endregion // vscrollbar

        #region hscrollbar
        /// <summary>
        /// Outside design mode, writes a hidden footer row whose height equals the scrollbar width,
        /// holding a div that scrolls only horizontally. When the grid has a height, the row ends
        /// with a cell in the scrollbar column so that it spans both columns. A behavior that
        /// returns true from the rendering event replaces the default div.
        /// </summary>
        protected virtual void HorizontalScrollbar()
        {
            if (!this._designMode)
            {
                this.o.WriteRaw(string.Format("<tr {0} style=\"height:{1};display:none;\"><td>",
                    this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, "hScrHeight"), this.Grid.GetScrollbarWidth().ToString()));

                if ( !this.Grid.BehaviorEvents.OnHorizontalScrollbarRendering( this.htmlWriter ) )
                {
                    // the horizontal scrollbar is actually a div instead of a scrolling area
                    this.o.WriteRaw(string.Format("<div {0} style=\"overflow-x:scroll;overflow-y:hidden;width:100%;height:{1};\"><div style=\"height:1px;\"></div></div>",
                        this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, "hScrBar") ,this.Grid.GetScrollbarWidth().ToString()));
                }

                this.o.WriteRaw(string.Format("</td>{0}</tr>",
                    (!this.Grid.HeightOfControl.IsEmpty && !this._designMode) ?
                    string.Format("<td {0} class=\"{1}\" style=\"margin:0px;padding:0px;display:none;\"></td>",
                    this.RunBot.GetXAttributeString(ClientAttributeMarker, "vsb"), 
                    Grid.RunBot.StyleBot.GetStyleClassString(7)) :
                        string.Empty));
            }
        }
        #endregion // hscrollbar

        #endregion Helper generation methods

        #region Rows

        /// <summary>
        /// Chooses between the empty-rows template and the Records template when the stylesheet is
        /// generated, not during the transform. With an empty-rows template and zero records, the
        /// template control is rendered to a string and written raw into a full-size nested table;
        /// otherwise an apply-templates for Records is written. The raw markup becomes part of the
        /// stylesheet, so it has to be well-formed XML for the stylesheet to load.
        /// </summary>
        private void Records()
        {
            bool isEmptyRowsRendered = this.Grid.HasEmptyRowsTemplate &&
                ( this.Grid.Records.Count == 0 );



            if ( isEmptyRowsRendered )
            {

                StringBuilder emptyrows = null;
                StringWriter sr_emptyrows = null;
                HtmlTextWriter erwriter = null;

                emptyrows = new StringBuilder(2048);
                sr_emptyrows  = new StringWriter(emptyrows);
                erwriter = new HtmlTextWriter(sr_emptyrows);

                this.Grid.EmptyRowsTemplateContainer.RenderControl(erwriter);
                // Flush moves the HTML writer's output into the StringBuilder before its text is
                // read below.
                erwriter.Flush();

                this.o.WriteRaw(string.Format("<tr><td><table style=\"width:100%;height:100%; \"><tr><td>{0}</td></tr></table></td></tr>",emptyrows.ToString()));

            }
            else
            {
                //TM 01/12/2005 - WE should always add the tbody id to the records
                // < xsl:apply-templates select="Records"/>
                this.o.WriteStartElement("apply-templates", XMLNS);
                this.o.WriteAttributeString("select", "Records");
                this.o.WriteEndElement();
            }
        }



        /// <summary>
        /// Writes the templates that both generators use: Records, Record, Items and Item. The
        /// content-trail literal node template is added too when a behavior handles content-trail
        /// rendering; ContentTrail applies that mode under the same flag.
        /// </summary>
        private void RecordMatchContent()
        {
            this.RecordsMatch();
            this.RecordMatch();
            this.ItemsMatch();
            this.ItemMatch();

            if ( this.Grid.BehaviorEvents.ContentTrailRenderHandled )
                this.LiteralNodeMatch();
        }

        #region RecordsMatch
        /// <summary>
        /// Each Records element becomes a tbody with the rows client marker and the no-walk
        /// attribute set to 1. The tbody takes its class from the Records element and wraps one row
        /// per Record.
        /// </summary>
        protected virtual void RecordsMatch()
        {
            // < xsl:template match="Records"> 
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "Records");

            // TM 01/12/2005
            // Prior to a fix, HtmlTextWriterTag.Tbody was 
            // outpuing an id to the tbody element.  After that fix
            // it no longer output the id, but we need that id on the client

            this.o.WriteRaw(string.Format("<tbody {0} class=\"{1}\">",
                this.Grid.RunBot.GetXAttributeString(ClientAttributeMarker, "rows", ClientAttributeNoWalk, "1"),
                "{@class}"));

            this.o.WriteStartElement("apply-templates", XMLNS);
            this.o.WriteAttributeString("select", "Record");
            this.o.WriteEndElement();

            this.o.WriteRaw("</tbody>");
            
            this.o.WriteEndElement();
        }
        #endregion // RecordsMatch

        #region RecordMatch
        /// <summary>
        /// Each Record becomes a tr whose address, data key and tag are attribute value templates.
        /// Class and style are added with xsl:attribute inside xsl:if tests, so a Record without
        /// them gets no empty attribute. The behavior hooks write their XSLT inside the row, before
        /// and after the cells.
        /// </summary>
        protected virtual void RecordMatch()
        {
            // <xsl:template match="Record">
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "Record");

            this.o.WriteRaw(
                string.Format("<tr {0}",
                    this.Grid.RunBot.GetXAttributeString(
                        ClientAttributeAddress, "{@adr}",
                        ClientAttributeKey, "{@dataKey}",
                        "tag", "{@tag}")));

            #region odd-even & row classes
            // The start tag is closed here as plain text. The xsl:attribute elements that follow
            // still attach to this tr, because the stylesheet parser reads the raw tag as a
            // literal result element, and XSLT accepts attributes only before any child content.
            this.o.WriteRaw(">");

            // always write the classname
            // behaviors may change it
            this.o.WriteStartElement("if", XMLNS);
            this.o.WriteAttributeString("test", "@class");
            {
                this.o.WriteStartElement("attribute", XMLNS);
                this.o.WriteAttributeString("name", "class");
                {
                    this.o.WriteStartElement("value-of", XMLNS);
                    this.o.WriteAttributeString("select", "@class");
                    this.o.WriteEndElement();
                }
                this.o.WriteEndElement();
            }
            // End if
            this.o.WriteEndElement();
            #endregion // odd-even & row classes

            #region item styles

            this.o.WriteStartElement("if", XMLNS);
            this.o.WriteAttributeString("test", "@style");
            {
                this.o.WriteStartElement("attribute", XMLNS);
                this.o.WriteAttributeString("name", "style");
                {
                    this.o.WriteStartElement("value-of", XMLNS);
                    this.o.WriteAttributeString("select", "@style");
                    this.o.WriteEndElement();
                }
                this.o.WriteEndElement();
            }
            // End if
            this.o.WriteEndElement();

            #endregion // item styles

            this.Grid.BehaviorEvents.OnBeforeRecordItemsXslRender(this.o, string.Empty);

            // Items
            // < xsl:apply-templates select= "Items"/> 
            this.o.WriteStartElement("apply-templates", XMLNS);
            this.o.WriteAttributeString("select", "Items");
            this.o.WriteEndElement();

            this.Grid.BehaviorEvents.OnAfterRecordItemsXslRender(this.o);


            this.o.WriteRaw("</tr>");
            // End of template tag.
            this.o.WriteEndElement();
        }
        #endregion // RecordMatch

        #region Fields
        #region FieldsMatch
        /// <summary>
        /// Items passes through to its Item children and emits no markup of its own.
        /// </summary>
        protected virtual void ItemsMatch()
        {
            // < xsl:template match="Items">
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "Items");

            // <xsl:apply-templates select= "Item"/>
            this.o.WriteStartElement("apply-templates", XMLNS);
            this.o.WriteAttributeString("select", "Item");
            this.o.WriteEndElement();


            // End template
            this.o.WriteEndElement();
        }
        #endregion // FieldsMatch

        #region FieldMatch
        /// <summary>
        /// Each Item becomes a td with optional class, style and id copied from the Item element's
        /// attributes. The Item's text follows with escaping disabled, so cell content written as
        /// HTML reaches the page as markup. The xsl:attribute blocks come before the value-of
        /// because attributes cannot be added after content.
        /// </summary>
        protected virtual void ItemMatch()
        {
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "Item");

            this.o.WriteRaw("<td>");

            // decorations

            #region item classes

            this.o.WriteStartElement("if", XMLNS);
            this.o.WriteAttributeString("test", "@class");
            {
                this.o.WriteStartElement("attribute", XMLNS);
                this.o.WriteAttributeString("name", "class");
                {
                    this.o.WriteStartElement("value-of", XMLNS);
                    this.o.WriteAttributeString("select", "@class");
                    this.o.WriteEndElement();
                }
                this.o.WriteEndElement();
            }
            // End if
            this.o.WriteEndElement();

            #endregion // item classes

            #region item styles

            this.o.WriteStartElement("if", XMLNS);
            this.o.WriteAttributeString("test", "@style");
            {
                this.o.WriteStartElement("attribute", XMLNS);
                this.o.WriteAttributeString("name", "style");
                {
                    this.o.WriteStartElement("value-of", XMLNS);
                    this.o.WriteAttributeString("select", "@style");
                    this.o.WriteEndElement();
                }
                this.o.WriteEndElement();
            }
            // End if
            this.o.WriteEndElement();

            #endregion // item styles

            #region item ids

            this.o.WriteStartElement("if", XMLNS);
            this.o.WriteAttributeString("test", "@id");
            {
                this.o.WriteStartElement("attribute", XMLNS);
                this.o.WriteAttributeString("name", "id");
                {
                    this.o.WriteStartElement("value-of", XMLNS);
                    this.o.WriteAttributeString("select", "@id");
                    this.o.WriteEndElement();
                }
                this.o.WriteEndElement();
            }
            // End if
            this.o.WriteEndElement();

            #endregion // item ids

            //<value of=".">
            this.o.WriteStartElement("value-of", XMLNS);
            this.o.WriteAttributeString("select", ".");
            this.o.WriteAttributeString("disable-output-escaping", "yes");
            // End value tag
            this.o.WriteEndElement();

            this.o.WriteRaw("</td>");

            // End template
            this.o.WriteEndElement();
        }
        #endregion // FieldMatch
        #endregion // Fields
        #endregion // Rows





        /// <summary>
        /// These four methods match FireEventMethod, so HeaderMatch and FooterMatch can pass the
        /// header and footer caption events into FieldCaptions. Each one hands the behaviors the
        /// stylesheet's XML writer.
        /// </summary>
        private void FireBeforeHeaderCaptionsRenderEvent()
        {
            Grid.BehaviorEvents.OnBeforeHeaderCaptionsXslRender(this.o);
        }

        private void FireAfterHeaderCaptionsRenderEvent()
        {
            Grid.BehaviorEvents.OnAfterHeaderCaptionsXslRender(this.o);
        }

        private void FireBeforeFooterCaptionsRenderEvent()
        {
            Grid.BehaviorEvents.OnBeforeFooterCaptionsXslRender(this.o);
        }

        private void FireAfterFooterCaptionsRenderEvent()
        {
            Grid.BehaviorEvents.OnAfterFooterCaptionsXslRender(this.o);
        }

        #region BeforeContent
        /// <summary>
        /// Writes a row with the behaviors' before-content output only when a behavior handles that
        /// event. The cell spans two columns when the grid has a height outside design mode,
        /// because the table then has a scrollbar column.
        /// </summary>
        protected virtual void BeforeContent()
        {
            if ( this.Grid.BehaviorEvents.BeforeContentRenderHandled )
            {
                this.o.WriteRaw("<tr>");
                this.o.WriteRaw(string.Format("<td{0} style=\"vertical-align:top;\">",
                    (!this.Grid.HeightOfControl.IsEmpty && !_designMode) ? " colspan=\"2\"" : string.Empty ) );

                this.Grid.BehaviorEvents.OnBeforeContentRender( this.htmlWriter );

                this.o.WriteRaw("</td></tr>");
            }
        }
        #endregion // BeforeContent

        #region AfterContent
        /// <summary>
        /// Uses the same row layout as BeforeContent, aligned to the bottom; in design mode the
        /// cell also gets height:1%.
        /// </summary>
        protected virtual void AfterContent()
        {

            if ( this.Grid.BehaviorEvents.AfterContentRenderHandled )
            {
                this.o.WriteRaw("<tr>");
                this.o.WriteRaw(string.Format("<td{0} style=\"vertical-align:bottom;{1}\">",
                    (!this.Grid.HeightOfControl.IsEmpty && !_designMode) ? " colspan=\"2\"" : string.Empty,
                    ( _designMode ) ? "height:1%;" : string.Empty ) );

                this.Grid.BehaviorEvents.OnAfterContentRender( this.htmlWriter );

                this.o.WriteRaw("</td></tr>");
            }
        }
        #endregion // AfterContent

        #region BeforeGrid
        /// <summary>
        /// Applies LiteralNode elements in BeforeGrid mode ahead of the outer div, under the same
        /// flag that made Frame write the matching template.
        /// </summary>
        protected virtual void BeforeGrid()
        {
            if ( this.Grid.BehaviorEvents.BeforeGridRenderHandled )
            {
                this.o.WriteStartElement("apply-templates", XMLNS);
                this.o.WriteAttributeString("select", "LiteralNode");
                this.o.WriteAttributeString("mode", "BeforeGrid");
                this.o.WriteEndElement();
            }
        }
        #endregion // BeforeGrid

        #region BeforeGridLiteralNodeMatch
        /// <summary>
        /// The BeforeGrid-mode template outputs a LiteralNode's text unescaped only when its
        /// literalNodeType is BeforeGrid; other literal nodes reached in this mode output nothing.
        /// The mode keeps this template apart from the ContentTrail and AfterGrid templates, which
        /// match the same element name.
        /// </summary>
        protected virtual void BeforeGridLiteralNodeMatch()
        {
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "LiteralNode");
            this.o.WriteAttributeString("mode", "BeforeGrid");

            this.o.WriteStartElement("if", XMLNS);
            this.o.WriteAttributeString("test", "@literalNodeType = 'BeforeGrid'");
            this.o.WriteStartElement("value-of", XMLNS);
            this.o.WriteAttributeString("select", ".");
            this.o.WriteAttributeString("disable-output-escaping", "yes");
            this.o.WriteEndElement();
            this.o.WriteEndElement();
            this.o.WriteEndElement();
        }
        #endregion // BeforeGridLiteralNodeMatch

        #region ContentTrail
        /// <summary>
        /// Applies LiteralNode elements in ContentTrail mode inside the scrolling container, after
        /// the data table.
        /// </summary>
        protected virtual void ContentTrail()
        {
            if ( this.Grid.BehaviorEvents.ContentTrailRenderHandled )
            {
                this.o.WriteStartElement("apply-templates", XMLNS);
                this.o.WriteAttributeString("select", "LiteralNode");
                this.o.WriteAttributeString("mode", "ContentTrail");
                this.o.WriteEndElement();
            }
        }
        #endregion // ContentTrail

        #region AfterGrid
        /// <summary>
        /// Applies LiteralNode elements in AfterGrid mode after the outer div, under the same flag
        /// that made Frame write the matching template.
        /// </summary>
        protected virtual void AfterGrid()
        {
            if ( this.Grid.BehaviorEvents.AfterGridRenderHandled )
            {
                this.o.WriteStartElement("apply-templates", XMLNS);
                this.o.WriteAttributeString("select", "LiteralNode");
                this.o.WriteAttributeString("mode", "AfterGrid");
                this.o.WriteEndElement();
            }
        }
        #endregion // AfterGrid

        #region AfterGridLiteralNodeMatch
        /// <summary>
        /// Matching output is unescaped HTML placed after the outer div; a LiteralNode of any other
        /// type outputs nothing in this mode.
        /// </summary>
        protected virtual void AfterGridLiteralNodeMatch()
        {
            // <template match="LiteralNode" mode="AfterGrid">
            //  <if test="@literalNodeType = 'AfterGrid'">
            //   <value-of select= "." disable-output-escaping="yes"/>
            //  </if>
            // </template>
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "LiteralNode");
            this.o.WriteAttributeString("mode", "AfterGrid");

            this.o.WriteStartElement("if", XMLNS);
            this.o.WriteAttributeString("test", "@literalNodeType = 'AfterGrid'");
            this.o.WriteStartElement("value-of", XMLNS);
            this.o.WriteAttributeString("select", ".");
            this.o.WriteAttributeString("disable-output-escaping", "yes");
            this.o.WriteEndElement();
            this.o.WriteEndElement();
            this.o.WriteEndElement();
        }
        #endregion // AfterGridLiteralNodeMatch

        #region LiteralNodeMatch
        /// <summary>
        /// RecordMatchContent writes this template rather than Frame, so the content-trail template
        /// is present in the records-only stylesheet as well.
        /// </summary>
        protected virtual void LiteralNodeMatch()
        {
            this.o.WriteStartElement("template", XMLNS);
            this.o.WriteAttributeString("match", "LiteralNode");
            this.o.WriteAttributeString("mode", "ContentTrail");

            this.o.WriteStartElement("if", XMLNS);
            this.o.WriteAttributeString("test", "@literalNodeType = 'ContentTrail'");
            this.o.WriteStartElement("value-of", XMLNS);
            this.o.WriteAttributeString("select", ".");
            this.o.WriteAttributeString("disable-output-escaping", "yes");
            this.o.WriteEndElement();
            this.o.WriteEndElement();
            this.o.WriteEndElement();
        }
        #endregion // LiteralNodeMatch

        #endregion // Methods

        #endregion // Public Methods

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GridRenderer"/>
        /// </summary>
        public GridRenderer()
        {

        }
        #endregion // Constructors

        #region Properties

        #region Public Properties

        #region Grid
        /// <summary>
        /// Gets a reference to the <see cref="Infragistics.Web.UI.GridControls.WebDataGrid"/>.
        /// </summary>
        public virtual WebDataGrid Grid
        {
            // Returns the grid set by RenderContents or GenerateRecordsXsl; it is null until one
            // of them has run.
            get
            {
                return this._grid;
            }
        }
        #endregion // Grid
        #endregion // Public Properties

        #region Private/Internal Properties

        /// <summary>
        /// Projected inner table width from the last RenderContents call; Empty means no width was
        /// projected.
        /// </summary>
        private System.Web.UI.WebControls.Unit _innerTableWidth = System.Web.UI.WebControls.Unit.Empty;
        /// <summary>
        /// CSS width fragment such as "width:500px;", or empty. It is appended to the data table
        /// and caption table styles.
        /// </summary>
        private string _tableWidth = "";
        /// <summary>
        /// Reused by every generation call and cleared at the start of each one; 65536 is only its
        /// starting capacity.
        /// </summary>
        private System.Text.StringBuilder bufferXsl = new System.Text.StringBuilder(65536);
        #endregion //Private/Internal Properties

        #endregion // Properties

        #region Constants
        /// <summary>
        /// Names handed to RunBot.GetXAttributeString to build client attributes: idx carries a
        /// caption's index, and key carries a caption's key or a record's data key.
        /// </summary>
        public const string ClientAttributeIndex = "idx";
        public const string ClientAttributeKey = "key";
        public const string ClientAttributeText = "txt";
        public const string ClientAttributeSubMkr = "sub";
        /// <summary>
        /// Represents an entity that when set on an xml attribute of type string will be converted to its symbolic equivalent.
        /// e.g. &amp;nbsp;
        /// </summary>
        public const string XslSpace = @"&#xa0;";
        #endregion Constants

        #region Fields

    /// <summary>
    /// The XSLT namespace used by every xsl element this class writes through the XML writer. The
    /// xsl prefix comes from the stylesheet element declared in DocumentStart.
    /// </summary>
    internal const  string  XMLNS    = "http://www.w3.org/1999/XSL/Transform";

    //	File stuff
    private WebDataGrid _grid;
    /// <summary>
    /// Design-mode flag taken from the grid in RenderContents and read while the stylesheet is
    /// generated.
    /// </summary>
    private bool _designMode;

    //	Outputting stuff
    System.IO.StringWriter sw;
    /// <summary>
    /// XML writer over sw that writes all stylesheet elements and raw markup; each generation call
    /// replaces it with a new one.
    /// </summary>
    XmlTextWriter o;
    /// <summary>
    /// HTML writer over the same sw. It writes the outer div and table and is passed to the
    /// behavior rendering events.
    /// </summary>
    HtmlTextWriter htmlWriter;
    #endregion // Fields
}
}
