<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSRegister" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - TDS register</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<asp:Panel ID="pnlSection" runat="server">Section <telerik:RadComboBox ID="cboSection" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboSection_SelectedIndexChanged" /></asp:Panel>
<asp:Panel ID="Panel2" runat="server">Deductee type <telerik:RadComboBox ID="cboDeducteeType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboDeducteeType_SelectedIndexChanged" /></asp:Panel>
<asp:Panel ID="Panel3" runat="server">
<asp:Label ID="Label2" runat="server" Text="From" AssociatedControlID="rdpStartdate" /> <telerik:RadDatePicker ID="rdpStartdate" runat="server" />
<asp:Label ID="Label4" runat="server" Text="To" AssociatedControlID="rdpToDate" /> <telerik:RadDatePicker ID="rdpToDate" runat="server" />
</asp:Panel>
<asp:Panel ID="Panel4" runat="server">
<asp:RadioButton ID="rdoAll" runat="server" GroupName="Deductee" Text="All deductees" Checked="true" />
<asp:RadioButton ID="rdoSelect" runat="server" GroupName="Deductee" Text="Selected deductee" />
<telerik:RadComboBox ID="cboDeductee" runat="server" Enabled="false" />
<asp:Button ID="btnLoadDeductee" runat="server" OnClick="btnLoadDeductee_Click" Text="Load deductees" />
</asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnPrint" runat="server" OnClick="btnPrint_Click" Text="Print" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</asp:Panel>
</form>
</body>
</html>
