<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSChallan_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblTan" runat="server" />
<asp:Label ID="lblBranch" runat="server" />
<telerik:RadComboBox ID="cboBranch" runat="server" OnSelectedIndexChanged="cboBranch_selectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblUnAdjustedAmt" runat="server" />
<asp:RadioButton ID="rdoCorporateDeductees" runat="server" />
<asp:RadioButton ID="rdoNonCorporateDeductees" runat="server" />
<asp:RadioButton ID="rdoAllDeductess" runat="server" />
<asp:Button ID="btnShowOtherSection" runat="server" Text="ShowOtherSection" />
<asp:Label ID="Label1" runat="server" />
<telerik:RadNumericTextBox ID="txtChallanAmount" runat="server" />
<asp:Button ID="btnDistribute" runat="server" OnClick="btnDistribute_Click" Text="Distribute" />
<telerik:RadMenu ID="rmFilter" runat="server" OnItemClick="rmFilter_ItemClick" OnItemDataBound="rmFilter_ItemDataBound"><Items><telerik:RadMenuItem ID="rmFilterItem" runat="server" Text="rmFilterItem" Value="rmFilterItem" /><telerik:RadMenuItem ID="rmGroupItem" runat="server" Text="rmGroupItem" Value="rmGroupItem" /><telerik:RadMenuItem ID="rmQuaterlyItem" runat="server" Text="rmQuaterlyItem" Value="rmQuaterlyItem" /><telerik:RadMenuItem ID="rmMonthItem" runat="server" Text="rmMonthItem" Value="rmMonthItem" /><telerik:RadMenuItem ID="rmBetween" runat="server" Text="rmBetween" Value="rmBetween" /><telerik:RadMenuItem ID="rmSubItem" runat="server" Text="rmSubItem" Value="rmSubItem" /><telerik:RadMenuItem ID="rmResetFiterItem" runat="server" Text="rmResetFiterItem" Value="rmResetFiterItem" /></Items></telerik:RadMenu>
<telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource" OnUpdateCommand="dgData_UpdateCommand" OnItemDataBound="dgData_ItemDataBound" OnDataBound="dgData_DataBound" />
<asp:Panel ID="Panel1" runat="server" />
<asp:RadioButton ID="rdoCash" runat="server" />
<asp:RadioButton ID="rdoCheque" runat="server" />
<asp:RadioButton ID="rdoTransfer" runat="server" />
<asp:Label ID="lblDateOfChq" runat="server" />
<telerik:RadDatePicker ID="txtDateofCheque" runat="server" />
<asp:Label ID="lblIncomeTax" runat="server" />
<telerik:RadNumericTextBox ID="txtIncomeTax" runat="server" />
<asp:Label ID="Label12" runat="server" />
<telerik:RadTextBox ID="txtChallanSerial" runat="server" />
<asp:Label ID="lblDateOfDeposite" runat="server" />
<telerik:RadDatePicker ID="txtDateofDeposit" runat="server" />
<asp:Label ID="lblSurcharge" runat="server" />
<telerik:RadNumericTextBox ID="txtSurcharge" runat="server" />
<asp:Label ID="lblDDO" runat="server" />
<telerik:RadTextBox ID="txtDDOSerialNo" runat="server" />
<asp:Label ID="LblChNo" runat="server" />
<telerik:RadNumericTextBox ID="txtChequeNo" runat="server" />
<asp:Label ID="lblEduCess" runat="server" />
<telerik:RadNumericTextBox ID="txtEduCess" runat="server" />
<asp:Label ID="lblBINNo" runat="server" />
<telerik:RadTextBox ID="txtBINRecNo" runat="server" />
<asp:Label ID="lblChallanType" runat="server" />
<telerik:RadComboBox ID="cboChallanType" runat="server" />
<asp:Label ID="lblInterest" runat="server" />
<telerik:RadNumericTextBox ID="txtInterest" runat="server" />
<asp:Button ID="btnTaxSplit" runat="server" Text="TaxSplit" />
<asp:Label ID="lblDrawnOn" runat="server" />
<telerik:RadComboBox ID="cboDrawnOn" runat="server" />
<asp:Label ID="lblOtherTax" runat="server" />
<telerik:RadNumericTextBox ID="txtOtherTax" runat="server" />
<asp:Label ID="lnlMinorHead" runat="server" />
<telerik:RadComboBox ID="rcbMinorHead" runat="server" />
<asp:Label ID="lblFee" runat="server" />
<telerik:RadNumericTextBox ID="txtFees" runat="server" />
<asp:Label ID="lblEmployerBank" runat="server" />
<telerik:RadComboBox ID="cboBankDepositing" runat="server" />
<asp:Label ID="lblGrossAmt" runat="server" />
<telerik:RadNumericTextBox ID="txtGrossAmount" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
<asp:Button ID="Button1" runat="server" OnClick="Button1_Click" Text="Button1" />
<asp:CheckBoxList ID="chkSection" runat="server" />
<asp:Button ID="Button2" runat="server" Text="Button2" />
<asp:Button ID="btnClose" runat="server" Text="Close" />
<telerik:RadNumericTextBox ID="ntxtQ1Interest" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ1Other" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ2Interest" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ2Other" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ3Interest" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ3Other" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ4Interest" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ4Other" runat="server" />
<asp:HiddenField ID="hdnRdo" runat="server" />
<asp:Button ID="btnCancelTax" runat="server" Text="CancelTax" />
</form>
</body>
</html>
