<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.ChangePassword" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Change password</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="lblMessage" runat="server" />
<table>
<tr><td><asp:Label ID="lblOld" runat="server" Text="Old Password" /></td><td><telerik:RadTextBox ID="txtOld" runat="server" TextMode="Password" /></td></tr>
<tr><td><asp:Label ID="lblNew" runat="server" Text="New Password" /></td><td><telerik:RadTextBox ID="txtNew" runat="server" TextMode="Password" /></td></tr>
<tr><td><asp:Label ID="lblConf" runat="server" Text="Confirm Password" /></td><td><telerik:RadTextBox ID="txtConfirm" runat="server" TextMode="Password" /></td></tr>
</table>
<asp:HiddenField ID="hdnPwd" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</form>
</body>
</html>
