<%@ Page Language="C#" Inherits="manage_3Dmanage_WareGuide" %>
<html>
<head id="Head1" runat="server"><title>WareGuide</title></head>
<body>
<form id="form1" runat="server">
<p>导航: <a href="InfoGuid.aspx">信息</a> | <a href="UserGuid.aspx">会员</a> | <a href="boothGuide.aspx">摊位</a> | <a href="WareGuide.aspx">商品</a></p>
<ul>
<li><a href="Waremanage.aspx">商品管理</a></li>
</ul>
</form>
</body>
</html>
