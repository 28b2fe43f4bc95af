<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DataImportUtility_validator" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Validate import</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="pnlDataImportUtilityValidator" runat="server">
<asp:Label ID="Label2" runat="server" Text="Validate the sheet's rows, remove the faulty ones and import." />
<asp:Label ID="lblValidationMessage" runat="server" />
<asp:Label ID="lblErrorWiz3" runat="server" />
<table>
<tr><td><asp:Label ID="lblProperData" runat="server" Text="&nbsp;&nbsp;&nbsp;" /></td><td><asp:Label ID="lblProperDataText" runat="server" Text="Proper data" /></td><td></td></tr>
<tr><td><asp:Label ID="lblDuplicate" runat="server" Text="&nbsp;&nbsp;&nbsp;" /></td><td><asp:Label ID="lblDuplicateDataText" runat="server" Text="Duplicate entry" /></td><td><asp:LinkButton ID="lbnDeleteDuplicateData" runat="server" Text="Delete" /></td></tr>
<tr><td><asp:Label ID="lblDataAlready" runat="server" Text="&nbsp;&nbsp;&nbsp;" /></td><td><asp:Label ID="lblDataAlreadyText" runat="server" Text="Data already in database" /></td><td><asp:LinkButton ID="lbnDeleteDataAlready" runat="server" Text="Delete" /></td></tr>
<tr><td><asp:Label ID="lblMaster" runat="server" Text="&nbsp;&nbsp;&nbsp;" /></td><td><asp:Label ID="lblMasterText" runat="server" Text="Master entry not found" /></td><td><asp:LinkButton ID="lbnDeleteMaster" runat="server" Text="Delete" /></td></tr>
<tr><td><asp:Label ID="lblDataType" runat="server" Text="&nbsp;&nbsp;&nbsp;" /></td><td><asp:Label ID="lblDataTypeText" runat="server" Text="Data type mismatch" /></td><td><asp:LinkButton ID="lbnDeleteDataType" runat="server" Text="Delete" /></td></tr>
<tr><td><asp:Label ID="lblDataNotFound" runat="server" Text="&nbsp;&nbsp;&nbsp;" /></td><td><asp:Label ID="lblDataNotFoundText" runat="server" Text="Data not in database" /></td><td><asp:LinkButton ID="lbnDeleteDataNotFound" runat="server" Text="Delete" /></td></tr>
<tr><td><asp:Label ID="lblCompulsory" runat="server" Text="&nbsp;&nbsp;&nbsp;" /></td><td><asp:Label ID="lblCompulsoryText" runat="server" Text="Compulsory data missing" /></td><td><asp:LinkButton ID="lbnDeleteCompulsory" runat="server" Text="Delete" /></td></tr>
<tr><td><asp:Label ID="lblInvalidData" runat="server" Text="&nbsp;&nbsp;&nbsp;" /></td><td><asp:Label ID="lblInvalidDataText" runat="server" Text="Invalid data" /></td><td><asp:LinkButton ID="lbnDeleteInvalidData" runat="server" Text="Delete" /></td></tr>
</table>
<asp:Panel ID="pnlData" runat="server">
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false" OnItemDataBound="dgData_ItemDataBound" OnNeedDataSource="dgData_NeedDataSource" />
</asp:Panel>
<asp:Panel ID="pnlErrors" runat="server" Visible="false">
<asp:Label ID="Label1" runat="server" Text="Pages with errors" />
<telerik:RadComboBox ID="cboErrorPages" runat="server" />
<asp:Button ID="btnGoto" runat="server" OnClick="btnGoto_Click" Text="Go" />
<asp:Button ID="btnPreviousError" runat="server" Text="Previous" Visible="false" />
<asp:Button ID="btnNextError" runat="server" Text="Next" Visible="false" />
</asp:Panel>
<asp:Label ID="lblError" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
<asp:HiddenField ID="hdnDeleteIds" runat="server" />
<asp:Button ID="btnValidate" runat="server" OnClick="btnValidate_Click" Text="Validate" />
<asp:Button ID="btnDeleteDuplicates" runat="server" OnClick="btnDeleteDuplicates_Click" Text="Delete duplicates" />
<asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" OnClientClick="return importDeleteRows('dgData','hdnDeleteIds');" Text="Delete selected rows" />
<asp:Button ID="btnImportData" runat="server" OnClick="btnImportData_Click" Text="Import" />
<asp:Button ID="btnPaging" runat="server" Text="Paging" Visible="false" />
</asp:Panel>
</form>
</body>
</html>
