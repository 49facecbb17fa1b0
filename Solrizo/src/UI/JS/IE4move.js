// IE4move.js: lets the user drag a WebMenu by its grip items (ItemType="grip") in Internet Explorer,
// embedded in Solrizo.dll as Solrizo.UI.JS.IE4move.js; needs IE4core.js. The grip calls
// aspnm_startDragging(menu id) on mouse down and aspnm_stopDragging() on mouse up. WebMenu writes
// true or false in the first line below: a floating menu then floats where it was dropped.
var aspnm_moveFloating = _is_floating_menu_;
var aspnm_dragMenu = null;
var aspnm_dragX = 0, aspnm_dragY = 0;
var aspnm_oldMouseMove = null, aspnm_oldMouseUp = null;

function aspnm_startDragging(menuId)
{
	aspnm_hideAllGroups();
	aspnm_dragMenu = aspnm_get(menuId);
	aspnm_dragX = event.clientX - aspnm_dragMenu.offsetLeft;
	aspnm_dragY = event.clientY - aspnm_dragMenu.offsetTop;
	aspnm_oldMouseMove = document.onmousemove;
	aspnm_oldMouseUp = document.onmouseup;
	document.onmousemove = aspnm_drag;
	document.onmouseup = aspnm_stopDragging;
	event.returnValue = false;
	return false;
}

function aspnm_drag()
{
	aspnm_dragMenu.style.left = (event.clientX - aspnm_dragX) + 'px';
	aspnm_dragMenu.style.top = (event.clientY - aspnm_dragY) + 'px';
	event.returnValue = false;
	return false;
}

function aspnm_stopDragging()
{
	if (aspnm_dragMenu == null) return;
	document.onmousemove = aspnm_oldMouseMove;
	document.onmouseup = aspnm_oldMouseUp;
	if (aspnm_moveFloating)
	{
		var view = aspnm_view();
		aspnm_floatAlign = 'topleft';
		aspnm_floatX = aspnm_dragMenu.offsetLeft - view.scrollLeft;
		aspnm_floatY = aspnm_dragMenu.offsetTop - view.scrollTop;
	}
	aspnm_dragMenu = null;
}
