<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.EmployeeTest_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Employees (test)</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false">
<MasterTableView ClientDataKeyNames="EmployeePid"><Columns>
<telerik:GridBoundColumn DataField="Employeecode" HeaderText="Code" />
<telerik:GridBoundColumn DataField="Fname" HeaderText="Name" />
</Columns></MasterTableView>
</telerik:RadGrid>
</form>
</body>
</html>
