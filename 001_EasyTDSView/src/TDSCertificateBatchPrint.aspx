<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSCertificateBatchPrint" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Batch print certificates</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblSection" runat="server" Text="Section" AssociatedControlID="cboSection" /> <telerik:RadComboBox ID="cboSection" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboSection_SelectedIndexChanged" />
<asp:Button ID="Button1" runat="server" OnClick="Button1_Click" Text="Refresh" />
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false" OnNeedDataSource="dgData_NeedDataSource">
<MasterTableView ClientDataKeyNames="DeducteeID"><Columns>
<telerik:GridBoundColumn DataField="DeducteeName" HeaderText="Deductee" />
<telerik:GridBoundColumn DataField="PAN" HeaderText="PAN" />
</Columns></MasterTableView>
</telerik:RadGrid>
<asp:Panel ID="Panel1" runat="server">
<asp:RadioButton ID="rdoQuarter1" runat="server" GroupName="Quarter" Text="Q1" AutoPostBack="true" OnCheckedChanged="rdoQuarter1_CheckedChanged" />
<asp:RadioButton ID="rdoQuarter2" runat="server" GroupName="Quarter" Text="Q2" AutoPostBack="true" OnCheckedChanged="rdoQuarter2_CheckedChanged" />
<asp:RadioButton ID="rdoQuarter3" runat="server" GroupName="Quarter" Text="Q3" AutoPostBack="true" OnCheckedChanged="rdoQuarter3_CheckedChanged" />
<asp:RadioButton ID="rdoQuarter4" runat="server" GroupName="Quarter" Text="Q4" AutoPostBack="true" OnCheckedChanged="rdoQuarter4_CheckedChanged" />
</asp:Panel>
<asp:Panel ID="Panel2" runat="server">
<asp:Label ID="lblStartDate" runat="server" Text="From" /> <telerik:RadDatePicker ID="rdpStartDate" runat="server" />
<asp:Label ID="Label1" runat="server" Text="To" /> <telerik:RadDatePicker ID="rdpEndDate" runat="server" />
<asp:CheckBox ID="chkAnnexure" runat="server" Text="Annexure" /> <asp:CheckBox ID="chkSeperateForm" runat="server" Text="Separate form" />
</asp:Panel>
<asp:Panel ID="Panel3" runat="server"><table>
<tr><td><asp:Label ID="Label2" runat="server" Text="Date of issue" /></td><td><telerik:RadDatePicker ID="txtDateofIssue" runat="server" /></td>
<td><asp:Label ID="Label7" runat="server" Text="Designation" /></td><td><asp:TextBox ID="txtDesignation" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label3" runat="server" Text="Place of issue" /></td><td><asp:TextBox ID="txtPlaceofIssue" runat="server" /></td>
<td><asp:Label ID="Label8" runat="server" Text="Period from" /></td><td><telerik:RadDatePicker ID="rdpFromDate" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label4" runat="server" Text="Signatory" /></td><td><asp:TextBox ID="txtSignatory" runat="server" /></td>
<td><asp:Label ID="Label9" runat="server" Text="Period to" /></td><td><telerik:RadDatePicker ID="rdpToDate" runat="server" /></td></tr>
<tr><td><asp:RadioButton ID="rdoMale" runat="server" GroupName="Gender" Text="Son of" Checked="true" /> <asp:RadioButton ID="rdoFemale" runat="server" GroupName="Gender" Text="Daughter of" /></td>
<td><asp:Label ID="Label5" runat="server" Text="Father's name" /></td><td><asp:TextBox ID="txtFatherName" runat="server" /></td><td></td></tr>
</table>
<asp:CheckBox ID="chkInvoice" runat="server" Text="Invoice-wise" AutoPostBack="true" OnCheckedChanged="FilterDeductee" />
</asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnPreviewForm" runat="server" Text="Preview" />
<hl:IconButton ID="btnSaveAndPrev" runat="server" Text="Save and preview" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</form>
</body>
</html>
