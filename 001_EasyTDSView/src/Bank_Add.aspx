<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Bank_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Bank</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server"><table>
<tr><td><asp:Label ID="lblBankCode" runat="server" Text="Bank Code" /></td><td><telerik:RadTextBox ID="txtCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblBankName" runat="server" Text="Bank Name" /></td><td><telerik:RadTextBox ID="txtName" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblHOAddress" runat="server" Text="Head Office Address" /></td><td><telerik:RadTextBox ID="txtAddress" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblAcNoLength" runat="server" Text="A/c No. Length" /></td><td><telerik:RadTextBox ID="txtACLength" runat="server" /></td></tr>
</table></asp:Panel>
<asp:Panel ID="gridpanel" runat="server">
<telerik:RadToolBar ID="RadToolBar1" runat="server"><Items>
<telerik:RadToolBarButton CommandName="Add" Text="Add" />
<telerik:RadToolBarButton CommandName="Edit" Text="Edit" />
<telerik:RadToolBarButton CommandName="Delete" Text="Delete" />
<telerik:RadToolBarButton CommandName="Submit" Text="View" />
</Items></telerik:RadToolBar>
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false">
<MasterTableView ClientDataKeyNames="Bankbranchpid"><Columns>
<telerik:GridBoundColumn DataField="Bankbranchcode" HeaderText="Branch Code" />
<telerik:GridBoundColumn DataField="Bankbranchname" HeaderText="Branch Name" />
<telerik:GridBoundColumn DataField="Ifscode" HeaderText="IFSC" />
<telerik:GridBoundColumn DataField="Bsrcode" HeaderText="BSR Code" />
</Columns></MasterTableView>
</telerik:RadGrid>
</asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Create" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</form>
</body>
</html>
