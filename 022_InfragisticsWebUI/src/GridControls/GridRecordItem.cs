using System;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Text;
using System.Resources;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel.Design;
using System.Web.Script.Serialization;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// When data is bound to the grid, each field of a GridRecord is represented by a separate GridRecordItem.
    /// </summary>
    public class GridRecordItem : ControlDataItem
    {
        private static string _textProp = "GRI1";
        private static string _cssClassProp = "GRI0";
        private Hashtable    _xmlAttributes;
        private XPathNavigableText _textNode;

        /// <summary>
        /// GridRecordItem constructor
        /// </summary>
        /// <param name="ownerCollection">Collection of GridRecordItem objects the item belongs to</param> 
        public GridRecordItem(GridRecordItemCollection ownerCollection) : base(ownerCollection)
        {
        }

        /// <summary>
        /// The Grid that the record belongs to
        /// </summary>
        private WebDataGrid Grid
        {
            get
            {
                return Owner.Grid as WebDataGrid;
            }
        }

        /// <summary>
        /// The Row the record belongs to
        /// </summary>
        public GridRecord Row
        {
            get
            {
                return (Owner.Record as GridRecord);
            }
        }

        /// <summary>
        /// Obsolete
        /// <seealso cref="Row"/>
        /// </summary>
        /// <remarks>
        /// Use the Row property instead.
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ControlDataRecord Record
        {
            get
            {
                return base.Record;
            }
        }

        /// <summary>
        /// Returns the associated GridField (<see cref="Column"/>)
        /// </summary>
        public GridField Column
        {
            get
            {
                return Grid.Fields[this.Index];
            }
        }

        protected internal Hashtable XmlAttributes
        {
            get
            {
                if (_xmlAttributes == null)
                    _xmlAttributes = new Hashtable(10);

                return _xmlAttributes;
            }
        }

        protected override void GenerateAttributes(Hashtable attributes)
        {
            // The base attributes are written first, so the class, style and XmlAttributes entries
            // set below replace any of the same keys it produced.
            base.GenerateAttributes(attributes);
            StringBuilder css = new StringBuilder();
            StringBuilder inlineStyle = new StringBuilder();

            if (!String.IsNullOrEmpty(this.CssClass))
            {
                css.Append(this.CssClass);
            }

            if (this.Column != null)
            {
                if (!String.IsNullOrEmpty(this.Column.CssClass))
                {
                    // The cell's own class comes first and the column's class is joined after one
                    // space, so a cell with "a" and a column with "b" renders class="a b".
                    if (css.Length > 0) { css.Append(" "); }

                    css.Append(this.Column.CssClass);
                }

                //
                // Added width to be applied inline in order to solve 
                // Changing AppearanceID at runtime doesn't set the Cell width
                // We can not change this aproach for every cell because of performance issues
                //
                var columnWidth = this.Column.Width;
                // An empty Width writes no inline style at all, leaving the cell to its CSS
                // classes.
                if (!columnWidth.IsEmpty)
                {
                    // Only the cells of the first rendered row get the width inline style
                    if (this.Row != null && this.Row.RenderIndex == 0)
                    {
                        inlineStyle.Append("width:");
                        inlineStyle.Append(this.Column.Width.ToString());
                        inlineStyle.Append(";");
                    }
                }
            }
            if (css.Length > 0)
            {
                attributes["class"] = css.ToString();
            }
            if (inlineStyle.Length > 0)
            {
                attributes["style"] = inlineStyle.ToString();
            }
            // The backing field is tested rather than the property so that a cell with no extra
            // attributes never allocates the Hashtable.
            if (_xmlAttributes != null)
            {
                foreach (object key in this.XmlAttributes.Keys)
                {
                    // These keys are copied last and therefore win over class or style values
                    // computed above; GetTextNode stores the "id" entry here.
                    attributes[key] = this.XmlAttributes[key];
                }
            }
        }

        protected override IXPathDataNavigableObject GetTextNode()
        {
            // The text node is built once and cached, so later changes to Text or Value are not
            // reflected in it after the first call.
            if (_textNode == null)
            {
                GridField Column = this.Column;
                object V = Value;
                string T = ViewState[_textProp] as string;

                // A templated cell's text is always the rendered template markup, even when Text
                // was set explicitly.
                if (HasTemplate)
                {
                    T = BaseGrid.RenderControlToString(this.TemplateContainer);
                }
                else
                {
                    if (T == null)
                    {
                        T = Column.FormatValue(V);
                    }
                }

                // DateTime columns take this branch even when formatting yields null, so the raw
                // value is still serialized into the id attribute.
                if (T != null || Column.Type.FullName == typeof(DateTime).FullName)
                {
                    if (V != null)
                    {
                        // DBNull is serialized as an empty string rather than as an object.
                        if (V == DBNull.Value)
                            V = String.Empty;

                        // Templated cells add the extra "tmpl" pair to the value attribute.
                        if (!String.IsNullOrEmpty(this.TemplateId) || this.Template != null)
                        {
                            this.XmlAttributes["id"] = this.Grid.RunBot.GetXAttributeValue("val", BaseGrid.JavaScriptSerializer.Serialize(V), "tmpl", "1");
                        }
                        else
                        {
                            this.XmlAttributes["id"] = this.Grid.RunBot.GetXAttributeValue("val", BaseGrid.JavaScriptSerializer.Serialize(V));
                        }

                        if (T == null)
                        {
                            // A DateTime falls back to the short date pattern "d" of the current
                            // culture.
                            if (V is DateTime)
                                T = ((DateTime)V).ToString("d");
                            else
                                T = V.ToString();
                        }
                    }
                }
                else
                {
                    // Booleans are lowercased, so true renders as "true" and not "True".
                    if (V is bool)
                        T = V.ToString().ToLower();
                    else if (V != null && V != DBNull.Value)
                        T = V.ToString();
                    else
                        T = String.Empty;
                }

                _textNode = new XPathNavigableText(((IXPathDataNavigableObject)this).Xml, T);
            }
            return _textNode;
        }

        /// <summary>
        /// Gets or sets the text displayed in the cell.
        /// </summary>
        [DefaultValue("")]
        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual string Text
        {
            get
            {
                // A Text set explicitly in view state wins over the value; otherwise a null Value
                // yields an empty string.
                string T = ViewState[_textProp] as string;
                if (T != null)
                    return T;
                if (Value == null)
                    return string.Empty;
                return Value.ToString();
            }
            set
            {
                ViewState[_textProp] = value;
                // Each change is reported to the owner so it can track the modified state.
                NotifyPropertyChange();
            }
        }

        /// <summary>
        /// Gets or sets the css class to be applied for each grid record item (cell).
        /// </summary>
        /// <value>Defines the css class to be applied for each grid record item (cell).</value>
        /// <remarks>
        /// Use this property to define css class for each grid record item (cell).
        /// </remarks>
        [DefaultValue("")]
        public string CssClass
        {
            get
            {
                string V = ViewState[_cssClassProp] as string;
                // An unset class reads as an empty string, never null.
                if (V == null)
                    return string.Empty;
                return V;
            }
            set
            {
                ViewState[_cssClassProp] = value;
                NotifyPropertyChange();
            }
        }
    }

    /// <summary>
    /// A collection of GridRecordItem objects
    /// </summary>
    public class GridRecordItemCollection : ControlDataItemCollection
    {
        /// <summary>
        /// GridRecordItemCollection constructor
        /// </summary>
        /// <param name="record">ControlDataRecord owner of the collection</param>
        public GridRecordItemCollection(GridRecord record) : base(record)
        {
        }

        protected override ControlDataItem CreateControlDataItem()
        {
            return new GridRecordItem(this);
        }

        public new GridRecordItem this[int index]
        {
            get
            {
                return base[index] as GridRecordItem;
            }
        }
    }
}
