<%@ Page Language="C#" Inherits="manage_3Dmanage_ADDUser" %>
<html>
<head id="Head1" runat="server"><title>会员</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<h3><asp:Label ID="Label1" runat="server" Text="添加" />会员</h3>
<asp:HiddenField ID="HiddenDuserid" runat="server" /><asp:HiddenField ID="HiddenMenu" runat="server" />
<table>
<tr><td>用户名</td><td><asp:TextBox ID="UserName" runat="server" /></td></tr>
<tr><td>密码</td><td><asp:TextBox ID="UserPwd" runat="server" TextMode="Password" /> (修改时留空不变)</td></tr>
<tr><td>提示问题</td><td><asp:TextBox ID="Question" runat="server" /></td></tr>
<tr><td>问题答案</td><td><asp:TextBox ID="Answer" runat="server" /></td></tr>
<tr><td>性别</td><td><asp:RadioButtonList ID="Usersex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
<asp:ListItem Value="1" Selected="True">男</asp:ListItem><asp:ListItem Value="0">女</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>状态</td><td><asp:RadioButtonList ID="Dactiva" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
<asp:ListItem Value="1" Selected="True">已激活</asp:ListItem><asp:ListItem Value="0">待激活</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>类型</td><td><asp:RadioButtonList ID="Dutype" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" AutoPostBack="true" OnSelectedIndexChanged="Dutype_SelectedIndexChanged">
<asp:ListItem Value="0" Selected="True">买家</asp:ListItem><asp:ListItem Value="1">参展商</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>有效期至</td><td><asp:TextBox ID="Dexpiry" runat="server" /> (留空为永久)</td></tr>
<tr><td>公司</td><td><asp:TextBox ID="Dcorp" runat="server" /></td></tr>
<tr><td>行业</td><td><asp:TextBox ID="Dmetier" runat="server" /></td></tr>
<tr><td>地址</td><td><asp:TextBox ID="Daddress" runat="server" /></td></tr>
<tr><td>电话</td><td><asp:TextBox ID="Dphone" runat="server" /></td></tr>
<tr><td>手机</td><td><asp:TextBox ID="Dmobile" runat="server" /></td></tr>
<tr><td>传真</td><td><asp:TextBox ID="Dfax" runat="server" /></td></tr>
<tr><td>电子邮件</td><td><asp:TextBox ID="DEmail" runat="server" /></td></tr>
<tr><td>图片数量</td><td><asp:TextBox ID="Dupicnum" runat="server" Text="20" /></td></tr>
<tr><td>标志图片</td><td><asp:TextBox ID="txtDboothLogo" runat="server" /></td></tr>
<tr><td>最新消息</td><td><asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" /></td></tr>
<tr id="tw" runat="server"><td>摊位</td><td><asp:DropDownList ID="DropDownList1" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="0">无</asp:ListItem></asp:DropDownList></td></tr>
<tr id="trtype" runat="server"><td>摊位类型</td><td><asp:RadioButtonList ID="rboBoothType" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
<asp:ListItem Value="0" Selected="True">标准摊位</asp:ListItem><asp:ListItem Value="1">特装摊位</asp:ListItem></asp:RadioButtonList></td></tr>
<tr id="cj" runat="server"><td>场景</td><td><asp:DropDownList ID="DropDownList2" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="0">无</asp:ListItem></asp:DropDownList></td></tr>
</table>
<p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" />
<asp:Label ID="Label2" runat="server" /></p>
</ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
