<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Company_ManageUsers_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>User</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server"><table>
<tr id="trName" runat="server"><td><asp:Label ID="Label23" runat="server" Text="Name" /></td><td><telerik:RadTextBox ID="txtName" runat="server" /></td></tr>
<tr id="trMail" runat="server"><td><asp:Label ID="Label33" runat="server" Text="Mail" /></td><td><telerik:RadTextBox ID="txtMail" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblLoginUserName" runat="server" Text="Login Name" /></td><td><telerik:RadTextBox ID="txtLoginUserName" runat="server" /></td></tr>
<tr><td id="trPwd" runat="server" colspan="2"><asp:CheckBox ID="chkChangePassword" runat="server" Text="Change password" />
<asp:Label ID="lblLoginUserPassword" runat="server" Text="Password" /> <telerik:RadTextBox ID="txtLoginUserPassword" runat="server" TextMode="Password" /></td></tr>
<tr id="trTA" runat="server"><td><asp:Label ID="Label1" runat="server" Text="Role" /></td><td><telerik:RadComboBox ID="cboNewRole" runat="server" /> <asp:CheckBox ID="chkIsUserDisabled" runat="server" Text="Disabled" /></td></tr>
<tr><td><asp:Label ID="lblApplicableDate" runat="server" Text="Applicable Date" /></td><td><telerik:RadDatePicker ID="txtApplicableDate" runat="server" /></td></tr>
</table></asp:Panel>
<asp:Panel ID="Panel2" runat="server"><asp:CheckBox ID="chkAllBranches" runat="server" Text="All branches" />
<asp:Label ID="Label2" runat="server" Text="Branches" /> <telerik:RadListBox ID="cboBranches" runat="server" CheckBoxes="true" /></asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</form>
</body>
</html>
