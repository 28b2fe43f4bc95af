<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Server" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:Panel ID="pnlLogin" runat="server" Visible="false">
<asp:Label ID="lblTitle" runat="server" Text="Support sign-in" />
<table>
<tr><td><asp:Label ID="Label8" runat="server" Text="User Name" /></td><td><asp:TextBox ID="txtSysUser" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label9" runat="server" Text="Password" /></td><td><asp:TextBox ID="txtSysPwd" runat="server" TextMode="Password" /></td></tr>
</table>
<asp:Button ID="btnLog" runat="server" OnClick="btnLog_Click" Text="Sign in" />
</asp:Panel>
<p><a href="Server.aspx?mode=viewlog">Log</a> | <a href="Server.aspx?mode=viewlogsql">SQL log</a> |
<a href="Server.aspx?mode=startprofiling" target="_blank">Start profiling</a> | <a href="Server.aspx?mode=stopprofiling">Stop profiling</a> |
<a href="Server.aspx?mode=clearsqlprofiler">Clear SQL log</a> | <a href="Server.aspx?mode=refreshsession" target="_blank">Restart</a></p>
</form>
</body>
</html>
