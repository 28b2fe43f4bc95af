<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DataBase_Verify_Result" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Verify log</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:Button ID="btnError" runat="server" Text="Errors" OnClientClick="return EasyTDS.showPanel('pnlError', ['pnlError','pnlScript','pnlSchema']);" />
<asp:Button ID="btnScript" runat="server" Text="Script" OnClientClick="return EasyTDS.showPanel('pnlScript', ['pnlError','pnlScript','pnlSchema']);" />
<asp:Button ID="btnSchema" runat="server" Text="Schema" OnClientClick="return EasyTDS.showPanel('pnlSchema', ['pnlError','pnlScript','pnlSchema']);" />
<asp:Panel ID="pnlError" runat="server"><asp:Label ID="lblError" runat="server" /></asp:Panel>
<asp:Panel ID="pnlScript" runat="server" style="display:none"><asp:Label ID="lblScript" runat="server" /></asp:Panel>
<asp:Panel ID="pnlSchema" runat="server" style="display:none"><asp:Label ID="lblSchema" runat="server" /></asp:Panel>
<asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Save" />
</form>
</body>
</html>
