<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Server" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:Panel ID="pnlLogin" runat="server" />
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="Label8" runat="server" />
<asp:TextBox ID="txtSysUser" runat="server" />
<asp:Label ID="Label9" runat="server" />
<asp:TextBox ID="txtSysPwd" runat="server" />
<asp:Button ID="btnLog" runat="server" OnClick="btnLog_Click" Text="Log" />
</form>
</body>
</html>
