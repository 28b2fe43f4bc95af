<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSCertificateBatchPrint" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblSection" runat="server" />
<telerik:RadComboBox ID="cboSection" runat="server" OnSelectedIndexChanged="cboSection_SelectedIndexChanged" AutoPostBack="true" />
<telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource" />
<asp:Panel ID="Panel1" runat="server" />
<asp:RadioButton ID="rdoQuarter1" runat="server" OnCheckedChanged="rdoQuarter1_CheckedChanged" AutoPostBack="true" />
<asp:RadioButton ID="rdoQuarter2" runat="server" OnCheckedChanged="rdoQuarter2_CheckedChanged" AutoPostBack="true" />
<asp:RadioButton ID="rdoQuarter3" runat="server" OnCheckedChanged="rdoQuarter3_CheckedChanged" AutoPostBack="true" />
<asp:RadioButton ID="rdoQuarter4" runat="server" OnCheckedChanged="rdoQuarter4_CheckedChanged" AutoPostBack="true" />
<asp:Panel ID="Panel2" runat="server" />
<asp:Label ID="lblStartDate" runat="server" />
<telerik:RadDatePicker ID="rdpStartDate" runat="server" />
<asp:Label ID="Label1" runat="server" />
<telerik:RadDatePicker ID="rdpEndDate" runat="server" />
<asp:CheckBox ID="chkAnnexure" runat="server" />
<asp:CheckBox ID="chkSeperateForm" runat="server" />
<asp:Panel ID="Panel3" runat="server" />
<asp:Label ID="Label2" runat="server" />
<telerik:RadDatePicker ID="txtDateofIssue" runat="server" />
<asp:Label ID="Label7" runat="server" />
<asp:TextBox ID="txtDesignation" runat="server" />
<asp:Label ID="Label3" runat="server" />
<asp:TextBox ID="txtPlaceofIssue" runat="server" />
<asp:Label ID="Label8" runat="server" />
<telerik:RadDatePicker ID="rdpFromDate" runat="server" />
<asp:Label ID="Label4" runat="server" />
<asp:TextBox ID="txtSignatory" runat="server" />
<asp:Label ID="Label9" runat="server" />
<telerik:RadDatePicker ID="rdpToDate" runat="server" />
<asp:RadioButton ID="rdoMale" runat="server" />
<asp:RadioButton ID="rdoFemale" runat="server" />
<asp:Label ID="Label5" runat="server" />
<asp:TextBox ID="txtFatherName" runat="server" />
<asp:CheckBox ID="chkInvoice" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnPreviewForm" runat="server" Text="PreviewForm" />
<hl:IconButton ID="btnSaveAndPrev" runat="server" Text="SaveAndPrev" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
<asp:Button ID="Button1" runat="server" OnClick="Button1_Click" Text="Button1" />
</form>
</body>
</html>
