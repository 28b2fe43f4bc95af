<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSChallan_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Challan</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblTan" runat="server" />
<asp:Label ID="lblBranch" runat="server" Text="Branch" />
<telerik:RadComboBox ID="cboBranch" runat="server" OnSelectedIndexChanged="cboBranch_selectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblUnAdjustedAmt" runat="server" Text="Unadjusted amount: " Visible="false" />
<asp:RadioButton ID="rdoCorporateDeductees" runat="server" GroupName="Deductees" Text="Corporate" />
<asp:RadioButton ID="rdoNonCorporateDeductees" runat="server" GroupName="Deductees" Text="Non-corporate" />
<asp:RadioButton ID="rdoAllDeductess" runat="server" GroupName="Deductees" Text="All" Checked="true" />
<asp:Button ID="btnShowOtherSection" runat="server" Text="Other sections" OnClientClick="document.getElementById('chkSection').style.display=''; return false;" />
<asp:Label ID="Label1" runat="server" Text="Amount to distribute" AssociatedControlID="txtChallanAmount" />
<telerik:RadNumericTextBox ID="txtChallanAmount" runat="server" />
<asp:Button ID="btnDistribute" runat="server" OnClick="btnDistribute_Click" Text="Distribute" />
<telerik:RadMenu ID="rmFilter" runat="server" OnItemClick="rmFilter_ItemClick" OnItemDataBound="rmFilter_ItemDataBound"><Items>
<telerik:RadMenuItem ID="rmFilterItem" runat="server" Text="Filter"><Items>
<telerik:RadMenuItem ID="rmGroupItem" runat="server" Text="FilterGroups" OnDataBinding="rmGroupItem_DataBinding" />
<telerik:RadMenuItem ID="rmQuaterlyItem" runat="server" Text="FilterQuarters" />
<telerik:RadMenuItem ID="rmMonthItem" runat="server" Text="FilterMonths" />
<telerik:RadMenuItem Text="FilterMode"><Items><telerik:RadMenuItem Text="Challan mode" /></Items></telerik:RadMenuItem>
<telerik:RadMenuItem ID="rmBetween" runat="server" Text="FilterByDateRange"><Items>
<telerik:RadMenuItem ID="rmSubItem" runat="server"><ItemTemplate>
<telerik:RadDatePicker ID="KEY_FROMDATE" runat="server" /> <telerik:RadDatePicker ID="KEY_TODATE" runat="server" />
<asp:Button ID="btnFilter" runat="server" Text="Show" OnClick="btnFilter_OnClick" />
</ItemTemplate></telerik:RadMenuItem>
</Items></telerik:RadMenuItem>
<telerik:RadMenuItem ID="rmResetFiterItem" runat="server" Text="Reset Filter" />
</Items></telerik:RadMenuItem>
</Items></telerik:RadMenu>
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnNeedDataSource="dgData_NeedDataSource" OnUpdateCommand="dgData_UpdateCommand" OnItemDataBound="dgData_ItemDataBound" OnDataBound="dgData_DataBound"><MasterTableView DataKeyNames="AdditionalID"><Columns>
<telerik:GridEditCommandColumn UniqueName="Edit" />
<telerik:GridBoundColumn UniqueName="DeducteeName" DataField="DeducteeName" HeaderText="Deductee" ReadOnly="true" />
<telerik:GridBoundColumn UniqueName="AmountPaid" DataField="AmountPaid" HeaderText="Paid" ReadOnly="true" />
<telerik:GridBoundColumn UniqueName="GrossAmount" DataField="GrossAmount" HeaderText="Taxable" ReadOnly="true" />
<telerik:GridBoundColumn UniqueName="IncomeTaxAmount" DataField="IncomeTaxAmount" HeaderText="Income tax" />
<telerik:GridBoundColumn UniqueName="Surcharge" DataField="Surcharge" HeaderText="Surcharge" />
<telerik:GridBoundColumn UniqueName="EduCess" DataField="EduCess" HeaderText="Edu. cess" />
<telerik:GridBoundColumn UniqueName="Interest" DataField="Interest" HeaderText="Interest" ReadOnly="true" />
<telerik:GridBoundColumn UniqueName="OtherCharges" DataField="OtherCharges" HeaderText="Other" ReadOnly="true" />
<telerik:GridBoundColumn UniqueName="AdditionalAmount" DataField="AdditionalAmount" HeaderText="Additional" ReadOnly="true" />
<telerik:GridBoundColumn UniqueName="TDSAmount" DataField="TDSAmount" HeaderText="TDS allotted" />
</Columns></MasterTableView></telerik:RadGrid>
<asp:Panel ID="Panel1" runat="server" />
<asp:RadioButton ID="rdoCash" runat="server" GroupName="PaymentMode" Text="Cash" />
<asp:RadioButton ID="rdoCheque" runat="server" GroupName="PaymentMode" Text="Cheque" />
<asp:RadioButton ID="rdoTransfer" runat="server" GroupName="PaymentMode" Text="Transfer" />
<asp:Label ID="lblDateOfChq" runat="server" Text="Date of cheque" />
<telerik:RadDatePicker ID="txtDateofCheque" runat="server" />
<asp:Label ID="lblIncomeTax" runat="server" Text="Income tax" />
<telerik:RadNumericTextBox ID="txtIncomeTax" runat="server" />
<asp:Label ID="Label12" runat="server" Text="Challan serial no" />
<telerik:RadTextBox ID="txtChallanSerial" runat="server" />
<asp:Label ID="lblDateOfDeposite" runat="server" Text="Date of deposit" />
<telerik:RadDatePicker ID="txtDateofDeposit" runat="server" />
<asp:Label ID="lblSurcharge" runat="server" Text="Surcharge" />
<telerik:RadNumericTextBox ID="txtSurcharge" runat="server" />
<asp:Label ID="lblDDO" runat="server" Text="DDO serial no" />
<telerik:RadTextBox ID="txtDDOSerialNo" runat="server" />
<asp:Label ID="LblChNo" runat="server" Text="Cheque no" />
<telerik:RadNumericTextBox ID="txtChequeNo" runat="server" />
<asp:Label ID="lblEduCess" runat="server" Text="Education cess" />
<telerik:RadNumericTextBox ID="txtEduCess" runat="server" />
<asp:Label ID="lblBINNo" runat="server" Text="BIN receipt no" />
<telerik:RadTextBox ID="txtBINRecNo" runat="server" />
<asp:Label ID="lblChallanType" runat="server" Text="Challan type" />
<telerik:RadComboBox ID="cboChallanType" runat="server"><Items><telerik:RadComboBoxItem Text="NonCorporateDeductees" Value="NonCorporateDeductees" /><telerik:RadComboBoxItem Text="CorporateDeductees" Value="CorporateDeductees" /></Items></telerik:RadComboBox>
<asp:Label ID="lblInterest" runat="server" Text="Interest" />
<telerik:RadNumericTextBox ID="txtInterest" runat="server" />
<asp:Button ID="btnTaxSplit" runat="server" Text="Quarterly interest" OnClientClick="document.getElementById('pnlQuarter').style.display=''; return false;" />
<asp:Label ID="lblDrawnOn" runat="server" Text="Drawn on" />
<telerik:RadComboBox ID="cboDrawnOn" runat="server" />
<asp:Label ID="lblOtherTax" runat="server" Text="Other" />
<telerik:RadNumericTextBox ID="txtOtherTax" runat="server" />
<asp:Label ID="lnlMinorHead" runat="server" Text="Minor head" />
<telerik:RadComboBox ID="rcbMinorHead" runat="server" />
<asp:Label ID="lblFee" runat="server" Text="Fees" />
<telerik:RadNumericTextBox ID="txtFees" runat="server" />
<asp:Label ID="lblEmployerBank" runat="server" Text="Employer's bank" />
<telerik:RadComboBox ID="cboBankDepositing" runat="server" />
<asp:Label ID="lblGrossAmt" runat="server" Text="Gross amount" />
<telerik:RadNumericTextBox ID="txtGrossAmount" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
<asp:Button ID="Button1" runat="server" OnClick="Button1_Click" Text="Show deductees" />
<asp:CheckBoxList ID="chkSection" runat="server" style="display:none" />
<asp:Button ID="Button2" runat="server" Text="Hide sections" OnClientClick="document.getElementById('chkSection').style.display='none'; return false;" />
<asp:Button ID="btnClose" runat="server" Text="Close" OnClientClick="RadWindow.CloseWindow(); return false;" />
<span id="pnlQuarter" style="display:none">Q1-Q4 interest / other: <telerik:RadNumericTextBox ID="ntxtQ1Interest" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ1Other" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ2Interest" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ2Other" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ3Interest" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ3Other" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ4Interest" runat="server" />
<telerik:RadNumericTextBox ID="ntxtQ4Other" runat="server" /></span>
<asp:HiddenField ID="hdnRdo" runat="server" />
<asp:Button ID="btnCancelTax" runat="server" Text="Close quarterly" OnClientClick="document.getElementById('pnlQuarter').style.display='none'; return false;" />
</form>
</body>
</html>
