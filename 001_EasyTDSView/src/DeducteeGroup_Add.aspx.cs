/*
 * Lets a user add, edit or view one deductee group name. Each request builds a controller over an
 * M_DeducteeGroup model. On the first request, SetLayout picks the submit button's caption from
 * PageType and LoadData fills the text box from the record named by ItemID. Submit sends the name
 * to Create or Update by caption, and Notify then closes the window or shows the message.
 */
using HelperLib;
using HelperLib.Data;
using HelperLib.Extensions;
using HelperLib.View;
using System;
using System.Collections.Generic;
using System.Web.UI;
using TdsBAL.Model;

namespace EasyTDS.View
{
    public partial class DeducteeGroup_Add
        : BasePage, IView
    {
        public DeducteeGroup_Add()
            : base()
        {
        }

        public Int32 ItemID
        {
            get
            {
                return QS(k.ID).C2Int();
            }
        }

        public String PageType
        {
            get
            {
                return QS(k.PageType);
            }
        }

        protected void Page_Load(
            Object sender,
            EventArgs e
            )
        {
            // Rebuilt on every request, postbacks included, because the click handler and Notify
            // both use Ctr and its model.
            Ctr = new HelperLib.Controller.Controller(this);

            Ctr.DataModel = new M_DeducteeGroup();

            SetLayout();

            if (!IsPostBack)
            {
                LoadData();
            }
        }

        public void LoadData()
        {
            Hash = new Dictionary<String, Object>();

            Hash[k.QueryType] = k.Q1;
            Hash[k.GroupId] = ItemID;

            LiteTable oDataTable = Ctr.ToTable(Hash);

            // A failed query leaves the text box unchanged. An empty result fills nothing, and
            // only the first row is read.
            if (Ctr.DataModel.ResultType == HelperLib.Enums.Result.Failure)
            {
                return;
            }

            if (oDataTable.Rows.Count > 0)
            {
                SetTextData(
                    txtGroupName,
                    oDataTable.Rows[0][k.ColGroupName]
                    );
            }
        }

        void IView.Notify(String replyTo, String webMessage, HelperLib.Enums.Result result, String detailMessage)
        {
            // Reads Hash[k.GroupId], so Hash must already be filled in this request, as
            // btnSubmit_Click does before calling Create or Update.
            if (result == HelperLib.Enums.Result.Success)
            {
                Window.Close(
                    this,
                    k.GroupNameArg + txtGroupName.Text.C2Str() +
                    k.GroupIdArg + Hash[k.GroupId].C2Int() +
                    k.QueryString
                    );
            }
            else
            {
                ShowMessage(
                    ActionMessage1,
                    result,
                    replyTo,
                    webMessage,
                    detailMessage
                    );
            }
        }

        public void SetLayout()
        {
            if (!IsPostBack)
            {
                // Runs only on the first request. The caption set here is what btnSubmit_Click
                // later compares to choose Create or Update, and a View page hides the button so
                // nothing is submitted.
                if (PageType == k.Edit)
                {
                    SetTextData(
                        btnSubmit,
                        k.Update
                        );
                }
                else if (PageType == k.View)
                {
                    RenderCtl(
                        btnSubmit,
                        false
                        );
                }
            }
        }

        protected void btnSubmit_Click(
            Object sender, 
            EventArgs e
            )
        {
            Hash = new Dictionary<String, Object>();

            Hash[k.QueryType] = k.Q;
            Hash[k.GroupId] = ItemID;
            Hash[k.GroupName] =  GetTextData(txtGroupName);

            // A caption that is neither k.Add nor k.Update sends nothing.
            if (GetTextData(btnSubmit) == k.Add)
            {
                Ctr.Create(Hash);
            }
            else if(GetTextData(btnSubmit) == k.Update)
            {
                Ctr.Update(Hash);
            }
        }
    }
}
