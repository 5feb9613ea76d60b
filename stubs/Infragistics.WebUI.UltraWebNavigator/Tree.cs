// Stand-in for the UltraWebTree of Infragistics.WebUI.UltraWebNavigator that the web app (039
// CompanyHierarchy, AuthorizationRoutesTree) fills by code or binds to a DataSet through Levels:
// nested lists with expand/collapse images; with AutoPostBack a node click posts back and raises
// NodeClicked. Only the members the pages call.
namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Globalization;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;

	/// <summary>The nodes of a tree or of a node.</summary>
	public class Nodes : CollectionBase
	{
		public Node this[int index] { get { return (Node)this.InnerList[index]; } }
		public int Add(Node node) { return this.InnerList.Add(node); }
		public Node Add(string text) { Node n = new Node(); n.Text = text; this.InnerList.Add(n); return n; }
	}

	/// <summary>A node of the tree.</summary>
	public class Node
	{
		private Nodes nodes = new Nodes();
		private string text = string.Empty;
		private object tag;
		private bool expanded;
		private string targetUrl = string.Empty;

		public string Text { get { return this.text; } set { this.text = value == null ? string.Empty : value; } }
		public object Tag { get { return this.tag; } set { this.tag = value; } }
		public bool Expanded { get { return this.expanded; } set { this.expanded = value; } }
		public string TargetUrl { get { return this.targetUrl; } set { this.targetUrl = value == null ? string.Empty : value; } }
		public Nodes Nodes { get { return this.nodes; } }
	}

	/// <summary>How one level of the tree is bound: the column shown and the relation to the next level.</summary>
	public class Level
	{
		private string columnName = string.Empty, relationName = string.Empty;
		public string ColumnName { get { return this.columnName; } set { this.columnName = value == null ? string.Empty : value; } }
		public string RelationName { get { return this.relationName; } set { this.relationName = value == null ? string.Empty : value; } }
	}

	/// <summary>The levels of a bound tree (made on first use).</summary>
	public class Levels
	{
		private ArrayList list = new ArrayList();
		public int Count { get { return this.list.Count; } }
		public Level this[int index]
		{
			get
			{
				while (index >= this.list.Count)
					this.list.Add(new Level());
				return (Level)this.list[index];
			}
		}
	}

	/// <summary>Data of a node click.</summary>
	public class WebTreeNodeEventArgs : EventArgs
	{
		private Node node;
		public WebTreeNodeEventArgs(Node node) { this.node = node; }
		public Node Node { get { return this.node; } }
	}

	public delegate void NodeClickedEventHandler(object sender, WebTreeNodeEventArgs e);

	/// <summary>A tree of nodes.</summary>
	[ToolboxData("<{0}:UltraWebTree runat=server></{0}:UltraWebTree>"), ParseChildren(true), PersistChildren(false)]
	public class UltraWebTree : WebControl, IPostBackEventHandler
	{
		private Nodes nodes = new Nodes();
		private Levels levels = new Levels();
		private object dataSource;

		public UltraWebTree() : base(HtmlTextWriterTag.Div) { }

		public event NodeClickedEventHandler NodeClicked;

		private object Get(string key, object def) { object o = this.ViewState[key]; return o == null ? def : o; }

		public Nodes Nodes { get { return this.nodes; } }
		public Levels Levels { get { return this.levels; } }
		[Browsable(false)] public object DataSource { get { return this.dataSource; } set { this.dataSource = value; } }
		public string DataMember { get { return (string)Get("DataMember", string.Empty); } set { this.ViewState["DataMember"] = value; } }
		public string ImageDirectory { get { return (string)Get("ImageDirectory", string.Empty); } set { this.ViewState["ImageDirectory"] = value; } }
		public string ExpandImage { get { return (string)Get("ExpandImage", string.Empty); } set { this.ViewState["ExpandImage"] = value; } }
		public string CollapseImage { get { return (string)Get("CollapseImage", string.Empty); } set { this.ViewState["CollapseImage"] = value; } }
		public bool Editable { get { return (bool)Get("Editable", false); } set { this.ViewState["Editable"] = value; } }
		public bool AutoPostBack { get { return (bool)Get("AutoPostBack", false); } set { this.ViewState["AutoPostBack"] = value; } }
		public Cursors Cursor { get { return (Cursors)Get("Cursor", Cursors.NotSet); } set { this.ViewState["Cursor"] = value; } }

		/// <summary>Makes the nodes from DataSource: the rows of DataMember's table, then through each level's relation.</summary>
		public override void DataBind()
		{
			base.DataBind();
			DataTable table = null;
			DataSet ds = this.dataSource as DataSet;
			if (ds != null)
				table = this.DataMember.Length > 0 && ds.Tables.Contains(this.DataMember) ? ds.Tables[this.DataMember] : (ds.Tables.Count > 0 ? ds.Tables[0] : null);
			else
				table = this.dataSource as DataTable;
			if (table == null)
				return;
			this.nodes.Clear();
			foreach (DataRow row in table.Rows)
				this.nodes.Add(this.MakeNode(row, 0));
		}

		private Node MakeNode(DataRow row, int level)
		{
			Level l = this.levels[level];
			Node n = new Node();
			n.Text = l.ColumnName.Length > 0 && row.Table.Columns.Contains(l.ColumnName) ? Convert.ToString(row[l.ColumnName], CultureInfo.CurrentCulture) : Convert.ToString(row[0], CultureInfo.CurrentCulture);
			n.Tag = row;
			if (l.RelationName.Length > 0 && row.Table.ChildRelations.Contains(l.RelationName))
				foreach (DataRow child in row.GetChildRows(l.RelationName))
					n.Nodes.Add(this.MakeNode(child, level + 1));
			return n;
		}

		private string Image(string url)
		{
			if (url == null || url.Length == 0)
				return string.Empty;
			if (url.StartsWith("~") || url.StartsWith("/") || url.IndexOf(':') > 0)
				return Infragistics.WebUI.Shared.Util.ClientScript.ResolveUrl(url, this);
			return Infragistics.WebUI.Shared.Util.ClientScript.ResolveImageDirectory(this.ImageDirectory, this) + url;
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			this.RenderNodes(writer, this.nodes, this.ClientID + "_", true);
		}

		private void RenderNodes(HtmlTextWriter writer, Nodes list, string path, bool visible)
		{
			writer.Write("<ul style=\"list-style:none;margin:0;padding-left:16px;" + (visible ? "" : "display:none;") + "\">");
			string expand = this.Image(this.ExpandImage), collapse = this.Image(this.CollapseImage);
			for (int i = 0; i < list.Count; i++)
			{
				Node n = list[i];
				string id = path + i.ToString(CultureInfo.InvariantCulture);
				writer.Write("<li id=\"" + id + "\">");
				if (n.Nodes.Count > 0)
				{
					string img = n.Expanded ? collapse : expand;
					string toggle = "var u=this.parentNode.getElementsByTagName('ul')[0];var o=u.style.display=='none';u.style.display=o?'':'none';"
						+ (expand.Length > 0 ? "this.src=o?'" + HttpUtility.JavaScriptStringEncode(collapse) + "':'" + HttpUtility.JavaScriptStringEncode(expand) + "';" : "");
					if (img.Length > 0)
						writer.Write("<img alt=\"\" src=\"" + HttpUtility.HtmlAttributeEncode(img) + "\" onclick=\"" + HttpUtility.HtmlAttributeEncode(toggle) + "\" />&nbsp;");
					else
						writer.Write("<span onclick=\"" + HttpUtility.HtmlAttributeEncode(toggle.Replace("this.src", "this.title")) + "\">+</span>&nbsp;");
				}
				writer.Write("<span");
				if (this.AutoPostBack && this.Page != null)
					writer.Write(" onclick=\"" + HttpUtility.HtmlAttributeEncode(this.Page.ClientScript.GetPostBackEventReference(this, id.Substring(this.ClientID.Length + 1))) + "\"");
				writer.Write(">" + HttpUtility.HtmlEncode(n.Text) + "</span>");
				if (n.Nodes.Count > 0)
					this.RenderNodes(writer, n.Nodes, id + "_", n.Expanded);
				writer.Write("</li>");
			}
			writer.Write("</ul>");
		}

		private static object SaveNodes(Nodes list)
		{
			object[] a = new object[list.Count];
			for (int i = 0; i < a.Length; i++)
			{
				Node n = list[i];
				object tag = n.Tag;
				if (tag != null && !(tag is string || tag.GetType().IsPrimitive || tag is DateTime || tag is decimal))
					tag = null;
				a[i] = new object[] { n.Text, tag, n.Expanded, n.TargetUrl, n.Nodes.Count > 0 ? SaveNodes(n.Nodes) : null };
			}
			return a;
		}

		private static void LoadNodes(Nodes list, object[] a)
		{
			foreach (object[] s in a)
			{
				Node n = new Node();
				n.Text = (string)s[0];
				n.Tag = s[1];
				n.Expanded = (bool)s[2];
				n.TargetUrl = (string)s[3];
				if (s[4] != null)
					LoadNodes(n.Nodes, (object[])s[4]);
				list.Add(n);
			}
		}

		/// <summary>The control's state and its nodes (text, tag, expanded) so they come back on a postback.</summary>
		protected override object SaveViewState()
		{
			return new Pair(base.SaveViewState(), this.nodes.Count > 0 ? SaveNodes(this.nodes) : null);
		}

		protected override void LoadViewState(object savedState)
		{
			Pair p = savedState as Pair;
			if (p == null)
			{
				base.LoadViewState(savedState);
				return;
			}
			base.LoadViewState(p.First);
			if (p.Second != null && this.nodes.Count == 0)
				LoadNodes(this.nodes, (object[])p.Second);
		}

		/// <summary>A node was clicked: its path "i_j_k" of indexes.</summary>
		public void RaisePostBackEvent(string eventArgument)
		{
			Nodes list = this.nodes;
			Node node = null;
			foreach (string part in (eventArgument == null ? string.Empty : eventArgument).Split('_'))
			{
				int i;
				if (!int.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) || i < 0 || i >= list.Count)
					return;
				node = list[i];
				list = node.Nodes;
			}
			if (node != null && this.NodeClicked != null)
				this.NodeClicked(this, new WebTreeNodeEventArgs(node));
		}
	}
}
