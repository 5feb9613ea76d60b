// Client script of UltraWebGrid: the functions the pages and the rendered grid call.
var igtbl_grids = {};

function igtbl_initGrid(name, keys, afterRowActivate, activeCss)
{
	var g = { Id: name, keys: keys, afterRowActivate: afterRowActivate, activeCss: activeCss, activeRow: null };
	igtbl_grids[name] = g;
	var table = document.getElementById(name + "_main");
	if (table && table.tBodies.length > 0)
	{
		var rows = table.tBodies[0].rows;
		for (var i = 0; i < rows.length; i++)
			if (rows[i].getAttribute("igact") == "1")
				g.activeRow = rows[i].id;
	}
	return g;
}

function igtbl_getGridById(name)
{
	return igtbl_grids[name] || null;
}

function igtbl_getRowById(id)
{
	var tr = document.getElementById(id);
	if (!tr)
		return null;
	var name = id.substring(0, id.lastIndexOf("_r_"));
	var g = igtbl_grids[name];
	var row = { Element: tr, Id: id, grid: g };
	row.DataKey = tr.getAttribute("igkey");
	row.getIndex = function () { return this.Element.sectionRowIndex; };
	row.getDataKey = function () { return this.Element.getAttribute("igkey"); };
	row.getCellFromKey = function (key)
	{
		if (!this.grid)
			return null;
		for (var i = 0; i < this.grid.keys.length; i++)
			if (this.grid.keys[i].toLowerCase() == String(key).toLowerCase())
				return igtbl_makeCell(this.Element.cells[i]);
		return null;
	};
	row.getCell = function (index) { return igtbl_makeCell(this.Element.cells[index]); };
	row.activate = function () { igtbl_rowClick(name, this.Id); };
	return row;
}

function igtbl_makeCell(td)
{
	if (!td)
		return null;
	return {
		Element: td,
		getValue: function () { return this.Element.getAttribute("igv"); },
		getText: function () { return this.Element.innerText || this.Element.textContent; }
	};
}

function igtbl_rowClick(name, rowId)
{
	var g = igtbl_grids[name];
	if (!g)
		return;
	if (g.activeRow && g.activeRow != rowId)
	{
		var old = document.getElementById(g.activeRow);
		if (old && old.getAttribute("igstyle") != null)
			old.style.cssText = old.getAttribute("igstyle");
	}
	var tr = document.getElementById(rowId);
	if (tr && g.activeCss)
	{
		if (tr.getAttribute("igstyle") == null)
			tr.setAttribute("igstyle", tr.style.cssText);
		tr.style.cssText = tr.getAttribute("igstyle") + ";" + g.activeCss;
	}
	g.activeRow = rowId;
	if (g.afterRowActivate && typeof (window[g.afterRowActivate]) == "function")
		window[g.afterRowActivate](name, rowId);
}

function igtbl_pageGrid(evnt, name, page)
{
	if (typeof (__doPostBack) == "function")
		__doPostBack(name.replace(/_/g, "$"), "Page:" + page);
}

function igtbl_onPagerClick(name, evnt)
{
}
