<%@ Page Language="C#" Inherits="manage_3Dmanage_ADDAffiche" %>
<html>
<head id="Head1" runat="server"><title>公告</title></head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="Label1" runat="server" Text="添加" />公告</h3>
<p>标题 <asp:TextBox ID="DafficheTitle" runat="server" /></p>
<p>发送对象 <asp:RadioButtonList ID="Dsendto" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
<asp:ListItem Value="0" Selected="True">所有3D会员</asp:ListItem><asp:ListItem Value="1">参展商</asp:ListItem><asp:ListItem Value="2">买家</asp:ListItem></asp:RadioButtonList></p>
<p>类型 <asp:RadioButtonList ID="Duserstate" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
<asp:ListItem Value="0" Selected="True">公告</asp:ListItem><asp:ListItem Value="1">公告并发私信</asp:ListItem></asp:RadioButtonList></p>
<p>结束时间 <asp:TextBox ID="DendTime" runat="server" /> (留空为不结束)</p>
<p>内容<br /><asp:TextBox ID="DafficheContent" runat="server" TextMode="MultiLine" Rows="8" Columns="60" /></p>
<p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="返回" OnClientClick="location.href='Affiche.aspx';return false;" />
<asp:Label ID="Label2" runat="server" /></p>
</form>
</body>
</html>
