<%@ Page Language="C#" Src="BranchMaster.aspx.cs" Inherits="BranchMaster" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<script>function ShowEditForm(id, rowIndex) { window.open("BranchDetails.aspx?BranchId=" + id, "UserListDialog"); return false; }</script>
<form id="form1" runat="server">
  <telerik:RadWindowManager ID="RadWindowManager1" runat="server" />
  <telerik:RadGrid ID="Grid_Branch" runat="server" OnNeedDataSource="Grid_Branch_NeedDataSource" OnItemCreated="Grid_Branch_ItemCreated" OnDeleteCommand="Grid_Branch_DeleteCommand">
    <MasterTableView DataKeyNames="BranchId" CommandItemDisplay="Top">
      <Columns>
        <telerik:GridBoundColumn DataField="BranchId" UniqueName="BranchId" />
        <telerik:GridBoundColumn DataField="BranchName" UniqueName="BranchName" />
        <telerik:GridTemplateColumn UniqueName="EditColumn">
          <ItemTemplate><asp:HyperLink ID="EditLink" runat="server" Text="Edit" /></ItemTemplate>
        </telerik:GridTemplateColumn>
        <telerik:GridTemplateColumn UniqueName="DeleteColumn">
          <ItemTemplate><asp:ImageButton ID="DeleteButton" runat="server" CommandName="Delete" ImageUrl="Images/delete.png" /></ItemTemplate>
        </telerik:GridTemplateColumn>
      </Columns>
    </MasterTableView>
  </telerik:RadGrid>
</form>
