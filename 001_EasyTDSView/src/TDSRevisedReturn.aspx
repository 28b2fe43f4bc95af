<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSRevisedReturn" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Provisional / revised return</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<a id="lnk" runat="server">Download return</a>
<asp:Button ID="btnDownload" runat="server" OnClick="btnDownload_Click" Text="Download" />
</asp:Panel>
</form>
</body>
</html>
