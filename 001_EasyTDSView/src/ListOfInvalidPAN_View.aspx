<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.ListOfInvalidPAN_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Invalid PANs</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<telerik:RadToolBar ID="RadToolBar1" runat="server"><Items>
<telerik:RadToolBarButton CommandName="Refresh" Text="Refresh" />
<telerik:RadToolBarButton CommandName="Export" Text="Export" />
</Items></telerik:RadToolBar>
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false">
<MasterTableView><Columns>
<telerik:GridBoundColumn DataField="Name" HeaderText="Deductee" />
<telerik:GridBoundColumn DataField="Pan" HeaderText="PAN" />
</Columns></MasterTableView>
</telerik:RadGrid>
</form>
</body>
</html>
