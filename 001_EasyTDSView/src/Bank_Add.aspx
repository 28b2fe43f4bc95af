<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Bank_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server" />
<asp:Label ID="lblBankCode" runat="server" />
<telerik:RadTextBox ID="txtCode" runat="server" />
<asp:Label ID="lblBankName" runat="server" />
<telerik:RadTextBox ID="txtName" runat="server" />
<asp:Label ID="lblHOAddress" runat="server" />
<telerik:RadTextBox ID="txtAddress" runat="server" />
<asp:Label ID="lblAcNoLength" runat="server" />
<telerik:RadTextBox ID="txtACLength" runat="server" />
<asp:Panel ID="gridpanel" runat="server" />
<telerik:RadGrid ID="dgData" runat="server" />
<telerik:RadToolBar ID="RadToolBar1" runat="server"><Items><telerik:RadToolBarButton CommandName="Add" Text="Add" /><telerik:RadToolBarButton CommandName="Edit" Text="Edit" /><telerik:RadToolBarButton CommandName="Delete" Text="Delete" /><telerik:RadToolBarButton CommandName="Submit" Text="Submit" /></Items></telerik:RadToolBar>
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Create" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
</form>
</body>
</html>
