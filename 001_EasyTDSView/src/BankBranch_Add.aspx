<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.BankBranch_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Bank branch</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="lblMsg" runat="server" />
<table>
<tr><td><asp:Label ID="lblBranchCode" runat="server" Text="Branch Code" /></td><td><telerik:RadTextBox ID="txtCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblBranchName" runat="server" Text="Branch Name" /></td><td><telerik:RadTextBox ID="txtName" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblAddress" runat="server" Text="Address" /></td><td><telerik:RadTextBox ID="txtAddress" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTelephone" runat="server" Text="Telephone" /></td><td><telerik:RadTextBox ID="txtTelephone" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblMICRCode" runat="server" Text="MICR Code" /></td><td><telerik:RadTextBox ID="txtMICRCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblBSRCode" runat="server" Text="BSR Code" /></td><td><telerik:RadTextBox ID="txtBSRCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblUserNo" runat="server" Text="User No" /></td><td><telerik:RadTextBox ID="txtUserNo" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblIFSCode" runat="server" Text="IFS Code" /></td><td><telerik:RadTextBox ID="txtIFSCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblForeignBranch" runat="server" Text="Foreign Branch" /></td><td><asp:CheckBox ID="chkForeignBranch" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblSwiftCode" runat="server" Text="SWIFT Code" /></td><td><telerik:RadTextBox ID="txtSwiftCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblBSBCode" runat="server" Text="BSB Code" /></td><td><telerik:RadTextBox ID="txtBSBCode" runat="server" /></td></tr>
</table></asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Create" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</form>
</body>
</html>
