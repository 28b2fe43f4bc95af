<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.CompanyDetails_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="Panel3" runat="server" />
<telerik:RadTabStrip ID="TabCompanyInformation" runat="server" />
<telerik:RadMultiPage ID="RadMultiPageCompanyInformation" runat="server"><telerik:RadPageView ID="pvCompanyGeneralInformation" runat="server" /><telerik:RadPageView ID="pvCompanyMisInfo" runat="server" /></telerik:RadMultiPage>
<asp:Panel ID="pnlCompanyGeneralInformation" runat="server" />
<asp:Panel ID="Panel1" runat="server" />
<asp:Label ID="lblCompanyGroup" runat="server" />
<telerik:RadComboBox ID="rcbompanyGroup" runat="server" />
<asp:Label ID="lblCompanyCode" runat="server" />
<telerik:RadTextBox ID="txtCompanyCode" runat="server" />
<asp:Label ID="lblState" runat="server" />
<telerik:RadComboBox ID="txtState" runat="server" />
<asp:Label ID="lblCompanyName" runat="server" />
<telerik:RadTextBox ID="txtCompanyName" runat="server" />
<asp:Label ID="lblCountry" runat="server" />
<telerik:RadTextBox ID="txtCountry" runat="server" />
<asp:Label ID="lblCompanyAddress1" runat="server" />
<telerik:RadTextBox ID="txtCompanyAddress1" runat="server" />
<asp:Label ID="lblPan" runat="server" />
<telerik:RadTextBox ID="txtPan" runat="server" />
<asp:Label ID="lblCompanyAddress2" runat="server" />
<telerik:RadTextBox ID="txtCompanyAddress2" runat="server" />
<asp:Label ID="lblStdCode" runat="server" />
<telerik:RadTextBox ID="txtStdCode" runat="server" />
<asp:Label ID="lblCompanyAddress3" runat="server" />
<telerik:RadTextBox ID="txtCompanyAddress3" runat="server" />
<asp:Label ID="lblTelephone" runat="server" />
<telerik:RadTextBox ID="txtTelephone" runat="server" />
<asp:Label ID="lblCompanyAddress4" runat="server" />
<telerik:RadTextBox ID="txtCompanyAddress4" runat="server" />
<asp:Label ID="lblFax" runat="server" />
<telerik:RadTextBox ID="txtFax" runat="server" />
<asp:Label ID="lblCompanyCity" runat="server" />
<telerik:RadTextBox ID="txtCompanyCity" runat="server" />
<asp:Label ID="lblEmail" runat="server" />
<telerik:RadTextBox ID="txtEmail" runat="server" />
<asp:Label ID="lblPinCode" runat="server" />
<telerik:RadTextBox ID="txtPinCode" runat="server" />
<asp:Label ID="lblWebsite" runat="server" />
<telerik:RadTextBox ID="txtWebsite" runat="server" />
<asp:RadioButton ID="rbtnHeadOffice" runat="server" />
<asp:RadioButton ID="rbtnBranchOffice" runat="server" />
<asp:Label ID="lblCombination" runat="server" />
<telerik:RadComboBox ID="rcbDedDuplication" runat="server" />
<asp:Label ID="lblCompanyTitle" runat="server" />
<telerik:RadTextBox ID="txtCompanyTitle" runat="server" />
<telerik:RadBinaryImage ID="imgLogo" runat="server" />
<telerik:RadAsyncUpload ID="uplImage" runat="server" />
<asp:Panel ID="Panel2" runat="server" />
<asp:Button ID="btnImage" runat="server" OnClick="btnImage_Click" Text="Image" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" Text="Submit" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
</form>
</body>
</html>
