<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.InterestPenaltyReport" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server" />
<asp:Label ID="lblTitle" runat="server" />
<asp:Panel ID="Panel2" runat="server" />
<asp:Label ID="lblSection" runat="server" />
<telerik:RadComboBox ID="cboSection" runat="server" />
<asp:Panel ID="Panel3" runat="server" />
<asp:CheckBox ID="chkIsDate" runat="server" />
<telerik:RadDatePicker ID="rdpStartdate" runat="server" />
<telerik:RadDatePicker ID="rdpToDate" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnPrint" runat="server" OnClick="btnPrint_Click" Text="Print" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
</form>
</body>
</html>
