<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Export" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Export</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />

</form>
</body>
</html>
