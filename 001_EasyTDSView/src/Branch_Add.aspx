<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Branch_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Branch</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server"><table>
<tr><td><asp:Label ID="lblCode" runat="server" Text="Branch Code" /></td><td><telerik:RadTextBox ID="txtBranchCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label1" runat="server" Text="Branch Name" /></td><td><telerik:RadTextBox ID="txtBranchName" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label2" runat="server" Text="Region" /></td><td><telerik:RadComboBox ID="cboRegion" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTanRegistration" runat="server" Text="TAN" /></td><td><telerik:RadComboBox ID="rcbTanRegistration" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label3" runat="server" Text="Address 1" /></td><td><telerik:RadTextBox ID="txtAddress1" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label4" runat="server" Text="Address 2" /></td><td><telerik:RadTextBox ID="txtAddress2" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label5" runat="server" Text="Address 3" /></td><td><telerik:RadTextBox ID="txtAddress3" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label6" runat="server" Text="Address 4" /></td><td><telerik:RadTextBox ID="txtAddress4" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label7" runat="server" Text="City" /></td><td><telerik:RadTextBox ID="txtCity" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label8" runat="server" Text="Pin Code" /></td><td><telerik:RadTextBox ID="txtpincode" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label9" runat="server" Text="State" /></td><td><telerik:RadTextBox ID="txtState" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label10" runat="server" Text="Country" /></td><td><telerik:RadTextBox ID="txtCountry" runat="server" /></td></tr>
</table></asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Add" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</form>
</body>
</html>
