<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DepartmentManagementAdd.aspx.cs" Inherits="Admin_alvedor_System_DepartmentManagementAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>添加部门</title>
    <script type="text/javascript" src="/Admin/js/form.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>部门名称：</td><td><asp:TextBox ID="DepartmentNameId" runat="server" /></td></tr>
            <tr><td>部门描述：</td><td><asp:TextBox ID="Departmentdescription" runat="server" TextMode="MultiLine" /></td></tr>
        </table>
        <div class="qx">
            <h3><asp:CheckBox ID="CheckBoxnum2" runat="server" Text="商品管理" AutoPostBack="true" OnCheckedChanged="CheckBoxnum2_CheckedChanged" /></h3>
            <dl>
                <dt>商品管理</dt>
                <asp:Repeater ID="Repeater1" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>批量管理</dt>
                <asp:Repeater ID="Repeater3" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>分类品牌</dt>
                <asp:Repeater ID="Repeater4" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>商品分析统计</dt>
                <asp:Repeater ID="Repeater5" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
        </div>
        <div class="qx">
            <h3><asp:CheckBox ID="CheckBoxnum" runat="server" Text="订单管理" AutoPostBack="true" OnCheckedChanged="CheckBoxnum_CheckedChanged" /></h3>
            <dl>
                <dt>订单管理</dt>
                <asp:Repeater ID="Repeater2" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>支付配送</dt>
                <asp:Repeater ID="Repeater31" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>销售统计分析</dt>
                <asp:Repeater ID="Repeater36" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
        </div>
        <div class="qx">
            <h3><asp:CheckBox ID="CheckBoxnum3" runat="server" Text="会员管理" AutoPostBack="true" OnCheckedChanged="CheckBoxnum3_CheckedChanged" /></h3>
            <dl>
                <dt>会员管理</dt>
                <asp:Repeater ID="Repeater6" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>会员等级管理</dt>
                <asp:Repeater ID="Repeater7" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>会员记录</dt>
                <asp:Repeater ID="Repeater8" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>会员统计分析</dt>
                <asp:Repeater ID="Repeater21" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
        </div>
        <div class="qx">
            <h3><asp:CheckBox ID="CheckBoxnum4" runat="server" Text="信息管理" AutoPostBack="true" OnCheckedChanged="CheckBoxnum4_CheckedChanged" /></h3>
            <dl>
                <dt>信息管理</dt>
                <asp:Repeater ID="Repeater9" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>反馈信息</dt>
                <asp:Repeater ID="Repeater10" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>帮助中心</dt>
                <asp:Repeater ID="Repeater11" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>新闻管理</dt>
                <asp:Repeater ID="Repeater12" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>评论与咨询</dt>
                <asp:Repeater ID="Repeater13" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
        </div>
        <div class="qx">
            <h3><asp:CheckBox ID="CheckBoxnum5" runat="server" Text="优惠促销" AutoPostBack="true" OnCheckedChanged="CheckBoxnum5_CheckedChanged" /></h3>
            <dl>
                <dt>促销活动</dt>
                <asp:Repeater ID="Repeater15" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>礼品卡券</dt>
                <asp:Repeater ID="Repeater16" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>中国式作弊营销</dt>
                <asp:Repeater ID="Repeater14" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
        </div>
        <div class="qx">
            <h3><asp:CheckBox ID="CheckBoxnum8" runat="server" Text="系统管理" AutoPostBack="true" OnCheckedChanged="CheckBoxnum8_CheckedChanged" /></h3>
            <dl>
                <dt>系统管理</dt>
                <asp:Repeater ID="Repeater23" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>短信邮件</dt>
                <asp:Repeater ID="Repeater25" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>模板管理</dt>
                <asp:Repeater ID="Repeater26" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>部门管理</dt>
                <asp:Repeater ID="Repeater28" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>邮件信息</dt>
                <asp:Repeater ID="Repeater30" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>手机短信设置</dt>
                <asp:Repeater ID="Repeater35" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>数据库管理</dt>
                <asp:Repeater ID="Repeater27" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
            <dl>
                <dt>管理员管理</dt>
                <asp:Repeater ID="Repeater29" runat="server">
                    <ItemTemplate>
                        <dd><asp:CheckBox ID="CheckBox1" runat="server" Text='<%# Eval("LeftBodyMenuName") %>' /><asp:CheckBox ID="CheckBox2" runat="server" Text='<%# Eval("Id") %>' style="display:none" /></dd>
                    </ItemTemplate>
                </asp:Repeater>
            </dl>
        </div>
        <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="../images/save.gif" OnClick="ImageButton1_Click" />
        <asp:HiddenField ID="hfMessage" runat="server" />
    </form>
</body>
</html>
