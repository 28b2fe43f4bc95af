/*
 * Runs a three-step wizard page that imports rows from an uploaded Excel sheet into master or
 * deduction tables. The upload handler saves the file under a company-prefixed name, keeps that
 * name in ViewState and fills the sheet list. The map step builds a model's column list and binds
 * it to the mapping grid, and each grid row pre-selects the sheet column whose normalised name
 * matches. Moving to the finish step copies each row's chosen sheet column into the shared import
 * table's column tags, then loads the sheet data into that table. Each backend call goes through
 * the controller created on every request, using a "target" key to pick the operation.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using HelperLib.Data;
using HelperLib.Controller;
using System.Collections.Generic;
using Telerik.Web.UI;
using TdsBAL;
using Globals = TdsBAL.Globals;
using TdsBAL.Model;
using TdsBAL.DataImport;
using EasyTDS.Utils;
using HelperLib.Extensions;
using System.IO;
using KCS = HelperLib.Common.CommonUtilities;

namespace EasyTDS.View
{
    public partial class DataImportUtility : BasePage, HelperLib.View.IView
    {
        public string UploadedFileName
        {
            // Kept in ViewState so the saved file name survives postbacks between wizard steps;
            // later steps combine it with the import folder to rebuild the full path.
            get { return ViewState["UploadedFileName"].C2Str(); }
            set { ViewState["UploadedFileName"] = value; }
        }
        /// <summary>
        /// Not persisted, so it starts null on every request and is filled only by
        /// GetSheetColumnNames during that request.
        /// </summary>
        public DataTable DtSheetColumnNames
        {
            get;
            set;
        }
        /// <summary>
        /// App-relative folder, turned into a physical path with Server.MapPath wherever a file
        /// path is built.
        /// </summary>
        public static string TargetFolder = @"~/Imports/";
        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller and its data model are rebuilt on every request, before any event
            // handler runs, because each backend call below depends on them.
            this.Ctr = new HelperLib.Controller.Controller(this as HelperLib.View.IView);
            this.Ctr.DataModel = new M_DataImportUtility();

            rdoMasters.Attributes.Add("onclick", "javascript:checkSource();");
            rdoComputation.Attributes.Add("onclick", "javascript:checkSource();");
            Iframe1.Attributes.Add("src", "ExcelError.aspx");
            // Lists and permissions are filled only on the first load; postbacks rely on the
            // controls' own state to keep their items and selections.
            if (!IsPostBack)
            {
                PrepareEntities();
                PrepareTransFields();
                // Permission is checked on the start step's Next button, with the object id read
                // from the query string.
                SetPermissions(
                    (WebControl)
                    ((Button)this.ImportWizard.FindControl("StartNavigationTemplateContainerID").FindControl("StartNextButton"))
                    , QS(Constants.ObjectSecurity.DataImport).C2Int());
            }
        }

        private void PrepareTransFields()
        {
            Dictionary<string, object> Param = new Dictionary<string, object>();
            // One "combodata" call returns a set holding the year, TAN and section tables; each
            // list is filled only when its table has rows.
            Param["target"] = "combodata";
            
            LiteSet L = this.Ctr.ToSet(Param);
            LiteTable tbl = L.Tables["tblTDSYear"];
            if (tbl.Rows.Count > 0)
            {
                DynamicCombo.SetComboAttribute(ddlTDSYear, tbl, "ID", "TDSYear", new string[] { BaseDB.Fields.tblTDSYear.UID });
                // The year is fixed to the logged-in user's assessment year and locked, so
                // deduction imports always use that year.
                SetTextData(ddlTDSYear, Globals.Users.AssessmentYear);
                ddlTDSYear.Enabled = false;

            }
            LiteTable tblBranch = L.Tables["tblTAN"];
            if (tblBranch.Rows.Count > 0)
            {
                // Each TAN item keeps the TAN record id as an attribute; PrepareFields later reads
                // it as the TAN registration, while the item value becomes the branch id.
                DynamicCombo.SetComboAttribute(ddlTan, tblBranch, "ID", "TAN", new string[] { BaseDB.Fields.Master.tblTAN.ID });
                PreSeedList(ddlTan, false, new string[] { "-1", "" });
                PreSeedList(ddlTan, false, new string[] { Constants.EASYTDS_ID, "" });

            }
            LiteTable tblTDSSection = L.Tables["tblTDSsection"];
            if (tblTDSSection.Rows.Count > 0)
            {
                SetListData(ddlTDSSection, tblTDSSection, "ID", "TDSSection");
                PreSeedList(ddlTDSSection, false, new string[] { Constants.EASYTDS_ID, "" });
            }
        }
        private void PrepareEntities()
        {
            // The item texts are compared, upper-cased, in PrepareFields, so renaming an entry
            // here breaks its match there.
            ArrayList arr = new ArrayList();
            arr.Add(Constants.ID);
            arr.Add("Company");
            arr.Add("TAN");
            arr.Add("Bank");
            arr.Add("Deductee");
      
            this.cboEntityDefinition.DataSource = arr;
            this.cboEntityDefinition.DataBind();

            ArrayList arrComp = new ArrayList();
            arrComp.Add(Constants.ID);
            arrComp.Add("Deductions");
            this.cboComputation.DataSource = arrComp;
            this.cboComputation.DataBind();
        }
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            if (uplFile.UploadedFiles.Count > 0)
            {
                try
                {
                        // The stored name is company code, then upload time as ddMMyyyyhhmmss,
                        // then the client file name. For company code C01 and file data.xls it is
                        // C01_<timestamp>_data.xls; Path.GetFileName drops any client-side folder
                        // part.
                        String savePath = Server.MapPath(TargetFolder);
                        var uploadedFileName = TdsBAL.Globals.Users.CompanyCode + "_" +
                                        System.DateTime.Now.ToString("ddMMyyyyhhmmss")
                                       + "_" + Path.GetFileName(uplFile.UploadedFiles[0].FileName);
                        UploadedFileName = uploadedFileName;

                        var fileName = Path.Combine(savePath, uploadedFileName);

                        // The save overwrites an existing file of the same name.
                        uplFile.UploadedFiles[0].SaveAs(fileName, true);
                        Button b = (Button)this.ImportWizard.FindControl("StartNavigationTemplateContainerID").FindControl("StartNextButton");
                        if (b != null)
                        {
                            // Next stays unusable until a file is saved, so the wizard cannot move
                            // on without an uploaded file.
                            b.Enabled = true;
                        }
                        SetTextData(lblUploadStatus, uplFile.UploadedFiles[0].FileName + " file Uploaded Successfully");
                        GetSheetNames();
                    trSheetNames.Visible = true;
                }
                catch
                {
                    // Any failure while saving or reading sheets clears the stored name, so later
                    // steps don't point at a file that was not saved.
                    UploadedFileName = string.Empty;
                    SetTextData(lblUploadStatus, "Invalid Uploaded File!");
                }
            }
        }

        private void GetSheetNames()
        {
            Dictionary<string, object> Param = new Dictionary<string, object>();
            // The backend returns one row per sheet with a TABLE_NAME column, used as both text
            // and value of the sheet list.
            Param["target"] = "getsheetnames";
            Param["file"] = Path.Combine(Server.MapPath(TargetFolder), UploadedFileName);

            System.Data.DataTable dtSheets = this.Ctr.ToDataTable(Param);
            SetListData(cboSheetNames, dtSheets, "TABLE_NAME", "TABLE_NAME");
            PreSeedList(cboSheetNames, false, new string[] { "-1", "" });

        }
        protected void ImportWizard_NextButtonClick(object sender, WizardNavigationEventArgs e)
        {
            int CurrentIndex = e.CurrentStepIndex;
            int IntendedIndex = e.NextStepIndex;

            Button btnCancel = (Button)this.ImportWizard.FindControl("StepNavigationTemplateContainerID").FindControl("CancelButton");

            // Leaving the first step shows the header that names the selected table.
            if (CurrentIndex == 0)
            {
                SetHeader(false);
            }

            if (ImportWizard.WizardSteps[IntendedIndex].StepType == WizardStepType.Step)
            {
                if (ImportWizard.WizardSteps[IntendedIndex].ID == "WizardStep_MapFields")
                {
                    // PrepareFields sets the grid source, and Rebind makes the grid ask again
                    // through NeedDataSource, which calls PrepareFields once more.
                    PrepareFields();
                    this.dgMapFields.Rebind();
                }

            }
            // Moving onto the finish step runs the import preparation, so the mapping must be
            // complete before Next is pressed on the map step.
            if (ImportWizard.WizardSteps[IntendedIndex].StepType == WizardStepType.Finish)
            {
                PrepareDataImport();
            }
        }

        protected void ImportWizard_PreviousButtonClick(object sender, WizardNavigationEventArgs e)
        {
            int PrevStepIndex = e.CurrentStepIndex - 1;

            if (ImportWizard.WizardSteps[PrevStepIndex].StepType == WizardStepType.Step)
            {
                Button btnCancel = (Button)this.ImportWizard.FindControl("StepNavigationTemplateContainerID").FindControl("CancelButton");
            }
            // Going back to the first step clears the header that SetHeader(false) set when
            // leaving it.
            if (PrevStepIndex == 0)
            {
                SetHeader(true);
            }
        }

        protected void btnFinishGotoFirstButton_Click(object sender, EventArgs e)
        {
            this.ImportWizard.ActiveStepIndex = 0;
        }

        private void PrepareDataImport()
        {

            // Grid row i is written to Table.Columns[i], so the grid rows must keep the same order
            // as the import table's columns.
            ImportTable Table = ImportTable.GetTable();
            for (int i = 0; i < this.dgMapFields.Items.Count; i++)
            {
                GridItem item = this.dgMapFields.Items[i];
                DropDownList ddlSheetColumnNames = (DropDownList)((TableRow)item).Cells[3].FindControl("ddlSheetColumnNames");

                // Index 0 is the leading blank entry, so only a real selection becomes the tag; an
                // empty tag marks the column as unmapped.
                if (ddlSheetColumnNames.SelectedIndex > 0)
                {
                    Table.Columns[i].Tag = ddlSheetColumnNames.SelectedValue.Trim();
                }
                else
                {
                    Table.Columns[i].Tag = string.Empty;
                }
            }

            Dictionary<string, object> Param = new Dictionary<string, object>();
            Param["target"] = "getexceldata";
            Param["file"] = Path.Combine(Server.MapPath(TargetFolder), UploadedFileName);
            Param["SheetName"] = GetTextData(cboSheetNames);
            // The whole chosen sheet is read after the mappings are set and stored on the same
            // import table.
            DataTable dt = this.Ctr.ToDataTable(Param);

            Table.DtExcel = dt;
        }
        private void PrepareFields()
        {
            string strEntity = GetTextData(this.cboEntityDefinition);
            string entity = string.Empty;
            // The grid source comes from the Masters radio's entity list or, when Computation is
            // chosen, from the computation list; if neither matches a known name the source is
            // left unset.
            if (rdoMasters.Checked)
            {
                entity = GetTextData(this.cboEntityDefinition);

                if (entity.ToUpper() == "COMPANY")
                {
                    TblBranchNew model = new TblBranchNew();

                    // The grid binds the model's Columns list, so changes made to the model and
                    // its columns in the rest of this branch are part of what the grid shows.
                    this.dgMapFields.DataSource = model.Columns;
                    model.ImportMode = this.ddlMode.SelectedValue;
                }
                else if (entity.ToUpper() == "REGION")
                {
                    TblRegionNew model = new TblRegionNew();

                    this.dgMapFields.DataSource = model.Columns;
                    model.ImportMode = this.ddlMode.SelectedValue;
                }
                else if (entity.ToUpper() == "BANK")
                {
                    TdsBAL.DataImport.TblBankNew model = new TblBankNew();
                    this.dgMapFields.DataSource = model.Columns;
                    model.ImportMode = this.ddlMode.SelectedValue;
                }
                else if (entity.ToUpper() == "TAN")
                {
                    TblTanRegistrationNew model = new TblTanRegistrationNew();
                    this.dgMapFields.DataSource = model.Columns;
                    model.ImportMode = this.ddlMode.SelectedValue;
                }
                else if (entity.ToUpper() == "DEDUCTEE")
                {
                    TblDeducteeNew model = new TblDeducteeNew();
                    this.dgMapFields.DataSource = model.Columns;
                    model.ImportMode = this.ddlMode.SelectedValue;
                }
            }
            else if (rdoComputation.Checked)
            {
                entity = GetTextData(this.cboComputation);
                if (entity.ToUpper() == "DEDUCTIONS")
                {
                    TblTransactionNew model = new TblTransactionNew();
                    this.dgMapFields.DataSource = model.Columns;
                    // Deduction imports always insert; the Mode list is not used for them.
                    model.ImportMode = "Insert";
                    model.TDSYear = ddlTDSYear.SelectedItem.Text;
                    model.TDSYearID = ddlTDSYear.SelectedItem.Attributes[BaseDB.Fields.tblTDSYear.UID].C2Int();
                    model.TdSTANRegistration = ddlTan.SelectedItem.Attributes[BaseDB.Fields.Master.tblTAN.ID].C2Int();
                    model.BranchID = ddlTan.SelectedValue.C2Int();
                    // With no TAN registration from the selected item, a required TAN foreign-key
                    // column is added so the TAN is taken from the sheet and matched against
                    // tblTAN by its TAN value.
                    if (model.TdSTANRegistration.C2Int() <= 0)
                    {
                        model.Columns.Add(new ColumnInfo()
                        {
                            DisplayName = "TAN",
                            ColumnName = "TdSTANRegistration",
                            IsForeign = true,
                            ForeignTable = "tblTAN",
                            ForeignTableID = "TAN",
                            ForeignTableTag = "ID",
                            UniqueConstraints = new string[] { "TAN" }
                            ,
                            IsNullable = false,
                            DataType = SqlDbType.VarChar
                        });
                    }
                    model.TDSSection = ddlTDSSection.SelectedValue.C2Int();
                    model.ImportDeductee = ChkDeductee.Checked;
                    model.Deductee = GetTextData(ddlDeductee);
                  

                    // Column rules run in order inside each pass, so the deductee basis checks
                    // override the checkbox rules. For example, with the box unchecked and basis
                    // "Residents", Deductee PAN is first made optional, then made required again.
                    for (int i = 0; i < model.Columns.Count; i++)
                    {
                        // When deductee import is checked, both Deductee PAN and Deductee TAN
                        // become required foreign keys.
                        if (ChkDeductee.Checked)
                        {
                            if (model.Columns[i].DisplayName == "Deductee PAN")
                            {
                                model.Columns[i].IsForeign = true;
                                model.Columns[i].IsNullable = false;
                            }
                            if (model.Columns[i].DisplayName == "Deductee TAN")
                            {
                                model.Columns[i].IsForeign = true;
                                model.Columns[i].IsNullable = false;
                            }
                        }
                        else
                        {
                            if (model.Columns[i].DisplayName == "Deductee PAN")
                            {
                                model.Columns[i].IsForeign = false;
                                model.Columns[i].IsNullable = true;
                            }
                        }
                        // Each basis makes a different column required: the PAN-holder basis makes
                        // PAN required, Residents makes Deductee PAN required and Non-Resident
                        // makes BRN required. The Deductee value set here replaces the one read
                        // from ddlDeductee before the loop.
                        if (GetTextData(ddlDeductee) == Constants.Transfield.DeducteeTypes.HASPAN)
                        {
                            if (model.Columns[i].DisplayName == "PAN")
                            {
                                model.Columns[i].IsForeign = true;
                                model.Columns[i].IsNullable = false;
                            }
                            model.Deductee = "Residents";
                        }
                        else if (GetTextData(ddlDeductee) == "Residents")
                        {
                            if (model.Columns[i].DisplayName == "Deductee PAN")
                            {
                                model.Columns[i].IsForeign = true;
                                model.Columns[i].IsNullable = false;
                            }
                            model.Deductee = Constants.Transfield.DeducteeTypes.HASPAN;
                        }
                        else if (GetTextData(ddlDeductee) == "Non-Resident")
                        {
                            if (model.Columns[i].DisplayName == "BRN")
                            {
                                model.Columns[i].IsForeign = true;
                                model.Columns[i].IsNullable = false;
                            }
                            model.Deductee = "Non-Resident";
                        }

                    }
                }

            }
  
        }
        protected void dgMapFields_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
           // The column model is not stored between requests, so the grid rebuilds it from the
           // current selections whenever it needs data.
           PrepareFields();
        }
        /// <summary>
        /// Show and Hide header lable
        /// when condition is true then hide the label other wise it will show perticuler lable
        /// </summary>
        /// <param name="val"></param>
        internal void SetHeader(bool val)
        {
            // The header carries HTML markup and is written to both the step and finish navigation
            // labels, so both show the same text.
            string strHeader = "Please select Excel file(.xls) and sheet.";

            if (rdoMasters.Checked)
            {
                strHeader = strHeader + " <center>Uploading Data For " + GetSelectedText(this.cboEntityDefinition) + " Table</center>";

            }
            else if (rdoComputation.Checked)
            {

                strHeader = strHeader + " <center>Uploading Data For " + GetSelectedText(this.cboComputation) + " Table</center>";


            }
            if (val)
            {
                strHeader = string.Empty;
            }
            Label lblError = (Label)this.ImportWizard.FindControl("StepNavigationTemplateContainerID").FindControl("lblErrorWiz0");
            SetTextData(lblError, strHeader);
            Label lblFinishHeader = (Label)this.ImportWizard.FindControl("FinishNavigationTemplateContainerID").FindControl("lblErrorWiz2");
            SetTextData(lblFinishHeader, strHeader);


        }
        public DataTable GetSheetColumnNames()
        {
            #region get sheet columns names
            // Loaded at most once per request; any later call in the same request returns the
            // cached table.
            if (DtSheetColumnNames == null)
            {
                Dictionary<string, object> Param = new Dictionary<string, object>();
                Param["target"] = "getsheetcolumnnames";
                Param["file"] = Path.Combine(Server.MapPath(TargetFolder), UploadedFileName);

                Param["SheetName"] = GetTextData(cboSheetNames);
                DtSheetColumnNames = this.Ctr.ToDataTable(Param);
            }
            return DtSheetColumnNames;
            #endregion
        }

        protected void dgMapFields_ItemDataBound(object sender, GridItemEventArgs e)
        {
            #region Set datatypes in item data bound event

            if (e.Item.ItemType == GridItemType.Item || e.Item.ItemType == GridItemType.AlternatingItem)
            {
                // Cell 2 holds the field caption and cell 3 the sheet-column dropdown; both
                // captions and sheet names are lower-cased with "(*^)", "(*)", "(^)", "(" and "_"
                // removed. "Deductee_PAN(*)" becomes "deducteepan", while "Amount (Rs)" becomes
                // "amount rs)" because ")" is kept.
                string strFieldName = ((TableRow)(e.Item)).Cells[2].Text;
                string strCaptionName = strFieldName.ToLower().Replace("(*^)", "").Replace("(*)", "").Replace("(^)", "").Replace("(", "").Replace("_", "");
                DropDownList ddlSheetColumnNames = (DropDownList)((TableRow)(e.Item)).Cells[3].Controls[1];
                // With no sheet columns loaded in this request, no dropdown is pre-selected.
                if (DtSheetColumnNames != null)
                {
                    for (int i = 0; i < DtSheetColumnNames.Rows.Count; i++)
                    {
                        string strDBColumnName = DtSheetColumnNames.Rows[i]["FORALIASNAME"].C2Str().ToLower().Replace("(*^)", "").Replace("(*)", "").Replace("(^)", "").Replace("(", "").Replace("_", "");

                        if (strDBColumnName == strCaptionName)
                        {
                            // Row i of the sheet-column table is dropdown item i+1, because item 0
                            // is the leading blank; only the first match is selected.
                            ddlSheetColumnNames.Items[i + 1].Selected = true;
                            break;
                        }

                    }
                }

                // When the checkbox in cell 4 is unchecked, a red (*) is appended to the caption,
                // after the caption was already read for matching above.
                CheckBox cb = (CheckBox)((TableRow)(e.Item)).Cells[4].Controls[1];
                bool b = cb.Checked;
                if (!b)
                {
                    ((TableRow)(e.Item)).Cells[2].Text = strFieldName + "<font color='red' >(*)</font>";
                }


            }
            #endregion
        }
    }
}
