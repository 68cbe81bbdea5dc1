<%@ Page Language="C#" Inherits="manage_3Dmanage_UserManage" %>
<html>
<head id="Head1" runat="server"><title>会员管理</title></head>
<body>
<form id="form1" runat="server">
<p><a href="UserGuid.aspx">返回</a> | <a href="ADDUser.aspx">添加会员</a></p>
<table border="1">
<tr><th>ID</th><th>用户名</th><th>类型</th><th>状态</th><th>摊位</th><th>公司</th><th>电话</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
<tr><td><%# Eval("Duserid") %></td><td><%# GetUserName(Eval("Duid").ToString()) %></td><td><%# GetUserType(Eval("Duid")) %></td><td><%# GetUserDactiva(Eval("Duid")) %></td><td><%# GetDbooth(Eval("DuShow").ToString()) %></td><td><%# Eval("Dcorp") %></td><td><%# Eval("Dphone") %></td>
<td><a href="ADDUser.aspx?menu=edit&id=<%# Eval("Duid") %>&Duserid=<%# Eval("Duserid") %>">修改</a> <a href="UserManage.aspx?menu=del&id=<%# Eval("Duid") %>" onclick="return confirm('确定删除?')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p>共<asp:Label ID="Allnum" runat="server" />条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 每页<asp:Label ID="pagess" runat="server" />条 转到<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />页</p>
</form>
</body>
</html>
