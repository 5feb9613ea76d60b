// Client script of WebHtmlEditor: puts the text into the text window (an editable frame, or an
// editable div for Internet Explorer), shows the menu on a right click, runs the tab strip's and the
// menu items' actions, and copies the edited text into the posted field on submit.
var iged_cur = null;

function iged_win(id)
{
	var w = document.getElementById(id + "_tw");
	return w.tagName == "IFRAME" ? w.contentWindow.document.body : w;
}

function iged_init(id, frameHtml)
{
	var w = document.getElementById(id + "_tw"), t = w;
	if (w.tagName == "IFRAME")
	{
		t = w.contentWindow.document;
		t.open(); t.write(frameHtml); t.close();
		t.designMode = "on";
	}
	else
	{
		w.innerHTML = document.getElementById(id + "_t").value;
		w.contentEditable = "true";
	}
	var menu = document.getElementById(id + "_menu");
	t.oncontextmenu = function (e) { menu.style.display = ""; menu.style.position = "absolute"; return false; };
	document.addEventListener("click", function () { menu.style.display = "none"; });
	iged_cur = { id: id, source: false };
}

function iged_save(id)
{
	var b = iged_win(id);
	document.getElementById(id + "_t").value = iged_cur != null && iged_cur.source ? b.textContent : b.innerHTML;
}

// ChangeView: the tab strip's HTML tab (true) shows the html as text, its Design tab (false) the page;
// an item with a dialog shows the dialog (a click on it hides it).
function iged_act(act, arg)
{
	if (iged_cur == null)
		return;
	var b = iged_win(iged_cur.id);
	if (act == "ChangeView" && arg != iged_cur.source)
	{
		if (arg) b.textContent = b.innerHTML; else b.innerHTML = b.textContent;
		iged_cur.source = arg;
	}
	else if (typeof arg == "string" && arg.length > 0)
	{
		var dialog = document.getElementById(arg);
		dialog.style.display = "";
		dialog.style.visibility = "visible";
		dialog.onclick = function () { dialog.style.display = "none"; };
	}
}
