<%@ Page Language="C#" Inherits="manage_3Dmanage_boothGuide" %>
<html>
<head id="Head1" runat="server"><title>boothGuide</title></head>
<body>
<form id="form1" runat="server">
<p>导航: <a href="InfoGuid.aspx">信息</a> | <a href="UserGuid.aspx">会员</a> | <a href="boothGuide.aspx">摊位</a> | <a href="WareGuide.aspx">商品</a></p>
<ul>
<li><a href="boothManage.aspx">摊位管理</a></li><li><a href="Addbooth.aspx">添加摊位</a></li><li><a href="SceneManage.aspx">场景管理</a></li><li><a href="ADDScene.aspx">添加场景</a></li>
</ul>
</form>
</body>
</html>
