<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.InterestPenaltyReport" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Interest on late deposit</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="lblTitle" runat="server" Text="Interest on late deposit" />
<asp:Panel ID="Panel2" runat="server"><asp:Label ID="lblSection" runat="server" Text="Section" AssociatedControlID="cboSection" /> <telerik:RadComboBox ID="cboSection" runat="server" /></asp:Panel>
<asp:Panel ID="Panel3" runat="server">
<asp:CheckBox ID="chkIsDate" runat="server" Text="By challan date" />
From <telerik:RadDatePicker ID="rdpStartdate" runat="server" /> To <telerik:RadDatePicker ID="rdpToDate" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnPrint" runat="server" OnClick="btnPrint_Click" Text="Print" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</asp:Panel>
</form>
</body>
</html>
