<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSSavedCertificate_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Saved certificates</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblSection" runat="server" Text="Section" AssociatedControlID="CboSection" /> <telerik:RadComboBox ID="CboSection" runat="server" />
<asp:Label ID="Label1" runat="server" Text="Quarter" AssociatedControlID="cboQuarter" /> <telerik:RadComboBox ID="cboQuarter" runat="server"><Items>
<telerik:RadComboBoxItem Text="Q1" Value="Q1" /><telerik:RadComboBoxItem Text="Q2" Value="Q2" /><telerik:RadComboBoxItem Text="Q3" Value="Q3" /><telerik:RadComboBoxItem Text="Q4" Value="Q4" />
</Items></telerik:RadComboBox>
<asp:Button ID="btnFilter" runat="server" Text="Filter" OnClientClick="EasyTDS.i10.load(); return false;" />
<telerik:RadToolBar ID="RadToolBar1" runat="server"><Items>
<telerik:RadToolBarButton CommandName="Delete" Text="Delete" />
<telerik:RadToolBarButton CommandName="Print" Text="Print" />
</Items></telerik:RadToolBar>
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false">
<MasterTableView ClientDataKeyNames="ID"><Columns>
<telerik:GridBoundColumn DataField="CertificateNo" HeaderText="Certificate no." />
<telerik:GridBoundColumn DataField="DateofIssue" HeaderText="Date of issue" />
<telerik:GridBoundColumn DataField="QuarterID" HeaderText="Quarter" />
</Columns></MasterTableView>
</telerik:RadGrid>
<asp:Panel ID="pnlPrint" runat="server">
<asp:RadioButton ID="rdoCertificateNo" runat="server" GroupName="Print" Text="Certificate numbers" Checked="true" />
<asp:Label ID="lblFrom" runat="server" Text="From" /> <telerik:RadNumericTextBox ID="txtFromNo" runat="server" />
<asp:Label ID="lblTo" runat="server" Text="To" /> <telerik:RadNumericTextBox ID="txtToNo" runat="server" />
<asp:RadioButton ID="rdoAllCertificate" runat="server" GroupName="Print" Text="All certificates" />
<asp:CheckBox ID="chkAnnexure" runat="server" Text="Annexure" />
<asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" Text="OK" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
<asp:HiddenField ID="hdnSectionID" runat="server" />
</form>
</body>
</html>
