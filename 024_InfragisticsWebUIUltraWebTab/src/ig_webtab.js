// Client script of UltraWebTab: the functions the pages and the rendered tab strip call.
var igtab_all = {};

function igtab_init(id, keys, selected, afterChange, postMethod)
{
	var tabs = [];
	var ut = { Id: id, Tabs: tabs, selectedIndex: selected, afterChange: afterChange, postMethod: postMethod };
	for (var i = 0; i < keys.length; i++)
	{
		var t = { index: i, Key: keys[i], getIndex: function () { return this.index; } };
		tabs[i] = t;
		if (keys[i].length > 0)
			tabs[keys[i]] = t;
	}
	ut.setSelectedTab = function (t) { if (t) igtab_selectTab(this.Id, t.index, null); };
	ut.getSelectedIndex = function () { return this.selectedIndex; };
	igtab_all[id] = ut;
	return ut;
}

function igtab_getTabById(id)
{
	return igtab_all[id] || null;
}

function igtab_selectTab(id, index, evnt)
{
	var ut = igtab_all[id];
	if (!ut)
		return;
	var old = ut.selectedIndex;
	var tds = [];
	for (var i = 0; i < ut.Tabs.length; i++)
	{
		var div = document.getElementById(id + "_div" + i);
		if (div)
			div.style.display = (i == index) ? "" : "none";
	}
	ut.selectedIndex = index;
	var hidden = document.getElementById(id + "_hidden");
	if (hidden)
		hidden.value = index;
	var oEvent = { cancel: false, event: evnt };
	if (old != index && ut.afterChange && typeof (window[ut.afterChange]) == "function")
		window[ut.afterChange](ut, ut.Tabs[index], oEvent);
	if (old != index && ut.postMethod && !oEvent.cancel)
		eval(ut.postMethod + "'" + index + "')");
}
