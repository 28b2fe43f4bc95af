<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Deductee_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel1" runat="server" />
<asp:HiddenField ID="hdnDuplicationOn" runat="server" />
<asp:Label ID="lblPartyCode" runat="server" />
<telerik:RadTextBox ID="txtPartyCode" runat="server" />
<asp:Label ID="lblDeducteeType" runat="server" />
<telerik:RadComboBox ID="rcbDeducteeType" runat="server" />
<asp:Label ID="lblBranch" runat="server" />
<telerik:RadComboBox ID="rcbBranch" runat="server" />
<asp:Label ID="lblDeducteeName" runat="server" />
<telerik:RadTextBox ID="txtDeducteeName" runat="server" />
<asp:Panel ID="pnlContractType" runat="server" />
<asp:RadioButton ID="rdoNone" runat="server" />
<asp:RadioButton ID="rdoContractor" runat="server" />
<asp:RadioButton ID="rdoSubContractor" runat="server" />
<asp:RadioButton ID="rdoAdvertise" runat="server" />
<asp:Label ID="lblPan" runat="server" />
<telerik:RadTextBox ID="txtPan" runat="server" />
<hl:IconButton ID="btnVerifyPAN" runat="server" Text="VerifyPAN" />
<asp:CheckBox ID="chkIsLowerRate" runat="server" />
<asp:Label ID="lblDflReason" runat="server" />
<asp:DropDownList ID="ddlDefaulReason" runat="server" />
<asp:Label ID="lblCertificate" runat="server" />
<asp:TextBox ID="txtCertificateNo" runat="server" />
<asp:Panel ID="pnlAddress" runat="server" />
<asp:Label ID="lblFlat" runat="server" />
<telerik:RadTextBox ID="txtFlat" runat="server" />
<asp:Label ID="lblCountry" runat="server" />
<telerik:RadTextBox ID="txtCountry" runat="server" />
<asp:Label ID="lblPremise" runat="server" />
<telerik:RadTextBox ID="txtPremise" runat="server" />
<asp:Label ID="lblPhone1" runat="server" />
<telerik:RadTextBox ID="txtPhone1" runat="server" />
<asp:Label ID="lblRoad" runat="server" />
<telerik:RadTextBox ID="txtRoad" runat="server" />
<asp:Label ID="lblPhone2" runat="server" />
<telerik:RadTextBox ID="txtPhone2" runat="server" />
<asp:Label ID="lblArea" runat="server" />
<telerik:RadTextBox ID="txtArea" runat="server" />
<asp:Label ID="lblEmail" runat="server" />
<telerik:RadTextBox ID="txtEmail" runat="server" />
<asp:Label ID="lblTown" runat="server" />
<telerik:RadTextBox ID="txtTown" runat="server" />
<asp:Label ID="lblContactPerson" runat="server" />
<telerik:RadTextBox ID="txtContactPerson" runat="server" />
<asp:Label ID="lblPinCode" runat="server" />
<telerik:RadTextBox ID="txtPinCode" runat="server" />
<asp:Label ID="lblMobileNo" runat="server" />
<telerik:RadTextBox ID="txtMobileNo" runat="server" />
<asp:Label ID="lblState" runat="server" />
<telerik:RadComboBox ID="txtState" runat="server" />
<asp:Label ID="lblContactEmail" runat="server" />
<telerik:RadTextBox ID="txtContactEmail" runat="server" />
<asp:Label ID="lblCreationMode" runat="server" />
<telerik:RadTextBox ID="txtCreationMode" runat="server" />
<asp:Label ID="lblwebsite" runat="server" />
<telerik:RadTextBox ID="txtWebsite" runat="server" />
<asp:Label ID="Label1" runat="server" />
<telerik:RadTextBox ID="txttaxidentificationnumber" runat="server" />
<asp:Panel ID="Panel2" runat="server" />
<asp:Label ID="lblDeducteeGroup" runat="server" />
<telerik:RadComboBox ID="rcbDeducteeGroup" runat="server" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" Text="Submit" />
<asp:Button ID="btnSubmit2" runat="server" Text="Submit2" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
<asp:HiddenField ID="hdnCertificateNo" runat="server" />
<asp:HiddenField ID="hdnFlag" runat="server" />
<asp:HiddenField ID="hdnResult" runat="server" />
</form>
</body>
</html>
