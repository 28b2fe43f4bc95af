<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.CertificateRegister" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server" />
<asp:Panel ID="pnlSection" runat="server" />
<telerik:RadComboBox ID="cboSection" runat="server" OnSelectedIndexChanged="cboSection_SelectedIndexChanged" AutoPostBack="true" />
<asp:Panel ID="Panel3" runat="server" />
<asp:Label ID="Label2" runat="server" />
<telerik:RadDatePicker ID="rdpStartdate" runat="server" />
<asp:Label ID="Label4" runat="server" />
<telerik:RadDatePicker ID="rdpToDate" runat="server" />
<asp:Panel ID="Panel4" runat="server" />
<asp:RadioButton ID="rdoAll" runat="server" />
<asp:RadioButton ID="rdoSelect" runat="server" />
<telerik:RadComboBox ID="cboDeductee" runat="server" />
<div id="divCertificate" runat="server"></div>
<asp:Label ID="lblSummary" runat="server" />
<asp:CheckBox ID="chkSummary" runat="server" />
<div id="divAudit" runat="server"></div>
<asp:Label ID="Label1" runat="server" />
<telerik:RadNumericTextBox ID="txtInterest" runat="server" />
<asp:Label ID="lblPartyWise" runat="server" />
<asp:CheckBox ID="chkPartyWise" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnPrint" runat="server" OnClick="btnPrint_Click" Text="Print" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
<asp:Button ID="btnLoadDeductee" runat="server" OnClick="btnLoadDeductee_Click" Text="LoadDeductee" />
</form>
</body>
</html>
