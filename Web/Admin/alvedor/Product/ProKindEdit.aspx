<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProKindEdit.aspx.cs" Inherits="Aadmin_Product_Content_ProKindEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>修改商品类型</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>类型名称：</td><td><asp:TextBox ID="txtTypeName" runat="server" /></td></tr>
            <tr><td>类型说明：</td><td><asp:TextBox ID="txtTypeNameContent" runat="server" TextMode="MultiLine" /></td></tr>
            <tr><td>关联品牌：</td><td>
                <asp:Repeater ID="rptBrand" runat="server">
                    <ItemTemplate>
                        <asp:CheckBox ID="cbobrandName" runat="server" Text='<%# HttpUtility.HtmlEncode(Eval("BrandName")) %>' />
                        <asp:HiddenField ID="hidIdRecord" runat="server" Value='<%# Eval("Id") %>' />
                    </ItemTemplate>
                </asp:Repeater></td></tr>
            <tr><td>商品属性：</td><td>
                <asp:Repeater ID="rptproperty" runat="server">
                    <ItemTemplate>
                        <div class="property" info='<%# Eval("Id") %>'>
                            <asp:HiddenField ID="hdid" runat="server" Value='<%# Eval("Id") %>' />
                            <input class="name" value='<%# HttpUtility.HtmlAttributeEncode(Eval("AttributeName").ToString()) %>' />
                            <label><input type="checkbox" class="more" <%# Eval("IsMoreChios").ToString() != "0" ? "checked=\"checked\"" : "" %> />多选</label>
                            <asp:Repeater ID="rptpropertyValue" runat="server">
                                <ItemTemplate><a href="javascript:void(0);" info='<%# Eval("Id") %>' class="class_charact_k" title="单击删除"><%# HttpUtility.HtmlEncode(Eval("AttributeValue")) %></a></ItemTemplate>
                            </asp:Repeater>
                            <input class="values" title="新增的值，以逗号分隔" />
                        </div>
                    </ItemTemplate>
                </asp:Repeater>
                <div class="property" info="">新属性：<input class="name" /> <label><input type="checkbox" class="more" />多选</label> 值：<input class="values" /></div>
                <asp:HiddenField ID="hid_Propertys" runat="server" /></td></tr>
            <tr><td>商品规格：</td><td>
                <asp:Repeater ID="rptSpecification" runat="server">
                    <ItemTemplate>
                        <div class="specification" info='<%# Eval("Id") %>'>
                            <asp:HiddenField ID="hdid" runat="server" Value='<%# Eval("Id") %>' />
                            <asp:HiddenField ID="hdDisPlayMethod" runat="server" Value='<%# Eval("DisPlayMethod") %>' />
                            <input class="name" value='<%# HttpUtility.HtmlAttributeEncode(Eval("StandardName").ToString()) %>' />
                            <span class="method"><%# getSpecificationChios(Eval("DisPlayMethod").ToString()) %></span>
                            <asp:Repeater ID="rptSpecificationValue" runat="server">
                                <ItemTemplate><%# Container.DataItem %></ItemTemplate>
                            </asp:Repeater>
                            <input class="values" title="新增的值，以逗号分隔" />
                        </div>
                    </ItemTemplate>
                </asp:Repeater>
                <div class="specification" info="">新规格：<input class="name" /> <select class="method"><option>文字</option><option>图片</option></select> 值：<input class="values" /></div>
                <asp:HiddenField ID="hid_Specifications" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btn_Ok_AboutSpecificationsValues" runat="server" Text="保存" OnClick="btn_Ok_AboutSpecificationsValues_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
    <script type="text/javascript">
        // On saving, hid_Propertys and hid_Specifications get each row as "id?name:icon or display:valueId?value,...,;"
        // (no id for a new one), as the save reads them. A value is deleted by clicking it, new values go in the
        // row's last box separated by ","; a row whose name is emptied is deleted.
        function kindRows(rowClass, second) {
            var rows = document.getElementsByClassName(rowClass), text = "";
            for (var i = 0; i < rows.length; i++) {
                var name = rows[i].getElementsByClassName("name")[0].value, links = rows[i].getElementsByTagName("a"), values = "";
                if (name == "") continue;
                for (var j = 0; j < links.length; j++) {
                    var image = links[j].getElementsByTagName("img")[0];
                    values += links[j].getAttribute("info") + "?" + (image ? image.getAttribute("src") : links[j].textContent) + ",";
                }
                var added = rows[i].getElementsByClassName("values")[0].value.split(",");
                for (var j = 0; j < added.length; j++) if (added[j] != "") values += "?" + added[j] + ",";
                text += rows[i].getAttribute("info") + "?" + name + ":" + second(rows[i]) + ":" + values + ";";
            }
            return text;
        }
        document.getElementById("form1").addEventListener("click", function (e) {
            var link = e.target.closest("a[info]");
            if (link && link.getAttribute("isdel") == "un") alert("该值已有商品使用，不能删除");
            else if (link) link.remove();
        });
        document.getElementById("form1").addEventListener("submit", function () {
            document.getElementById("hid_Propertys").value = kindRows("property", function (row) {
                return row.getElementsByClassName("more")[0].checked ? "../images/baz.gif" : "../images/add_class_more.gif";
            });
            document.getElementById("hid_Specifications").value = kindRows("specification", function (row) {
                var method = row.getElementsByClassName("method")[0];
                return method.value || method.textContent;
            });
        });
    </script>
</body>
</html>
