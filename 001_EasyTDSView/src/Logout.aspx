<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Logout" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
Signed out. <a href="Login.aspx">Sign in</a>
<input type="hidden" id="hdnClose" runat="server" />
</form>
</body>
</html>
