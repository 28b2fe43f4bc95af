<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Config" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS Config</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="pnlConfig" runat="server">
<asp:Panel ID="pnlAdmin" runat="server"><table>
<tr><td><asp:Label ID="lblProxyAddress" runat="server" Text="Proxy Address" /></td><td><asp:TextBox ID="txtProxy" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblPort" runat="server" Text="Port" /></td><td><asp:TextBox ID="txtPort" runat="server" /></td></tr>
<tr><td colspan="2"><asp:CheckBox ID="chkLoginSettings" runat="server" Text="Change login settings" /></td></tr>
<tr id="trLoginUName" runat="server"><td><asp:Label ID="lblLoginUsername" runat="server" Text="Config User" /></td><td><asp:TextBox ID="txtLoginUsername" runat="server" /></td></tr>
<tr id="trLoginPWD" runat="server"><td><asp:Label ID="lblLoginPassword" runat="server" Text="Config Password" /></td><td><asp:TextBox ID="txtLoginPassword" runat="server" TextMode="Password" /></td></tr>
<tr id="trLoginConfirmPWD" runat="server"><td><asp:Label ID="Label1" runat="server" Text="Confirm Password" /></td><td><asp:TextBox ID="txtConfirmLoginPassword" runat="server" TextMode="Password" /></td></tr>
</table>
<asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click" Text="Install MySQL and its ODBC driver" />
</asp:Panel>
<asp:Panel ID="pnlDB" runat="server"><table>
<tr><td><asp:Label ID="lblSelectDB" runat="server" Text="Database" /></td><td><asp:DropDownList ID="ddlDatabase" runat="server">
<asp:ListItem Value="SqlServer" Text="SQL Server" />
<asp:ListItem Value="MySql" Text="MySQL" />
</asp:DropDownList></td></tr>
<tr><td><asp:Label ID="lblServerName" runat="server" Text="Server Name" /></td><td><asp:TextBox ID="txtServer" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDBName" runat="server" Text="Database Name" /></td><td><asp:TextBox ID="txtDatabaseName" runat="server" /></td></tr>
<tr><td colspan="2"><asp:CheckBox ID="chkDatabaseSetting" runat="server" Text="Change database login" /></td></tr>
<tr id="trDatabaseUName" runat="server"><td><asp:Label ID="lblDBUsername" runat="server" Text="User Name" /></td><td><asp:TextBox ID="txtUser" runat="server" /></td></tr>
<tr id="trDatabasePWD" runat="server"><td><asp:Label ID="lblDBPwd" runat="server" Text="Password" /></td><td><asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /></td></tr>
<tr><td colspan="2"><asp:CheckBox ID="chkCreate" runat="server" Text="Create the database" /></td></tr>
</table></asp:Panel>
<asp:Button ID="btnVerify" runat="server" Text="Verify Database" OnClientClick="EasyTDS.verifyDatabase(); return false;" />
<asp:Button ID="btnTest" runat="server" OnClick="btnTest_Click" Text="Test Connection" />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Save" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
<input type="hidden" id="hdnClose" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlError" runat="server"><table>
<tr><td colspan="2"><asp:Label ID="Label10" runat="server" Text="Sign in to change the settings" /></td></tr>
<tr><td><asp:Label ID="Label8" runat="server" Text="User Name" /></td><td><asp:TextBox ID="txtSysUser" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label9" runat="server" Text="Password" /></td><td><asp:TextBox ID="txtSysPwd" runat="server" TextMode="Password" /></td></tr>
</table>
<asp:Button ID="btnLog" runat="server" OnClick="btnLog_Click" Text="Sign in" />
</asp:Panel>
</form>
</body>
</html>
