// IE4corevars.js: settings of the WebMenu client script for Internet Explorer (IE4core.js), embedded
// in Solrizo.dll as Solrizo.UI.JS.IE4corevars.js. WebMenu rewrites these lines from its properties
// HideSelectElements, ShadowEnabled, ShadowColor and ShadowOffset, so their text must stay as it is.
var aspnm_hideSelectElems = true;
var aspnm_shadowEnabled = false;
var aspnm_shadowColor = '#777777';
var aspnm_shadowOffest = 4;
