<%@ Page Language="C#" Inherits="manage_3Dmanage_boothManage" %>
<html>
<head id="Head1" runat="server"><title>摊位管理</title></head>
<body>
<form id="form1" runat="server">
<p><a href="boothGuide.aspx">返回</a> | <a href="Addbooth.aspx">添加摊位</a></p>
<table border="1">
<tr><th>ID</th><th>名称</th><th>用户</th><th>类型</th><th>添加时间</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
<tr><td><%# Eval("Dboothid") %></td><td><%# Eval("DboothName") %></td><td><%# Eval("DboothUser") %></td><td><%# Eval("DboothType") %></td><td><%# Eval("DboothAddtime") %></td>
<td><a href="Addbooth.aspx?id=<%# Eval("Dboothid") %>">修改</a> <a href="boothManage.aspx?menu=del&id=<%# Eval("Dboothid") %>" onclick="return confirm('确定删除?')">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p>共<asp:Label ID="Allnum" runat="server" />条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 每页<asp:Label ID="pagess" runat="server" />条 转到<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />页</p>
</form>
</body>
</html>
