<%@ Page Language="C#" Inherits="manage_3Dmanage_Addbooth" %>
<html>
<head id="Head1" runat="server"><title>摊位</title></head>
<body>
<form id="form1" runat="server">
<p>摊位名称 <asp:TextBox ID="DboothName" runat="server" /></p>
<p>所属用户名 <asp:TextBox ID="DboothUser" runat="server" /> (留空为空闲摊位)</p>
<p>标志图片 <asp:TextBox ID="txtDboothLogo" runat="server" /> <asp:Label ID="LabPicPath" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
