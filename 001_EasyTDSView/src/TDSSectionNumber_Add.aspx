<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSSectionNumber_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Certificate number</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server"><table>
<tr><td><asp:Label ID="lblPreffix" runat="server" Text="Prefix" /></td><td><telerik:RadTextBox ID="txtPreffix" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblSuffix" runat="server" Text="Suffix" /></td><td><telerik:RadTextBox ID="txtSuffix" runat="server" /></td></tr>
</table></asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Save" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</form>
</body>
</html>
