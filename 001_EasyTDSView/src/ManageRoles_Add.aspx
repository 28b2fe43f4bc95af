<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Company_ManageRoles_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Role</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server"><table>
<tr><td><asp:Label ID="lblUserRoleCode" runat="server" Text="Role Code" /></td><td><telerik:RadTextBox ID="txtUserRoleCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblUserRoleName" runat="server" Text="Role Name" /></td><td><telerik:RadTextBox ID="txtUserRoleName" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="chkIsDeactive" runat="server" Text="Deactivated on" /></td><td><telerik:RadDatePicker ID="txtDeactivationDate" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblComments" runat="server" Text="Comments" /></td><td><telerik:RadTextBox ID="txtComments" runat="server" /></td></tr>
</table></asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="ITEM_INSERT" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</form>
</body>
</html>
