<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.TDSChallan_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - Challans</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<telerik:RadToolBar ID="RadToolBar1" runat="server"><Items>
<telerik:RadToolBarButton CommandName="Add" Text="Add" onclick="return tcvCommand('Add', event);" />
<telerik:RadToolBarButton CommandName="Edit" Text="Edit" onclick="return tcvCommand('Edit', event);" />
<telerik:RadToolBarButton CommandName="Delete" Text="Delete" onclick="return tcvCommand('_Delete', event);" />
<telerik:RadToolBarButton CommandName="Refresh" Text="Refresh" onclick="return tcvCommand('_GetList', event);" />
<telerik:RadToolBarButton CommandName="SelectChallan" Text="Select challan" onclick="return tcvCommand('SelectChallan', event);" />
<telerik:RadToolBarButton CommandName="Close" Text="Close" onclick="RadWindow.CloseWindow(); return false;" />
</Items></telerik:RadToolBar>
<asp:Label ID="lblSection" runat="server" Text="Section" AssociatedControlID="CboSection" />
<telerik:RadComboBox ID="CboSection" runat="server" onchange="tcvCommand('_GetList')" />
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false"><MasterTableView ClientDataKeyNames="ID,SectionID"><Columns>
<telerik:GridClientSelectColumn UniqueName="Select" />
<telerik:GridBoundColumn DataField="ChallanSerialNo" HeaderText="Challan serial" />
<telerik:GridBoundColumn DataField="DateOfDeposition" HeaderText="Deposited on" />
<telerik:GridBoundColumn DataField="BankName" HeaderText="Bank" />
<telerik:GridBoundColumn DataField="TDSAmount" HeaderText="TDS" />
<telerik:GridBoundColumn DataField="Interest" HeaderText="Interest" />
<telerik:GridBoundColumn DataField="ChallanAmount" HeaderText="Amount" />
</Columns></MasterTableView></telerik:RadGrid>
<asp:HiddenField ID="hdnDepositeID" runat="server" />
<asp:HiddenField ID="hdnSectionID" runat="server" />
<asp:HiddenField ID="hdnTanRegID" runat="server" />
<asp:HiddenField ID="hdnMode" runat="server" />
<asp:Button ID="btnPrint" runat="server" OnClick="btnPrint_Click" Text="Print" OnClientClick="return tcvCommand('Print');" />
<script>
// Grid through the page method GridCommand (_GetList lists the section's challans, _Delete deletes the selected one);
// Add/Edit open TDSChallan_Add; Print posts the selected challan to btnPrint_Click.
function tcvCommand(command, e) {
    if (e && e.preventDefault) e.preventDefault();
    var key = (gridKeys('dgData') || ',').split(',');
    var section = document.getElementById('CboSection').value;
    if (command == 'Add' || command == 'Edit') {
        EasyTDS.openDialog('TDSChallan_Add.aspx?SX=' + encodeURIComponent(key[1] || section) + (command == 'Edit' ? '&id=' + encodeURIComponent(key[0]) : ''));
        return false;
    }
    if (command == 'Print' || command == 'SelectChallan') {
        document.getElementById('hdnDepositeID').value = key[0];
        document.getElementById('hdnSectionID').value = key[1] || section;
        if (command == 'SelectChallan') { document.getElementById('hdnMode').value = 'SelectChallan'; document.getElementById('btnPrint').click(); return false; }
        return true;
    }
    gridFill(command, 'dgData', { Section_Id: section, ID: key[0], PageNo: 1, PageSize: 50, TotalRows: '' }, '_Data', function () { if (command == '_Delete') tcvCommand('_GetList'); });
    return false;
}
// TDSChallan_Add closes with the callback refresh.
function refresh() { tcvCommand('_GetList'); }
tcvCommand('_GetList');
</script>
</form>
</body>
</html>
