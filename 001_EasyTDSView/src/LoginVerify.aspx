<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.LoginVerify" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:Panel ID="pnlLoginMain" runat="server" />
<asp:Panel ID="pnlLoginDE" runat="server" />
<asp:Label ID="Label3" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
<asp:Label ID="lblLoginUsername" runat="server" />
<asp:TextBox ID="txtLoginUsername" runat="server" />
<asp:Label ID="lblLoginPassword" runat="server" />
<asp:TextBox ID="txtLoginPassword" runat="server" />
<asp:Button ID="btnLoginSubmit" runat="server" OnClick="btnLoginSubmit_Click" Text="LoginSubmit" />
<asp:HiddenField ID="hdnCompanyID" runat="server" />
<asp:HiddenField ID="hdnRoleCode" runat="server" />
<asp:HiddenField ID="hdnDB" runat="server" />
<asp:HiddenField ID="hdnUsr" runat="server" />
<asp:HiddenField ID="hdnYearID" runat="server" />
</form>
</body>
</html>
