// The back-office list pages' script. On its first load a list page registers isMoreCondition(s),
// isQinUse and reSizeThisDiv; the page draws its rows when it is asked for with pageIndex (and the
// page's condition as pageCondition), which reSizeThisDiv does.
var pageCondition = "";
function isMoreCondition(condition) { pageCondition = condition; }
function isMoreConditions(condition) { pageCondition = condition; }
function isQinUse() { }
function reSizeThisDiv(message, page) {
    var query = location.search ? location.search.substring(1) + "&" : "";
    location.replace(location.pathname + "?" + query + "pageIndex=1" +
        (pageCondition && pageCondition != "0" ? "&pageCondition=" + encodeURIComponent(pageCondition) : ""));
}
