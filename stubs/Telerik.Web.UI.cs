// Stand-in for the Telerik controls the branch page uses, as plain HTML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadScriptManager : Control { }
    public class RadWindow : Control { }
    public class RadCodeBlock : Control { }
    public class RadAjaxManager : Control { }
    public class RadAjaxLoadingPanel : Control { }

    public class RadWindowManager : Control
    {
        /// <summary>
        /// Only adds the title, text and image to the page as markup and ignores width, height and
        /// callback; Telerik instead opens a client-side dialog and calls the named callback when
        /// it closes.
        /// </summary>
        public void RadAlert(string text, int width, int height, string title, string callback, string image = null)
        {
            Controls.Add(new LiteralControl("<p><b>" + title + "</b> " + text + (image == null ? "" : " <img src=\"" + image + "\">")));
        }
    }

    public enum GridCommandItemDisplay { None, Top }

    public class GridNeedDataSourceEventArgs : EventArgs { }

    public class GridItemEventArgs : EventArgs { public GridDataItem Item; }

    public class GridCommandEventArgs : GridItemEventArgs { public object CommandSource; public bool Canceled; }

    public class GridColumn
    {
        public string UniqueName, DataField;
        public ITemplate ItemTemplate { get; set; }
        public bool Visible = true;
    }

    public class GridBoundColumn : GridColumn { }
    public class GridTemplateColumn : GridColumn { }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn FindByUniqueName(string uniqueName) => Find(column => column.UniqueName == uniqueName);
    }

    public class GridDataItem : TableRow, INamingContainer
    {
        public RadGrid OwnerTableView;
        public int ItemIndex;
        public bool Selected;
        public TableCell this[string uniqueName] => (TableCell)FindControl(uniqueName);
    }

    [ParseChildren(true)]
    public class RadGrid : Table, INamingContainer
    {
        public string DataKeyNames;
        public GridCommandItemDisplay CommandItemDisplay;
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public ArrayList DataKeyValues = new ArrayList();
        public event EventHandler<GridNeedDataSourceEventArgs> NeedDataSource;
        public event EventHandler<GridItemEventArgs> ItemCreated;
        public event EventHandler<GridCommandEventArgs> DeleteCommand;
        public object DataSource;
        public RadGrid MasterTableView => this;

        /// <summary>
        /// Rebinds on every load, so NeedDataSource fires on each request, while Telerik raises it
        /// only when the grid needs data.
        /// </summary>
        protected override void OnLoad(EventArgs e) => Rebind();

        public void Rebind()
        {
            Rows.Clear();
            DataKeyValues.Clear();
            NeedDataSource(this, new GridNeedDataSourceEventArgs());
            if (CommandItemDisplay != GridCommandItemDisplay.None)
                Rows.Add(new TableRow { Cells = { new TableCell { Text = "Add new record" } } });
            foreach (DataRow row in ((DataTable)DataSource).Rows)
            {
                var key = row[DataKeyNames];
                var item = new GridDataItem { ID = key.ToString(), OwnerTableView = this, ItemIndex = DataKeyValues.Count };
                DataKeyValues.Add(new Hashtable { { DataKeyNames, key } });
                foreach (var column in Columns)
                {
                    var cell = new TableCell { ID = column.UniqueName, Visible = column.Visible };
                    if (column.DataField != null)
                        cell.Text = row[column.DataField].ToString();
                    column.ItemTemplate?.InstantiateIn(cell);
                    item.Cells.Add(cell);
                }
                Rows.Add(item);
                ItemCreated(this, new GridItemEventArgs { Item = item });
            }
        }

        protected override bool OnBubbleEvent(object source, EventArgs e)
        {
            if (((CommandEventArgs)e).CommandName == "Delete")
                DeleteCommand(this, new GridCommandEventArgs { Item = (GridDataItem)((Control)source).NamingContainer, CommandSource = source });
            return true;
        }
    }
}
