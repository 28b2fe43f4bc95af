<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.LoginVerify" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:Panel ID="pnlLoginMain" runat="server">
<h3><asp:Label ID="Label3" runat="server" Text="Confirm your password" /></h3>
<asp:Label ID="lblMessage" runat="server" />
<asp:Panel ID="pnlLoginDE" runat="server"><table>
<tr><td><asp:Label ID="lblLoginUsername" runat="server" Text="User name" /></td><td><asp:TextBox ID="txtLoginUsername" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblLoginPassword" runat="server" Text="Password" /></td><td><asp:TextBox ID="txtLoginPassword" runat="server" TextMode="Password" /></td></tr>
</table></asp:Panel>
<asp:Button ID="btnLoginSubmit" runat="server" OnClick="btnLoginSubmit_Click" Text="Sign in" OnClientClick="var u=document.getElementById('hdnUsr');if(!u.value)u.value=document.getElementById('txtLoginUsername').value;" />
</asp:Panel>
<asp:HiddenField ID="hdnCompanyID" runat="server" />
<asp:HiddenField ID="hdnRoleCode" runat="server" />
<asp:HiddenField ID="hdnDB" runat="server" />
<asp:HiddenField ID="hdnUsr" runat="server" />
<asp:HiddenField ID="hdnYearID" runat="server" />
</form>
</body>
</html>
