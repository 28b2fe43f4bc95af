<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DataImportUtility_validator" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Panel ID="pnlDataImportUtilityValidator" runat="server" />
<asp:Label ID="Label2" runat="server" />
<asp:Label ID="lblValidationMessage" runat="server" />
<asp:Label ID="lblErrorWiz3" runat="server" />
<asp:Panel ID="pnlData" runat="server" />
<telerik:RadGrid ID="dgData" runat="server" OnItemDataBound="dgData_ItemDataBound" OnNeedDataSource="dgData_NeedDataSource" />
<asp:Label ID="lblProperData" runat="server" />
<asp:Label ID="lblProperDataText" runat="server" />
<asp:Label ID="lblDuplicate" runat="server" />
<asp:Label ID="lblDuplicateDataText" runat="server" />
<asp:LinkButton ID="lbnDeleteDuplicateData" runat="server" Text="lbnDeleteDuplicateData" />
<asp:Label ID="lblDataAlready" runat="server" />
<asp:Label ID="lblDataAlreadyText" runat="server" />
<asp:LinkButton ID="lbnDeleteDataAlready" runat="server" Text="lbnDeleteDataAlready" />
<asp:Label ID="lblMaster" runat="server" />
<asp:Label ID="lblMasterText" runat="server" />
<asp:LinkButton ID="lbnDeleteMaster" runat="server" Text="lbnDeleteMaster" />
<asp:Label ID="lblDataType" runat="server" />
<asp:Label ID="lblDataTypeText" runat="server" />
<asp:LinkButton ID="lbnDeleteDataType" runat="server" Text="lbnDeleteDataType" />
<asp:Label ID="lblDataNotFound" runat="server" />
<asp:Label ID="lblDataNotFoundText" runat="server" />
<asp:LinkButton ID="lbnDeleteDataNotFound" runat="server" Text="lbnDeleteDataNotFound" />
<asp:Label ID="lblCompulsory" runat="server" />
<asp:Label ID="lblCompulsoryText" runat="server" />
<asp:LinkButton ID="lbnDeleteCompulsory" runat="server" Text="lbnDeleteCompulsory" />
<asp:Label ID="lblInvalidData" runat="server" />
<asp:Label ID="lblInvalidDataText" runat="server" />
<asp:LinkButton ID="lbnDeleteInvalidData" runat="server" Text="lbnDeleteInvalidData" />
<asp:Label ID="lblError" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
<asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" Text="Delete" />
<asp:Button ID="btnDeleteDuplicates" runat="server" OnClick="btnDeleteDuplicates_Click" Text="DeleteDuplicates" />
<asp:Button ID="btnValidate" runat="server" OnClick="btnValidate_Click" Text="Validate" />
<asp:Button ID="btnImportData" runat="server" OnClick="btnImportData_Click" Text="ImportData" />
<asp:HiddenField ID="hdnDeleteIds" runat="server" />
<asp:Button ID="btnPaging" runat="server" Text="Paging" />
<asp:Panel ID="pnlErrors" runat="server" />
<asp:Label ID="Label1" runat="server" />
<telerik:RadComboBox ID="cboErrorPages" runat="server" />
<asp:Button ID="btnGoto" runat="server" OnClick="btnGoto_Click" Text="Goto" />
<asp:Button ID="btnPreviousError" runat="server" Text="PreviousError" />
<asp:Button ID="btnNextError" runat="server" Text="NextError" />
</form>
</body>
</html>
