<%@ Page Language="C#" Inherits="manage_3Dmanage_Viewonline" %>
<html>
<head id="Head1" runat="server"><title>在线会员</title></head>
<body>
<form id="form1" runat="server">
<p><a href="UserGuid.aspx">返回</a></p>
<table border="1">
<tr><th>ID</th><th>用户名</th><th>类型</th><th>位置</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
<tr><td><%# Eval("userid") %></td><td><%# Eval("UserName") %></td><td><%# gettype(Eval("Dutype")) %></td><td><%# Getpath(Eval("userid")) %></td>
<td><a href="Viewonline.aspx?menu=deluser&userid=<%# Eval("userid") %>" onclick="return confirm('确定剔除?')">剔除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p>共<asp:Label ID="Allnum" runat="server" />条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 每页<asp:Label ID="pagess" runat="server" />条 转到<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />页</p>
</form>
</body>
</html>
