<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TallyImportMasterUtility" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Tally deductee import</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<table>
<tr><td><asp:Label ID="lblSelectFile" runat="server" Text="Tally XML file" /></td><td><telerik:RadAsyncUpload ID="uplFile" runat="server" />
<asp:Button ID="btnUpload" runat="server" OnClick="btnUpload_Click" Text="Upload" /> <asp:Label ID="lblStatus" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTDSYear" runat="server" Text="TDS Year" /></td><td><telerik:RadComboBox ID="ddlTDSYear" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTAN" runat="server" Text="TAN" /></td><td><telerik:RadComboBox ID="ddlTan" runat="server" /></td></tr>
<tr style="display:none"><td></td><td><telerik:RadComboBox ID="rcbDeducteeType" runat="server" /></td></tr>
</table>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit1_Click" Text="Submit" />
<asp:Button ID="btnSubmit2" runat="server" OnClick="btnSubmit1_Click" Text="Submit" Visible="false" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="window.location.href=window.location.href;return false;" />
</asp:Panel>
</form>
</body>
</html>
