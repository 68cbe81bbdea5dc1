<%@ Page Language="C#" Inherits="manage_3Dmanage_Waremanage" %>
<html>
<head id="Head1" runat="server"><title>商品管理</title></head>
<body>
<form id="form1" runat="server">
<p><a href="WareGuide.aspx">返回</a> |
<asp:DropDownList ID="souchtable" runat="server"><asp:ListItem Value="0">商品名称</asp:ListItem><asp:ListItem Value="1">商品简介</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="souchkey" runat="server" /> <asp:Button ID="souchok" runat="server" Text="搜索" OnClick="souchok_Click" /></p>
<table border="1">
<tr><th>ID</th><th>商品名称</th><th>节点</th><th>摊位ID</th><th>摊位</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
<tr><td><%# Eval("ID") %></td><td><%# Eval("ProName") %></td><td><%# getnodeid(Eval("NodeID")) %></td><td><%# getdate(Eval("UserID"), 1) %></td><td><%# getdate(Eval("UserID"), 2) %></td>
<td><a href="Waremanage.aspx?menu=delete&id=<%# Eval("ID") %>" onclick="return confirm('确定删除?')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p>共<asp:Label ID="Allnum" runat="server" />条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 每页<asp:Label ID="pagess" runat="server" />条 转到<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />页</p>
</form>
</body>
</html>
