<%@ Page Language="C#" Inherits="manage_3Dmanage_Affiche" %>
<html>
<head id="Head1" runat="server"><title>公告管理</title></head>
<body>
<form id="form1" runat="server">
<p><a href="InfoGuid.aspx">返回</a> | <a href="ADDAffiche.aspx">添加公告</a></p>
<table border="1">
<tr><th>ID</th><th>标题</th><th>发送对象</th><th>添加时间</th><th>结束时间</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
<tr><td><%# Eval("Dafficheid") %></td><td><%# Eval("DafficheTitle") %></td><td><%# Gettype(Eval("Dsendto")) %></td><td><%# Eval("Daddtime") %></td><td><%# Eval("DendTime") %></td>
<td><a href="ADDAffiche.aspx?menu=edit&id=<%# Eval("Dafficheid") %>">修改</a> <a href="Affiche.aspx?menu=del&id=<%# Eval("Dafficheid") %>" onclick="return confirm('确定删除?')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p>共<asp:Label ID="Allnum" runat="server" />条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 每页<asp:Label ID="pagess" runat="server" />条 转到<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />页</p>
</form>
</body>
</html>
