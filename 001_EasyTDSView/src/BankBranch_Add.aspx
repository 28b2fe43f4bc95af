<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.BankBranch_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server" />
<asp:Label ID="lblMsg" runat="server" />
<asp:Label ID="lblBranchCode" runat="server" />
<telerik:RadTextBox ID="txtCode" runat="server" />
<asp:Label ID="lblBranchName" runat="server" />
<telerik:RadTextBox ID="txtName" runat="server" />
<asp:Label ID="lblAddress" runat="server" />
<telerik:RadTextBox ID="txtAddress" runat="server" />
<asp:Label ID="lblTelephone" runat="server" />
<telerik:RadTextBox ID="txtTelephone" runat="server" />
<asp:Label ID="lblMICRCode" runat="server" />
<telerik:RadTextBox ID="txtMICRCode" runat="server" />
<asp:Label ID="lblBSRCode" runat="server" />
<telerik:RadTextBox ID="txtBSRCode" runat="server" />
<asp:Label ID="lblUserNo" runat="server" />
<telerik:RadTextBox ID="txtUserNo" runat="server" />
<asp:Label ID="lblIFSCode" runat="server" />
<telerik:RadTextBox ID="txtIFSCode" runat="server" />
<asp:Label ID="lblForeignBranch" runat="server" />
<asp:CheckBox ID="chkForeignBranch" runat="server" />
<asp:Label ID="lblSwiftCode" runat="server" />
<telerik:RadTextBox ID="txtSwiftCode" runat="server" />
<asp:Label ID="lblBSBCode" runat="server" />
<telerik:RadTextBox ID="txtBSBCode" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
</form>
</body>
</html>
