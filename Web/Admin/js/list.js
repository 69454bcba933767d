// The back-office list pages' script. On its first load a list page registers isMoreCondition(s),
// isQinUse and reSizeThisDiv(message, listName); the page draws its rows when it is asked for with
// pageIndex (and the page's condition as pageCondition), which reSizeThisDiv does, keeping the
// administrator's rights on the page (message: 查看,添加,修改 by position) for its tool bar, whose 删除 shows
// where the rows carry delete links.
// The rows are the ones LogicCombinationBase draws, in <div id="lb">, whose attributes give the table
// (data-tname), the row style (data-style), the page size and page (data-size, data-page), the columns asked
// for when adding (data-add), the columns of the cells titled 双击修改 (data-edit) and the on/off column
// (data-switch). The rows' hooks and the tool bar call the handler /Admin/Ajax.ashx.
var pageCondition = "";
function isMoreCondition(condition) { pageCondition = condition; }
function isMoreConditions(condition) { pageCondition = condition; }
function isQinUse() { }
function reSizeThisDiv(message, page) {
    if (message) sessionStorage.setItem("rights:" + location.pathname.toLowerCase(), message);
    var query = location.search ? location.search.substring(1) + "&" : "";
    location.replace(location.pathname + "?" + query + "pageIndex=1" +
        (pageCondition && pageCondition != "0" ? "&pageCondition=" + encodeURIComponent(pageCondition) : ""));
}

function listAjax(values, done) {
    var x = new XMLHttpRequest(), body = [];
    for (var name in values) body.push(name + "=" + encodeURIComponent(values[name]));
    x.open("POST", "/Admin/Ajax.ashx", true);
    x.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
    x.onload = function () { done(x.status == 200 ? x.responseText : ""); };
    x.send(body.join("&"));
}

function rowId(row) { return row.querySelector("input.check").value; }

function ticked(list) {
    return Array.prototype.map.call(list.querySelectorAll("input.check:checked"), function (box) { return box.value; });
}

// Deletes the rows of the ids, then asks for the page shown again: the rows AjaxDelBase brings up to fill the page
// follow Id alone, not the page's own order and condition.
function delRows(list, ids) {
    if (ids.length == 0 || !confirm("确定删除吗？")) return;
    listAjax({ op: "AjaxDelBase", Tname: list.dataset.tname, Id: ids.join(","), pageindex: list.dataset.page || 1,
        ProPageCount: list.dataset.size || 0, oCon: "null", templeteStyle: list.dataset.style }, function (answer) {
        if (answer == "") { alert("删除失败"); return; }
        var query = location.search.substring(1).replace(/(^|&)pageIndex=[^&]*/i, "").replace(/^&/, "");
        location.replace(location.pathname + "?" + (query ? query + "&" : "") + "pageIndex=" + (list.dataset.page || 1));
    });
}

function addRow(list) {
    var columns = list.dataset.add.split(","), values = [];
    for (var i = 0; i < columns.length; i++) {
        var value = prompt(columns[i], "");
        if (value == null) return;
        values.push(columns[i] + ":" + value);
    }
    listAjax({ op: "AjaxRPAddBase", Tname: list.dataset.tname, RPparams: values.join(","), templeteStyle: list.dataset.style }, function (answer) {
        if (answer == "" || answer == "ok") alert("添加失败");
        else list.insertAdjacentHTML("beforeend", answer);
    });
}

// A cell titled 双击修改: the type lists (those with data-add) edit their row, the others change one value.
function editCell(list, cell) {
    var row = cell.closest(".lb_x"), cells = Array.prototype.slice.call(row.querySelectorAll('[title="双击修改"]'));
    var column = (list.dataset.edit || "").split(",")[cells.indexOf(cell)];
    if (!column) return;
    var old = cell.textContent.replace(/\u00a0$/, ""), value = prompt(column, old);
    if (value == null || value == old) return;
    var values = list.dataset.add ? { op: "AjaxRPEditBase", RPparams: column + ":" + value } : { op: "ModifyOnlyAjaxBase", Cname: column, OnlyValue: value };
    values.Tname = list.dataset.tname;
    values.Id = rowId(row);
    listAjax(values, function (answer) {
        if (answer != "1" && answer.indexOf("True") != 0) { alert("修改失败"); return; }
        cell.textContent = value;
        // a member's points: the answer names the level they reach (True:金牌会员), the row's down4 cell
        if (answer.indexOf("True:") == 0) row.querySelector(".down4").textContent = answer.substring(5);
    });
}

// The up and down arrows (img.list_up) swap the row's OrderId with the row above or below.
function moveRow(list, arrow) {
    var row = arrow.closest(".lb_x"), other = arrow.alt == "Up" ? row.previousElementSibling : row.nextElementSibling;
    if (!other || !other.classList.contains("lb_x")) return;
    listAjax({ op: "AjaxChangeBase", Tname: list.dataset.tname, Id: rowId(row) + "," + rowId(other), Oname: "OrderId",
        val: arrow.getAttribute("info") + "," + other.querySelector("img.list_up").getAttribute("info") }, function (answer) {
        if (answer != "True") { alert("移动失败"); return; }
        list.insertBefore(row, arrow.alt == "Up" ? other : other.nextSibling);
    });
}

function switchRows(list, value) {
    var ids = ticked(list), left = ids.length;
    ids.forEach(function (id) {
        listAjax({ op: "ModifyOnlyAjaxBase", Tname: list.dataset.tname, Id: id, Cname: list.dataset.switch, OnlyValue: value }, function () {
            if (--left == 0) location.reload();
        });
    });
}

function toolBar(list) {
    var rights = (sessionStorage.getItem("rights:" + location.pathname.toLowerCase()) || "").split(",");
    var bar = document.createElement("div");
    bar.className = "tool";
    function tool(text, action) {
        var button = document.createElement("input");
        button.type = "button";
        button.value = text;
        button.onclick = action;
        bar.appendChild(button);
    }
    tool("全选", function () { list.querySelectorAll("input.check").forEach(function (box) { box.checked = true; }); });
    if (rights[1] && list.dataset.add) tool("添加", function () { addRow(list); });
    if (rights[2] && list.dataset.switch) {
        tool("上架", function () { switchRows(list, 1); });
        tool("下架", function () { switchRows(list, 0); });
    }
    if (list.querySelector('a[name="DelthisTool"]')) tool("删除", function () { delRows(list, ticked(list)); });
    list.parentNode.insertBefore(bar, list);
}

document.addEventListener("DOMContentLoaded", function () {
    var list = document.getElementById("lb");
    if (!list) return;
    toolBar(list);
    list.onclick = function (e) {
        var hook = e.target.closest("a, img.list_up");
        if (!hook) return;
        if (hook.getAttribute("name") == "DelthisTool") delRows(list, [hook.getAttribute("del")]);
        else if (hook.classList.contains("list_up")) moveRow(list, hook);
        else if (hook.getAttribute("ahref")) location.href = hook.getAttribute("ahref");
    };
    list.ondblclick = function (e) {
        var cell = e.target.closest('[title="双击修改"]');
        if (cell) editCell(list, cell);
    };
});
