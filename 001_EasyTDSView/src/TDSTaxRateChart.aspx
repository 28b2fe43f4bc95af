<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSTaxRateChart" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>TDS rate chart</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<table>
<tr><td><asp:Label ID="lblSection" runat="server" Text="Section" /></td><td><telerik:RadComboBox ID="CboSection" runat="server" OnSelectedIndexChanged="CboSection_SelectedIndexChanged" AutoPostBack="true" /></td></tr>
<tr><td>Threshold</td><td><asp:Label ID="lblThrashhold" runat="server" /></td></tr>
</table>
<telerik:RadGrid ID="dgData" runat="server" />
<asp:Button ID="btnClose" runat="server" Text="Close" OnClientClick="RadWindow.CloseWindow(); return false;" />
</form>
</body>
</html>
