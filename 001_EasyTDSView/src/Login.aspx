<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<h3><asp:Label ID="lblTitle" runat="server" Text="Sign in" /></h3>
<div id="divLoginKey" runat="server">
Login key <input type="text" id="txtKey" /> <input type="button" value="Next" onclick="EasyTDS.login.key(document.getElementById('txtKey').value)" />
<asp:Label ID="lblKeyError" runat="server" />
</div>
<div id="divLoginCtr" runat="server" style="display:none">
<div id="divDb" runat="server">Database <telerik:RadComboBox ID="cboDb" runat="server" /></div>
<table>
<tr><td>Year</td><td><telerik:RadComboBox ID="cboYear" runat="server"><Items>
<telerik:RadComboBoxItem Value="11" Text="2010-11" />
<telerik:RadComboBoxItem Value="10" Text="2009-10" />
<telerik:RadComboBoxItem Value="09" Text="2008-09" />
<telerik:RadComboBoxItem Value="08" Text="2007-08" />
<telerik:RadComboBoxItem Value="07" Text="2006-07" />
<telerik:RadComboBoxItem Value="06" Text="2005-06" />
<telerik:RadComboBoxItem Value="05" Text="2004-05" />
<telerik:RadComboBoxItem Value="04" Text="2003-04" />
<telerik:RadComboBoxItem Value="03" Text="2002-03" />
<telerik:RadComboBoxItem Value="02" Text="2001-02" />
</Items></telerik:RadComboBox></td></tr>
<tr><td>Company code</td><td><input type="text" id="txtCompanyCode" runat="server" /></td></tr>
<tr><td>User name</td><td><input type="text" id="txtUser" runat="server" /></td></tr>
<tr><td>Password</td><td><input type="password" id="txtPassword" runat="server" /></td></tr>
<tr><td></td><td><input type="button" id="btnLogin" value="Sign in" onclick="EasyTDS.login.logIn(false)" />
<input type="button" id="btnVerifyIn" value="Sign in as administrator" onclick="EasyTDS.login.logIn(true)" /></td></tr>
<tr><td>Company</td><td><telerik:RadComboBox ID="cboCompany" runat="server" />
<input type="button" id="btnCompany" value="Open company" onclick="EasyTDS.login.verified()" /></td></tr>
</table>
<telerik:RadTreeView ID="tvComp" runat="server" />
</div>
<asp:Label ID="lblErrorMain" runat="server" ForeColor="Red" />
</form>
</body>
</html>
