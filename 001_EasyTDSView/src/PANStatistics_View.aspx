<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.PANStatistics_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblHead" runat="server" />
<telerik:RadComboBox ID="rcbForms" runat="server" OnSelectedIndexChanged="rcbForms_SelectedIndexChanged" AutoPostBack="true" />
<telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
</form>
</body>
</html>
