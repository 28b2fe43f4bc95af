<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.DeducteeComputation_Delete" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Deductee computations</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<telerik:RadToolBar ID="RadToolBar1" runat="server" OnButtonClick="RadToolBar1_ButtonClick"><Items>
<telerik:RadToolBarButton CommandName="Refresh" Text="Refresh" onclick="return dcdGrid('PageIndexChanged', event);" />
<telerik:RadToolBarButton CommandName="Delete" Text="Delete" onclick="return dcdGrid('Delete', event);" />
<telerik:RadToolBarButton CommandName="DratanoLogs" Text="Dratano Logs" onclick="return dcdGrid('Custom', event);" />
<telerik:RadToolBarButton CommandName="abhilogs" Text="Form 3BA" />
<telerik:RadToolBarButton CommandName="rbReports" Text="Reports"><ItemTemplate>
<telerik:RadMenu ID="rmFilter" runat="server" OnItemClick="rmFilter_ItemClick"><Items>
<telerik:RadMenuItem Text="Form 16"><Items>
<telerik:RadMenuItem Text="Month"><Items>
<telerik:RadMenuItem Text="April" Value="4" /><telerik:RadMenuItem Text="May" Value="5" /><telerik:RadMenuItem Text="June" Value="6" />
<telerik:RadMenuItem Text="July" Value="7" /><telerik:RadMenuItem Text="August" Value="8" /><telerik:RadMenuItem Text="September" Value="9" />
<telerik:RadMenuItem Text="October" Value="10" /><telerik:RadMenuItem Text="November" Value="11" /><telerik:RadMenuItem Text="December" Value="12" />
<telerik:RadMenuItem Text="January" Value="1" /><telerik:RadMenuItem Text="February" Value="2" /><telerik:RadMenuItem Text="March" Value="3" />
</Items></telerik:RadMenuItem>
<telerik:RadMenuItem Text="Quarter"><Items>
<telerik:RadMenuItem Text="Q1" Value="1" /><telerik:RadMenuItem Text="Q2" Value="2" /><telerik:RadMenuItem Text="Q3" Value="3" /><telerik:RadMenuItem Text="Q4" Value="4" />
</Items></telerik:RadMenuItem>
<telerik:RadMenuItem Text="Between"><ItemTemplate>
<telerik:RadDatePicker ID="txtFromDate" runat="server" /> <telerik:RadDatePicker ID="txtToDate" runat="server" />
<asp:Button ID="btnFilter" runat="server" Text="Show" OnClick="btnFilter_OnClick" />
</ItemTemplate></telerik:RadMenuItem>
</Items></telerik:RadMenuItem>
</Items></telerik:RadMenu>
</ItemTemplate></telerik:RadToolBarButton>
</Items></telerik:RadToolBar>
<asp:Label ID="lblBranch" runat="server" Text="Branch" AssociatedControlID="CboBranch" /> <telerik:RadComboBox ID="CboBranch" runat="server" />
<asp:CheckBox ID="chkShowDeductee" runat="server" Text="Show deductees" />
<asp:Label ID="Label1" runat="server" Text="Section" AssociatedControlID="cboSection" /> <telerik:RadComboBox ID="cboSection" runat="server" />
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false"><MasterTableView DataKeyNames="DeducteeID" ClientDataKeyNames="DeducteeID"><Columns>
<telerik:GridClientSelectColumn UniqueName="Select" />
<telerik:GridBoundColumn DataField="DeducteeCode" HeaderText="Code" />
<telerik:GridBoundColumn DataField="DeducteeName" HeaderText="Name" />
<telerik:GridBoundColumn DataField="PAN" HeaderText="PAN" />
</Columns></MasterTableView></telerik:RadGrid>
<asp:HiddenField ID="hdnDeducteeID" runat="server" />
<asp:HiddenField ID="hdnTanRegID" runat="server" />
<asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" Text="Delete selected" />
<script>
// Grid through the page method GridCommand: PageIndexChanged lists, Delete and Custom (Dratano logs) delete the selected rows.
function dcdGrid(command, e) {
    if (e && e.preventDefault) e.preventDefault();
    var args = { CurrentIndex: 0, Custom: command == 'Custom' ? (new URLSearchParams(location.search).get('Call') || '') : '', DeducteeID: gridKeys('dgData') };
    gridFill(command, 'dgData', args, 'Data', function (d) { if (command != 'PageIndexChanged') dcdGrid('PageIndexChanged'); });
    return false;
}
dcdGrid('PageIndexChanged');
</script>
</form>
</body>
</html>
