<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DataImportUtility" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Data Import</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Wizard ID="ImportWizard" runat="server" DisplaySideBar="false" OnNextButtonClick="ImportWizard_NextButtonClick" OnPreviousButtonClick="ImportWizard_PreviousButtonClick">
<StartNavigationTemplate>
<asp:Button ID="StartNextButton" runat="server" CommandName="MoveNext" Text="Next" />
</StartNavigationTemplate>
<StepNavigationTemplate>
<asp:Label ID="lblErrorWiz0" runat="server" />
<asp:Button ID="StepPreviousButton" runat="server" CommandName="MovePrevious" Text="Previous" />
<asp:Button ID="StepNextButton" runat="server" CommandName="MoveNext" Text="Next" />
<asp:Button ID="CancelButton" runat="server" CommandName="Cancel" Text="Cancel" />
</StepNavigationTemplate>
<FinishNavigationTemplate>
<asp:Label ID="lblErrorWiz2" runat="server" />
<asp:Button ID="FinishPreviousButton" runat="server" CommandName="MovePrevious" Text="Previous" />
<asp:Button ID="btnFinishGotoFirstButton" runat="server" OnClick="btnFinishGotoFirstButton_Click" Text="Import another file" />
</FinishNavigationTemplate>
<WizardSteps>
<asp:WizardStep ID="WizardStep_UploadSheet" runat="server" StepType="Start" Title="Select file">
<asp:Label ID="Label5" runat="server" Text="Select what to import, then the Excel file and its sheet." />
<asp:Panel ID="pnlStep1" runat="server"><asp:Label ID="Label123" runat="server" Text="Import" />
<asp:Panel ID="pnlFields" runat="server">
<asp:RadioButton ID="rdoMasters" runat="server" GroupName="Source" Text="Masters" Checked="true" />
<asp:RadioButton ID="rdoComputation" runat="server" GroupName="Source" Text="Computation" />
<asp:Panel ID="pnlMasters" runat="server"><table>
<tr><td><asp:Label ID="lblEntityDefinition" runat="server" Text="Entity" /></td><td><telerik:RadComboBox ID="cboEntityDefinition" runat="server" /></td></tr>
</table>
<asp:Panel ID="pnlMode" runat="server"><asp:Label ID="lblMode" runat="server" Text="Mode" />
<telerik:RadComboBox ID="ddlMode" runat="server"><Items>
<telerik:RadComboBoxItem Text="Insert" Value="Insert" />
<telerik:RadComboBoxItem Text="Update" Value="Update" />
</Items></telerik:RadComboBox></asp:Panel>
</asp:Panel>
<asp:Panel ID="pnlComputation" runat="server" style="display:none"><table>
<tr><td><asp:Label ID="lblComputation" runat="server" Text="Computation" /></td><td><telerik:RadComboBox ID="cboComputation" runat="server" /></td></tr>
</table>
<asp:Panel ID="pnlTransField" runat="server"><table>
<tr><td><asp:Label ID="lblTDSYear" runat="server" Text="TDS Year" /></td><td><telerik:RadComboBox ID="ddlTDSYear" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTAN" runat="server" Text="TAN" /></td><td><telerik:RadComboBox ID="ddlTan" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTDSSection" runat="server" Text="TDS Section" /></td><td><telerik:RadComboBox ID="ddlTDSSection" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblImportBasis" runat="server" Text="Import basis" /></td><td><telerik:RadComboBox ID="ddlDeductee" runat="server"><Items>
<telerik:RadComboBoxItem Text="HASPAN" Value="HASPAN" />
<telerik:RadComboBoxItem Text="Residents" Value="Residents" />
<telerik:RadComboBoxItem Text="Non-Resident" Value="Non-Resident" />
</Items></telerik:RadComboBox></td></tr>
<tr><td></td><td><asp:CheckBox ID="ChkDeductee" runat="server" Text="Import deductees too" /></td></tr>
</table></asp:Panel>
</asp:Panel>
</asp:Panel></asp:Panel>
<table>
<tr><td><asp:Label ID="Label1" runat="server" Text="Excel file" /></td><td><asp:Label ID="lblSelectFile" runat="server" Text="Select file (.xls, .xlsx)" /> <telerik:RadAsyncUpload ID="uplFile" runat="server" />
<asp:Button ID="btnUpload" runat="server" OnClick="btnUpload_Click" Text="Upload" /> <asp:Label ID="lblUploadStatus" runat="server" /></td></tr>
<tr id="trSheetNames" runat="server" visible="false"><td><asp:Label ID="lblSheetNames" runat="server" Text="Sheet" /></td><td><telerik:RadComboBox ID="cboSheetNames" runat="server" /></td></tr>
</table>
</asp:WizardStep>
<asp:WizardStep ID="WizardStep_MapFields" runat="server" StepType="Step" Title="Map columns">
<asp:Label ID="Label3" runat="server" Text="Map each field to a column of the sheet" />
<asp:CheckBox ID="chkFirstRowIsHeader" runat="server" Text="First row is header" Checked="true" />
<asp:Panel ID="pnlGrid" runat="server">
<telerik:RadGrid ID="dgMapFields" runat="server" AutoGenerateColumns="false" OnNeedDataSource="dgMapFields_NeedDataSource" OnItemDataBound="dgMapFields_ItemDataBound">
<MasterTableView><Columns>
<telerik:GridBoundColumn DataField="DisplayName" HeaderText="Field" />
<telerik:GridTemplateColumn HeaderText="Sheet column"><ItemTemplate>
<asp:DropDownList ID="ddlSheetColumnNames" runat="server" AppendDataBoundItems="true" DataSource='<%# GetSheetColumnNames() %>' DataTextField="FORALIASNAME" DataValueField="FORALIASNAME"><asp:ListItem Text="" Value="" /></asp:DropDownList>
</ItemTemplate></telerik:GridTemplateColumn>
<telerik:GridTemplateColumn HeaderText="Optional"><ItemTemplate>
<asp:CheckBox ID="chkIsNullable" runat="server" Enabled="false" Checked='<%# Eval("IsNullable") %>' />
</ItemTemplate></telerik:GridTemplateColumn>
</Columns></MasterTableView>
</telerik:RadGrid>
</asp:Panel>
</asp:WizardStep>
<asp:WizardStep ID="WizardStep2" runat="server" StepType="Finish" Title="Validate and import">
<iframe id="Iframe1" runat="server" style="width:100%;height:600px;border:0"></iframe>
</asp:WizardStep>
</WizardSteps>
</asp:Wizard>
</form>
</body>
</html>
