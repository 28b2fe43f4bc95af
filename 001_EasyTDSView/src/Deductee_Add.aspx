<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.Deductee_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Deductee</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:HiddenField ID="hdnDuplicationOn" runat="server" />
<asp:HiddenField ID="hdnCertificateNo" runat="server" />
<asp:HiddenField ID="hdnFlag" runat="server" />
<asp:HiddenField ID="hdnResult" runat="server" />
<asp:Panel ID="Panel1" runat="server"><table>
<tr><td><asp:Label ID="lblPartyCode" runat="server" Text="Party code" /></td><td><telerik:RadTextBox ID="txtPartyCode" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDeducteeType" runat="server" Text="Deductee type" /></td><td><telerik:RadComboBox ID="rcbDeducteeType" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblBranch" runat="server" Text="Branch" /></td><td><telerik:RadComboBox ID="rcbBranch" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDeducteeName" runat="server" Text="Deductee name" /></td><td><telerik:RadTextBox ID="txtDeducteeName" runat="server" /></td></tr>
<tr><td>Contractor type</td><td><asp:Panel ID="pnlContractType" runat="server">
<asp:RadioButton ID="rdoNone" runat="server" GroupName="ContractType" Text="None" />
<asp:RadioButton ID="rdoContractor" runat="server" GroupName="ContractType" Text="Contractor" />
<asp:RadioButton ID="rdoSubContractor" runat="server" GroupName="ContractType" Text="Sub-contractor" />
<asp:RadioButton ID="rdoAdvertise" runat="server" GroupName="ContractType" Text="Advertisement" />
</asp:Panel></td></tr>
<tr><td><asp:Label ID="lblPan" runat="server" Text="PAN" /></td><td><telerik:RadTextBox ID="txtPan" runat="server" /> <hl:IconButton ID="btnVerifyPAN" runat="server" Text="Verify PAN" /></td></tr>
<tr><td><asp:CheckBox ID="chkIsLowerRate" runat="server" Text="Lower rate" /></td><td></td></tr>
<tr><td><asp:Label ID="lblDflReason" runat="server" Text="Reason" /></td><td><asp:DropDownList ID="ddlDefaulReason" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblCertificate" runat="server" Text="Certificate no." /></td><td><asp:TextBox ID="txtCertificateNo" runat="server" /></td></tr>
</table></asp:Panel>
<asp:Panel ID="pnlAddress" runat="server"><table>
<tr><td><asp:Label ID="lblFlat" runat="server" Text="Flat" /></td><td><telerik:RadTextBox ID="txtFlat" runat="server" /></td>
<td><asp:Label ID="lblCountry" runat="server" Text="Country" /></td><td><telerik:RadTextBox ID="txtCountry" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblPremise" runat="server" Text="Premise" /></td><td><telerik:RadTextBox ID="txtPremise" runat="server" /></td>
<td><asp:Label ID="lblPhone1" runat="server" Text="Phone 1" /></td><td><telerik:RadTextBox ID="txtPhone1" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblRoad" runat="server" Text="Road" /></td><td><telerik:RadTextBox ID="txtRoad" runat="server" /></td>
<td><asp:Label ID="lblPhone2" runat="server" Text="Phone 2" /></td><td><telerik:RadTextBox ID="txtPhone2" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblArea" runat="server" Text="Area" /></td><td><telerik:RadTextBox ID="txtArea" runat="server" /></td>
<td><asp:Label ID="lblEmail" runat="server" Text="Email" /></td><td><telerik:RadTextBox ID="txtEmail" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTown" runat="server" Text="Town" /></td><td><telerik:RadTextBox ID="txtTown" runat="server" /></td>
<td><asp:Label ID="lblContactPerson" runat="server" Text="Contact person" /></td><td><telerik:RadTextBox ID="txtContactPerson" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblPinCode" runat="server" Text="PIN" /></td><td><telerik:RadTextBox ID="txtPinCode" runat="server" /></td>
<td><asp:Label ID="lblMobileNo" runat="server" Text="Mobile" /></td><td><telerik:RadTextBox ID="txtMobileNo" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblState" runat="server" Text="State" /></td><td><telerik:RadComboBox ID="txtState" runat="server" /></td>
<td><asp:Label ID="lblContactEmail" runat="server" Text="Contact email" /></td><td><telerik:RadTextBox ID="txtContactEmail" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblCreationMode" runat="server" Text="Creation mode" /></td><td><telerik:RadTextBox ID="txtCreationMode" runat="server" /></td>
<td><asp:Label ID="lblwebsite" runat="server" Text="Website" /></td><td><telerik:RadTextBox ID="txtWebsite" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label1" runat="server" Text="Tax identification no." /></td><td><telerik:RadTextBox ID="txttaxidentificationnumber" runat="server" /></td></tr>
</table></asp:Panel>
<asp:Panel ID="Panel2" runat="server">
<asp:Label ID="lblDeducteeGroup" runat="server" Text="Deductee group" /> <telerik:RadComboBox ID="rcbDeducteeGroup" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit1_Click" Text="Add" />
<asp:Button ID="btnSubmit2" runat="server" Text="Submit" style="display:none" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" />
</asp:Panel>
</form>
</body>
</html>
