<%@ Page Language="C#" Inherits="manage_3Dmanage_InfoGuid" %>
<html>
<head id="Head1" runat="server"><title>InfoGuid</title></head>
<body>
<form id="formGuide" runat="server">
<p>导航: <a href="InfoGuid.aspx">信息</a> | <a href="UserGuid.aspx">会员</a> | <a href="boothGuide.aspx">摊位</a> | <a href="WareGuide.aspx">商品</a></p>
<ul>
<li><a href="Affiche.aspx">公告管理</a></li><li><a href="ADDAffiche.aspx">添加公告</a></li><li><a href="Infomanage.aspx">摊位设置</a></li>
</ul>
</form>
</body>
</html>
