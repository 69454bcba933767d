<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MyFileUpload.aspx.cs" Inherits="Aadmin_LogicFiles_MyFileUpload" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <div>
            <input type="file" id="fileUp" name="fileUp" />
            <asp:Button ID="btnOK" runat="server" Text="上传" OnClick="btnOK_Click" />
            <asp:HiddenField ID="hidBigPic" runat="server" />
            <asp:HiddenField ID="hidSmallPic" runat="server" />
            <asp:HiddenField ID="hidFrom" runat="server" />
            <asp:HiddenField ID="hidArived" runat="server" />
        </div>
    </form>
</body>
</html>
