<%@ Page Language="C#" Inherits="manage_3Dmanage_ADDScene" %>
<html>
<head id="Head1" runat="server"><title>场景</title></head>
<body>
<form id="form1" runat="server">
<p>名称 <asp:TextBox ID="DSceneName" runat="server" /></p>
<p>分类 <asp:TextBox ID="DSceneClass" runat="server" />
<asp:DropDownList ID="DropDownList1" runat="server" onchange="if(this.value)document.getElementById('DSceneClass').value=this.value" /></p>
<p>背景 <asp:TextBox ID="txtDSceneBG" runat="server" />
<a href="#" onclick="window.open('Localizer.aspx?img='+encodeURIComponent(document.getElementById('txtDSceneBG').value));return false">在背景上取点</a>
<asp:HiddenField ID="hfBG" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" /></p>
</form>
</body>
</html>
