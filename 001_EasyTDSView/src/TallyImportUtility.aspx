<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TallyImportUtility" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Tally voucher import</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<table>
<tr><td><asp:CheckBox ID="chkGrossAmt" runat="server" Text="Gross amount from tags" /></td><td><telerik:RadTextBox ID="txtGrossAmt" runat="server" /></td></tr>
<tr><td><asp:CheckBox ID="chkDuplicates" runat="server" Text="Skip duplicate vouchers" /></td><td><asp:DropDownList ID="ddlDuplicates" runat="server">
<asp:ListItem Text="From Your Organisation" Value="From Your Organisation" /><asp:ListItem Text="From Upload" Value="From Upload" /></asp:DropDownList></td></tr>
<tr><td><asp:Label ID="lblSelectFile" runat="server" Text="Tally XML file" /></td><td><telerik:RadAsyncUpload ID="uplFile" runat="server" />
<asp:Button ID="btnUpload" runat="server" OnClick="btnUpload_Click" Text="Upload" /> <asp:Label ID="lblStatus" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTDSYear" runat="server" Text="TDS Year" /></td><td><telerik:RadComboBox ID="ddlTDSYear" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTAN" runat="server" Text="TAN" /></td><td><telerik:RadComboBox ID="ddlTan" runat="server" /></td></tr>
</table>
<div id="divSectn" runat="server" visible="false">
<telerik:RadComboBox ID="rcbLedgerNames1" runat="server" /> <asp:Button ID="btnAdd" runat="server" Text="Map to section" OnClientClick="return tallyShow('tallySection');" />
<span id="tallySection" style="display:none"><asp:Label ID="lblTdsSectionName" runat="server" Text="TDS section" />
<asp:DropDownList ID="ddlSection" runat="server" /> <telerik:RadComboBox ID="rcbSections" runat="server" Visible="false" />
<asp:Button ID="btnSubmitMapping" runat="server" Text="Save" OnClientClick="return tallyMap('NewSection','rcbLedgerNames1','ddlSection');" />
<asp:Button ID="btnCancelMapping" runat="server" Text="Cancel" OnClientClick="return tallyShow('tallySection',true);" /></span>
</div>
<div id="divBnk" runat="server" visible="false">
<telerik:RadComboBox ID="rcbLedgerNames2" runat="server" /> <asp:Button ID="btnAddBank" runat="server" Text="Map as bank" OnClientClick="return tallyShow('tallyBank');" />
<span id="tallyBank" style="display:none"><asp:Label ID="Label1" runat="server" Text="Save this ledger as a bank ledger?" />
<asp:Button ID="btnBankOk" runat="server" Text="OK" OnClientClick="return tallyMap('NewBank','rcbLedgerNames2');" />
<asp:Button ID="btnBankCancel" runat="server" Text="Cancel" OnClientClick="return tallyShow('tallyBank',true);" /></span>
</div>
<asp:Panel ID="pnlButton" runat="server">
<hl:IconButton ID="btnSubmit" runat="server" OnClick="btnSubmit1_Click" Text="Submit" />
<asp:Button ID="btnSubmit2" runat="server" OnClick="btnSubmit1_Click" Text="Submit" Visible="false" />
<hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="window.location.href=window.location.href;return false;" />
</asp:Panel>
</form>
</body>
</html>
