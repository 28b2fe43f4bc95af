<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Form16Certificate_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Form 16 certificate</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblDeducteeName" runat="server" Text="Deductee:" />
<asp:Label ID="lblSection" runat="server" Text="Section" AssociatedControlID="CboSection" /> <telerik:RadComboBox ID="CboSection" runat="server" />
<asp:Label ID="lblQuarter" runat="server" Text="Quarter" AssociatedControlID="cboQuarter" /> <telerik:RadComboBox ID="cboQuarter" runat="server"><Items>
<telerik:RadComboBoxItem Text="Q1" Value="Q1" /><telerik:RadComboBoxItem Text="Q2" Value="Q2" /><telerik:RadComboBoxItem Text="Q3" Value="Q3" /><telerik:RadComboBoxItem Text="Q4" Value="Q4" />
</Items></telerik:RadComboBox>
<asp:Button ID="btnFilter" runat="server" OnClick="btnFilter_Click" Text="Filter" />
<telerik:RadToolBar ID="RadToolBar1" runat="server"><Items>
<telerik:RadToolBarButton CommandName="Save" Text="Save to certificate" />
</Items></telerik:RadToolBar>
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false" AllowMultiRowSelection="true" OnNeedDataSource="dgData_NeedDataSource">
<MasterTableView ClientDataKeyNames="ID"><Columns>
<telerik:GridClientSelectColumn />
<telerik:GridBoundColumn DataField="PaymentDate" HeaderText="Payment date" />
<telerik:GridBoundColumn DataField="AmountPaid" HeaderText="Amount paid" />
<telerik:GridBoundColumn DataField="TDSAmount" HeaderText="TDS" />
</Columns></MasterTableView>
</telerik:RadGrid>
<asp:Button ID="btnAddRecord" runat="server" OnClick="btnAddRecord_OnClick" Text="Save to certificate" />
<asp:HiddenField ID="hdnQuarterID" runat="server" />
<asp:HiddenField ID="hdnAnnexure" runat="server" />
<asp:HiddenField ID="hdnConsolidate" runat="server" />
<asp:HiddenField ID="hdnCertificateID" runat="server" />
<asp:HiddenField ID="hdnCertificateNo" runat="server" />
<asp:HiddenField ID="hdnAckNo" runat="server" />
</form>
</body>
</html>
