<%@ Page Language="C#" Inherits="manage_Login" %>
<html>
<head><title>管理登录</title></head>
<body>
<form id="form1" runat="server">
<p>用户名 <asp:TextBox ID="AdminName" runat="server" /></p>
<p>密码 <asp:TextBox ID="AdminPassword" runat="server" TextMode="Password" /></p>
<p><asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" /> <asp:Label ID="LabMsg" runat="server" /></p>
</form>
</body>
</html>
