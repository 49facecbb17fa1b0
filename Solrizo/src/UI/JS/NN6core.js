// NN6core.js: client script of the Solrizo WebMenu control for Netscape 6 and later (W3C DOM),
// embedded in Solrizo.dll as Solrizo.UI.JS.NN6core.js. The markup of MenuGroupNN6 and MenuItemNN6
// calls these functions: a sub-group opens beside the item under the mouse and closes when the mouse
// has left it (or an item is clicked); aspnm_positionMenu puts a menu at a window corner. The setting
// it reads (aspnm_hideSelectElems) is in NN6corevars.js.

var aspnm_openGroups = new Array();	// ids of the sub-groups shown, outermost first
var aspnm_closeFrom = -1;		// index in aspnm_openGroups from which a pending close hides
var aspnm_closeTimer = null;
var aspnm_showTimer = null;

function aspnm_get(id)
{
	return document.getElementById(id);
}

function aspnm_pageLeft(el)
{
	var x = 0;
	for (; el != null; el = el.offsetParent) x += el.offsetLeft;
	return x;
}

function aspnm_pageTop(el)
{
	var y = 0;
	for (; el != null; el = el.offsetParent) y += el.offsetTop;
	return y;
}

function aspnm_indexOf(id)
{
	for (var i = 0; i < aspnm_openGroups.length; i++) if (aspnm_openGroups[i] == id) return i;
	return -1;
}

// the group (table or div) that holds an item
function aspnm_groupOf(el)
{
	while (el != null && !(el.id && /_group_\d+$/.test(el.id))) el = el.parentNode;
	return el;
}

function aspnm_hideGroup(id)
{
	var group = aspnm_get(id);
	group.style.visibility = 'hidden';
	var selects = document.getElementsByTagName('select');
	for (var i = 0; i < selects.length; i++)
		if (selects[i].aspnmHiddenBy == id)
		{
			selects[i].style.visibility = '';
			selects[i].aspnmHiddenBy = null;
		}
}

// hides the sub-groups opened after the group id (all of them when id is not an open sub-group)
function aspnm_closeAfter(id)
{
	while (aspnm_openGroups.length > 0 && aspnm_openGroups[aspnm_openGroups.length - 1] != id)
	{
		aspnm_hideGroup(aspnm_openGroups[aspnm_openGroups.length - 1]);
		aspnm_openGroups.length--;
	}
}

function aspnm_closePending()
{
	aspnm_closeTimer = null;
	if (aspnm_closeFrom < 0) return;
	while (aspnm_openGroups.length > aspnm_closeFrom)
	{
		aspnm_hideGroup(aspnm_openGroups[aspnm_openGroups.length - 1]);
		aspnm_openGroups.length--;
	}
	aspnm_closeFrom = -1;
}

function aspnm_cancelClose()
{
	if (aspnm_closeTimer != null) window.clearTimeout(aspnm_closeTimer);
	aspnm_closeTimer = null;
	aspnm_closeFrom = -1;
}

// the mouse has left something: the open sub-groups from index on close after a short while
function aspnm_scheduleClose(index, delay)
{
	if (aspnm_closeFrom < 0 || index < aspnm_closeFrom) aspnm_closeFrom = index;
	if (aspnm_closeTimer != null) window.clearTimeout(aspnm_closeTimer);
	aspnm_closeTimer = window.setTimeout('aspnm_closePending()', delay > 250 ? delay : 250);
}

// the mouse is in the group id: it and the groups it was opened from stay open
function aspnm_keep(id)
{
	var k = aspnm_indexOf(id);
	if (aspnm_closeFrom < 0 || k < aspnm_closeFrom) return;
	aspnm_closeFrom = k + 1;
	if (aspnm_closeFrom >= aspnm_openGroups.length) aspnm_cancelClose();
}

function aspnm_hideSelects(group)
{
	if (!aspnm_hideSelectElems) return;
	var left = aspnm_pageLeft(group), top = aspnm_pageTop(group);
	var selects = document.getElementsByTagName('select');
	for (var i = 0; i < selects.length; i++)
	{
		var s = selects[i], x = aspnm_pageLeft(s), y = aspnm_pageTop(s);
		if (s.style.visibility != 'hidden' && x < left + group.offsetWidth && left < x + s.offsetWidth && y < top + group.offsetHeight && top < y + s.offsetHeight)
		{
			s.style.visibility = 'hidden';
			s.aspnmHiddenBy = group.id;
		}
	}
}

// places the group beside the item: belowleft, belowright, aboveleft, aboveright, rightdown, rightup,
// leftdown or leftup (where it opens, then which way it runs), moved by the offsets
function aspnm_showGroup(itemId, groupId, direction, offsetX, offsetY)
{
	aspnm_showTimer = null;
	var item = aspnm_get(itemId), group = aspnm_get(groupId);
	var x = aspnm_pageLeft(item), y = aspnm_pageTop(item);
	if (direction.indexOf('below') == 0 || direction.indexOf('above') == 0)
	{
		y = (direction.indexOf('below') == 0) ? y + item.offsetHeight : y - group.offsetHeight;
		if (direction.indexOf('right') > 0) x = x + item.offsetWidth - group.offsetWidth;
	}
	else
	{
		x = (direction.indexOf('left') == 0) ? x - group.offsetWidth : x + item.offsetWidth;
		if (direction.indexOf('up') > 0) y = y + item.offsetHeight - group.offsetHeight;
	}
	var container = group.offsetParent;
	if (container != null && container != document.body)
	{
		x -= aspnm_pageLeft(container);
		y -= aspnm_pageTop(container);
	}
	group.style.left = (x + offsetX) + 'px';
	group.style.top = (y + offsetY) + 'px';
	aspnm_openGroups[aspnm_openGroups.length] = groupId;
	aspnm_hideSelects(group);
	group.style.visibility = 'visible';
}

function aspnm_itemMsOver(itemId, groupId, direction, offsetX, offsetY, delay)
{
	var parent = aspnm_groupOf(aspnm_get(itemId));
	aspnm_cancelClose();
	if (aspnm_showTimer != null) window.clearTimeout(aspnm_showTimer);
	aspnm_showTimer = null;
	if (aspnm_indexOf(groupId) >= 0)
	{
		aspnm_closeAfter(groupId);
		return;
	}
	aspnm_closeAfter(parent == null ? null : parent.id);
	if (delay > 0)
		aspnm_showTimer = window.setTimeout("aspnm_showGroup('" + itemId + "', '" + groupId + "', '" + direction + "', " + offsetX + ", " + offsetY + ")", delay);
	else
		aspnm_showGroup(itemId, groupId, direction, offsetX, offsetY);
}

function aspnm_itemMsOut(itemId, parentGroupId, groupId, delay, e)
{
	if (aspnm_showTimer != null) window.clearTimeout(aspnm_showTimer);
	aspnm_showTimer = null;
	if (aspnm_indexOf(groupId) >= 0) aspnm_scheduleClose(aspnm_indexOf(groupId), delay);
}

function aspnm_groupMsOver(groupId)
{
	aspnm_keep(groupId);
}

// the mouse has left a group: everything closes unless it goes on to the item or group this one
// was opened from (their own handlers keep those open)
function aspnm_groupMsOut(groupId, parentItemId, parentGroupId, delay, e)
{
	if (aspnm_openGroups.length > 0) aspnm_scheduleClose(0, delay);
}

function aspnm_hideAllGroups()
{
	if (aspnm_showTimer != null) window.clearTimeout(aspnm_showTimer);
	aspnm_showTimer = null;
	aspnm_cancelClose();
	aspnm_closeAfter(null);
}

// puts a menu at a corner of the window (topleft, topmiddle, topright, bottomleft, bottommiddle,
// bottomright), the offsets away from it; sized is the element measured, the menu itself by default
function aspnm_positionMenu(menu, alignment, offsetX, offsetY, sized)
{
	var width = document.documentElement.clientWidth > 0 ? document.documentElement.clientWidth : window.innerWidth;
	if (sized == null) sized = menu;
	var x = window.pageXOffset + offsetX, y = window.pageYOffset + offsetY;
	if (alignment.indexOf('right') > 0) x = window.pageXOffset + width - sized.offsetWidth - offsetX;
	if (alignment.indexOf('middle') > 0) x = window.pageXOffset + Math.round((width - sized.offsetWidth) / 2) + offsetX;
	if (alignment.indexOf('bottom') == 0) y = window.pageYOffset + window.innerHeight - sized.offsetHeight - offsetY;
	menu.style.left = x + 'px';
	menu.style.top = y + 'px';
}
