// The back-office form pages' script. After a save the page's code leaves its answer in a hidden field
// as "images/success.gif,NextPage.aspx" or "images/fail.gif,": once the page has loaded, this shows the
// answer and goes on to the named page (none: stay; "LN": the administrator signs in again).
var formMessages = ["hfMessage", "hfMessage1", "hfMessage2", "hfMessage3", "hfMessage4", "hfMessage5", "hfMessage6",
    "hd1", "hs1", "mess", "mess1", "mess2", "mess3", "mess4", "mess5", "mess6", "me1", "me2", "me3", "me4", "me5"];
window.addEventListener("load", function () {
    for (var i = 0; i < formMessages.length; i++) {
        var field = document.getElementById(formMessages[i]);
        if (!field || field.value.indexOf(",") < 0) continue;
        var image = field.value.substring(0, field.value.indexOf(",")), next = field.value.substring(image.length + 1);
        field.value = "";
        alert(image.indexOf("success") >= 0 ? "操作成功！" : "操作失败！");
        if (next == "LN") top.location.href = "/Admin/Login.aspx";
        else if (next != "") location.href = next;
        return;
    }
});
