<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Company_ManageRoles_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server" />
<asp:Label ID="lblUserRoleCode" runat="server" />
<telerik:RadTextBox ID="txtUserRoleCode" runat="server" />
<asp:Label ID="lblUserRoleName" runat="server" />
<telerik:RadTextBox ID="txtUserRoleName" runat="server" />
<asp:CheckBox ID="chkIsDeactive" runat="server" />
<telerik:RadDatePicker ID="txtDeactivationDate" runat="server" />
<asp:Label ID="lblComments" runat="server" />
<telerik:RadTextBox ID="txtComments" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
</form>
</body>
</html>
