<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.Web.BasePageDefault" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<h3>EasyTDS</h3>
<a href="ChangePassword.aspx">Change password</a> | <a href="Logout.aspx">Sign out</a>
</form>
</body>
</html>
