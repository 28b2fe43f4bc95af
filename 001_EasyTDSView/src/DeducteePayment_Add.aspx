<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DeducteePayment_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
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
<asp:Label ID="lblSection" runat="server" />
<telerik:RadComboBox ID="CboSection" runat="server" OnSelectedIndexChanged="CboSection_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblPaymentDate" runat="server" />
<telerik:RadDatePicker ID="txtPaymentdate" runat="server" />
<asp:Label ID="lblAmountPaid" runat="server" />
<telerik:RadNumericTextBox ID="txtAmonutPaid" runat="server" />
<asp:HiddenField ID="hdnAmountPaid" runat="server" />
<asp:Button ID="btnShowChart" runat="server" Text="ShowChart" />
<asp:Label ID="lblTaxRate" runat="server" />
<telerik:RadNumericTextBox ID="txtTaxRate" runat="server" />
<asp:HiddenField ID="hdnTaxRate" runat="server" />
<asp:Label ID="lblSurchargeRate" runat="server" />
<telerik:RadNumericTextBox ID="txtSurchargeRate" runat="server" />
<asp:HiddenField ID="hdnSurchargeRate" runat="server" />
<asp:Label ID="lblEduCessRate" runat="server" />
<telerik:RadNumericTextBox ID="txtEduCessRate" runat="server" />
<asp:HiddenField ID="hdnEduCessRate" runat="server" />
<asp:Label ID="lblTDSDeductible" runat="server" />
<telerik:RadNumericTextBox ID="txtTDSDeductible" runat="server" />
<asp:Label ID="lblTDSDeducted" runat="server" />
<telerik:RadNumericTextBox ID="txtTDSDeducted" runat="server" />
<asp:HiddenField ID="hdnTDSDeducted" runat="server" />
<asp:CheckBox ID="chkShoBifurgation" runat="server" />
<asp:Label ID="lblNetAmt" runat="server" />
<telerik:RadNumericTextBox ID="txtNetAmt" runat="server" />
<asp:CheckBox ID="chkPaymentCredited" runat="server" />
<table><tr id="trPA" runat="server"><td></td></tr></table>
<asp:Label ID="Label8" runat="server" />
<telerik:RadNumericTextBox ID="txtPurchaseNumber" runat="server" />
<asp:Label ID="lblReason" runat="server" />
<telerik:RadComboBox ID="cboReason" runat="server" />
<asp:Label ID="lblCertificate" runat="server" />
<asp:TextBox ID="txtCertificateNo" runat="server" />
<table><tr id="excessAmt" runat="server"><td></td></tr></table>
<asp:Label ID="Label9" runat="server" />
<telerik:RadNumericTextBox ID="txtCashWidrawInExcess" runat="server" />
<asp:CheckBox ID="isSameDate" runat="server" />
<telerik:RadDatePicker ID="txtDateOfDeduction" runat="server" />
<asp:CheckBox ID="chkGrossingUp" runat="server" />
<asp:Label ID="lblThrashhold" runat="server" />
<telerik:RadGrid ID="dgData" runat="server" />
<asp:Button ID="btnClose" runat="server" Text="Close" />
<asp:Panel ID="pnlRemittance" runat="server" />
<asp:Label ID="Label4" runat="server" />
<asp:DropDownList ID="ddlTdsRate" runat="server" />
<asp:Label ID="Label5" runat="server" />
<asp:DropDownList ID="ddlRemittance" runat="server" />
<asp:Label ID="Label6" runat="server" />
<asp:TextBox ID="txtAck" runat="server" />
<asp:Label ID="Label7" runat="server" />
<asp:DropDownList ID="ddlCountry" runat="server" />
<asp:Panel ID="pnlExtraDetails" runat="server" />
<asp:Label ID="lblRefNo" runat="server" />
<telerik:RadTextBox ID="txtRefNo" runat="server" />
<asp:Label ID="lblInvoiceNo" runat="server" />
<telerik:RadNumericTextBox ID="txtInvoiceNo" runat="server" />
<asp:Label ID="lblInvoiceDate" runat="server" />
<telerik:RadDatePicker ID="txtInvoicedate" runat="server" />
<asp:Label ID="lblNarration" runat="server" />
<telerik:RadTextBox ID="txtNarration" runat="server" />
<asp:Panel ID="Panel1" runat="server" />
<asp:Label ID="lblCertificateNo" runat="server" />
<asp:Label ID="lblDateOfDeposite" runat="server" />
<asp:Label ID="lblChallanSerialNo" runat="server" />
<asp:Label ID="Label2" runat="server" />
<div id="Span1" runat="server"></div>
<telerik:RadNumericTextBox ID="txtTaxDeductedAmt" runat="server" />
<asp:Label ID="Label1" runat="server" />
<div id="Span2" runat="server"></div>
<telerik:RadNumericTextBox ID="txtSurRateDedAmt" runat="server" />
<asp:Label ID="Label3" runat="server" />
<div id="Span3" runat="server"></div>
<telerik:RadNumericTextBox ID="txtEduDedAmt" runat="server" />
<asp:HiddenField ID="hdnPan" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
<asp:HiddenField ID="hdnPrevDate" runat="server" />
<asp:HiddenField ID="hdnLockMonths" runat="server" />
</form>
</body>
</html>
