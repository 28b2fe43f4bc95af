<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSSectionNumber_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Certificate numbers</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<telerik:RadToolBar ID="RadToolBar1" runat="server"><Items>
<telerik:RadToolBarButton CommandName="Edit" Text="Edit" />
<telerik:RadToolBarButton CommandName="View" Text="View" />
<telerik:RadToolBarButton CommandName="Delete" Text="Delete" />
</Items></telerik:RadToolBar>
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false">
<MasterTableView ClientDataKeyNames="TDSSectionNumberPID"><Columns>
<telerik:GridBoundColumn DataField="TDSSectionFID" HeaderText="Section" />
<telerik:GridBoundColumn DataField="TDSCertificatenoprefix" HeaderText="Prefix" />
<telerik:GridBoundColumn DataField="TDSCertificatenopsuffix" HeaderText="Suffix" />
</Columns></MasterTableView>
</telerik:RadGrid>
</form>
</body>
</html>
