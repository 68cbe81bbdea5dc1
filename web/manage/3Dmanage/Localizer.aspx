<%@ Page Language="C#" Inherits="manage_3Dmanage_Localizer" %>
<html>
<head><title>Localizer</title>
<script>
// Appends the clicked point as "x,y;" to the opener's hfBG field (ADDScene's DSceneDIV).
function pick(e) {
    var r = e.target.getBoundingClientRect();
    var f = window.opener && window.opener.document.getElementById('hfBG');
    if (f) f.value += Math.round(e.clientX - r.left) + ',' + Math.round(e.clientY - r.top) + ';';
}
</script>
</head>
<body>
<img id="bgimage" src='<%= bgimage %>' onclick="pick(event)" alt="" />
</body>
</html>
