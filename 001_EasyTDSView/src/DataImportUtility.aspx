<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DataImportUtility" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:Wizard ID="ImportWizard" runat="server" OnNextButtonClick="ImportWizard_NextButtonClick" OnPreviousButtonClick="ImportWizard_PreviousButtonClick"><WizardSteps><asp:WizardStep ID="WizardStep_UploadSheet" runat="server" /><asp:WizardStep ID="WizardStep_MapFields" runat="server" /><asp:WizardStep ID="WizardStep2" runat="server" /></WizardSteps></asp:Wizard>
<asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="Label5" runat="server" />
<asp:Panel ID="pnlStep1" runat="server" />
<asp:Label ID="Label123" runat="server" />
<asp:Panel ID="pnlFields" runat="server" />
<asp:RadioButton ID="rdoMasters" runat="server" />
<asp:RadioButton ID="rdoComputation" runat="server" />
<asp:Panel ID="pnlMasters" runat="server" />
<asp:Label ID="lblEntityDefinition" runat="server" />
<telerik:RadComboBox ID="cboEntityDefinition" runat="server" />
<asp:Panel ID="pnlComputation" runat="server" />
<asp:Label ID="lblComputation" runat="server" />
<telerik:RadComboBox ID="cboComputation" runat="server" />
<asp:Panel ID="pnlMode" runat="server" />
<asp:Label ID="lblMode" runat="server" />
<telerik:RadComboBox ID="ddlMode" runat="server" />
<asp:Panel ID="pnlTransField" runat="server" />
<asp:Label ID="lblTDSYear" runat="server" />
<telerik:RadComboBox ID="ddlTDSYear" runat="server" />
<asp:Label ID="lblTAN" runat="server" />
<telerik:RadComboBox ID="ddlTan" runat="server" />
<asp:Label ID="lblTDSSection" runat="server" />
<telerik:RadComboBox ID="ddlTDSSection" runat="server" />
<asp:Label ID="lblImportBasis" runat="server" />
<telerik:RadComboBox ID="ddlDeductee" runat="server" />
<asp:CheckBox ID="ChkDeductee" runat="server" />
<asp:Label ID="Label1" runat="server" />
<asp:Label ID="lblSelectFile" runat="server" />
<telerik:RadAsyncUpload ID="uplFile" runat="server" />
<asp:Button ID="btnUpload" runat="server" OnClick="btnUpload_Click" Text="Upload" />
<asp:Label ID="lblUploadStatus" runat="server" />
<table><tr id="trSheetNames" runat="server"><td></td></tr></table>
<asp:Label ID="lblSheetNames" runat="server" />
<telerik:RadComboBox ID="cboSheetNames" runat="server" />
<asp:Label ID="lblErrorWiz0" runat="server" />
<asp:Label ID="Label3" runat="server" />
<asp:CheckBox ID="chkFirstRowIsHeader" runat="server" />
<asp:Panel ID="pnlGrid" runat="server" />
<telerik:RadGrid ID="dgMapFields" runat="server" OnNeedDataSource="dgMapFields_NeedDataSource" OnItemDataBound="dgMapFields_ItemDataBound" />
<asp:Label ID="lblErrorWiz2" runat="server" />
<div id="Iframe1" runat="server"></div>
</form>
</body>
</html>
