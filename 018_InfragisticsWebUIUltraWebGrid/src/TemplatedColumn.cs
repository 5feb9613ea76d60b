/*
 * A grid column that carries ASP.NET header, cell and footer templates together with the header
 * item, the list of cell items and the footer item built from them. CopyFrom first copies the base
 * column settings. Only when the source is also a TemplatedColumn does it pass on to
 * CopyTemplatesFrom, which brings over the templates and items.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// Implements a new kind of UltraGridColumn: Templated columns. 
	/// </summary>
	public class TemplatedColumn: UltraGridColumn, INamingContainer
	{
		private ITemplate headerTemplate;
		private HeaderItem headerItem;
		private ITemplate cellTemplate;
		/// <summary>
		/// Created with the column so that CopyTemplatesFrom can call Clear and Add on it without a
		/// null check, unless the setter has since stored null.
		/// </summary>
		private System.Collections.ArrayList cellItems = new System.Collections.ArrayList();
		private ITemplate footerTemplate;
		private FooterItem footerItem;

		public TemplatedColumn()
		{
		}

		public TemplatedColumn(bool bTrackViewState):base (bTrackViewState)
		{
		}

		[TemplateContainer(typeof(HeaderItem)),
		PersistenceMode(PersistenceMode.InnerProperty),
		Browsable(false)]
		public ITemplate HeaderTemplate
		{
			get { return headerTemplate; }
			set{ headerTemplate = value; }
		}

		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HeaderItem HeaderItem
		{
			get { return headerItem; }
			set{ headerItem = value; }
		}

		[TemplateContainer(typeof(CellItem)),
		PersistenceMode(PersistenceMode.InnerProperty),
		Browsable(false)]
		public ITemplate CellTemplate
		{
			get { return cellTemplate; }
			set{ cellTemplate = value; }
		}

		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Collections.ArrayList CellItems
		{
			get{ return cellItems; }
			set{ cellItems = value; }
		}

		[TemplateContainer(typeof(FooterItem)),
		PersistenceMode(PersistenceMode.InnerProperty),
		Browsable(false)]
		public ITemplate FooterTemplate
		{
			get { return footerTemplate; }
			set{ footerTemplate = value; }
		}

		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FooterItem FooterItem
		{
			get { return footerItem; }
			set{ footerItem = value; }
		}

        public override UltraGridColumn CopyFrom(UltraGridColumn source)
        {
            // Copying onto itself returns early; otherwise CopyTemplatesFrom would clear the very
            // list it then reads from, leaving no cell items.
            if ((object)source == (object)this) return this;

            base.CopyFrom(source);

            TemplatedColumn _source = source as TemplatedColumn;

            // A plain column source updates only the base settings and leaves this column's
            // templates and items as they were.
            if (_source == null) return this;

            CopyTemplatesFrom(_source);

            return this;
        }

		internal TemplatedColumn CopyTemplatesFrom(TemplatedColumn s)
		{
			// A null template in the source does not erase the one already here; a source without
			// a footer template keeps this column's footer template.
			if ( s.HeaderTemplate != null )
				HeaderTemplate = s.HeaderTemplate;
			if ( s.CellTemplate != null )
				CellTemplate = s.CellTemplate;
			if ( s.FooterTemplate != null )
				FooterTemplate =s.FooterTemplate;

			// Items, unlike templates, are assigned even when the source's are null.
			HeaderItem = s.HeaderItem;
			// The source's cell items are added to this column's own list rather than sharing its
			// list object; a source with three items leaves exactly those three here.
			CellItems.Clear();
			for (int i=0;i<s.CellItems.Count;i++)
				CellItems.Add(s.CellItems[i]);
			FooterItem = s.FooterItem;
			return this;
		}
	}
}
