// NN6corevars.js: settings of the WebMenu client script for Netscape 6 and later (NN6core.js),
// embedded in Solrizo.dll as Solrizo.UI.JS.NN6corevars.js. WebMenu rewrites this line from its
// property HideSelectElements, so its text must stay as it is.
var aspnm_hideSelectElems = true;
