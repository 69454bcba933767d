<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProEdit.aspx.cs" Inherits="Admin_alvedor_Product_ProEdit" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>修改商品</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <table>
            <tr><td>商品分类：</td><td><asp:DropDownList ID="ddlClass" runat="server" /> <asp:Label ID="lblClassName" runat="server" /></td></tr>
            <tr><td>商品类型：</td><td><asp:DropDownList ID="ddlProKind" runat="server" onchange="loadAttributes()" /><asp:HiddenField ID="hidDdlProKindId" runat="server" /></td></tr>
            <tr><td>商品属性：</td><td><div id="attributes"></div></td></tr>
            <tr><td>商品品牌：</td><td><asp:DropDownList ID="Brand" runat="server" /></td></tr>
            <tr><td>商品名称：</td><td><asp:TextBox ID="ProName" runat="server" /> <asp:CheckBox ID="OnRack" runat="server" Text="上架" Checked="true" /></td></tr>
            <tr><td>商品货号：</td><td><asp:TextBox ID="Number" runat="server" /></td></tr>
            <tr><td>计量单位：</td><td><asp:TextBox ID="ProDW" runat="server" /></td></tr>
            <tr><td>库存：</td><td><asp:TextBox ID="Stocks" runat="server" /></td></tr>
            <tr><td>重量：</td><td><asp:TextBox ID="ProKg" runat="server" /> <asp:Label ID="WightType" runat="server" /></td></tr>
            <tr><td>赠送积分：</td><td><asp:CheckBox ID="JFOK" runat="server" Text="返积分" /> <asp:TextBox ID="JFNum" runat="server" />
                <asp:HiddenField ID="hidJFtp" runat="server" /><asp:HiddenField ID="hidJFct" runat="server" /></td></tr>
            <tr><td>推荐：</td><td>
                <asp:CheckBox ID="ToNew" runat="server" /><asp:Label ID="Tag1" runat="server" Text="新品" />
                <asp:CheckBox ID="ToGood" runat="server" /><asp:Label ID="Tag2" runat="server" Text="推荐" />
                <asp:CheckBox ID="ToHotX" runat="server" /><asp:Label ID="Tag3" runat="server" Text="热销" />
                <asp:CheckBox ID="ToHotP" runat="server" /><asp:Label ID="Tag4" runat="server" Text="特价" /></td></tr>
            <tr><td>商品标签：</td><td><asp:CheckBoxList ID="protag" runat="server" RepeatDirection="Horizontal" /></td></tr>
            <tr><td>商城价：</td><td><asp:TextBox ID="MainPrice" runat="server" /></td></tr>
            <tr><td>市场价：</td><td><asp:TextBox ID="MartPrice" runat="server" /></td></tr>
            <tr><td>会员价格：</td><td>
                <asp:RadioButton ID="rdoUses" runat="server" GroupName="MemberPrice" Text="不使用" Checked="true" />
                <asp:RadioButton ID="rdoUnUses" runat="server" GroupName="MemberPrice" Text="使用" />
                <asp:RadioButton ID="rbtnReWK" runat="server" GroupName="MemberPriceType" Text="按折扣" Checked="true" />
                <asp:RadioButton ID="rbtnRePrice" runat="server" GroupName="MemberPriceType" Text="按价格" />
                <table>
                    <tr><th>会员等级</th><th>自定义类型</th><th>折扣</th><th>价格</th></tr>
                    <asp:Repeater ID="rptMemberDJPriceReSet" runat="server" OnItemDataBound="rptMemberDJPriceReSet_ItemDataBound">
                        <ItemTemplate>
                            <tr>
                                <td><%# HttpUtility.HtmlEncode(Eval("DJName")) %><asp:HiddenField ID="HiddenField1" runat="server" Value='<%# Eval("Id") %>' /></td>
                                <td><asp:Label ID="Label1" runat="server" Text='<%# Eval("IsTS") %>' /></td>
                                <td><asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("Discount") %>' /></td>
                                <td><asp:TextBox ID="TextBox2" runat="server" Text="0" /></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </table></td></tr>
            <tr><td>商品规格：</td><td><asp:HiddenField ID="hidStandarValueList_Table" runat="server" /><div id="standards"></div>
                <table>
                    <tr><th>会员等级</th><th>自定义类型</th></tr>
                    <asp:Repeater ID="rptMemberDLStandar" runat="server" OnItemDataBound="rptMemberDLStandar_ItemDataBound">
                        <ItemTemplate>
                            <tr>
                                <td><%# HttpUtility.HtmlEncode(Eval("DJName")) %></td>
                                <td><asp:Label ID="lblIstx" runat="server" Text='<%# Eval("IsTS") %>' /></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </table></td></tr>
            <tr><td>商品图片：</td><td>
                <iframe src="../LogicFiles/MyFileUpload.aspx?type=OtherPic&amp;frmObj=hidImages&amp;ardObj=hidImages&amp;BighidId=hidMainImages&amp;wt=0&amp;ht=0" frameborder="0"></iframe></td></tr>
            <tr><td>详细描述：</td><td><textarea id="ProContent" runat="server" cols="80" rows="10"></textarea></td></tr>
            <tr><td>排序：</td><td><asp:TextBox ID="OrderId" runat="server" /></td></tr>
            <tr><td>浏览次数：</td><td><asp:Label ID="SeeNumF" runat="server" /> <asp:TextBox ID="SeeNum" runat="server" /></td></tr>
            <tr><td>销售数量：</td><td><asp:Label ID="txtSellNumF" runat="server" /> <asp:TextBox ID="txtSellNum" runat="server" /></td></tr>
            <tr><td>简单描述：</td><td><textarea id="ProSContent" runat="server" cols="80" rows="3"></textarea></td></tr>
            <tr><td>搜索关键词：</td><td><asp:ListBox ID="KeyList" runat="server" SelectionMode="Multiple" /> <asp:ListBox ID="ProKeyList" runat="server" SelectionMode="Multiple" /><asp:HiddenField ID="hidProKeyList" runat="server" /></td></tr>
            <tr><td>商品特性：</td><td><asp:TextBox ID="Trait" runat="server" /></td></tr>
            <tr><td>META关键字：</td><td><asp:TextBox ID="Keyword" runat="server" /></td></tr>
            <tr><td>META描述：</td><td><textarea id="Description" runat="server" cols="80" rows="3"></textarea></td></tr>
            <tr><td>扩展分类：</td><td><asp:TreeView ID="tvProClass" runat="server" ShowCheckBoxes="All" /></td></tr>
        </table>
        <asp:Button ID="btnList" runat="server" Text="保存并返回列表" OnClick="btnList_Click" />
        <asp:Button ID="btnNew" runat="server" Text="保存并继续添加" OnClick="btnNew_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
        <asp:HiddenField ID="hidMoreProperty" runat="server" />
        <asp:HiddenField ID="hidStandar" runat="server" />
        <asp:HiddenField ID="hidStandarPrice" runat="server" />
        <asp:HiddenField ID="hidImages" runat="server" />
        <asp:HiddenField ID="hidMainImages" runat="server" />
        <asp:HiddenField ID="hidMoreKeyWord" runat="server" />
    </form>
    <script type="text/javascript">
        // The kind's attributes come from Part.aspx as one list of values each, with the product's values
        // (hidMoreProperty, "valueId;") chosen; the standards table from hidStandarValueList_Table, where a row's
        // button deletes it. On saving, hidMoreProperty gets "n:valueId;" for each chosen value, hidStandar
        // "number:valueIds:price:market price:weight:stock;" and hidStandarPrice the member prices, for each row.
        function byId(id) { return document.getElementById(id); }
        function loadAttributes() {
            var chosen = ";" + byId("hidMoreProperty").value.replace(/[^;:]*:/g, ""), request = new XMLHttpRequest();
            request.open("GET", "../LogicFiles/Part.aspx?BaseCondition=AddPageBasekg&rptype=ddlProTypeR&id=" + byId("ddlProKind").value);
            request.onload = function () {
                byId("attributes").innerHTML = request.responseText;
                var options = byId("attributes").getElementsByTagName("option");
                for (var i = 0; i < options.length; i++)
                    if (chosen.indexOf(";" + options[i].value + ";") >= 0) options[i].selected = true;
            };
            request.send();
        }
        loadAttributes();
        byId("standards").innerHTML = byId("hidStandarValueList_Table").value;
        byId("standards").onclick = function (e) {
            if (e.target.getAttribute("operatorName") == "del") e.target.parentNode.parentNode.remove();
        };
        byId("form1").addEventListener("submit", function () {
            var selects = byId("attributes").getElementsByTagName("select"), more = "", standar = "", prices = [];
            for (var i = 0; i < selects.length; i++)
                if (selects[i].value != "0") more += i + ":" + selects[i].value + ";";
            var rows = byId("standards").getElementsByTagName("tr");
            for (var i = 1; i < rows.length; i++) {
                var inputs = rows[i].getElementsByTagName("input"), cells = rows[i].querySelectorAll("td[valueId]"), values = [];
                for (var j = 0; j < cells.length; j++) values.push(cells[j].getAttribute("valueId"));
                standar += [inputs[0].value, values.join(","), inputs[1].value, inputs[2].value, inputs[4].value, inputs[5].value].join(":") + ";";
                prices.push(inputs[3].getAttribute("thisBaseMessage") || "");
            }
            byId("hidMoreProperty").value = more;
            byId("hidStandar").value = standar;
            byId("hidStandarPrice").value = prices.join(",");
        });
    </script>
</body>
</html>
