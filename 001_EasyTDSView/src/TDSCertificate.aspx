<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSCertificate" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - TDS certificate</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="lblForm" runat="server" Text="Form " /> <asp:Label ID="lblQuarterName" runat="server" Text="Certificate type " />
<asp:Panel ID="Panel2" runat="server"><table>
<tr><td>Acknowledgement no.</td><td><telerik:RadTextBox ID="txtAckNo" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label1" runat="server" Text="Date of issue" /></td><td><telerik:RadDatePicker ID="txtDateofIssue" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label2" runat="server" Text="Place of issue" /></td><td><asp:TextBox ID="txtPlaceofIssue" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label3" runat="server" Text="Signatory" /></td><td><asp:TextBox ID="txtSignatory" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label6" runat="server" Text="Name" /></td><td><asp:TextBox ID="txtName" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label4" runat="server" Text="Father's name" /></td><td><asp:TextBox ID="txtFatherName" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label5" runat="server" Text="Designation" /></td><td><asp:TextBox ID="txtDesignation" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblCertificateNo" runat="server" Text="Certificate no." /></td><td><asp:Label ID="lblPreffix" runat="server" /> <telerik:RadTextBox ID="txtCertificateNo" runat="server" /> <asp:Label ID="lblSuffix" runat="server" /></td></tr>
</table>
<asp:CheckBox ID="chkAnnexure" runat="server" Text="Annexure" /> <asp:CheckBox ID="chkMonthwise" runat="server" Text="Month-wise" />
<asp:LinkButton ID="LinkButton1" runat="server" Text="Certificate numbers" />
</asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</asp:Panel>
</form>
</body>
</html>
