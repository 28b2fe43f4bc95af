<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DeleteAllTransaction_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Delete transactions</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<asp:Panel ID="Panel2" runat="server">
<asp:RadioButton ID="rdoDeleteImportedTransaction" runat="server" GroupName="TransType" Text="Delete imported transactions" />
<asp:RadioButton ID="rdoDeleteAllTransaction" runat="server" GroupName="TransType" Text="Delete all transactions" Checked="true" />
<asp:RadioButton ID="rdoDeleteDeductee" runat="server" GroupName="TransType" Text="Delete deductees" />
</asp:Panel>
<asp:Panel ID="pnlSection" runat="server"><asp:Label ID="Label1" runat="server" Text="Section" AssociatedControlID="cboSection" /> <telerik:RadComboBox ID="cboSection" runat="server" /></asp:Panel>
<asp:Panel ID="Panel4" runat="server"><asp:Label ID="lblNotes" runat="server" Text="The transactions of the section between the two dates are deleted." /> <asp:Label ID="Label3" runat="server" /></asp:Panel>
<asp:Panel ID="Panel3" runat="server">
<asp:Label ID="Label2" runat="server" Text="From" AssociatedControlID="rdpStartdate" /> <telerik:RadDatePicker ID="rdpStartdate" runat="server" />
<asp:Label ID="Label4" runat="server" Text="To" AssociatedControlID="rdpToDate" /> <telerik:RadDatePicker ID="rdpToDate" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnPrint" runat="server" OnClick="btnPrint_Click" Text="Delete" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</asp:Panel>
</form>
</body>
</html>
