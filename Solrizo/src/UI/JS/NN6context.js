// NN6context.js: opens a WebMenu with IsContextMenu at the mouse on a right click in Netscape 6 and
// later, embedded in Solrizo.dll as Solrizo.UI.JS.NN6context.js; needs NN6core.js. A menu with a
// ContextControlID adds itself to the lists below and opens over that control; without one WebMenu
// writes its id into aspnm_pageContextMenu and it opens anywhere on the page. A click elsewhere closes it.
var aspnm_contextMenus = new Array();
var aspnm_contextControls = new Array();
var aspnm_contextMenuCount = 0;
var aspnm_pageContextMenu = '_context_menu_';
var aspnm_contextShown = null;

function aspnm_inside(node, el)
{
	for (; node != null; node = node.parentNode) if (node == el) return true;
	return false;
}

function aspnm_hideContextMenu()
{
	if (aspnm_contextShown == null) return;
	aspnm_hideAllGroups();
	aspnm_contextShown.style.visibility = 'hidden';
	aspnm_contextShown = null;
}

function aspnm_showContextMenu(e)
{
	var menuId = aspnm_pageContextMenu;
	for (var i = 0; i < aspnm_contextMenuCount; i++)
	{
		var control = aspnm_get(aspnm_contextControls[i]);
		if (control != null && aspnm_inside(e.target, control)) menuId = aspnm_contextMenus[i];
	}
	aspnm_hideContextMenu();
	var menu = aspnm_get(menuId);
	if (menu == null) return;
	menu.style.left = e.pageX + 'px';
	menu.style.top = e.pageY + 'px';
	menu.style.visibility = 'visible';
	aspnm_contextShown = menu;
	e.preventDefault();
}

function aspnm_contextClick(e)
{
	if (aspnm_contextShown != null && !aspnm_inside(e.target, aspnm_contextShown)) aspnm_hideContextMenu();
}

document.addEventListener('contextmenu', aspnm_showContextMenu, false);
document.addEventListener('click', aspnm_contextClick, false);
