// IE4context.js: opens a WebMenu with IsContextMenu at the mouse on a right click in Internet
// Explorer, embedded in Solrizo.dll as Solrizo.UI.JS.IE4context.js; needs IE4core.js. A menu with a
// ContextControlID adds itself to the lists below and opens over that control; without one WebMenu
// writes its id into aspnm_pageContextMenu and it opens anywhere on the page. A click elsewhere closes it.
var aspnm_contextMenus = new Array();
var aspnm_contextControls = new Array();
var aspnm_contextMenuCount = 0;
var aspnm_pageContextMenu = '_context_menu_';
var aspnm_contextShown = null;

function aspnm_hideContextMenu()
{
	if (aspnm_contextShown == null) return;
	aspnm_hideAllGroups();
	aspnm_contextShown.style.visibility = 'hidden';
	aspnm_contextShown = null;
}

function aspnm_showContextMenu()
{
	var menuId = aspnm_pageContextMenu;
	for (var i = 0; i < aspnm_contextMenuCount; i++)
	{
		var control = aspnm_get(aspnm_contextControls[i]);
		if (control != null && control.contains(event.srcElement)) menuId = aspnm_contextMenus[i];
	}
	aspnm_hideContextMenu();
	var menu = aspnm_get(menuId);
	if (menu == null) return true;
	var view = aspnm_view();
	menu.style.left = (event.clientX + view.scrollLeft) + 'px';
	menu.style.top = (event.clientY + view.scrollTop) + 'px';
	menu.style.visibility = 'visible';
	aspnm_contextShown = menu;
	event.returnValue = false;
	return false;
}

function aspnm_contextClick()
{
	if (aspnm_contextShown != null && !aspnm_contextShown.contains(event.srcElement)) aspnm_hideContextMenu();
}

document.oncontextmenu = aspnm_showContextMenu;
document.onclick = aspnm_contextClick;
