<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.ChangePassword" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
<asp:Label ID="lblOld" runat="server" />
<telerik:RadTextBox ID="txtOld" runat="server" />
<asp:Label ID="lblNew" runat="server" />
<telerik:RadTextBox ID="txtNew" runat="server" />
<asp:Label ID="lblConf" runat="server" />
<telerik:RadTextBox ID="txtConfirm" runat="server" />
<asp:HiddenField ID="hdnPwd" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
</form>
</body>
</html>
