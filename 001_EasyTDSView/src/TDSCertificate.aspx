<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSCertificate" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server" />
<asp:Label ID="lblForm" runat="server" />
<asp:Label ID="lblQuarterName" runat="server" />
<telerik:RadTextBox ID="txtAckNo" runat="server" />
<asp:Panel ID="Panel2" runat="server" />
<asp:Label ID="Label1" runat="server" />
<telerik:RadDatePicker ID="txtDateofIssue" runat="server" />
<asp:Label ID="Label2" runat="server" />
<asp:TextBox ID="txtPlaceofIssue" runat="server" />
<asp:Label ID="Label3" runat="server" />
<asp:TextBox ID="txtSignatory" runat="server" />
<asp:Label ID="Label6" runat="server" />
<asp:TextBox ID="txtName" runat="server" />
<asp:Label ID="Label4" runat="server" />
<asp:TextBox ID="txtFatherName" runat="server" />
<asp:Label ID="Label5" runat="server" />
<asp:TextBox ID="txtDesignation" runat="server" />
<asp:Label ID="lblCertificateNo" runat="server" />
<telerik:RadTextBox ID="txtCertificateNo" runat="server" />
<asp:CheckBox ID="chkAnnexure" runat="server" />
<asp:CheckBox ID="chkMonthwise" runat="server" />
<asp:LinkButton ID="LinkButton1" runat="server" Text="LinkButton1" />
<asp:Label ID="lblPreffix" runat="server" />
<asp:Label ID="lblSuffix" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
</form>
</body>
</html>
