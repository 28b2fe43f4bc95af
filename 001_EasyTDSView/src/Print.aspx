<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Print" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>EasyTDS - Report</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblError" runat="server" Visible="false" />
<asp:Panel ID="divCtr" runat="server">
<asp:Panel ID="pnlReportFormats" runat="server"><asp:Label ID="Label2" runat="server" Text="Format" AssociatedControlID="cboType" />
<telerik:RadComboBox ID="cboType" runat="server"><Items>
<telerik:RadComboBoxItem Text="View" Value="VIEWER" />
<telerik:RadComboBoxItem Text="PDF" Value="pdf" />
<telerik:RadComboBoxItem Text="HTML" Value="html" />
<telerik:RadComboBoxItem Text="Excel" Value="xls" />
<telerik:RadComboBoxItem Text="Word" Value="doc" />
</Items></telerik:RadComboBox>
<asp:Button ID="btnExp" runat="server" OnClick="btnExp_Click" Text="Show" /></asp:Panel>
<asp:Panel ID="pnlReportFrame" runat="server" Visible="false"><input type="hidden" id="Hidden1" runat="server" /><asp:HiddenField ID="hdnFile" runat="server" /></asp:Panel>
<asp:Panel ID="pnlReportViewer" runat="server"><CR:CrystalReportViewer ID="cpvReport" runat="server" OnNavigate="cpvReport_Navigate" OnViewZoom="cpvReport_ViewZoom" OnSearch="cpvReport_Search" /></asp:Panel>
</asp:Panel>
</form>
</body>
</html>
