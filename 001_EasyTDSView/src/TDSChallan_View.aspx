<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSChallan_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblSection" runat="server" />
<telerik:RadComboBox ID="CboSection" runat="server" />
<telerik:RadGrid ID="dgData" runat="server" />
<telerik:RadToolBar ID="RadToolBar1" runat="server"><Items><telerik:RadToolBarButton CommandName="Close" Text="Close" /><telerik:RadToolBarButton CommandName="Add" Text="Add" /><telerik:RadToolBarButton CommandName="Edit" Text="Edit" /><telerik:RadToolBarButton CommandName="Delete" Text="Delete" /><telerik:RadToolBarButton CommandName="Refresh" Text="Refresh" /><telerik:RadToolBarButton CommandName="SelectChallan" Text="SelectChallan" /></Items></telerik:RadToolBar>
<asp:HiddenField ID="hdnDepositeID" runat="server" />
<asp:HiddenField ID="hdnSectionID" runat="server" />
<asp:HiddenField ID="hdnTanRegID" runat="server" />
<asp:HiddenField ID="hdnMode" runat="server" />
<asp:Button ID="btnPrint" runat="server" OnClick="btnPrint_Click" Text="Print" />
</form>
</body>
</html>
