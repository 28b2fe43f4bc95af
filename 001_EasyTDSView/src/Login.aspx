<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:Label ID="lblTitle" runat="server" />
<div id="divLoginKey" runat="server"></div>
<asp:Label ID="lblKeyError" runat="server" />
<div id="divLoginCtr" runat="server"></div>
<div id="divDb" runat="server"></div>
<telerik:RadComboBox ID="cboDb" runat="server" />
<telerik:RadComboBox ID="cboYear" runat="server" />
<input type="text" id="txtCompanyCode" runat="server" />
<input type="text" id="txtUser" runat="server" />
<input type="password" id="txtPassword" runat="server" />
<telerik:RadComboBox ID="cboCompany" runat="server" />
<telerik:RadTreeView ID="tvComp" runat="server" />
<asp:Label ID="lblErrorMain" runat="server" />
</form>
</body>
</html>
