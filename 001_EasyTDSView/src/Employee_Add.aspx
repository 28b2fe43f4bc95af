<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Employee_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server" />
<asp:Label ID="lblCode" runat="server" />
<telerik:RadTextBox ID="txtCode" runat="server" />
<asp:Label ID="Label1" runat="server" />
<telerik:RadTextBox ID="txtName" runat="server" />
<asp:Label ID="Label2" runat="server" />
<telerik:RadComboBox ID="cboBranch" runat="server" />
<asp:Label ID="Label3" runat="server" />
<telerik:RadComboBox ID="cboGrade" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
</form>
</body>
</html>
