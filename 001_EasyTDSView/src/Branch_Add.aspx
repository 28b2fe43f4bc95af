<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Branch_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server" />
<asp:Label ID="lblCode" runat="server" />
<telerik:RadTextBox ID="txtBranchCode" runat="server" />
<asp:Label ID="Label1" runat="server" />
<telerik:RadTextBox ID="txtBranchName" runat="server" />
<asp:Label ID="Label2" runat="server" />
<telerik:RadComboBox ID="cboRegion" runat="server" />
<asp:Label ID="lblTanRegistration" runat="server" />
<telerik:RadComboBox ID="rcbTanRegistration" runat="server" />
<asp:Label ID="Label3" runat="server" />
<telerik:RadTextBox ID="txtAddress1" runat="server" />
<asp:Label ID="Label4" runat="server" />
<telerik:RadTextBox ID="txtAddress2" runat="server" />
<asp:Label ID="Label5" runat="server" />
<telerik:RadTextBox ID="txtAddress3" runat="server" />
<asp:Label ID="Label6" runat="server" />
<telerik:RadTextBox ID="txtAddress4" runat="server" />
<asp:Label ID="Label7" runat="server" />
<telerik:RadTextBox ID="txtCity" runat="server" />
<asp:Label ID="Label8" runat="server" />
<telerik:RadTextBox ID="txtpincode" runat="server" />
<asp:Label ID="Label9" runat="server" />
<telerik:RadTextBox ID="txtState" runat="server" />
<asp:Label ID="Label10" runat="server" />
<telerik:RadTextBox ID="txtCountry" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
</form>
</body>
</html>
