<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.CompanyDetails_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Company</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server"><table>
<tr><td><asp:Label ID="lblCompanyGroup" runat="server" Text="Company Group" /></td><td><telerik:RadComboBox ID="rcbompanyGroup" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblCompanyCode" runat="server" Text="Company Code" /></td><td><telerik:RadTextBox ID="txtCompanyCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblCompanyName" runat="server" Text="Company Name" /></td><td><telerik:RadTextBox ID="txtCompanyName" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblCompanyAddress1" runat="server" Text="Address 1" /></td><td><telerik:RadTextBox ID="txtCompanyAddress1" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblCompanyAddress2" runat="server" Text="Address 2" /></td><td><telerik:RadTextBox ID="txtCompanyAddress2" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblCompanyAddress3" runat="server" Text="Address 3" /></td><td><telerik:RadTextBox ID="txtCompanyAddress3" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblCompanyAddress4" runat="server" Text="Address 4" /></td><td><telerik:RadTextBox ID="txtCompanyAddress4" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblCompanyCity" runat="server" Text="City" /></td><td><telerik:RadTextBox ID="txtCompanyCity" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblPinCode" runat="server" Text="Pin Code" /></td><td><telerik:RadTextBox ID="txtPinCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblState" runat="server" Text="State" /></td><td><telerik:RadTextBox ID="txtState" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblCountry" runat="server" Text="Country" /></td><td><telerik:RadTextBox ID="txtCountry" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblPan" runat="server" Text="PAN" /></td><td><telerik:RadTextBox ID="txtPan" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblStdCode" runat="server" Text="STD Code" /></td><td><telerik:RadTextBox ID="txtStdCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTelephone" runat="server" Text="Telephone" /></td><td><telerik:RadTextBox ID="txtTelephone" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblFax" runat="server" Text="Fax" /></td><td><telerik:RadTextBox ID="txtFax" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblEmail" runat="server" Text="Mail" /></td><td><telerik:RadTextBox ID="txtEmail" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblWebsite" runat="server" Text="Website" /></td><td><telerik:RadTextBox ID="txtWebsite" runat="server" /></td></tr>
</table></asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</form>
</body>
</html>
