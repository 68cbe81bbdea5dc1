<%@ Page Language="C#" Inherits="manage_3Dmanage_UserGuid" %>
<html>
<head id="Head1" runat="server"><title>UserGuid</title></head>
<body>
<form id="formGuide" runat="server">
<p>导航: <a href="InfoGuid.aspx">信息</a> | <a href="UserGuid.aspx">会员</a> | <a href="boothGuide.aspx">摊位</a> | <a href="WareGuide.aspx">商品</a></p>
<ul>
<li><a href="UserManage.aspx">会员管理</a></li><li><a href="ADDUser.aspx">添加会员</a></li><li><a href="Viewonline.aspx">在线会员</a></li>
</ul>
</form>
</body>
</html>
