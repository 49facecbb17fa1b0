// Move.js: drag script of the Solrizo Panel control (and of Dialog, a Panel), embedded in Solrizo.dll
// as Solrizo.UI.JS.Move.js. Panel renders onclick="MM_dragLayer(its id, '', 0,0,0,0, true, false,
// -1,-1,-1,-1, false, false, 0, '', false, '')": the first click makes the panel draggable, and from
// then on it follows the mouse while the button is held down on it. Works with document.all (IE) and
// with the W3C DOM (Netscape 6 and later).
var MM_dragged = null;
var MM_dragZ = 0;
var MM_oldMouseMove = null, MM_oldMouseUp = null;

function MM_layer(id)
{
	return document.getElementById ? document.getElementById(id) : document.all[id];
}

// id: the panel; x: not used; handleLeft, handleTop, handleWidth, handleHeight: the part of the panel
// that starts a drag (a width or height of 0: all of it); toFront: raise it over the others while it
// is dragged; dropBack: put it back at its own z-index when dropped; maxUp, maxDown, maxLeft, maxRight:
// how far it may go from where the drag started (-1: no limit); targetLeft, targetTop: where it snaps
// to when dropped within tolerance pixels (false: nowhere); dropScript: run when dropped, every time
// if everyDrop, else only when it snapped; dragScript: run while it moves
function MM_dragLayer(id, x, handleLeft, handleTop, handleWidth, handleHeight, toFront, dropBack, maxUp, maxDown, maxLeft, maxRight, targetLeft, targetTop, tolerance, dropScript, everyDrop, dragScript)
{
	var layer = MM_layer(id);
	if (layer == null || layer.MM_drag != null) return;
	layer.MM_drag = new Array(handleLeft, handleTop, handleWidth, handleHeight, toFront, dropBack, maxUp, maxDown, maxLeft, maxRight, targetLeft, targetTop, tolerance, dropScript, everyDrop, dragScript);
	layer.onmousedown = MM_startDrag;
}

function MM_startDrag(e)
{
	if (!e) e = window.event;
	var d = this.MM_drag;
	var view = (document.compatMode == 'CSS1Compat') ? document.documentElement : document.body;
	var x = e.clientX - this.offsetLeft + (window.pageXOffset != null ? window.pageXOffset : view.scrollLeft);
	var y = e.clientY - this.offsetTop + (window.pageYOffset != null ? window.pageYOffset : view.scrollTop);
	if ((d[2] > 0 && (x < d[0] || x >= d[0] + d[2])) || (d[3] > 0 && (y < d[1] || y >= d[1] + d[3]))) return true;
	MM_dragged = this;
	this.MM_start = new Array(this.offsetLeft, this.offsetTop, e.clientX, e.clientY, this.style.zIndex);
	if (d[4])
	{
		var z = parseInt(this.style.zIndex);
		MM_dragZ = (isNaN(z) || z < MM_dragZ ? MM_dragZ : z) + 1;
		this.style.zIndex = MM_dragZ;
	}
	MM_oldMouseMove = document.onmousemove;
	MM_oldMouseUp = document.onmouseup;
	document.onmousemove = MM_drag;
	document.onmouseup = MM_drop;
	if (e.preventDefault) e.preventDefault();
	return false;
}

function MM_drag(e)
{
	if (!e) e = window.event;
	var layer = MM_dragged, d = layer.MM_drag, s = layer.MM_start;
	var dx = e.clientX - s[2], dy = e.clientY - s[3];
	if (d[6] >= 0 && dy < -d[6]) dy = -d[6];
	if (d[7] >= 0 && dy > d[7]) dy = d[7];
	if (d[8] >= 0 && dx < -d[8]) dx = -d[8];
	if (d[9] >= 0 && dx > d[9]) dx = d[9];
	layer.style.left = (s[0] + dx) + 'px';
	layer.style.top = (s[1] + dy) + 'px';
	if (d[15] != '') eval(d[15]);
	if (e.preventDefault) e.preventDefault();
	return false;
}

function MM_drop(e)
{
	var layer = MM_dragged, d = layer.MM_drag, snapped = false;
	document.onmousemove = MM_oldMouseMove;
	document.onmouseup = MM_oldMouseUp;
	MM_dragged = null;
	if (typeof(d[10]) == 'number' && typeof(d[11]) == 'number' && Math.abs(layer.offsetLeft - d[10]) <= d[12] && Math.abs(layer.offsetTop - d[11]) <= d[12])
	{
		layer.style.left = d[10] + 'px';
		layer.style.top = d[11] + 'px';
		snapped = true;
	}
	if (d[5]) layer.style.zIndex = layer.MM_start[4];
	if (d[13] != '' && (d[14] || snapped)) eval(d[13]);
}
