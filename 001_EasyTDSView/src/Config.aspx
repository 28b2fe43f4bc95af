<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Config" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="pnlConfig" runat="server" />
<asp:Panel ID="pnlAdmin" runat="server" />
<asp:Label ID="lblProxyAddress" runat="server" />
<asp:TextBox ID="txtProxy" runat="server" />
<asp:Label ID="lblPort" runat="server" />
<asp:TextBox ID="txtPort" runat="server" />
<asp:CheckBox ID="chkLoginSettings" runat="server" />
<table><tr id="trLoginUName" runat="server"><td></td></tr></table>
<asp:Label ID="lblLoginUsername" runat="server" />
<asp:TextBox ID="txtLoginUsername" runat="server" />
<table><tr id="trLoginPWD" runat="server"><td></td></tr></table>
<asp:Label ID="lblLoginPassword" runat="server" />
<asp:TextBox ID="txtLoginPassword" runat="server" />
<table><tr id="trLoginConfirmPWD" runat="server"><td></td></tr></table>
<asp:Label ID="Label1" runat="server" />
<asp:TextBox ID="txtConfirmLoginPassword" runat="server" />
<asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click" Text="LinkButton1" />
<asp:Panel ID="pnlDB" runat="server" />
<asp:Label ID="lblSelectDB" runat="server" />
<asp:DropDownList ID="ddlDatabase" runat="server" />
<asp:Label ID="lblServerName" runat="server" />
<asp:TextBox ID="txtServer" runat="server" />
<asp:Label ID="lblDBName" runat="server" />
<asp:TextBox ID="txtDatabaseName" runat="server" />
<asp:CheckBox ID="chkDatabaseSetting" runat="server" />
<table><tr id="trDatabaseUName" runat="server"><td></td></tr></table>
<asp:Label ID="lblDBUsername" runat="server" />
<asp:TextBox ID="txtUser" runat="server" />
<table><tr id="trDatabasePWD" runat="server"><td></td></tr></table>
<asp:Label ID="lblDBPwd" runat="server" />
<asp:TextBox ID="txtPwd" runat="server" />
<asp:CheckBox ID="chkCreate" runat="server" />
<asp:Button ID="btnVerify" runat="server" Text="Verify" />
<asp:Button ID="btnTest" runat="server" OnClick="btnTest_Click" Text="Test" />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
<input type="hidden" id="hdnClose" runat="server" />
<asp:Panel ID="pnlError" runat="server" />
<asp:Label ID="Label10" runat="server" />
<asp:Label ID="Label8" runat="server" />
<asp:TextBox ID="txtSysUser" runat="server" />
<asp:Label ID="Label9" runat="server" />
<asp:TextBox ID="txtSysPwd" runat="server" />
<asp:Button ID="btnLog" runat="server" OnClick="btnLog_Click" Text="Log" />
</form>
</body>
</html>
