// NN6float.js: keeps a WebMenu with a FloatingAlignment at its corner of the window while the page
// scrolls or the window is resized (Netscape 6 and later), embedded in Solrizo.dll as
// Solrizo.UI.JS.NN6float.js; needs NN6core.js. WebMenu fills in the menu's id, the id of its top
// group (the part measured), the corner and the offsets below. Open groups close when it moves.
var aspnm_floatMenu = _floating_menu_;
var aspnm_floatGroup = _main_group_;
var aspnm_floatAlign = _floating_alignment;
var aspnm_floatX = _floating_offsetX;
var aspnm_floatY = _floating_offsetY;

function aspnm_float()
{
	var menu = aspnm_get(aspnm_floatMenu);
	if (typeof(aspnm_dragMenu) != 'undefined' && aspnm_dragMenu != null) return;
	var left = menu.offsetLeft, top = menu.offsetTop;
	aspnm_positionMenu(menu, aspnm_floatAlign, aspnm_floatX, aspnm_floatY, aspnm_get(aspnm_floatGroup));
	if (menu.offsetLeft != left || menu.offsetTop != top) aspnm_hideAllGroups();
	menu.style.visibility = 'visible';
}

aspnm_float();
window.setInterval('aspnm_float()', 100);
