<%@ Page Language="C#" AutoEventWireup="true" Inherits="EasyTDS.WebForm1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Test grid</title><script src="../Scripts/easytds.js"></script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
<hl:ActionMessage ID="act" runat="server" />
<hl:IconButton ID="IconButton1" runat="server" Text="IconButton1" />
<hl:IconButton ID="IconButton2" runat="server" Text="IconButton2" />
<hl:IconButton ID="IconButton3" runat="server" Text="IconButton3" />
<hl:IconButton ID="IconButton4" runat="server" Text="IconButton4" />
<hl:IconButton ID="IconButton5" runat="server" Text="IconButton5" />
<hl:IconButton ID="IconButton6" runat="server" Text="IconButton6" />
<hl:IconButton ID="IconButton7" runat="server" Text="IconButton7" />
<telerik:RadGrid ID="dgData" runat="server" OnNeedDataSource="dgData_NeedDataSource" AutoGenerateColumns="false">
<MasterTableView><Columns>
<telerik:GridBoundColumn DataField="col1" HeaderText="col1" />
<telerik:GridBoundColumn DataField="col2" HeaderText="col2" />
</Columns></MasterTableView>
</telerik:RadGrid>
</form>
</body>
</html>
