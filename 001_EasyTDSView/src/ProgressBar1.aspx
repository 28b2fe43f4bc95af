<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.ProgressBar1" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<input type="hidden" id="hdnClose" runat="server" />
<asp:Label ID="lblStatus" runat="server" />
<asp:Label ID="lblPerc" runat="server" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
</form>
</body>
</html>
