<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.View.PANStatistics_View" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>EasyTDS - PAN statistics</title><script src="Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<hl:ActionMessage ID="ActionMessage1" runat="server" />
<asp:Label ID="lblHead" runat="server" Text="Form" AssociatedControlID="rcbForms" /> <telerik:RadComboBox ID="rcbForms" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rcbForms_SelectedIndexChanged"><Items>
<telerik:RadComboBoxItem Text="24Q" Value="24Q" /><telerik:RadComboBoxItem Text="26Q" Value="26Q" /><telerik:RadComboBoxItem Text="27Q" Value="27Q" /><telerik:RadComboBoxItem Text="27EQ" Value="27EQ" />
</Items></telerik:RadComboBox>
<telerik:RadGrid ID="dgData" runat="server" AutoGenerateColumns="false" OnNeedDataSource="dgData_NeedDataSource" OnItemDataBound="OnItemDataBound">
<MasterTableView><Columns>
<telerik:GridBoundColumn DataField="ID" HeaderText="" />
<telerik:GridBoundColumn DataField="Intake" HeaderText="Intake" />
<telerik:GridBoundColumn DataField="Graduate" HeaderText="Graduate" />
<telerik:GridBoundColumn DataField="Transfer" HeaderText="Transfer" />
<telerik:GridBoundColumn DataField="Drop" HeaderText="Drop" />
</Columns></MasterTableView>
</telerik:RadGrid>
<asp:Panel ID="pnlButton" runat="server"><hl:IconButton ID="btnCancel" runat="server" Text="Cancel" OnClientClick="RadWindow.CloseWindow(); return false;" /></asp:Panel>
</form>
</body>
</html>
