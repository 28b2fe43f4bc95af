/*
 * Lists TDS deductees and opens their computation reports from a toolbar whose buttons depend on a
 * mode value in the query string. Page_Load puts a Controller with a compute model on the page and
 * then calls SetLayout. On the first load SetLayout fills the filter menus and combos. On every
 * request it hides all mode-dependent toolbar items and then shows the group for the current mode.
 * Grid reads and deletes go through the static GridCommand web method, which uses its own model
 * object and not the page's controller. The report handlers read the deductee id from a hidden
 * field and run a script in the browser that opens the report with serialized parameters.
 */
using HelperLib.Extensions;
using System.Collections.Generic;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using Telerik.Web.UI;
using HelperLib.Controller;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Model;
using HelperLib.View;
using TdsBAL;
using TdsBAL.Core;
using TdsBAL.Model;
using TdsBAL.Utils;
using EasyTDS.View;
using Globals = TdsBAL.Globals;


namespace BelteRo.View {
	public class DeducteeComputation_View : BasePage, IView {

		
		protected System.Web.UI.UpdatePanel UpdatePanel1;
		protected HelperLib.WebControls.ActionMessage ActionMessage1;
		protected System.Web.UI.WebControls.Label lblBranch;
		protected Telerik.Web.UI.RadComboBox CboBranch;
		protected System.Web.UI.WebControls.CheckBox chkShowDeductee;
		protected System.Web.UI.WebControls.Label Label1;
		protected Telerik.Web.UI.RadComboBox cboSection;
		protected Telerik.Web.UI.RadGrid dgData;
		protected Telerik.Web.UI.RadToolBar RadToolBar1;
		/// <summary>
		/// Nothing in this class assigns this field. The report handlers read it as the selected
		/// deductee id, using C2Int.
		/// </summary>
		protected System.Web.UI.WebControls.HiddenField hdnDeducteeID;
		protected System.Web.UI.WebControls.HiddenField hdnTanRegID;

		/// <summary>
		/// Holds the page mode. SetLayout compares it against three values to pick which toolbar
		/// group is visible, and a value matching none of them leaves every mode-dependent item
		/// hidden.
		/// </summary>
		public string PageCall => QS(k.bi(808744242));

		/// <summary>
		/// This is consulted only on the first load and only in the third mode, where it picks a
		/// suffix for one button's caption.
		/// </summary>
		public string CertificateType => QS(k.bi(808724084));

		protected void Page_Load(object sender,EventArgs e) {

			// The controller must exist before SetLayout runs, because loadBranchList fetches its
			// data through Ctr.ToSet.
			Ctr = new Controller(this);
			Ctr.DataModel = new M_DeducteeCompute();//Compute Deductee Tax

			

			// SetLayout calls SetPermissions again after it changes toolbar visibility.
			SetPermissions(RadToolBar1);
			SetLayout();
			// The permission list is resolved from a query-string value and handed to client
			// script through Window.SetValue.
			string PermList = GetPermissions(QS(k.bi(808742162)).C2Str());
			Window.SetValue(this,k.bi(808724039),PermList);
		}

		
		/// <summary>
		/// Fetches two tables in one ToSet call and uses them to fill the branch combo and the
		/// section combo. Each combo then gets the same PreSeedList treatment.
		/// </summary>
		public void loadBranchList() {
			Hash = new Dictionary<string,object>();
			Hash[k.bi(808742118)] = k.bi(808732190);
			Hash[k.bi(808724054)] = string.Empty;
			LiteSet Ds = Ctr.ToSet(Hash);
			LiteTable DtBranch = Ds.Tables[k.bi(808732584)];
			LiteTable DtSection = Ds.Tables[k.bi(808724057)];
			// The check is made after both tables are looked up. On Failure, neither combo is
			// filled.
			if (Ctr.DataModel.ResultType == Result.Failure) {
				return;
			}

			SetListData(CboBranch,DtBranch,k.bi(808732566),k.bi(808734714));
			PreSeedList(CboBranch,true,k.bi(808724023),k.bi(808731810));

			SetListData(cboSection,DtSection,k.bi(808731984),k.bi(808731947));
			PreSeedList(cboSection,true,k.bi(808724023),k.bi(808731810));
		}

		

		/// <summary>
		/// Appends items to the first two submenus of the filter menu. It assumes the menu has a
		/// first item with at least two children.
		/// </summary>
		public void LoadFilterItem(){
			RadToolBarButton FilterBy = (RadToolBarButton) RadToolBar1.FindButtonByCommandName(k.bi(808723719));
            RadMenu rmFilter = ( RadMenu) FilterBy.FindControl(k.bi(808723726));
            RadMenuItem FinancialYear = rmFilter.Items[0].Items[0];
            FinancialYear.Items.Add(new RadMenuItem(k.bi(808723612)) {Value = k.bi(808723560)});
            FinancialYear.Items.Add(new RadMenuItem(k.bi(808723583)) {Value = k.bi(808723530)});
            FinancialYear.Items.Add(new RadMenuItem(k.bi(808723537)) {Value = k.bi(808723501)});
            FinancialYear.Items.Add(new RadMenuItem(k.bi(808723508)) {Value = k.bi(808723471)});
            RadMenuItem Month = rmFilter.Items[0].Items[1];
            // The twelve month labels are listed starting from the month whose value is 4.
            string[] Months = new[] {k.bi(808723478),k.bi(808723482),k.bi(808723424),k.bi(808723445),k.bi(808723450),k.bi(808723405),k.bi(808723421),k.bi(808723375),k.bi(808723376),k.bi(808723329),k.bi(808723347),k.bi(808723300) };
            for (int i = 0; i < Months.Length; i++) {
                // The value wraps past 12, so i=0 gives 4, i=8 gives 12, i=9 gives 1 and i=11
                // gives 3. The values run 4 to 12 and then 1 to 3.
                Month.Items.Add(new RadMenuItem(Months[i]) {Value = (i + 4 > 12 ? i + 4 - 12 : i + 4).C2Str()});
            }
			
		}


        /// <summary>
        /// A static page method called from client script with session state enabled, so it cannot
        /// touch page controls. The response always echoes gridId and command and starts with null
        /// data. A command matching neither branch returns only those keys.
        /// </summary>
        [WebMethod(EnableSession = true)]
		public static Dictionary<string,object> GridCommand(string command,string gridId,Dictionary<string,object> args) {
			M_Deductee Mdl = new M_Deductee();
			Dictionary<string,object> Out = new Dictionary<string,object>();

			Out[k.bi(808744163)] = gridId;
			Out[k.bi(808744182)] = command;
			Out[k.bi(808744184)] = null;
			if (command == k.bi(808744141)) {
				args[k.bi(808742118)] = k.bi(808724108);
				// Sets the action key and then loads data through ToValue. Result type and message
				// are read after the call, so they describe this call.
				Out[k.bi(808744184)] = Mdl.ToValue(args);
				Out[k.bi(808744105)] = Mdl.ResultType.C2Str();
				Out[k.bi(808744124)] = Mdl.Message;
				// The args indexer throws if this key is missing, so a read request must send it.
				Out[k.bi(808744078)] = args[k.bi(808744078)].C2Int();
			} else if (command == k.bi(808744091)) {
				args[k.bi(808742118)] = k.bi(808724121);
				// The delete branch returns a result and a message but leaves the data key null.
				Mdl.Delete(args);
				Out[k.bi(808744105)] = Mdl.ResultType.C2Str();
				Out[k.bi(808744124)] = Mdl.Message;
			}
			return Out;
		}

		
		
		
		public void SetLayout() {
			// The menu items are appended and the caption uses +=, so running this block on every
			// postback would add items and suffixes again.
			if (!IsPostBack) {
				LoadFilterItem();
				loadBranchList();
				if (PageCall == k.bi(808731660)) {
					if (CertificateType == k.bi(808723884)) {
						RadToolBar1.FindButtonByCommandName(k.bi(808723890)).Text += k.bi(808723897);
					} else if (CertificateType == k.bi(808723854)) {
						RadToolBar1.FindButtonByCommandName(k.bi(808723890)).Text += k.bi(808723860);
					}
				}
			}
			

			// Ten items are hidden on every request, so only the group for the current mode is
			// shown again below.
			RadToolBar1.FindItemByText(k.bi(808723304)).Visible = false;
			RadToolBar1.FindItemByText(k.bi(808723326)).Visible = false;
			RadToolBar1.FindItemByText(k.bi(808723267)).Visible = false;
			RadToolBar1.FindItemByText(k.bi(808744091)).Visible = false;
			RadToolBar1.FindButtonByCommandName(k.bi(808738679)).Visible = false;
			RadToolBar1.FindButtonByCommandName(k.bi(808723272)).Visible = false;
			RadToolBar1.FindButtonByCommandName(k.bi(808723783)).Visible = false;

			RadToolBar1.FindButtonByCommandName(k.bi(808723890)).Visible = false;
			RadToolBar1.FindButtonByCommandName(k.bi(808723295)).Visible = false;
			RadToolBar1.FindButtonByCommandName(k.bi(808723719)).Visible = false;


			

			// The first mode shows the four items found by text. The second and third modes each
			// show three buttons found by command name.
			if (PageCall == k.bi(808731782)) {
				RadToolBar1.FindItemByText(k.bi(808723304)).Visible = true;
				RadToolBar1.FindItemByText(k.bi(808723326)).Visible = true;
				RadToolBar1.FindItemByText(k.bi(808723267)).Visible = true;
				RadToolBar1.FindItemByText(k.bi(808744091)).Visible = true;
			} else
			if (PageCall == k.bi(808723939)) {
				RadToolBar1.FindButtonByCommandName(k.bi(808738679)).Visible = true;
				RadToolBar1.FindButtonByCommandName(k.bi(808723272)).Visible = true;
				RadToolBar1.FindButtonByCommandName(k.bi(808723783)).Visible = true;
			} else
			if (PageCall == k.bi(808731660)) {
				RadToolBar1.FindButtonByCommandName(k.bi(808723890)).Visible = true;
				RadToolBar1.FindButtonByCommandName(k.bi(808723295)).Visible = true;
				RadToolBar1.FindButtonByCommandName(k.bi(808723719)).Visible = true;
			}
			// Runs after visibility has been settled for this mode.
			SetPermissions(RadToolBar1);

			// The section combo is shown only in the second mode, although loadBranchList fills it
			// in every mode.
			if (PageCall == k.bi(808723939)) {
				Label1.Visible = true;
				cboSection.Visible = true;
			} else {
				Label1.Visible = false;
				cboSection.Visible = false; 
			}
		}
		

		protected void RadToolBar1_ButtonClick(object sender,RadToolBarEventArgs e) {
			// Only the one command made visible in the second mode is handled here.
			if (((RadToolBarButton) e.Item).CommandName == k.bi(808723783)) {
				Dictionary<string,object> ReportParams = new Dictionary<string,object>();
				string ReportName = k.bi(808740613);
				ReportParams[k.bi(808731816)] = hdnDeducteeID.Value.C2Int();
				ReportParams[k.bi(808731845)] = Globals.Users.CompanyID;
				ReportParams[k.bi(808723790)] = TDSUtils.SplitAssessmentYear();

				// The part of the assessment year before '-' is used as a year. DaysInMonth for
				// month 3 is always 31, so for a year part of 2024 the string is "31", then the
				// literal, then "2024", parsed and reformatted.
				ReportParams[k.bi(808723800)] = HelperLib.Conversion.C.Date(DateTime.DaysInMonth(ReportParams[k.bi(808723790)].C2Str().Split('-')[0].C2Int(),3) + k.bi(808723762) + ReportParams[k.bi(808723790)].C2Str().Split('-')[0]).ToString(k.bi(808745208));
				string ReportParameter = ReportParameters.SetReportParams(ReportParams);

				// The report name and serialized parameters are wrapped in script text that runs
				// in the browser.
				Window.Execute(this,k.bi(808731739) + ReportName + k.bi(808743907) + ReportParameter + k.bi(808731689));
			}
		}

		protected void rmFilter_ItemClick(object sender,RadMenuEventArgs e) { 
			Dictionary<string,object> ReportParams = new Dictionary<string,object>();
			RadMenuItem ClickedItem = e.Item;
			RadToolBarButton FilterBy = (RadToolBarButton) RadToolBar1.FindButtonByCommandName(k.bi(808723719));
            RadMenu rmFilter = ( RadMenu) FilterBy.FindControl(k.bi(808723726));
			string FromDate = string.Empty;
			string ToDate = string.Empty;

                        string currentFY = Globals.Users.AssessmentYear.C2Str();
            // Clears the image on every first-level submenu item and on each of its children.
            for (int i = 0; i < rmFilter.Items[0].Items.Count; i++) {
                RadMenuItem Childitem = rmFilter.Items[0].Items[i];
                Childitem.ImageUrl = string.Empty;
                for (int j = 0; j < Childitem.Items.Count; j++) {
                    Childitem.Items[j].ImageUrl = string.Empty;
                }

            }

            // Needs at least four leading characters, or Substring throws. For an assessment year
            // starting 2025 this gives 2024.
            int FinancialYear = currentFY.Substring(0,4).C2Int() - 1;
			if (((RadMenuItem) e.Item.Owner).Text == k.bi(808723743)) {
				for (int i = 1; i <= 12; i++) {
					if (ClickedItem.Value.C2Int() == i) {
						// Months 4 to 12 fall in FinancialYear and months 1 to 3 in the next year.
						// With FinancialYear 2024, value 11 ends on day 30 of 2024 and value 2
						// ends on day 28 of 2025. A value outside 1 to 12 leaves both dates empty.
						if (i >= 4 && i <= 12) {
							FromDate = FinancialYear + k.bi(808745373) + i + k.bi(808723683);
							ToDate = FinancialYear + k.bi(808745373) + i + k.bi(808745373) + DateTime.DaysInMonth(FinancialYear,i);
						} else {
							FromDate = (FinancialYear + 1) + k.bi(808745373) + i + k.bi(808723683);
							ToDate = (FinancialYear + 1) + k.bi(808745373) + i + k.bi(808745373) + DateTime.DaysInMonth(FinancialYear + 1,i);
						}
					}
				}
			} else
			if (((RadMenuItem) e.Item.Owner).Text == k.bi(808723689)) {
				// Quarter boundaries come from TDSUtils, keyed by the clicked item's value.
				FromDate = TDSUtils.GetStartingDateOfQuarter(e.Item.Value);
				ToDate = TDSUtils.GetEndingDateOfQuarter(e.Item.Value);
			}

			ReportParams[k.bi(808731816)] = hdnDeducteeID.Value.C2Int();
			// The latest TAN registration id for the deductee is sent along with the deductee id.
			ReportParams[k.bi(808723705)] = TDSHelper.GetLatestTanRegID(hdnDeducteeID.Value.C2Int()).C2Int();
			ReportParams[k.bi(808731845)] = Globals.Users.CompanyID;
			ReportParams[k.bi(808732080)] = FromDate.C2Date();
			ReportParams[k.bi(808732062)] = ToDate.C2Date();
			ReportParams[k.bi(808731799)] = true;
			// The report name embeds the user's assessment year between two literals, the same way
			// btnFilter_OnClick builds it.
			string ReportName = k.bi(808723657) + Globals.Users.AssessmentYear + k.bi(808731734);
			string ReportParameter = ReportParameters.SetReportParams(ReportParams);
			Window.Execute(this,k.bi(808731739) + ReportName + k.bi(808743907) + ReportParameter + k.bi(808731689));
		}


		protected void btnFilter_OnClick(object sender,EventArgs e) {
			Dictionary<string,object> ReportParams = new Dictionary<string,object>();
			// Both date pickers are found as siblings of the clicked control through
			// sender.Parent. SelectedDate may be null and is passed as it is.
			ReportParams[k.bi(808732080)] = ((RadDatePicker) ((WebControl) sender).Parent.FindControl(k.bi(808723632))).SelectedDate;
			ReportParams[k.bi(808732062)] = ((RadDatePicker) ((WebControl) sender).Parent.FindControl(k.bi(808723597))).SelectedDate;
			string ReportName = k.bi(808723657) + Globals.Users.AssessmentYear + k.bi(808731734);
			ReportParams[k.bi(808731816)] = hdnDeducteeID.Value.C2Int();
			ReportParams[k.bi(808723705)] = TDSHelper.GetLatestTanRegID(hdnDeducteeID.Value.C2Int()).C2Int();
			ReportParams[k.bi(808731845)] = Globals.Users.CompanyID;

			string ReportParameter = ReportParameters.SetReportParams(ReportParams);
			Window.Execute(this,k.bi(808731739) + ReportName + k.bi(808743907) + ReportParameter + k.bi(808731689));

		}

	}
}
