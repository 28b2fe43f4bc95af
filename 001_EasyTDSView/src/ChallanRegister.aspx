<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.ChallanRegister" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Challan register</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<asp:Panel ID="pnlSection" runat="server">Section <telerik:RadComboBox ID="cboSection" runat="server" /></asp:Panel>
<asp:Panel ID="Panel3" runat="server">
<asp:Label ID="Label2" runat="server" Text="From" AssociatedControlID="rdpStartdate" /> <telerik:RadDatePicker ID="rdpStartdate" runat="server" />
<asp:Label ID="Label4" runat="server" Text="To" AssociatedControlID="rdpToDate" /> <telerik:RadDatePicker ID="rdpToDate" runat="server" />
</asp:Panel>
<asp:Panel ID="Panel4" runat="server"><asp:Label ID="lblReportType" runat="server" Text="Report" AssociatedControlID="cboReportType" />
<telerik:RadComboBox ID="cboReportType" runat="server"><Items>
<telerik:RadComboBoxItem Text="Summary" Value="Summary" />
<telerik:RadComboBoxItem Text="Detailed" Value="Detailed" />
</Items></telerik:RadComboBox></asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnPrint" runat="server" OnClick="btnPrint_Click" Text="Print" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</asp:Panel>
</form>
</body>
</html>
