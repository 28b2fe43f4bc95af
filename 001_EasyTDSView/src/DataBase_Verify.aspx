<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DataBase_Verify" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Verify database</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="pnlBackupMain" runat="server">
<h3><asp:Label ID="lblMsg" runat="server" Text="Verify Database" /></h3>
<asp:RadioButton ID="rdoDef" runat="server" GroupName="mode" Text="Default" Checked="true" />
<asp:RadioButton ID="rdoAdv" runat="server" GroupName="mode" Text="Advanced" />
<asp:Panel ID="pnlAdv" runat="server">
<asp:CheckBox ID="chkDB" runat="server" Text="Database schema" />
<asp:CheckBox ID="chkMenu" runat="server" Text="Menus" />
<asp:CheckBox ID="chkMaster" runat="server" Text="Masters" />
<asp:CheckBox ID="chkInd" runat="server" Text="Indexes" />
</asp:Panel>
<asp:Button ID="btnVerify" runat="server" OnClick="btnVerify_Click" Text="Verify" />
<asp:Button ID="btnPopulate" runat="server" OnClick="btnPopulate_Click" Text="Populate" />
<asp:Button ID="btnFTS" runat="server" OnClick="btnFTS_Click" Text="Full-text search" />
<asp:Label ID="Label3" runat="server" />
<asp:Button ID="btnClose" runat="server" Text="Close" />
<a href="DataBase_Verify_Result.aspx?FromSetup=Y">Verify log</a>
</asp:Panel>
</form>
</body>
</html>
