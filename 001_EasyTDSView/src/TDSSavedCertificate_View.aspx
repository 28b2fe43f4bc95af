<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSSavedCertificate_View" %>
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
<asp:Label ID="Label1" runat="server" />
<telerik:RadComboBox ID="cboQuarter" runat="server" />
<asp:Button ID="btnFilter" runat="server" Text="Filter" />
<telerik:RadGrid ID="dgData" runat="server" />
<telerik:RadToolBar ID="RadToolBar1" runat="server" />
<asp:Panel ID="pnlPrint" runat="server" />
<asp:RadioButton ID="rdoCertificateNo" runat="server" />
<asp:Label ID="lblFrom" runat="server" />
<telerik:RadNumericTextBox ID="txtFromNo" runat="server" />
<asp:Label ID="lblTo" runat="server" />
<telerik:RadNumericTextBox ID="txtToNo" runat="server" />
<asp:RadioButton ID="rdoAllCertificate" runat="server" />
<asp:CheckBox ID="chkAnnexure" runat="server" />
<asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" Text="OK" />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" />
<asp:HiddenField ID="hdnSectionID" runat="server" />
</form>
</body>
</html>
