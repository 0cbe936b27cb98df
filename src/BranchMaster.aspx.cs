using eTimeMate_Library.Common_Library;
using eTimeMate_Library.Data_Access_Layler;
using eTimeMate_Library.ClassObj; 
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;


public class BranchMaster : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected RadScriptManager RadScriptManager1;
    protected RadWindow UserListDialog;
    protected RadWindowManager RadWindowManager1;
    protected RadCodeBlock RadCodeBlock1;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadGrid Grid_Branch;
    protected HtmlForm form1;

    /// <summary>
    /// Gets the profile.
    /// </summary>
    /// <value>The profile.</value>
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }
    /// <summary>
    /// Gets the application instance.
    /// </summary>
    /// <value>The application instance.</value>
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
    #region Event Handling

    /// <summary>
    /// Handles the Load event of the page.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Handles the NeedDataSource event of the Grid_Branch control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="Telerik.Web.UI.GridNeedDataSourceEventArgs"/> instance containing the event data.</param>
    protected void Grid_Branch_NeedDataSource(object sender, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
    {
        PopulateDataGrid();
    }

    #endregion

    /// <summary>
    /// Populates the data grid.
    /// </summary>
    public void PopulateDataGrid()
    {
        DataGridDAL objDataGridDAL = new DataGridDAL();
        int MaxRecords = 0;
        DataTable dtb = objDataGridDAL.getDataGridRecordsWithMaxRecords("Branch", "", MaxRecords, "", "", "");
        Grid_Branch.DataSource = dtb;
        // This runs on every NeedDataSource, so the command bar and edit/delete columns are hidden
        // again on each bind for non-admins.
        CheckLoginUserPermission();
    }

    private void CheckLoginUserPermission()
    {
        SystemUser user = Session["objSystemUser"] as SystemUser;
        // A missing session user or a null IsAdmin converts to false, so both are treated as
        // non-admin.
        if (!Convert.ToBoolean(user?.IsAdmin))
        {
            Grid_Branch.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
            Grid_Branch.Columns.FindByUniqueName("EditColumn").Visible = false;
            Grid_Branch.Columns.FindByUniqueName("DeleteColumn").Visible = false;
        }
    }

    #region Grid Item Event
    /// <summary>
    /// Handles the ItemCreated event of the Grid_Branch control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="Telerik.Web.UI.GridItemEventArgs"/> instance containing the event data.</param>
    protected void Grid_Branch_ItemCreated(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            var editLink = (HyperLink)e.Item.FindControl("EditLink");
            editLink.Attributes["href"] = "javascript:void(0);";
            // BranchId must be a grid data key, since the key is looked up by ItemIndex; the void
            // href keeps the link from navigating, and onclick returns whatever ShowEditForm
            // returns.
            editLink.Attributes["onclick"] = string.Format("return ShowEditForm('{0}','{1}');", ((Hashtable)e.Item.OwnerTableView.DataKeyValues[e.Item.ItemIndex])["BranchId"], e.Item.ItemIndex);
        }
    }
    #endregion Grid Event

    /// <summary>
    /// Handles the DeleteCommand event of the Grid_Branch control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="Telerik.Web.UI.GridCommandEventArgs"/> instance containing the event data.</param>
    protected void Grid_Branch_DeleteCommand(object sender, GridCommandEventArgs e)
    {
        // Cancelling first stops the grid's own delete handling in every case, so only the DAL
        // call below removes a row, and a non-admin simply returns.
        e.Canceled = true;
        if (!Convert.ToBoolean((Session["objSystemUser"] as SystemUser)?.IsAdmin))
            return;
        e.Item.Selected = true;

        // The delete command must come from an ImageButton; any other source gives null here and
        // the next line throws.
        GridDataItem item = (e.CommandSource as ImageButton).NamingContainer as GridDataItem;
        string Id = item["BranchId"].Text;

        BranchDAL objBranchDAL = new BranchDAL();
        // The cell text must be numeric, or Convert.ToInt32 throws before the delete.
        string str = objBranchDAL.DeleteBranch(Convert.ToInt32(Id));
        MessageBox(str, "Failure");
        // Rebind raises NeedDataSource again, so the list is reloaded after the delete.
        Grid_Branch.Rebind();
    }

    /// <summary>
    /// ShowHide the messages on Pages
    /// </summary>
    /// <param name="str">Message text</param>
    /// <param name="InformationIcon">Information icon of the message</param>
    private void MessageBox(string str, string InformationIcon = "Failure")
    {
        // Any text containing "Success" (case-sensitive) switches to the success icon, whatever
        // icon the caller passed.
        if (str.Contains("Success"))
        {
            InformationIcon = "Success";
        }

        if (InformationIcon == "Failure")
        {
            RadWindowManager1.RadAlert(str, 400, 40, "Branch Details", "");
        }
        else
            RadWindowManager1.RadAlert(str, 400, 40, "Branch Details", "", "Images//success.png");
    }


}
