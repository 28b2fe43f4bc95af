<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Region_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Region</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server"><table>
<tr><td><asp:Label ID="lblCode" runat="server" Text="Code" /></td><td><telerik:RadTextBox ID="txtCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label1" runat="server" Text="Name" /></td><td><telerik:RadTextBox ID="txtName" runat="server" /></td></tr>
</table></asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Save" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</form>
</body>
</html>
