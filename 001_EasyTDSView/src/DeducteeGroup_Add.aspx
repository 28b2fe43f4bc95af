<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DeducteeGroup_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Deductee group</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<table><tr><td><asp:Label ID="lblGroupName" runat="server" Text="Group name" /></td><td><telerik:RadTextBox ID="txtGroupName" runat="server" /></td></tr></table>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Add" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</form>
</body>
</html>
