// The region lists of the back-office forms. regionLists fills the city list from the chosen provinces and the
// area list from the chosen cities, as Part.aspx gives them; a list's first "请选择" item (value 0) stays.
function regionLists(province, city, area) {
    fillOnChange(document.getElementById(province), document.getElementById(city), "PS");
    fillOnChange(document.getElementById(city), document.getElementById(area), "CY");
}
function fillOnChange(from, to, type) {
    from.addEventListener("change", function () {
        var keep = to.length && to.options[0].value == "0" ? 1 : 0;
        to.length = keep;
        for (var i = 0; i < from.options.length; i++) {
            if (!from.options[i].selected || from.options[i].value == "0") continue;
            var request = new XMLHttpRequest(), list = document.createElement("select");
            request.open("GET", "/Admin/alvedor/LogicFiles/Part.aspx?BaseCondition=PCA&RTVU=Name,Code&type=" + type + "&Tid=" + from.options[i].value, false);
            request.send();
            list.innerHTML = request.responseText.replace(/<\/?select>/g, "");
            while (list.length) to.add(list.options[0]);
        }
        to.selectedIndex = keep - 1;
        to.dispatchEvent(new Event("change"));
    });
}

// areaRules keeps a post template's area fees in hidValues as its save reads them, one rule a row of the table
// "rules": "codes,:types,:first fee:extra fee:first weight:extra weight;" ("id?" before the codes of a saved rule).
// "添加" adds a rule for the chosen areas, or else the chosen cities, or else the chosen provinces (types 3, 2, 1).
function areaRules() {
    var rules = document.getElementById("rules"), lists = ["Province", "City", "Area"];
    function value(id) { return document.getElementById(id).value; }
    document.getElementById("addRule").onclick = function () {
        var codes = "", types = "", names = "";
        for (var type = 3; type > 0 && codes == ""; type--) {
            var list = document.getElementById(lists[type - 1]);
            for (var i = 0; i < list.options.length; i++)
                if (list.options[i].selected) {
                    codes += list.options[i].value + ",";
                    types += type + ",";
                    names += list.options[i].text + ",";
                }
        }
        if (codes == "") return;
        var row = rules.insertRow(-1), cells = [names, value("ruleFirst"), value("ruleFirstFee"), value("ruleExtra"), value("ruleExtraFee")];
        row.className = "areamoney";
        row.setAttribute("data-value", [codes, types, cells[2], cells[4], cells[1], cells[3]].join(":"));
        for (var i = 0; i < cells.length; i++) row.insertCell(-1).textContent = cells[i];
        row.insertCell(-1).innerHTML = "<input type=\"button\" value=\"删除\" />";
    };
    rules.onclick = function (e) {
        if (e.target.type == "button") rules.deleteRow(e.target.parentNode.parentNode.rowIndex);
    };
    document.forms[0].addEventListener("submit", function () {
        var rows = rules.getElementsByClassName("areamoney"), values = "";
        for (var i = 0; i < rows.length; i++) values += rows[i].getAttribute("data-value") + ";";
        document.getElementById("hidValues").value = values;
        // The city and area lists were filled here: the server's lists don't hold what they offer, so nothing is sent.
        document.getElementById("City").selectedIndex = document.getElementById("Area").selectedIndex = -1;
    });
}
