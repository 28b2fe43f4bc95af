<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Print" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:Label ID="lblError" runat="server" />
<asp:Panel ID="divCtr" runat="server" />
<asp:Panel ID="pnlReportFormats" runat="server" />
<asp:Label ID="Label2" runat="server" />
<telerik:RadComboBox ID="cboType" runat="server" />
<asp:Button ID="btnExp" runat="server" OnClick="btnExp_Click" Text="Exp" />
<asp:Panel ID="pnlReportFrame" runat="server" />
<input type="hidden" id="Hidden1" runat="server" />
<asp:HiddenField ID="hdnFile" runat="server" />
<asp:Panel ID="pnlReportViewer" runat="server" />
<CR:CrystalReportViewer ID="cpvReport" runat="server" OnNavigate="cpvReport_Navigate" OnViewZoom="cpvReport_ViewZoom" OnSearch="cpvReport_Search" />
</form>
</body>
</html>
