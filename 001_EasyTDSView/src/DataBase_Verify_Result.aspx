<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DataBase_Verify_Result" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:Button ID="btnError" runat="server" Text="Error" />
<asp:Button ID="btnScript" runat="server" Text="Script" />
<asp:Button ID="btnSchema" runat="server" Text="Schema" />
<asp:Panel ID="pnlError" runat="server" />
<asp:Label ID="lblError" runat="server" />
<asp:Panel ID="pnlScript" runat="server" />
<asp:Label ID="lblScript" runat="server" />
<asp:Panel ID="pnlSchema" runat="server" />
<asp:Label ID="lblSchema" runat="server" />
<asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Save" />
</form>
</body>
</html>
