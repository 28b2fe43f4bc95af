<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.ChallanBranchWise_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Branch-wise challans</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<asp:Panel ID="pnlSection" runat="server">Quarter <telerik:RadComboBox ID="cboQuarter" runat="server"><Items>
<telerik:RadComboBoxItem Text="Q1 (April - June)" Value="Q1" />
<telerik:RadComboBoxItem Text="Q2 (July - September)" Value="Q2" />
<telerik:RadComboBoxItem Text="Q3 (October - December)" Value="Q3" />
<telerik:RadComboBoxItem Text="Q4 (January - March)" Value="Q4" />
</Items></telerik:RadComboBox></asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnPrint" runat="server" OnClick="btnPrint_Click" Text="Print" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</asp:Panel>
</form>
</body>
</html>
