/*
 * Shows the imported spreadsheet data held by ImportTable.GetTable() in a Telerik RadGrid and lets
 * the user validate it, delete rows, remove duplicates, jump to pages with errors and finally
 * import it. Each button handler changes the shared import table and then calls dgData.Rebind,
 * which raises NeedDataSource and so runs bindDataToGrid. bindDataToGrid rebuilds the grid columns
 * from the table and fills the list of pages that hold errors. As each row binds,
 * dgData_ItemDataBound colors its cells from companion "_INVALID" columns. The import button is
 * enabled only by a validation pass that finds no error locations and no exception message.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using HelperLib;
using HelperLib.Extensions;
using HelperLib.View;
using HelperLib.WebControls;
using Telerik.Web.UI;
using TdsBAL;
using TdsBAL.DataImport;

namespace EasyTDS.View
{
    /// <summary>
    /// Page whose fields are the server controls of the validator markup; the grid, legend labels,
    /// delete buttons and error paging controls are all driven from the handlers below.
    /// </summary>
    public class DataImportUtility_validator : BasePage, IView
    {
        protected ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Panel pnlDataImportUtilityValidator;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label lblValidationMessage;
        protected System.Web.UI.WebControls.Label lblErrorWiz3;
        protected System.Web.UI.WebControls.Panel pnlData;
        protected RadGrid dgData;
        protected System.Web.UI.WebControls.Label lblProperData;
        protected System.Web.UI.WebControls.Label lblProperDataText;
        protected System.Web.UI.WebControls.Label lblDuplicate;
        protected System.Web.UI.WebControls.Label lblDuplicateDataText;
        protected System.Web.UI.WebControls.LinkButton lbnDeleteDuplicateData;
        protected System.Web.UI.WebControls.Label lblDataAlready;
        protected System.Web.UI.WebControls.Label lblDataAlreadyText;
        protected System.Web.UI.WebControls.LinkButton lbnDeleteDataAlready;
        protected System.Web.UI.WebControls.Label lblMaster;
        protected System.Web.UI.WebControls.Label lblMasterText;
        protected System.Web.UI.WebControls.LinkButton lbnDeleteMaster;
        protected System.Web.UI.WebControls.Label lblDataType;
        protected System.Web.UI.WebControls.Label lblDataTypeText;
        protected System.Web.UI.WebControls.LinkButton lbnDeleteDataType;
        protected System.Web.UI.WebControls.Label lblDataNotFound;
        protected System.Web.UI.WebControls.Label lblDataNotFoundText;
        protected System.Web.UI.WebControls.LinkButton lbnDeleteDataNotFound;
        protected System.Web.UI.WebControls.Label lblCompulsory;
        protected System.Web.UI.WebControls.Label lblCompulsoryText;
        protected System.Web.UI.WebControls.LinkButton lbnDeleteCompulsory;
        protected System.Web.UI.WebControls.Label lblInvalidData;
        protected System.Web.UI.WebControls.Label lblInvalidDataText;
        protected System.Web.UI.WebControls.LinkButton lbnDeleteInvalidData;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Button btnDelete;
        protected System.Web.UI.WebControls.Button btnDeleteDuplicates;
        protected System.Web.UI.WebControls.Button btnValidate;
        protected System.Web.UI.WebControls.Button btnImportData;
        protected HiddenField hdnDeleteIds;
        protected System.Web.UI.WebControls.Button btnPaging;
        protected System.Web.UI.WebControls.Panel pnlErrors;
        protected System.Web.UI.WebControls.Label Label1;
        protected RadComboBox cboErrorPages;
        protected System.Web.UI.WebControls.Button btnGoto;
        protected System.Web.UI.WebControls.Button btnPreviousError;
        protected System.Web.UI.WebControls.Button btnNextError;

        /// <summary>
        /// The legend colors and hidden delete links are set only on the first request. The table's
        /// unique id is stored through Window.SetValue under "UniqueID" on every request, postbacks
        /// included.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                SetLegends();
                ShowControls();
            }

            var table = ImportTable.GetTable();
            Window.SetValue(this,"UniqueID", table.GetUniqueID());
        }

        protected void dgData_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if ((e.Item.ItemType == GridItemType.AlternatingItem) ||
                (e.Item.ItemType == GridItemType.Item))
            {
                // Grid item indexes restart on each page, so the row's position in DtExcel is the
                // item index plus the rows on earlier pages; for example, page index 2 with page
                // size 10 and item index 3 gives row 23.
                var cIndex = dgData.CurrentPageIndex;
                var pSize = dgData.PageSize;
                var iIndex = e.Item.ItemIndex;
                var iAbsoluteIndex = iIndex + (cIndex * pSize);

                var importTable = ImportTable.GetTable();
                var dt = importTable.DtExcel;

                // For each data column, a companion column with the same name plus "_INVALID"
                // holds a System.Drawing.Color for the row when that cell failed validation. A
                // blank value leaves the cell uncolored.
                for (var i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns.Contains(dt.Columns[i].ColumnName + "_INVALID") &&
                        !dt.Rows[iAbsoluteIndex][dt.Columns[i].ColumnName + "_INVALID"].IsBlank())
                    {
                        var c = (System.Drawing.Color)dt.Rows[iAbsoluteIndex][dt.Columns[i].ColumnName + "_INVALID"];
                        // When the table has a "MODE " column the cells are offset by three
                        // instead of two, one position further than otherwise.
                        if (dt.Columns.Contains("MODE "))
                        {
                            ((TableRow)e.Item).Cells[i + 3].BackColor = c;
                        }
                        else
                        {
                            ((TableRow)e.Item).Cells[i + 2].BackColor = c;
                        }
                    }
                }
            }
        }

        protected void btnValidate_Click(object sender, EventArgs e)
        {
            // ErrorLocation is cleared before Validate so positions found by an earlier run do not
            // carry over into this one.
            var importTable = ImportTable.GetTable();
            importTable.ErrorLocation.Clear();
            importTable.Validate();

            // Import stays disabled if any error position was recorded or Validate set an
            // exception message.
            if (importTable.ErrorLocation.Count > 0 || !importTable.ExceptionMessage.IsBlank())
            {
                btnImportData.Enabled = false;
            }
            else
            {
                btnImportData.Enabled = true;
            }
            // Rebinding rebuilds the grid so the new "_INVALID" colors and the error page list are
            // shown.
            dgData.Rebind();
            if (!importTable.ExceptionMessage.IsBlank())
            {
                ShowMessage(ActionMessage1, HelperLib.Enums.Result.Fail, importTable.ExceptionMessage);
            }

        }

        /// <summary>
        /// Databind the grid
        /// </summary>
        private void bindDataToGrid()
        {
            // Columns are created in code on every bind. They are cleared first so repeated Rebind
            // calls do not stack duplicate columns.
            dgData.AutoGenerateColumns = false;
            dgData.Columns.Clear();
            dgData.DataSource = null;

            var importTable = ImportTable.GetTable();
            var dt = importTable.DtExcel;

            // A hidden "MODE " template column is added only when ImportMode is non-empty and is
            // not UpdateInsert when compared in upper case. Its UniqueName is the mode value
            // itself.
            if (importTable.ImportMode.C2Str() != string.Empty && !importTable.ImportMode.IsBlank() && importTable.ImportMode.C2Str().ToUpper() != ImportMode.UpdateInsert)
            {

                var defaultModeTemplateColumn = new GridTemplateColumn();
                defaultModeTemplateColumn.HeaderText = "MODE ";
                defaultModeTemplateColumn.DataField = "MODE ";
                defaultModeTemplateColumn.UniqueName = importTable.ImportMode;
                defaultModeTemplateColumn.HeaderStyle.Width = Unit.Pixel(70);
                defaultModeTemplateColumn.ItemTemplate = new DefaultModeItemTemplate("MODE ");
                defaultModeTemplateColumn.Visible = false;
                dgData.MasterTableView.Columns.Add(defaultModeTemplateColumn);

            }

            for (var i = 0; i < dt.Columns.Count; i++)
            {
                // The "_INVALID" color columns and the "MODE " column are not shown as bound
                // columns. They feed the cell coloring and the mode template instead.
                if (!dt.Columns[i].ColumnName.Contains("_INVALID") && !dt.Columns[i].ColumnName.Contains("MODE "))
                {
                    GridBoundColumn boundColumn = new GridBoundColumn();
                    boundColumn.DataField = dt.Columns[i].ColumnName.C2Str();
                    boundColumn.HeaderText = dt.Columns[i].ColumnName;
                    // The UniqueName is the column name with every double space removed, while the
                    // DataField keeps the exact name.
                    boundColumn.UniqueName = dt.Columns[i].ColumnName.C2Str().Replace("  ", string.Empty);
                    boundColumn.HeaderStyle.Width = Unit.Pixel(75);
                    dgData.MasterTableView.Columns.Add(boundColumn);

                }
            }
            dgData.DataSource = dt;

            //Paging information
            var errorList = importTable.ErrorLocation;
            // The dictionary is used as a set so an error position listed more than once is
            // handled only once.
            var dupesIndex = new System.Collections.Generic.Dictionary<int, object>();
            var position = 0;
            if (errorList.Count > 0)
            {
                // Any recorded error position disables import, even when the binding follows a
                // successful validation.
                btnImportData.Enabled = false;
                pnlErrors.Visible = true;
                for (var i = 0; i < errorList.Count; i++)
                {
                    if (!dupesIndex.ContainsKey(errorList[i]))
                    {
                        dupesIndex[errorList[i]] = string.Empty;
                        position = errorList[i];
                        // Converts a zero-based row position to a one-based page number; with page
                        // size 10, row 23 gives 23 / 10 + 1 = 3. A page is added to the combo only
                        // if its number is not already listed, and existing items are kept.
                        var pageNumber = (position / dgData.PageSize) + 1;
                        if (this.cboErrorPages.FindItemByValue(pageNumber.C2Str()) == null)
                        {
                            var item = new RadComboBoxItem();
                            item.Text = pageNumber.C2Str();
                            item.Value = pageNumber.C2Str();
                            this.cboErrorPages.Items.Add(item);
                        }
                    }
                }
                // Selects the combo entry for the page now shown, converting the zero-based page
                // index to the one-based numbers used in the list.
                this.SetTextData(cboErrorPages, dgData.CurrentPageIndex + 1);
            }
            else
            {
                pnlErrors.Visible = false;
            }
        }
        /// <summary>
        /// Raised by every dgData.Rebind call in this page, so all handlers reach bindDataToGrid
        /// through here.
        /// </summary>
        protected void dgData_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            bindDataToGrid();
        }

        protected void btnGoto_Click(object sender, System.EventArgs e)
        {
            // The combo holds one-based page numbers, and CurrentPageIndex is zero-based.
            dgData.CurrentPageIndex = this.GetTextData(cboErrorPages).C2Int() - 1;
            dgData.Rebind();
        }

        protected void btnDeleteDuplicates_Click(object sender, EventArgs e)
        {
            var importTable = ImportTable.GetTable();
            // Old error positions are dropped before duplicates are removed, because row positions
            // may change once rows are deleted.
            importTable.ErrorLocation.Clear();
            importTable.DeleteDuplicates();
            dgData.Rebind();
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            var importTable = ImportTable.GetTable();
            var dt = importTable.DtExcel;
            var deleteId = hdnDeleteIds.Value;
            // hdnDeleteIds carries comma-separated row indexes into DtExcel. Empty entries, such
            // as those from a trailing comma, are dropped.
            var deleteIds = deleteId.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (deleteIds.Length > 0)
            {
                // Indexes are deduplicated and removed from highest to lowest so that each removal
                // does not shift the rows still to be removed. For example, "1,4,4" becomes 4, 1,
                // and row 4 is removed before row 1.
                var sortedIds = deleteIds.Select(x => x.C2Int()).Distinct().OrderByDescending(x => x).ToArray();
                for (int i = 0; i < sortedIds.Length; i++)
                {
                    dt.Rows.RemoveAt(sortedIds[i]);
                }
            }
            dgData.Rebind();
        }

        protected void btnImportData_Click(object sender, EventArgs e)
        {
            var result = false;

            var importTable = ImportTable.GetTable();
            // Insert handles both the Insert and UpdateInsert modes, and Update handles Update.
            // Any other mode leaves result false, so the error message is shown.
            if (importTable.ImportMode == ImportMode.Insert || importTable.ImportMode == ImportMode.UpdateInsert)
            {
                importTable.Insert(out result);
            }
            else if (importTable.ImportMode == ImportMode.Update)
            {
                importTable.Update(out result);
            }

            if (result)
            {
                this.lblError.Text = OPERATIONSTATUSMESSAGE;
                // After a successful import the button stays disabled. Only btnValidate_Click
                // enables it again, and only after an error-free validation.
                btnImportData.Enabled = false;
            }
            else
            {
                this.lblError.Text = ERRORMESSAGE;
            }
            dgData.Rebind();
        }


        /// <summary>
        /// Gives each legend label its LegendColor background; this runs only on the first request.
        /// </summary>
        private void SetLegends()
        {
            lblProperData.BackColor = LegendColor.PROPERDATA;
            lblDuplicate.BackColor = LegendColor.DUPLICATEENTRY;
            lblDataAlready.BackColor = LegendColor.DATAINDATABASE;
            lblMaster.BackColor = LegendColor.MASTERENTRYNOTFOUND;
            lblDataType.BackColor = LegendColor.DATATYPEMISMATCH;
            lblDataNotFound.BackColor = LegendColor.DATANOTINDATABASE;
            lblCompulsory.BackColor = LegendColor.COMPULSORYDATA;
            lblInvalidData.BackColor = LegendColor.INVALIDDATA;
        }

        /// <summary>
        /// Hides all seven per-category delete link buttons through ShowControl on the first
        /// request.
        /// </summary>
        private void ShowControls()
        {
            ShowControl(lbnDeleteMaster, false);
            ShowControl(lbnDeleteDataType, false);
            ShowControl(lbnDeleteCompulsory, false);
            ShowControl(lbnDeleteDuplicateData, false);
            ShowControl(lbnDeleteDataAlready, false);
            ShowControl(lbnDeleteDataNotFound, false);
            ShowControl(lbnDeleteInvalidData, false);
        }
    }
}
