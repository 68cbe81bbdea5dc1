<%@ Page Language="C#" Inherits="manage_3Dmanage_Infomanage" %>
<html>
<head id="Head1" runat="server"><title>摊位设置</title></head>
<body>
<form id="form1" runat="server">
<p><a href="InfoGuid.aspx">返回</a></p>
<p>摊位名前缀 <asp:TextBox ID="BootNametop" runat="server" /></p>
<p>起始编号 <asp:TextBox ID="Boothstart" runat="server" /></p>
<p>摊位数量 <asp:TextBox ID="Boothnum" runat="server" /></p>
<p><asp:CheckBox ID="AutoCreate" runat="server" Text="自动创建摊位" /> <asp:CheckBox ID="ReCreate" runat="server" Text="重新创建全部摊位" /></p>
<p>顶部模板 <asp:TextBox ID="BootTopTemp" runat="server" /></p>
<p>右侧模板 <asp:TextBox ID="BootRightTemp" runat="server" /></p>
<p>底部模板 <asp:TextBox ID="BootbottomTemp" runat="server" /></p>
<p>商品列表模板 <asp:TextBox ID="BootProlistTemp" runat="server" /></p>
<p>商品内容模板 <asp:TextBox ID="BootProinfoTemp" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
