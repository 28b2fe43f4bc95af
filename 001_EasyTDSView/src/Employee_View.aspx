<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Employee_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Employees</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<telerik:RadToolBar ID="RadToolBar1" runat="server"><Items>
<telerik:RadToolBarButton CommandName="Add" Text="Add" />
<telerik:RadToolBarButton CommandName="Edit" Text="Edit" />
<telerik:RadToolBarButton CommandName="View" Text="View" />
<telerik:RadToolBarButton CommandName="Delete" Text="Delete" />
</Items></telerik:RadToolBar>
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false">
<MasterTableView ClientDataKeyNames="EmployeePid"><Columns>
<telerik:GridBoundColumn DataField="Employeecode" HeaderText="Code" />
<telerik:GridBoundColumn DataField="Fname" HeaderText="Name" />
<telerik:GridBoundColumn DataField="Branchname" HeaderText="Branch" />
<telerik:GridBoundColumn DataField="Gradename" HeaderText="Grade" />
</Columns></MasterTableView>
</telerik:RadGrid>
</form>
</body>
</html>
