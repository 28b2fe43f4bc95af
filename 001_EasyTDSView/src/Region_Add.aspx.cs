using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TdsBAL.ORM;

namespace EasyTDS.View
{
    ///	<summary>
	/// 	Class for View 
	///		Notes: Validation includes 'InputValidatorHelper.Validate_Submit((WebControl)btnSubmit)', but it may not work if submit is not WebControl.
	///	</summary>
	public partial class Region_Add : BasePage, HelperLib.View.IView
	{
		#region Read Only Property

		public int ItemID
		{
			get { return HelperLib.Extensions.BaseExtensions.C2Int(QS(TdsBAL.Keys.CmdParams.K_itemid)); }
		}

        /// <summary>
        /// This property represents page type. 
        /// </summary>
        /// <remarks>
        /// Valid values are view,edit and delete,if value is view, dialog is readonly  delete, command value will be delete else edit.
        /// </remarks>
        public string PageType
		{
            get { return QS(TdsBAL.Keys.CmdParams.K_pagetype); }
		}
		
		#endregion

		/// <summary>
		/// This event is raised after the control tree is built.
		///	</summary>
		/// <remarks>
        /// Sets layout if not postback, loads data if not postback
        /// and sets validation for input validation.
		/// </remarks>
		protected void Page_Load(object sender, EventArgs e)
		{
			Ctr = new HelperLib.Controller.Controller(this);
            Ctr.DataModel = new TdsBAL.Model.M_region();
            SetLayout();
            
			if (!IsPostBack)
			{
				LoadData();
			}

            HelperLib.WebControls.Validator.InputValidatorHelper.Validate(this.txtCode, TdsBAL.Keys.Region.CodeRule);
            HelperLib.WebControls.Validator.InputValidatorHelper.Validate(this.txtName, TdsBAL.Keys.Region.NameRule);
            HelperLib.WebControls.Validator.InputValidatorHelper.Validate_Submit(this.btnSubmit);
		}
		
		#region Other Methods

		/// <summary>
		/// This function is used to load data.
		///	</summary>
		public void LoadData()
		{
			Hash = new Dictionary<string, object>();
			Hash[TdsBAL.Keys.Common.Key01] = TdsBAL.Keys.Common.Cmd_Load;
			Hash[TdsBAL.Keys.Common.Key02] = ItemID;

            TdsBAL.ORM.TblRegion orm = new TdsBAL.ORM.TblRegion() { RegionPid = ItemID };
            
			Ctr.Load(orm);
            
			SetTextData(this.txtCode, orm.Regioncode);
			SetTextData(this.txtName, orm.Regionname);
		}
		
        /// <summary>
        /// This de triggers when command execution done in controller.
        /// If result is positive, uc is closed.
        /// </summary>
		void HelperLib.View.IView.Notify(string ctrlID, string msg, HelperLib.Enums.Result result, string extra)
		{
		    if (result == HelperLib.Enums.Result.Ok)
            {
                BasePage.Window.Close(this, TdsBAL.Keys.Region.FormName);
                ShowMessage(ActionMessage1, result, ctrlID, msg, extra);
            }
            else
            {
                ShowMessage(ActionMessage1, result, ctrlID, msg, extra);
            }
		}
		
        /// <summary>
        /// This de initializes page layout based on page type.
        /// </summary>
		public void SetLayout()
		{
            if (!IsPostBack)
            {
                if (PageType == TdsBAL.Keys.CmdParams.K_edit)
                {
                    SetTextData(this.btnSubmit, TdsBAL.Keys.CmdParams.K_updateprefs);
                }
                else if (PageType == TdsBAL.Keys.CmdParams.K_delete)
                {
                    this.btnSubmit.Visible = false;
                }
            }
		}

		#endregion
		
		#region Events

		protected void btnSubmit_Click(object sender, System.EventArgs e)
		{
            if (Validations.ValidationFailed()) return;
            
			Hash = new Dictionary<string, object>();
			Hash[TdsBAL.Keys.Common.Key01] = TdsBAL.Keys.Common.Cmd_Execute;
			Hash[TdsBAL.Keys.Common.Key02] = ItemID;
            Hash[TdsBAL.Keys.Region.Code] = GetTextData(this.txtCode);
            Hash[TdsBAL.Keys.Region.Name] = GetTextData(this.txtName);

			if (GetTextData(btnSubmit) == TdsBAL.Keys.CmdParams.K_saveprefs)
			{
				Ctr.Create(Hash);
			}
			else if (GetTextData(btnSubmit) == TdsBAL.Keys.CmdParams.K_updateprefs)
			{
				Ctr.Update(Hash);
			}
		}
		
		#endregion
    }
}
