<%@ Page Language="C#" AutoEventWireup="false" Inherits="EasyPay.View.Download" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>Download</title><script src="../../Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:Button ID="Button1" runat="server" Text="Download" />
</form>
</body>
</html>
