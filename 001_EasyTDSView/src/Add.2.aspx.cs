/*
 * Company maintenance page: on first load it runs a single controller query whose result tables
 * fill the state list, the company-group combo and, when a row exists, the edit fields and logo.
 * Submitting saves the form through the controller as an update when ItemID is positive and as a
 * create otherwise. A separate image button saves only the logo and title. Results come back
 * through IView.Notify, which either returns the saved values to an opening popup or shows a
 * message. With pgType "V" the page edits the signed-in user's own company instead of the one
 * named in the query string.
 */
using System;
using System.Collections.Generic;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib;
using HelperLib.Controller;
using HelperLib.View;
using HelperLib.Conversion;
using HelperLib.Extensions;
using TdsBAL.Model;
using System.Data;
using HelperLib.WebControls.Validator;
using EasyTDS.Utils;
using System.IO;
using System.Web.UI.WebControls;

namespace EasyTDS.View
{
    public partial class CompanyDetails_Add : BasePage, IView
    {
        #region Properties

        public int ItemID
        {
            // For pgType "V" the query-string iID is ignored, so a user in that mode always works
            // on their own company.
            get
            {
                if (QS("pgType") == "V")
                    return TdsBAL.Globals.Users.CompanyID;
                else
                    return QS("iID").C2Int();
            }
        }

        public String PageType
        {
            get
            {
                return QS("pgType");
            }
        }

        #endregion

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller and data model are rebuilt on every request, postbacks included,
            // because the click handlers and Notify depend on Ctr.
            Ctr = new Controller(this);
            Ctr.DataModel = new M_Company();

            SetLayout();

            if (!IsPostBack)
            {
                LoadData();
                // Permissions on the submit button are applied only on the first request.
                SetPermissions(btnSubmit, QS("mID").C2Int());
            }

            // These attributes are re-added on every request, with the role marker ("MU" or "A")
            // in plain text and also encrypted under "Key".
            if (TdsBAL.Globals.Users.UserRoleCode == "MU")
            {
                rcbompanyGroup.Attributes.Add("ResetBox", "MU");
                rcbompanyGroup.Attributes.Add("Key", HelperLib.Conversion.C.Encrypt("MU"));
            }
            else
            {
                rcbompanyGroup.Attributes.Add("ResetBox", "A");
                rcbompanyGroup.Attributes.Add("Key", HelperLib.Conversion.C.Encrypt("A"));
            }

            // Validators are registered on every request. The group combo gets index 1, and
            // LoadData seeds it with a "--Select--" entry.
            InputValidatorHelper.Validate_Index(rcbompanyGroup, 1, "Company Group");
            InputValidatorHelper.Validate(txtCompanyCode, "Company Code");
            InputValidatorHelper.Validate(txtCompanyName, "Company Name");
            // The pattern needs five letters, four digits and one letter, in either case. For
            // example, "abcde1234f" passes and is upper-cased on submit.
            InputValidatorHelper.Validate_Custom(txtPan, false, "Invalid PAN", @"^([a-zA-Z]){5}([0-9]){4}([a-zA-Z]){1}$");
            InputValidatorHelper.Validate_Email(txtEmail, false, "Mail");
            InputValidatorHelper.Validate_Website(txtWebsite, false, "Website");
            InputValidatorHelper.Validate_Submit(btnSubmit);
        }

        public void LoadData()
        {
            // One B-type query returns several tables. Table 1 holds the states, table 2 the
            // groups and table 3 the company row. Table 0 is not read here.
            Hash = new Dictionary<String, Object>();
            Hash["##cmdType"] = CommandType.B;
            Hash["##@iID"] = ItemID;

            LiteSet dstest = Ctr.ToSet(Hash);

            // On an error result the lists stay unfilled and the fields stay empty.
            if (Ctr.DataModel.ResultType == HelperLib.Enums.Result.Error)
                return;

            LiteTable dtCentralIndicators = dstest.Tables[1];
            this.SetListData(this.txtState, dtCentralIndicators, "State", "StateCode");
            this.PreSeedList(this.txtState, false, "--Select--", string.Empty);

            // Each group entry carries GroupID, GroupName and GroupConfigurationID as attributes.
            // The value saved on submit is read back from this combo.
            DynamicCombo.SetComboAttribute(rcbompanyGroup, dstest.Tables[2], "GroupID", "GroupName", "GroupConfigurationID");
            this.PreSeedList(rcbompanyGroup, false, "--Select--", string.Empty);

            LiteTable dtMain = dstest.Tables[3];
            // A new company (no row) leaves the fields blank. The lists are still filled.
            if (dtMain.Rows.Count > 0)
            {
                this.SetTextData(this.rcbompanyGroup, dtMain.Rows[0]["GroupConfigurationID"]);

                SetTextData(this.txtCompanyCode, dtMain.Rows[0]["CompanyCode"]);
                SetTextData(this.txtCompanyName, dtMain.Rows[0]["CompanyName"]);
                SetTextData(this.txtCompanyAddress1, dtMain.Rows[0]["CompanyAddress1"]);
                SetTextData(this.txtCompanyAddress2, dtMain.Rows[0]["CompanyAddress2"]);
                SetTextData(this.txtCompanyAddress3, dtMain.Rows[0]["CompanyAddress3"]);
                SetTextData(this.txtCompanyAddress4, dtMain.Rows[0]["CompanyAddress4"]);
                SetTextData(this.txtCompanyCity, dtMain.Rows[0]["CompanyCity"]);
                SetTextData(this.txtPinCode, dtMain.Rows[0]["PinCode"]);
                SetTextData(this.txtState, dtMain.Rows[0]["StateCode"]);
                SetTextData(this.txtCountry, dtMain.Rows[0]["Country"]);
                SetTextData(this.txtPan, dtMain.Rows[0]["PAN"]);
                SetTextData(this.txtStdCode, dtMain.Rows[0]["StdCode"]);
                SetTextData(this.txtTelephone, dtMain.Rows[0]["Telephone"]);
                SetTextData(this.txtFax, dtMain.Rows[0]["Fax"]);
                SetTextData(this.txtEmail, dtMain.Rows[0]["Email"]);
                SetTextData(this.txtWebsite, dtMain.Rows[0]["WebSite"]);
                SetTextData(this.txtCompanyTitle, dtMain.Rows[0]["CompanyTitle"]);
                SetTextData(this.rcbDedDuplication, dtMain.Rows[0]["AllowDedoCombination"]);

                var image = dtMain.Rows[0]["CompanyLogo"];
                // The logo is reset to an empty array first, so anything that is not a byte array,
                // or that fails to decode, shows no image.
                imgLogo.DataValue = new byte[0];

                if (image is byte[])
                {
                    try
                    {
                        // Decoding with System.Drawing checks that the bytes form a readable
                        // image. If FromStream throws, the catch leaves the empty logo in place.
                        using (MemoryStream ms = new MemoryStream((byte[])image))
                        using (System.Drawing.Image im = System.Drawing.Image.FromStream(ms))
                        {
                            imgLogo.DataValue = (byte[])image;
                        }
                    }
                    catch { }
                }
            }
        }

        void IView.Notify(String processCode, String msg, Result Ctr, String returnValue)
        {
            // This branch reads the page's own controller result, not the Ctr argument. With
            // ShowPopup set in the query string, the group value, group text, id, code and name
            // are passed to the client function setvalue, each text escaped for JavaScript.
            if (this.Ctr.DataModel.ResultType == Result.Success && QS("ShowPopup").C2Bool())
            {
                Window.Execute(this, "setvalue('" + this.GetTextData(this.rcbompanyGroup).JSEncode()
                + "','" + this.GetSelectedText(this.rcbompanyGroup).JSEncode() + "','" + this.Hash["##@iID"].C2Int()
                + "','" + this.GetTextData(this.txtCompanyCode).JSEncode()
                + "','" + this.GetTextData(this.txtCompanyName).JSEncode() + "')");
            }
            else if (Ctr == Result.Success)
            {
                // A plain success without a popup also runs setValueWithprm before showing the
                // message.
                Window.Execute(this, "setValueWithprm()");
                this.ShowMessage(this.ActionMessage1, Ctr, processCode, msg, returnValue);
            }
            else
                this.ShowMessage(this.ActionMessage1, Ctr, processCode, msg, returnValue);
        }

        #endregion

        #region Local Methods

        public void SetLayout()
        {
            // Tab visibility is set only on the first request, so it does not reset on postbacks.
            if (IsPostBack)
                return;

            if (PageType == "V")
                TabCompanyInformation.FindTabByValue("General Information").Visible = false;
            else
                TabCompanyInformation.FindTabByValue("General Information").Visible = true;
        }

        #endregion

        #region Implicit Events

        protected void btnSubmit_Click(Object sender, EventArgs e)
        {
            //Structured Validation
            if (Validations.ValidationFailed())
                return;

            // The keys match the columns read in LoadData. The text of txtCountry is sent under
            // ContactPerson.
            Hash = new Dictionary<String, Object>();
            Hash["##cmdType"] = CommandType.M;
            Hash["##GroupConfigurationID"] = GetTextData(rcbompanyGroup);
            Hash["##CompanyCode"] = GetTextData(txtCompanyCode);
            Hash["##CompanyName"] = GetTextData(txtCompanyName);
            Hash["##CompanyAddress1"] = GetTextData(txtCompanyAddress1);
            Hash["##CompanyAddress2"] = GetTextData(txtCompanyAddress2);
            Hash["##CompanyAddress3"] = GetTextData(txtCompanyAddress3);
            Hash["##CompanyAddress4"] = GetTextData(txtCompanyAddress4);
            Hash["##CompanyCity"] = GetTextData(txtCompanyCity);
            Hash["##PinCode"] = GetTextData(txtPinCode);
            Hash["##StateCode"] = GetTextData(txtState);
            Hash["##ContactPerson"] = GetTextData(txtCountry);
            Hash["##PAN"] = GetTextData(txtPan).ToUpper();
            Hash["##StdCode"] = GetTextData(txtStdCode);
            Hash["##Telephone"] = GetTextData(txtTelephone);
            Hash["##Fax"] = GetTextData(txtFax);
            Hash["##Email"] = GetTextData(txtEmail);
            Hash["##WebSite"] = GetTextData(txtWebsite);
            Hash["##@iID"] = ItemID;
            Hash["##CompanyTitle"] = GetTextData(txtCompanyTitle);
            Hash["##AllowDedoCombination"] = GetTextData(rcbDedDuplication);

            // In "V" mode ItemID is the user's company id, so a positive id leads to Update.
            if (ItemID > 0)
                Ctr.Update(Hash);
            else
                Ctr.Create(Hash);
        }
        protected void btnImage_Click(object sender, EventArgs e)
        {
            // This O-type command sends only the menu id, the item id, the title and the logo, so
            // other company fields are left out of the call.
            Hash = new Dictionary<string, object>();
            Hash["##Mid"] = QS("mID");
            Hash["##cmdType"] = CommandType.O;
            Hash["##CompanyLogo"] = null;
            byte[] imgbytes = null;

            if (uplImage.UploadedFiles.Count > 0)
            {
                try
                {
                    // The buffer is sized to the upload's ContentLength and filled with a single
                    // Read call.
                    imgbytes = new byte[uplImage.UploadedFiles[0].ContentLength];
                    uplImage.UploadedFiles[0].InputStream.Read(imgbytes, 0, imgbytes.Length);

                    // The image is opened and discarded only to prove it decodes. If it throws,
                    // CompanyLogo stays null and the displayed logo is unchanged.
                    using (MemoryStream ms = new MemoryStream(imgbytes))
                    using (System.Drawing.Image im = System.Drawing.Image.FromStream(ms))
                    {
                    }

                    imgLogo.DataValue = imgbytes;

                    Hash["##CompanyLogo"] = imgbytes;
                }
                catch { }
            }

            Hash["##@iID"] = ItemID;
            Hash["##CompanyTitle"] = GetTextData(txtCompanyTitle);

            // Update runs even when nothing was uploaded or decoding failed, in which case the
            // logo parameter is null.
            Ctr.Update(Hash);
        }
        #endregion
    }
}
