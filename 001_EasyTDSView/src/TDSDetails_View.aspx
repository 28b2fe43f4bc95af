<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSDetails_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - TDS details</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<telerik:RadMenu ID="rmFilter" runat="server" OnItemClick="rmFilter_ItemClick"><Items>
<telerik:RadMenuItem ID="rmFilterItem" runat="server" Text="Filter" Value="rmFilterItem"><Items>
<telerik:RadMenuItem ID="rmAllCategory" runat="server" Text="All" Value="rmAllCategory" />
<telerik:RadMenuItem ID="rmFinancialYear" runat="server" Text="Financial year" Value="rmFinancialYear" />
<telerik:RadMenuItem ID="rmBetween" runat="server" Text="Between" Value="rmBetween"><Items>
<telerik:RadMenuItem ID="rmSubItem" runat="server" Value="rmSubItem"><ItemTemplate>
From <telerik:RadDatePicker ID="txtFilterFrom" runat="server" /> To <telerik:RadDatePicker ID="txtFilterTo" runat="server" />
<asp:Button ID="btnFilter" runat="server" Text="Filter" OnClick="btnFilter_OnClick" />
</ItemTemplate></telerik:RadMenuItem>
</Items></telerik:RadMenuItem>
</Items></telerik:RadMenuItem>
</Items></telerik:RadMenu>
<telerik:RadToolBar ID="RadToolBar2" runat="server"><Items>
<telerik:RadToolBarButton CommandName="Refresh" Text="Refresh" />
</Items></telerik:RadToolBar>
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false">
<MasterTableView><Columns>
<telerik:GridBoundColumn DataField="DeducteeName" HeaderText="Deductee" />
<telerik:GridBoundColumn DataField="GrossAmount" HeaderText="Gross amount" />
<telerik:GridBoundColumn DataField="TDSDeposited" HeaderText="TDS deposited" />
<telerik:GridBoundColumn DataField="TDSDepositing" HeaderText="TDS to deposit" />
</Columns></MasterTableView>
</telerik:RadGrid>
<asp:HiddenField ID="hdnGrossAmt" runat="server" />
<asp:HiddenField ID="hdnTDSDeposited" runat="server" />
<asp:HiddenField ID="hdnTDSDepositing" runat="server" />
<asp:HiddenField ID="hdnFilter" runat="server" />
</form>
</body>
</html>
