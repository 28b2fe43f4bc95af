<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Form16Certificate_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblDeducteeName" runat="server" />
<asp:Label ID="lblSection" runat="server" />
<telerik:RadComboBox ID="CboSection" runat="server" />
<asp:Label ID="lblQuarter" runat="server" />
<telerik:RadComboBox ID="cboQuarter" runat="server" />
<asp:Button ID="btnFilter" runat="server" OnClick="btnFilter_Click" Text="Filter" />
<telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource" />
<telerik:RadToolBar ID="RadToolBar1" runat="server" />
<asp:Button ID="btnAddRecord" runat="server" OnClick="btnAddRecord_OnClick" Text="AddRecord" />
<asp:HiddenField ID="hdnQuarterID" runat="server" />
<asp:HiddenField ID="hdnAnnexure" runat="server" />
<asp:HiddenField ID="hdnConsolidate" runat="server" />
<asp:HiddenField ID="hdnCertificateID" runat="server" />
<asp:HiddenField ID="hdnCertificateNo" runat="server" />
<asp:HiddenField ID="hdnAckNo" runat="server" />
</form>
</body>
</html>
