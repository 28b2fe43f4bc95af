<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.CompanyGroup_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Company groups</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<telerik:RadToolBar ID="RadToolBar1" runat="server"><Items>
<telerik:RadToolBarButton CommandName="Add" Text="Add" />
<telerik:RadToolBarButton CommandName="Edit" Text="Edit" />
<telerik:RadToolBarButton CommandName="Delete" Text="Delete" />
</Items></telerik:RadToolBar>
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false">
<MasterTableView ClientDataKeyNames="CompanygroupPid"><Columns>
<telerik:GridBoundColumn DataField="Companygroupcode" HeaderText="Code" />
<telerik:GridBoundColumn DataField="Companygroupname" HeaderText="Name" />
</Columns></MasterTableView>
</telerik:RadGrid>
</form>
</body>
</html>
