<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSChallanStatistics_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Challan statistics</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblSection" runat="server" Text="Section" AssociatedControlID="CboSection" /> <telerik:RadComboBox ID="CboSection" runat="server" AutoPostBack="true" OnSelectedIndexChanged="CboSection_SelectedIndexChanged" />
<telerik:RadToolBar ID="RadToolBar1" runat="server"><Items>
<telerik:RadToolBarButton CommandName="Refresh" Text="Refresh" />
<telerik:RadToolBarButton CommandName="Export" Text="Export" />
</Items></telerik:RadToolBar>
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false" OnItemDataBound="dgData_ItemDataBound">
<MasterTableView><Columns>
<telerik:GridBoundColumn DataField="Section" HeaderText="Section" />
<telerik:GridBoundColumn DataField="TaxAmount" HeaderText="Tax" />
<telerik:GridBoundColumn DataField="InterestAmount" HeaderText="Interest" />
<telerik:GridBoundColumn DataField="Penalty" HeaderText="Penalty" />
<telerik:GridBoundColumn DataField="Interest30Amount" HeaderText="Interest (30)" />
<telerik:GridBoundColumn DataField="FeesAmount" HeaderText="Fees" />
<telerik:GridBoundColumn DataField="TamperingPrice" HeaderText="Tampering" />
<telerik:GridBoundColumn DataField="PaperReturnPrice" HeaderText="Paper return" />
<telerik:GridBoundColumn DataField="PhysicalReturn" HeaderText="Physical return" />
<telerik:GridBoundColumn DataField="Total" HeaderText="Total" />
<telerik:GridBoundColumn DataField="TotalPending" HeaderText="Pending" />
</Columns></MasterTableView>
</telerik:RadGrid>
<asp:HiddenField ID="hdnFooterTotals" runat="server" />
</form>
</body>
</html>
