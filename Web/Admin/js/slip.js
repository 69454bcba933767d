// The courier slip layout of OrderComTempleteAdd/Edit. The slip's background (HiddenField1, its path once uploaded) is
// shown at its size; a click on it places the chosen field there, a click on a placed field takes it away. On saving,
// HiddenField2 gets the placed fields, which print.aspx fills in with an order's values, and HiddenField3 the background
// as print.aspx draws it, url("path").
var slipFields = ["发货人-姓名", "发货人-地址", "发货人-电话", "发货人-手机", "发货人-邮编", "发货人-备注", "发货人-地区/ 省", "发货人-地区/ 市",
    "发货人-地区/ 区", "收货人-姓名", "收货人-地址", "收货人-电话", "收货人-手机", "收货人-邮编", "收货人-备注", "收货人-地区/ 省", "收货人-地区/ 市",
    "收货人-地区/ 区", "订单-订单号", "订单-总金额", "订单-详情", "订单-物品总重量", "订单-送货时间", "订单-备注", "网店名称", "自定义内容", "√"];
function slipLayout() {
    var slip = document.getElementById("slip"), field = document.getElementById("slipField"),
        background = document.getElementById("HiddenField1").value, image = new Image();
    for (var i = 0; i < slipFields.length; i++) field.add(new Option(slipFields[i]));
    slip.style.cssText = "position:relative;width:800px;height:450px;border:1px solid #999;background:url(\"" + background + "\")";
    image.onload = function () {
        slip.style.width = image.width + "px";
        slip.style.height = image.height + "px";
    };
    if (background.indexOf("/OdMessage/") >= 0) image.src = background;
    slip.innerHTML = document.getElementById("HiddenField2").value;
    slip.onclick = function (e) {
        if (e.target != slip) return slip.removeChild(e.target);
        var item = document.createElement("div");
        item.style.cssText = "position:absolute;left:" + e.offsetX + "px;top:" + e.offsetY + "px";
        item.textContent = field.value;
        slip.appendChild(item);
    };
    document.forms[0].addEventListener("submit", function () {
        document.getElementById("HiddenField2").value = slip.innerHTML;
        if (background.indexOf("/OdMessage/") >= 0) document.getElementById("HiddenField3").value = "url(\"" + background + "\")";
    });
}
