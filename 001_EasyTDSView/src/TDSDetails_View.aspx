<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSDetails_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<telerik:RadMenu ID="rmFilter" runat="server" OnItemClick="rmFilter_ItemClick"><Items><telerik:RadMenuItem ID="rmFilterItem" runat="server" Text="rmFilterItem" Value="rmFilterItem" /><telerik:RadMenuItem ID="rmBetween" runat="server" Text="rmBetween" Value="rmBetween" /><telerik:RadMenuItem ID="rmSubItem" runat="server" Text="rmSubItem" Value="rmSubItem" /><telerik:RadMenuItem ID="rmAllCategory" runat="server" Text="rmAllCategory" Value="rmAllCategory" /><telerik:RadMenuItem ID="rmFinancialYear" runat="server" Text="rmFinancialYear" Value="rmFinancialYear" /></Items></telerik:RadMenu>
<telerik:RadGrid ID="dgData" runat="server" />
<telerik:RadToolBar ID="RadToolBar2" runat="server" />
<asp:HiddenField ID="hdnGrossAmt" runat="server" />
<asp:HiddenField ID="hdnTDSDeposited" runat="server" />
<asp:HiddenField ID="hdnTDSDepositing" runat="server" />
<asp:HiddenField ID="hdnFilter" runat="server" />
</form>
</body>
</html>
