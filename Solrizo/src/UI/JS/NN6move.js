// NN6move.js: lets the user drag a WebMenu by its grip items (ItemType="grip") in Netscape 6 and
// later, embedded in Solrizo.dll as Solrizo.UI.JS.NN6move.js; needs NN6core.js. The grip calls
// aspnm_startDragging(menu id, event) on mouse down and aspnm_stopDragging(event) on mouse up. WebMenu
// writes true or false in the first line below: a floating menu then floats where it was dropped.
var aspnm_moveFloating = _is_floating_menu_;
var aspnm_dragMenu = null;
var aspnm_dragX = 0, aspnm_dragY = 0;

function aspnm_startDragging(menuId, e)
{
	aspnm_hideAllGroups();
	aspnm_dragMenu = aspnm_get(menuId);
	aspnm_dragX = e.clientX - aspnm_dragMenu.offsetLeft;
	aspnm_dragY = e.clientY - aspnm_dragMenu.offsetTop;
	document.addEventListener('mousemove', aspnm_drag, true);
	document.addEventListener('mouseup', aspnm_stopDragging, true);
	e.preventDefault();
}

function aspnm_drag(e)
{
	aspnm_dragMenu.style.left = (e.clientX - aspnm_dragX) + 'px';
	aspnm_dragMenu.style.top = (e.clientY - aspnm_dragY) + 'px';
	e.preventDefault();
}

function aspnm_stopDragging(e)
{
	if (aspnm_dragMenu == null) return;
	document.removeEventListener('mousemove', aspnm_drag, true);
	document.removeEventListener('mouseup', aspnm_stopDragging, true);
	if (aspnm_moveFloating)
	{
		aspnm_floatAlign = 'topleft';
		aspnm_floatX = aspnm_dragMenu.offsetLeft - window.pageXOffset;
		aspnm_floatY = aspnm_dragMenu.offsetTop - window.pageYOffset;
	}
	aspnm_dragMenu = null;
}
