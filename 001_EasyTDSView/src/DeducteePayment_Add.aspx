<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DeducteePayment_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Deductee payment</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="PanelPayment" runat="server" />
<asp:Label ID="lblDeducteeCode" runat="server" />
<asp:Label ID="lblDeducteeName" runat="server" />
<asp:HiddenField ID="hdnTypeID" runat="server" />
<asp:HiddenField ID="hdnIsReason" runat="server" />
<asp:Label ID="lblSection" runat="server" Text="Section" />
<telerik:RadComboBox ID="CboSection" runat="server" OnSelectedIndexChanged="CboSection_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblPaymentDate" runat="server" Text="Payment date" />
<telerik:RadDatePicker ID="txtPaymentdate" runat="server" />
<asp:Label ID="lblAmountPaid" runat="server" Text="Amount paid" />
<telerik:RadNumericTextBox ID="txtAmonutPaid" runat="server" />
<asp:HiddenField ID="hdnAmountPaid" runat="server" />
<asp:Button ID="btnShowChart" runat="server" Text="Rate chart" OnClientClick="var g=document.getElementById('dgData');g.style.display=g.style.display=='none'?'':'none';return false;" />
<asp:Label ID="lblTaxRate" runat="server" Text="Tax rate" />
<telerik:RadNumericTextBox ID="txtTaxRate" runat="server" />
<asp:HiddenField ID="hdnTaxRate" runat="server" />
<asp:Label ID="lblSurchargeRate" runat="server" Text="Surcharge rate" />
<telerik:RadNumericTextBox ID="txtSurchargeRate" runat="server" />
<asp:HiddenField ID="hdnSurchargeRate" runat="server" />
<asp:Label ID="lblEduCessRate" runat="server" Text="Education cess rate" />
<telerik:RadNumericTextBox ID="txtEduCessRate" runat="server" />
<asp:HiddenField ID="hdnEduCessRate" runat="server" />
<asp:Label ID="lblTDSDeductible" runat="server" Text="TDS deductible" />
<telerik:RadNumericTextBox ID="txtTDSDeductible" runat="server" />
<asp:Label ID="lblTDSDeducted" runat="server" Text="TDS deducted" />
<telerik:RadNumericTextBox ID="txtTDSDeducted" runat="server" />
<asp:HiddenField ID="hdnTDSDeducted" runat="server" />
<asp:CheckBox ID="chkShoBifurgation" runat="server" Text="Show break-up" onclick="document.getElementById('pnlBreakUp').style.display=this.checked?'':'none';" />
<asp:Label ID="lblNetAmt" runat="server" Text="Net amount" />
<telerik:RadNumericTextBox ID="txtNetAmt" runat="server" />
<asp:CheckBox ID="chkPaymentCredited" runat="server" Text="Credited in books" />
<table><tr id="trPA" runat="server"><td><asp:Label ID="Label8" runat="server" Text="Purchase order no" /></td><td><telerik:RadNumericTextBox ID="txtPurchaseNumber" runat="server" /></td></tr></table>
<asp:Label ID="lblReason" runat="server" Text="Reason" />
<telerik:RadComboBox ID="cboReason" runat="server" />
<asp:Label ID="lblCertificate" runat="server" Text="Certificate no" />
<asp:TextBox ID="txtCertificateNo" runat="server" />
<table><tr id="excessAmt" runat="server"><td><asp:Label ID="Label9" runat="server" Text="Cash withdrawn in excess" /></td><td><telerik:RadNumericTextBox ID="txtCashWidrawInExcess" runat="server" /></td></tr></table>
<asp:CheckBox ID="isSameDate" runat="server" Text="Deducted on payment date" />
<telerik:RadDatePicker ID="txtDateOfDeduction" runat="server" />
<asp:CheckBox ID="chkGrossingUp" runat="server" Text="Grossing up" />
<asp:Label ID="lblThrashhold" runat="server" />
<telerik:RadGrid ID="dgData" runat="server" style="display:none" />
<asp:Button ID="btnClose" runat="server" Text="Close" OnClientClick="RadWindow.CloseWindow(); return false;" />
<asp:Panel ID="pnlRemittance" runat="server">
<asp:Label ID="Label4" runat="server" Text="Basis of rate" /> <asp:DropDownList ID="ddlTdsRate" runat="server"><asp:ListItem Value="0">--Select--</asp:ListItem><asp:ListItem Value="A">Income-tax Act</asp:ListItem><asp:ListItem Value="B">DTAA</asp:ListItem></asp:DropDownList>
<asp:Label ID="Label5" runat="server" Text="Remittance" /> <asp:DropDownList ID="ddlRemittance" runat="server" />
<asp:Label ID="Label6" runat="server" Text="Form 15CA ack. no" /> <asp:TextBox ID="txtAck" runat="server" />
<asp:Label ID="Label7" runat="server" Text="Country" /> <asp:DropDownList ID="ddlCountry" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlExtraDetails" runat="server" />
<asp:Label ID="lblRefNo" runat="server" Text="Reference no" />
<telerik:RadTextBox ID="txtRefNo" runat="server" />
<asp:Label ID="lblInvoiceNo" runat="server" Text="Invoice no" />
<telerik:RadNumericTextBox ID="txtInvoiceNo" runat="server" />
<asp:Label ID="lblInvoiceDate" runat="server" Text="Invoice date" />
<telerik:RadDatePicker ID="txtInvoicedate" runat="server" />
<asp:Label ID="lblNarration" runat="server" Text="Narration" />
<telerik:RadTextBox ID="txtNarration" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="lblCertificateNo" runat="server" Text="Certificate no:" />
<asp:Label ID="lblDateOfDeposite" runat="server" Text="Deposited on: " />
<asp:Label ID="lblChallanSerialNo" runat="server" Text="Challan serial no: " />
</asp:Panel>
<div id="pnlBreakUp" style="display:none">
<asp:Label ID="Label2" runat="server" Text="Tax" />
<div id="Span1" runat="server"></div>
<telerik:RadNumericTextBox ID="txtTaxDeductedAmt" runat="server" />
<asp:Label ID="Label1" runat="server" Text="Surcharge" />
<div id="Span2" runat="server"></div>
<telerik:RadNumericTextBox ID="txtSurRateDedAmt" runat="server" />
<asp:Label ID="Label3" runat="server" Text="Education cess" />
<div id="Span3" runat="server"></div>
<telerik:RadNumericTextBox ID="txtEduDedAmt" runat="server" />
</div>
<asp:HiddenField ID="hdnPan" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
<asp:HiddenField ID="hdnPrevDate" runat="server" />
<asp:HiddenField ID="hdnLockMonths" runat="server" />
</form>
</body>
</html>
