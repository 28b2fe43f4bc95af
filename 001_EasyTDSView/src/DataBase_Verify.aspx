<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DataBase_Verify" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="pnlBackupMain" runat="server" />
<asp:Label ID="lblMsg" runat="server" />
<asp:Panel ID="pnlAdv" runat="server" />
<asp:RadioButton ID="rdoDef" runat="server" />
<asp:RadioButton ID="rdoAdv" runat="server" />
<asp:CheckBox ID="chkDB" runat="server" />
<asp:CheckBox ID="chkMenu" runat="server" />
<asp:CheckBox ID="chkMaster" runat="server" />
<asp:CheckBox ID="chkInd" runat="server" />
<asp:Button ID="btnVerify" runat="server" OnClick="btnVerify_Click" Text="Verify" />
<asp:Label ID="Label3" runat="server" />
<asp:Button ID="btnClose" runat="server" Text="Close" />
</form>
</body>
</html>
