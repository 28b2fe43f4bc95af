<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TallyImportUtility" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:CheckBox ID="chkGrossAmt" runat="server" />
<telerik:RadTextBox ID="txtGrossAmt" runat="server" />
<asp:CheckBox ID="chkDuplicates" runat="server" />
<asp:DropDownList ID="ddlDuplicates" runat="server" />
<asp:Label ID="lblSelectFile" runat="server" />
<telerik:RadAsyncUpload ID="uplFile" runat="server" />
<asp:Button ID="btnUpload" runat="server" OnClick="btnUpload_Click" Text="Upload" />
<asp:Label ID="lblStatus" runat="server" />
<asp:Label ID="lblTDSYear" runat="server" />
<telerik:RadComboBox ID="ddlTDSYear" runat="server" />
<asp:Label ID="lblTAN" runat="server" />
<telerik:RadComboBox ID="ddlTan" runat="server" />
<telerik:RadComboBox ID="rcbSections" runat="server" />
<asp:DropDownList ID="ddlSection" runat="server" />
<div id="divSectn" runat="server"></div>
<div id="divBnk" runat="server"></div>
<telerik:RadComboBox ID="rcbLedgerNames1" runat="server" />
<asp:Button ID="btnAdd" runat="server" Text="Add" />
<asp:Label ID="lblTdsSectionName" runat="server" />
<asp:Button ID="btnSubmitMapping" runat="server" Text="SubmitMapping" />
<asp:Button ID="btnCancelMapping" runat="server" Text="CancelMapping" />
<telerik:RadComboBox ID="rcbLedgerNames2" runat="server" />
<asp:Button ID="btnAddBank" runat="server" Text="AddBank" />
<asp:Label ID="Label1" runat="server" />
<asp:Button ID="btnBankOk" runat="server" Text="BankOk" />
<asp:Button ID="btnBankCancel" runat="server" Text="BankCancel" />
<asp:Panel ID="pnlButton" runat="server" />
<hl:IconButton ID="btnSubmit" runat="server" Text="Submit" />
<asp:Button ID="btnSubmit2" runat="server" Text="Submit2" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" />
</form>
</body>
</html>
