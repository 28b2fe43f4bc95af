<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Company_ManageUsers" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Users</title><script src="Scripts/easytds.js"></script></head>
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
<MasterTableView ClientDataKeyNames="userPID"><Columns>
<telerik:GridBoundColumn DataField="loginusername" HeaderText="Login" />
<telerik:GridBoundColumn DataField="fullname" HeaderText="Name" />
<telerik:GridBoundColumn DataField="email" HeaderText="Mail" />
</Columns></MasterTableView>
</telerik:RadGrid>
</form>
</body>
</html>
