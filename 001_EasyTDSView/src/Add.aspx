<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Company_ManageUsers_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server" />
<table><tr id="trName" runat="server"><td></td></tr></table>
<asp:Label ID="Label23" runat="server" />
<telerik:RadTextBox ID="txtName" runat="server" />
<table><tr id="trMail" runat="server"><td></td></tr></table>
<asp:Label ID="Label33" runat="server" />
<telerik:RadTextBox ID="txtMail" runat="server" />
<asp:Label ID="lblLoginUserName" runat="server" />
<telerik:RadTextBox ID="txtLoginUserName" runat="server" />
<table><tr><td id="trPwd" runat="server"></td></tr></table>
<asp:CheckBox ID="chkChangePassword" runat="server" />
<asp:Label ID="lblLoginUserPassword" runat="server" />
<telerik:RadTextBox ID="txtLoginUserPassword" runat="server" />
<table><tr id="trTA" runat="server"><td></td></tr></table>
<asp:Label ID="Label1" runat="server" />
<telerik:RadComboBox ID="cboNewRole" runat="server" />
<asp:CheckBox ID="chkIsUserDisabled" runat="server" />
<asp:Label ID="lblApplicableDate" runat="server" />
<telerik:RadDatePicker ID="txtApplicableDate" runat="server" />
<asp:Panel ID="Panel2" runat="server" />
<asp:CheckBox ID="chkAllBranches" runat="server" />
<asp:Label ID="Label2" runat="server" />
<telerik:RadListBox ID="cboBranches" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
</form>
</body>
</html>
