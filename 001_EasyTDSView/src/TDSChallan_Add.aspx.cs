/*
 * Code-behind for a page that records a TDS challan and spreads its amount over a grid of deductee
 * rows. Query-string values (id, SX, cmd, Sec, unadjamt) choose the challan, the section and the
 * page mode. Page_Load builds a Controller around an M_TDSChallan model, and each data call passes
 * a keyed dictionary to Ctr and then checks Ctr.DataModel.ResultType. On first load SetLayout
 * fills the form through LoadData, binds the grid and builds the filter menu. Later postbacks
 * re-query the deductee list through BindGrid for display, or through GetLiteDataTable for totals,
 * distribution and saving. Editing a row or pressing Distribute splits a row's TDS amount into
 * EduCess, Surcharge and IncomeTaxAmount, and btnSubmit_Click validates the header fields before
 * Ctr.Create or Ctr.Update, whose outcome returns through IView.Notify.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using HelperLib.View;
using HelperLib.Controller;
using TdsBAL.Model;
using Telerik.Web.UI;
using TdsBAL.Globals;
using TdsBAL.DomainObjects;
using TdsBAL.Core;
using HelperLib.Data;
using HelperLib;
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.Store;
using EasyTDS.Utils;

namespace EasyTDS.View
{
	public partial class TDSChallan_Add : BasePage, IView
	{
		/// <summary>
		/// Grand Challan Amount
		/// </summary>
		double Total_ChallanAmt = 0;
		/// <summary>
		/// Grand Surcharge Amount
		/// </summary>
		double Total_SurChargeAmt = 0;
		/// <summary>
		/// Grand Education Amount
		/// </summary>
		double Total_EduCessAmt = 0;
		/// <summary>
		/// Sum of the OtherCharges column, set by Totals and shown in the grid footer.
		/// </summary>
		double Total_OtherTax = 0;
		/// <summary>
		/// Grand Taxable Amount
		/// </summary>
		double Total_TaxableAmt = 0;
		/// <summary>
		/// Sum of the Interest column, set by Totals.
		/// </summary>
		double Total_Interest = 0;
		/// <summary>
		/// Sum of the AdditionalAmount column, set by Totals.
		/// </summary>
		double Total_AdditionalAmt = 0;
		/// <summary>
		/// Sum of the IncomeTaxAmount column. Like the other totals, it lives on the page instance
		/// for a single request and stays 0 until Totals runs in that request.
		/// </summary>
		double Total_TDSPaid = 0;

		#region Properties
		/// <summary>
		/// Challan key read from the "id" query value on every access. A value of 0 or less makes
		/// btnSubmit_Click create a new challan instead of updating one.
		/// </summary>
		public int ItemID
		{
			get
			{
				return (QS("id").C2Int());
			}
		}

		/// <summary>
		/// Section key from the "SX" query value. It is sent with every deductee query and also
		/// leads the comma-joined section list.
		/// </summary>
		public int SectionID
		{
			get
			{
				return (QS("SX").C2Int());
			}
		}

		/// <summary>
		/// Mode from the "cmd" query value. "A" and "Ah" lock the amount fields; "A" also relabels
		/// the submit button "Save" and turns on the challan-total check in dgData_UpdateCommand,
		/// while "Ah" hides the submit button.
		/// </summary>
		public string PageType
		{
			get
			{
				return (QS("cmd"));
			}
		}

		/// <summary>
		/// Amount from the "unadjamt" query value. SetLayout shows it in lblUnAdjustedAmt only when
		/// it is non-zero in the "A"/"Ah" modes.
		/// </summary>
		public double unAdjustedAmt
		{
			get
			{
				return (QS("unadjamt").C2Dbl());
			}
		}

		/// <summary>
		/// Raw "Sec" query text. LoadData HTML-encodes it before appending it to lblTan.
		/// </summary>
		public string SectionText
		{
			get
			{
				return (QS("Sec"));
			}
		}

		public int PgKey
		{
			get
			{
				return (QS("pg").C2Int());
			}
		}
		#endregion

		#region Events
		protected void Page_Load(object sender, EventArgs e)
		{
			// Controller and model are rebuilt on each request, so ResultType only reflects calls
			// made during the current postback.
			Ctr = new Controller(this);
			Ctr.DataModel = new M_TDSChallan();
			SetLayout();
		}

		/// <summary>
		/// After a branch change, the cached grid source is cleared so the next query uses the new
		/// branch.
		/// </summary>
		protected void cboBranch_selectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
		{
			// Clearing DataStore.Local first keeps the rebind from reusing the rows stored for the
			// previous branch.
			DataStore.Local[DataViewConstants.Grid_DataSource] = null;
			BindGrid(null);
			// In RadGrid, Rebind raises NeedDataSource, and dgData_NeedDataSource calls BindGrid
			// again.
			dgData.Rebind();
		}
		#endregion

		/// <summary>
		/// Resets the grid source with default filters. Unlike the other filter handlers, it
		/// neither clears the cached source nor calls Rebind.
		/// </summary>
		protected void FilterDeductee(object sender, EventArgs e)
		{
			BindGrid(null);
		}
		/// <summary>
		/// Fills the "group" filter submenu from the Tax_Section_View_DD result set. A blank entry
		/// with a green tick comes first, and "Reset Filter" ticks that entry again; one item
		/// follows per SectionID/SectionName row.
		/// </summary>
		private void LoadGroup()
		{
			Dictionary<string, object> HashGroup = new Dictionary<string, object>();
			HashGroup[KeyConstants.KEY_RESULTSET] = ResultSets.Tax_Section_View_DD;
			LiteTable LT = Ctr.ToTable(HashGroup);
			// A failed query or a null table leaves the submenu empty, including the blank entry.
			if (Ctr.DataModel.ResultType != Result.FAILED)
			{
				if (LT != null)
				{
					RadMenuItem rmNone = new RadMenuItem();
					rmNone.Value = "";
					rmNone.Text = "";
					rmNone.ImageUrl = "Dev/images/right_green.png";
					rmGroupItem.Items.Add(rmNone);
					for (int i = 0; i < LT.Rows.Count; i++)
					{
						RadMenuItem rmItem = new RadMenuItem();
						rmItem.Value = LT.Rows[i]["SectionID"].C2Str();
						rmItem.Text = LT.Rows[i]["SectionName"].C2Str();
						rmGroupItem.Items.Add(rmItem);
					}
				}
			}
		}

		/// <summary>
		/// Queries the deductee list with every menu filter off and no month value, so totals,
		/// distribution, row edits and saving always see the full list for the branch, sections and
		/// deductee type. The grid itself can be filtered.
		/// </summary>
		public LiteTable GetLiteDataTable()
		{
			Dictionary<string, object> HashCols = new Dictionary<string, object>();
			// The deductee-type radios map to NonCorporateDeductees, CorporateDeductees, or ""
			// when neither is checked (the "all" radio).
			if (rdoNonCorporateDeductees.Checked) HashCols[DataViewConstants.IsConductDeductees] = DataViewConstants.NonCorporateDeductees;
			else if (rdoCorporateDeductees.Checked) HashCols[DataViewConstants.IsConductDeductees] = DataViewConstants.CorporateDeductees;
			else HashCols[DataViewConstants.IsConductDeductees] = "";

			HashCols[DataViewConstants.FilterQuarter] = false;
			HashCols[DataViewConstants.FilterGroup] = false;
			HashCols[DataViewConstants.FilterMonth] = false;
			HashCols[DataViewConstants.FilterDateRange] = false;
			HashCols[DataViewConstants.FilterChallanMode] = false;

			// This key carries the checked sections prefixed with SectionIDText. BindGrid does not
			// send this key.
			HashCols[DataViewConstants.SectionIDString] = DataViewConstants.SectionIDText + GetCSVData(chkSection);
			HashCols[KeyConstants.KEY_RESULTSET] = ResultSets.Challan_GetDeducteeList;
			HashCols[KeyConstants.KEY_ITEMID] = ItemID;
			HashCols[DataViewConstants.SectionIDText] = SectionID;
			HashCols[KeyConstants.KEY_OPERATION] = PageType;
			// The branch comes from cboBranch, so LoadData must fill and select it before the
			// first query.
			HashCols[SearchConstants.BranchID] = GetTextData(cboBranch).C2StrID();
			string strSection = SectionID.C2Str() + DataViewConstants.CSVColumnSeperator + GetCSVData(chkSection);
			// SectionID is joined with the checked section groups, and Trim(',') strips commas at
			// either end of the result.
			HashCols[SearchConstants.SectionIDString] = strSection.Trim(',');


			LiteTable LT = Ctr.ToTable(HashCols);
			return (LT);
		}
		/// <summary>
		/// Builds the deductee query for the grid and assigns the result to dgData.DataSource
		/// without binding it. A null HashNew means "no filters"; menu handlers pass a dictionary
		/// with their own filter flags and values.
		/// </summary>
		public void BindGrid(Dictionary<string, object> HashNew)
		{
			if (HashNew == null)
			{
				HashNew = new Dictionary<string, object>();
				HashNew[DataViewConstants.FilterQuarter] = false;
				HashNew[DataViewConstants.FilterGroup] = false;
				HashNew[DataViewConstants.FilterMonth] = false;
				HashNew[DataViewConstants.FilterDateRange] = false;
				HashNew[DataViewConstants.FilterChallanMode] = false;
			}

			if (rdoNonCorporateDeductees.Checked) HashNew[DataViewConstants.IsConductDeductees] = DataViewConstants.NonCorporateDeductees;
			else if (rdoCorporateDeductees.Checked) HashNew[DataViewConstants.IsConductDeductees] = DataViewConstants.CorporateDeductees;
			else HashNew[DataViewConstants.IsConductDeductees] = "";

			// The month filter is carried in ViewState across postbacks. While FilterChallanMode
			// is true, the chosen month value in ChallanAdd is re-sent, and any FilterMonth value
			// from the caller is overwritten.
			if (ViewState["FilterChallanMode"].C2Bool())
			{
				HashNew[DataViewConstants.FilterMonth] = true;
				HashNew["ChallanAdd"] = ViewState["ChallanAdd"].C2Str();
			}
			else
			{
				HashNew[DataViewConstants.FilterMonth] = false;
				// When month mode is off, the stored month value is dropped so it cannot come back
				// later.
				ViewState["ChallanAdd"] = "";
			}

			HashNew[KeyConstants.KEY_RESULTSET] = ResultSets.Challan_GetDeducteeList;
			HashNew[KeyConstants.KEY_ITEMID] = ItemID;
			HashNew[DataViewConstants.SectionIDText] = SectionID;
			HashNew[KeyConstants.KEY_OPERATION] = PageType;
			HashNew[SearchConstants.BranchID] = GetTextData(cboBranch).C2StrID();
			string strSection = SectionID.C2Str() + DataViewConstants.CSVColumnSeperator + GetCSVData(chkSection);
			HashNew[SearchConstants.SectionIDString] = strSection.Trim(',');


			LiteTable LT = Ctr.ToTable(HashNew);
			// On failure the existing DataSource is left as it was.
			if (Ctr.DataModel.ResultType == Result.FAILED) return;

			dgData.DataSource = LT;
		}
		/// <summary>
		/// Splits part of ChallanAmount for one row. The result is ChallanAmount / IntRate *
		/// GrossAmount, capped so that result + AmountPaid does not exceed GrossAmount. For
		/// example, amount 1000, IntRate 10000 and GrossAmount 500 give 50; with AmountPaid 480 the
		/// cap cuts it to 20. The caller stores the result as EduCess.
		/// </summary>
		private double FirstChallanInterest(double ChallanAmount, LiteRow LR)
		{
			double Paid = LR["AmountPaid"].C2Dbl();
			double TaxableAmt = LR["GrossAmount"].C2Dbl();
			double TDSAmount = LR["TDSAmount"].C2Dbl();
			double GrossAmt = ChallanAmount;
			double IntRate = LR["IntRate"].C2Dbl();

			// If IntRate is 0 and the amount is positive, this is infinity, and the cap below then
			// returns GrossAmount - AmountPaid.
			double TDSCalcAmount = (GrossAmt / IntRate) * TaxableAmt;
			TDSCalcAmount = ((TDSCalcAmount) + Paid > TaxableAmt) ? TaxableAmt - Paid : TDSCalcAmount;
			return (TDSCalcAmount);
		}
		/// <summary>
		/// Uses the same formula and cap as FirstChallanInterest. It reads OtherCharges but does
		/// not use it in the result.
		/// </summary>
		private double FirstChallanOther(double ChallanAmount, LiteRow LR)
		{
			double Paid = LR["AmountPaid"].C2Dbl();
			double TaxableAmt = LR["GrossAmount"].C2Dbl();
			double Amount = LR["OtherCharges"].C2Dbl();
			double GrossAmt = ChallanAmount;
			double IntRate = LR["IntRate"].C2Dbl();

			double TDSCalcAmount = (GrossAmt / IntRate) * TaxableAmt;
			TDSCalcAmount = ((TDSCalcAmount) + Paid > TaxableAmt) ? TaxableAmt - Paid : TDSCalcAmount;
			return (TDSCalcAmount);
		}
		/// <summary>
		/// Uses the same formula and cap as FirstChallanInterest. Its result is stored as the row's
		/// Surcharge.
		/// </summary>
		private double FirstChallanSurcharge(double ChallanAmount, LiteRow LR)
		{
			double Paid = LR["AmountPaid"].C2Dbl();
			double TaxableAmt = LR["GrossAmount"].C2Dbl();
			double Amount = LR["Surcharge"].C2Dbl();
			double GrossAmt = ChallanAmount;
			double IntRate = LR["IntRate"].C2Dbl();
			double Rate = LR["Rate"].C2Dbl();

			double TDSCalcAmount = (GrossAmt / IntRate) * TaxableAmt;
			TDSCalcAmount = ((TDSCalcAmount) + Paid > TaxableAmt) ? TaxableAmt - Paid : TDSCalcAmount;
			return (TDSCalcAmount);
		}

		/// <summary>
		/// Fills the Total_ fields from the unfiltered deductee list. Each column sum is rounded to
		/// 2 decimals with midpoint away from zero, so 10.005 becomes 10.01. If the query returns
		/// null, the fields keep their previous values.
		/// </summary>
		protected void Totals()
		{
			LiteTable LT = GetLiteDataTable();
			if (LT != null)
			{
				Total_TDSPaid = Math.Round(LT.Sum(p => p["IncomeTaxAmount"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
				Total_SurChargeAmt = Math.Round(LT.Sum(p => p["Surcharge"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
				Total_EduCessAmt = Math.Round(LT.Sum(p => p["EduCess"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
				Total_OtherTax = Math.Round(LT.Sum(p => p["OtherCharges"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
				Total_TaxableAmt = Math.Round(LT.Sum(p => p["GrossAmount"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
				Total_Interest = Math.Round(LT.Sum(p => p["Interest"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
				Total_AdditionalAmt = Math.Round(LT.Sum(p => p["AdditionalAmount"].C2Dbl()), 2, MidpointRounding.AwayFromZero);
				Total_ChallanAmt = Math.Round(LT.Sum(p => p["TDSAmount"].C2Dbl()),2,MidpointRounding.AwayFromZero);
			}
		}

		/// <summary>
		/// Adds four quarter items with values "4" to "7", then twelve month items. A month's value
		/// is its index + 4, wrapped past 12: January gets 4, September 12, October wraps to 1 and
		/// December gets 3.
		/// </summary>
		private void LoadQuarter()
		{
			RadMenuItem rmNone = new RadMenuItem("1 <sup>st</sup>");
			rmNone.Value = "4";
			rmQuaterlyItem.Items.Add(rmNone);
			rmNone = new RadMenuItem("2 <sup>nd</sup>");
			rmNone.Value = "5";
			rmQuaterlyItem.Items.Add(rmNone);
			rmNone = new RadMenuItem("3 <sup>rd</sup>");
			rmNone.Value = "6";
			rmQuaterlyItem.Items.Add(rmNone);
			rmNone = new RadMenuItem("4 <sup>th</sup>");
			rmNone.Value = "7";
			rmQuaterlyItem.Items.Add(rmNone);
			string[] strMonthName = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };

			for (int k = 0; k < strMonthName.Length; k++)
			{
				RadMenuItem rmItem = new RadMenuItem(strMonthName[k]);
				rmItem.Value =( k + 4 > 12 ? k + 4 - 12 : k + 4).C2Str();
				rmMonthItem.Items.Add(rmItem);
			}
		}
		/// <summary>
		/// Fills the form on first load from one Challan_View_DropDown result set for ItemID. It
		/// must run before BindGrid, because the grid query reads cboBranch and chkSection, which
		/// it populates. On failure it returns before setting any control.
		/// </summary>
		public void LoadData()
		{
			LoadQuarter();
			Hash = new Dictionary<string, object>();
			Hash[KeyConstants.KEY_RESULTSET] = ResultSets.Challan_View_DropDown;
			Hash[KeyConstants.KEY_ITEMID] = ItemID;
			LiteSet LS = Ctr.ToSet(Hash);
			if (Ctr.DataModel.ResultType == Result.FAILED) return;
			if (SectionText != string.Empty)
			{
				// HTML-encoding keeps the query-string text from being rendered as markup inside
				// the label.
				lblTan.Text += "&nbsp;&nbsp;&nbsp;Deductees : " + HttpUtility.HtmlEncode(SectionText);
			}

			// Both bank combos use the same Bank_List table with an extra "Add Bank..." entry,
			// then get a "Select..." entry with an empty value added ahead.
			DynamicCombo.SetComboAttribute(cboDrawnOn, LS.Tables["Bank_List"], "BankMasterID", "BankName", "Add Bank...");
			PreSeedList(cboDrawnOn, false, "Select...", string.Empty);

			DynamicCombo.SetComboAttribute(cboBankDepositing, LS.Tables["Bank_List"], "BankMasterID", "BankName", "Add Bank...");
			PreSeedList(cboBankDepositing, false, "Select...", string.Empty);
			
			SetListData(cboBranch, TDSHelper.BranchList(), "BranchID", "BranchName");
			if (LS.Tables["CompanyBranch"].Rows.Count > 0)
				SetTextData(cboBranch, LS.Tables["CompanyBranch"].Rows[0]["CompanyBranchID"].C2Int());

			if (LS.Tables["Section_Group"].Rows.Count > 0)
				lblTan.Text = lblTan.Text + LS.Tables["Section_Group"].Rows[0]["SectionGroup"].C2Str();

			SetListData(chkSection, LS.Tables["Deductee_List"], "SectionGroup", "SectionGroupText");
			// "Select All" is inserted at index 0 with value "Green" and the highlight class.
			ListItem lstItemNonSelect = new ListItem("Select All", "Green");
			lstItemNonSelect.Attributes.Add("class", "highlight");
			chkSection.Items.Insert(0, lstItemNonSelect);

			SetListData(rcbMinorHead, LS.Tables["Minor_Head"], "MinorHeadCode", "MinorHeadCode");
			PreSeedList(rcbMinorHead, false, "Select...", "Green");

			// Challan rows are looked up under a table name built from Challan_Add plus the user's
			// assessment year. An empty table means a new challan.
			LiteTable LT = LS.Tables[ResultSets.Challan_Add + Users.AssessmentYear];
			if (LT.Rows.Count > 0)
			{
				SetTextData(txtDateofCheque, LT.Rows[0]["DateOfCheque"]);
				SetTextData(txtDateofDeposit, LT.Rows[0]["DateOfDeposition"]);
				SetTextData(cboChallanType, LT.Rows[0]["TypeOfChallan"]);
				SetTextData(cboDrawnOn, LT.Rows[0]["DrawnOnBankMasterID"]);
				SetTextData(cboBankDepositing, LT.Rows[0]["BankDepositingMasterID"]);
				SetTextData(txtIncomeTax, LT.Rows[0]["IncomeTaxAmount"]);
				SetTextData(txtSurcharge, LT.Rows[0]["Surcharge"]);
				SetTextData(txtEduCess, LT.Rows[0]["EduCess"]);
				SetTextData(txtInterest, LT.Rows[0]["Interest"]);
				SetTextData(txtOtherTax, LT.Rows[0]["OtherTax"]);
				SetTextData(txtGrossAmount, LT.Rows[0]["ChallanAmount"]);
				SetTextData(txtChallanSerial, LT.Rows[0]["ChallanSerialNo"]);
				SetTextData(txtChequeNo, LT.Rows[0]["ChequeNo"]);
				SetTextData(txtFees, LT.Rows[0]["FeesAmount"]);
				SetTextData(rcbMinorHead, LT.Rows[0]["MinorHeadCode"]);

				SetTextData(ntxtQ1Interest, LT.Rows[0]["QE1Interest"]);
				SetTextData(ntxtQ2Interest, LT.Rows[0]["QE2Interest"]);
				SetTextData(ntxtQ3Interest, LT.Rows[0]["QE3Interest"]);
				SetTextData(ntxtQ4Interest, LT.Rows[0]["QE4Interest"]);
				SetTextData(ntxtQ1Other, LT.Rows[0]["QE1Other"]);
				SetTextData(ntxtQ2Other, LT.Rows[0]["QE2Other"]);
				SetTextData(ntxtQ3Other, LT.Rows[0]["QE3Other"]);
				SetTextData(ntxtQ4Other, LT.Rows[0]["QE4Other"]);

				// The stored payment mode checks the matching radio and mirrors it into hdnRdo.
				// Any other text leaves the radios and hdnRdo as SetLayout set them.
				if (LT.Rows[0]["PaymentMode"].C2Str() == "Cash")
				{
					SetBoolData(rdoCash, true);
					hdnRdo.Value = "Cash";
				}
				else if (LT.Rows[0]["PaymentMode"].C2Str() == "Cheque")
				{
					SetBoolData(rdoCheque, true);
					hdnRdo.Value = "Cheque";
				}
				else if (LT.Rows[0]["PaymentMode"].C2Str() == "Transfer")
				{
					SetBoolData(rdoTransfer, true);
					hdnRdo.Value = "Transfer";
				}

				SetTextData(txtDDOSerialNo, LT.Rows[0]["DDOSerial"]);
				SetTextData(txtBINRecNo, LT.Rows[0]["BINRecieptNo"]);
			}
			else
			{
				// For a new challan, Cash is checked and the minor head defaults to "200".
				rdoCash.Checked = true;
				SetTextData(rcbMinorHead, "200");
			}
		}

		protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
		{
			BindGrid(null);
		}

		/// <summary>
		/// Validates and applies an edit to one deductee row's TDS amount. The row is found by the
		/// AdditionalID data key in the unfiltered list. If the row is missing, the edit is
		/// cancelled silently.
		/// </summary>
		protected void dgData_UpdateCommand(object source, GridCommandEventArgs e)
		{
			if (!e.Canceled)
			{
				GridEditableItem gItem = (GridEditableItem)e.Item;
				int id = gItem.OwnerTableView.DataKeyValues[e.Item.ItemIndex]["AdditionalID"].C2Int();

				Hash = new Dictionary<string, object>();
				LiteTable LT = GetLiteDataTable();
				LiteRow LR = LT.SelectFirst(c => c["AdditionalID"].C2Int() == id);
				double dblCAmout = 0;
				for (int i = 0; i < LT.Rows.Count; i++)
				{
					// This is the current grid total: each row's TDSAmount rounded to 2 decimals,
					// then summed.
					dblCAmout = dblCAmout + Math.Round(LT.Rows[i]["TDSAmount"].C2Dbl(), 2, MidpointRounding.AwayFromZero);
				}
				if (LR == null)
				{
					e.Canceled = true;
					return;
				}
				// The header total adds the challan amount box to the six tax, interest and fee
				// boxes.
				double dblTemp = txtChallanAmount.Text.C2Dbl() + txtSurcharge.Text.C2Dbl() + txtIncomeTax.Text.C2Dbl() + txtEduCess.Text.C2Dbl() + txtOtherTax.Text.C2Dbl() + txtInterest.Text.C2Dbl() + txtFees.Text.C2Dbl();
				Dictionary<string, object> newValues = new Dictionary<string, object>();
				e.Item.OwnerTableView.ExtractValuesFromItem(newValues, gItem);
				// In "A" mode the grid total after the edit (new value + current total - old row
				// value) must not exceed the header total. With a header of 1000 and rows of 300
				// and 400, changing the 400 row to 650 gives 950 and passes; changing it to 750
				// gives 1050 and is rejected.
				if (PageType == "A" && (dblTemp < newValues["TDSAmount"].C2Dbl() + dblCAmout - LR["TDSAmount"].C2Dbl()))
				{
					e.Canceled = true;
					ShowMessage(ActionMessage1, Result.ERROR, "The amount should be matched with Challan amount", String.Empty, String.Empty);
					return;
				}


				// A row's TDS amount cannot exceed its GrossAmount.
				if (LR["GrossAmount"].C2Dbl() < newValues["TDSAmount"].C2Dbl())
				{
					e.Canceled = true;
					ShowMessage(ActionMessage1, Result.ERROR, "Excess value.. Maximum amount TDS Amount is ", String.Empty, String.Empty);
					return;
				}

				// If the TDS amount changed, it is split again into EduCess and Surcharge, and
				// IncomeTaxAmount takes the rest. If it did not change but the three parts no
				// longer add up to it, the total is rebuilt from the parts, so edited parts take
				// effect.
				if (newValues["TDSAmount"].C2Dbl() != LR["TDSAmount"].C2Dbl())
				{
					newValues["EduCess"] = FirstChallanInterest(newValues["TDSAmount"].C2Dbl(), LR);
					newValues["Surcharge"] = FirstChallanSurcharge(newValues["TDSAmount"].C2Dbl(), LR);
					newValues["IncomeTaxAmount"] = newValues["TDSAmount"].C2Dbl() - (newValues["EduCess"].C2Dbl() + newValues["Surcharge"].C2Dbl());
				}
				else if (newValues["TDSAmount"].C2Dbl() != (newValues["IncomeTaxAmount"].C2Dbl() + newValues["Surcharge"].C2Dbl() + newValues["EduCess"].C2Dbl()))
				{
					newValues["TDSAmount"] = newValues["IncomeTaxAmount"].C2Dbl() + newValues["Surcharge"].C2Dbl() + newValues["EduCess"].C2Dbl();
				}

				// Values are written back to the fetched row rounded to 2 decimals away from zero.
				LR["TDSAmount"] = Math.Round(newValues["TDSAmount"].C2Dbl(),2,MidpointRounding.AwayFromZero);
				LR["EduCess"] = Math.Round(newValues["EduCess"].C2Dbl(),2,MidpointRounding.AwayFromZero);
				LR["Surcharge"] = Math.Round(newValues["Surcharge"].C2Dbl(),2,MidpointRounding.AwayFromZero);
				LR["IncomeTaxAmount"] = Math.Round(newValues["IncomeTaxAmount"].C2Dbl(),2,MidpointRounding.AwayFromZero);

				// Outside "A" mode, the header boxes follow the grid. Tax, surcharge and cess
				// become column sums, and the gross amount is their sum plus interest, other tax
				// and fees.
				if (PageType != "A")
				{
					txtIncomeTax.Text = Math.Round(LT.Sum(p => p["IncomeTaxAmount"].C2Dbl()), 2, MidpointRounding.AwayFromZero).C2Str();
					txtSurcharge.Text = Math.Round(LT.Sum(p => p["Surcharge"].C2Dbl()), 2, MidpointRounding.AwayFromZero).C2Str();
					txtEduCess.Text = Math.Round(LT.Sum(p => p["EduCess"].C2Dbl()), 2, MidpointRounding.AwayFromZero).C2Str();
					txtGrossAmount.Text = Math.Round(txtIncomeTax.Text.C2Dbl() + txtSurcharge.Text.C2Dbl() + txtEduCess.Text.C2Dbl() + txtOtherTax.Text.C2Dbl() + txtInterest.Text.C2Dbl() + txtFees.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero).C2Str();

					txtInterest.Text = Math.Round(txtInterest.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero).C2Str();
					txtOtherTax.Text = Math.Round(txtOtherTax.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero).C2Str();
					txtFees.Text = Math.Round(txtFees.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero).C2Str();
				}
			}
		}
		/// <summary>
		/// At the footer, Totals re-queries the unfiltered list, so the footer sums all matching
		/// rows, not just the rows shown after a menu filter.
		/// </summary>
		protected void dgData_ItemDataBound(object sender, GridItemEventArgs e)
		{
			if (e.Item.ItemType == GridItemType.Footer)
			{
				Totals();
				GridFooterItem gFooterItem = (GridFooterItem)e.Item;
				gFooterItem["OtherCharges"].Text = Total_OtherTax.C2Str();
				// The TDSAmount total is passed under the key "ChallanAmount" through
				// Window.SetValue_Sync.
				Window.SetValue_Sync(this, "ChallanAmount", Total_ChallanAmt);
				gFooterItem["IncomeTaxAmount"].Text = Total_TDSPaid.C2Str();
				gFooterItem["Surcharge"].Text = Total_SurChargeAmt.C2Str();
				gFooterItem["EduCess"].Text = Total_EduCessAmt.C2Str();
				gFooterItem["Interest"].Text = Total_Interest.C2Str();
				gFooterItem["AmountPaid"].Text = Total_TaxableAmt.C2Str();
				gFooterItem["AdditionalAmount"].Text = Total_AdditionalAmt.C2Str();
				gFooterItem["TDSAmount"].Text = Total_ChallanAmt.C2Str();
			}
		}

		protected void dgData_DataBound(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Callback for controller results. OK closes the window with "refresh"; any other result
		/// is shown in ActionMessage1.
		/// </summary>
		void IView.Notify(string strTitle, string strMessage, Result ResultType, string strModule)
		{
			if (ResultType == Result.OK)
				Window.Close_Sync(this, "refresh");
			else
				ShowMessage(ActionMessage1, ResultType, strTitle, strMessage, strModule);
		}
		#region Set Layout
		/// <summary>
		/// Runs its whole body only on the first request. A postback keeps the control settings and
		/// data from view state.
		/// </summary>
		public void SetLayout()
		{

			if (!IsPostBack)
			{
				if ((PageType == "A") || (PageType == "Ah"))
				{
					// Both "A" and "Ah" hide the branch combo and disable the seven amount boxes,
					// so amounts can only change through the grid.
					RenderCtl(cboBranch, false);
					txtIncomeTax.Enabled = false;
					txtGrossAmount.Enabled = false;
					txtSurcharge.Enabled = false;
					txtEduCess.Enabled = false;
					txtInterest.Enabled = false;
					txtOtherTax.Enabled = false;
					txtFees.Enabled = false;
					if (unAdjustedAmt != 0)
					{
						lblUnAdjustedAmt.Text += unAdjustedAmt.C2Str();
						lblUnAdjustedAmt.Visible = true;
					}
				}
				if (PageType == "A") SetTextData(btnSubmit, "Save");
				else if (PageType == "Ah")
				{
					btnSubmit.Visible = false;
				}
				// hdnRdo starts from the radio state, with Cash as the fallback.
				string strModeofTransfer = string.Empty;
				if (rdoCheque.Checked) strModeofTransfer = "Cheque";
				else if (rdoTransfer.Checked) strModeofTransfer = "Transfer";
				else strModeofTransfer = "Cash";
				hdnRdo.Value = strModeofTransfer;

				// Passes the year floor used by btnSubmit_Click: the first four characters of the
				// assessment year as an integer, minus 1.
				Window.SetValue_Sync(this, "PreviousYear", ((Users.AssessmentYear.C2Str()).Substring(0, 4)).C2Int() - 1);

				// The amount boxes and payment radios get client handlers validateKeys and
				// SetRadio.
				txtInterest.Attributes.Add("onkeydown", "return validateKeys(this);");
				txtOtherTax.Attributes.Add("onkeydown", "return validateKeys(this);");
				txtIncomeTax.Attributes.Add("onkeydown", "return validateKeys(this);");
				txtSurcharge.Attributes.Add("onkeydown", "return validateKeys(this);");
				txtEduCess.Attributes.Add("onkeydown", "return validateKeys(this);");
				txtFees.Attributes.Add("onkeydown", "return validateKeys(this);");

				rdoCheque.Attributes.Add("onclick", "return SetRadio(this);");
				rdoTransfer.Attributes.Add("onclick", "return SetRadio(this);");
				rdoCash.Attributes.Add("onclick", "return SetRadio(this);");

				if (!IsPostBack)
				{
					// Order matters. The cache is cleared, LoadData fills branch and sections, and
					// only then does BindGrid query with them.
					DataStore.Local[DataViewConstants.Grid_DataSource] = null;
					LoadData();
					BindGrid(null);
					LoadGroup();
					
				}
				Window.SetValue_Sync(this, "ChallanAmount", Total_ChallanAmt);
			}
		}
		#endregion

		/// <summary>
		/// Handles every filter-menu click. It updates the green ticks, then rebuilds the grid
		/// query for the clicked item's parent group.
		/// </summary>
		protected void rmFilter_ItemClick(object sender, RadMenuEventArgs e)
		{
			DataStore.Local[DataViewConstants.Grid_DataSource] = null;
			Dictionary<string, object> HashNew = new Dictionary<string, object>();
			RadMenuItem rdItem = e.Item;
			// Outside the months group, each sub-item tick is cleared. Inside it, ticks are kept,
			// with two exceptions: clicking an item with empty text ticks the first month entry if
			// it was unticked, and a ticked entry is cleared when the first entry is also ticked
			// and the click came from the months group.
			for (int i = 0; i < rmFilter.Items[0].Items.Count; i++)
			{
				RadMenuItem rmItem = rmFilter.Items[0].Items[i];
				rmItem.ImageUrl = "";
				for (int j = 0; j < rmItem.Items.Count; j++)
				{
					RadMenuItem rmItemSub = rmItem.Items[j];
					if (e.Item.Text == "Reset Filter")
						rmItemSub.ImageUrl = "";
					else if (rmItem.Text != DataViewConstants.FilterMonths)
						rmItemSub.ImageUrl = "";
					else if ((e.Item.Text == "") && (rmItem.Items[j].ImageUrl == "") && (j == 0))
						rmItem.Items[0].ImageUrl = "Dev/images/right_green.png";
					else if ((rmItem.Items[j].ImageUrl != "") && (rmItem.Items[0].ImageUrl != "") &&
							((RadMenuItem)e.Item.Owner).Text == DataViewConstants.FilterMonths)
						rmItem.Items[j].ImageUrl = "";
				}
			}

			// "Reset Filter" puts the tick back on the blank group entry that LoadGroup added
			// first.
			if (e.Item.Text == "Reset Filter")
				rmGroupItem.Items[0].ImageUrl = "Dev/images/right_green.png";

			e.Item.ImageUrl = "Dev/images/right_green.png";
			HashNew[DataViewConstants.FilterQuarter] = false;
			HashNew[DataViewConstants.FilterGroup] = false;
			HashNew[DataViewConstants.FilterMonth] = ViewState["FilterChallanMode"];
			HashNew[DataViewConstants.FilterDateRange] = false;
			HashNew[DataViewConstants.FilterChallanMode] = false;
			// The branch is chosen by the parent item's text. Group and quarter filters send the
			// item's value; the mode filter turns month mode off; the months filter stores the
			// month in ViewState for BindGrid; the date range reads the two pickers in the item's
			// template.
			if (((RadMenuItem)(e.Item).Owner).Text == DataViewConstants.FilterGroups)
			{
				HashNew[DataViewConstants.FilterValue] = rdItem.Value;
				HashNew[DataViewConstants.FilterGroup] = true;
			}
			else if (((RadMenuItem)(e.Item).Owner).Text == DataViewConstants.FilterQuarters)
			{
				HashNew[DataViewConstants.FilterValue] = rdItem.Value;
				HashNew[DataViewConstants.FilterQuarter] = true;
			}
			else if (((RadMenuItem)(e.Item).Owner).Text == DataViewConstants.FilterMode)
			{
				// Choosing the mode filter switches the ViewState month mode off, so BindGrid
				// stops sending the month.
				ViewState["FilterChallanMode"] = false;
				HashNew[DataViewConstants.FilterChallanMode] = true;
			}
			else if (((RadMenuItem)(e.Item).Owner).Text == DataViewConstants.FilterMonths)
			{
				ViewState["FilterChallanMode"] = true;
				ViewState["ChallanAdd"] = rdItem.Value;
			}
			else if (((RadMenuItem)(e.Item).Owner).Text == DataViewConstants.FilterByDateRange)
			{
				HashNew[DataViewConstants.FilterByFrom] = ((RadDatePicker)rdItem.FindControl(KeyConstants.KEY_FROMDATE)).SelectedDate;
				HashNew[DataViewConstants.FilterByTo] = ((RadDatePicker)rdItem.FindControl(KeyConstants.KEY_TODATE)).SelectedDate;
				HashNew[DataViewConstants.FilterDateRange] = true;
			}
			BindGrid(HashNew);
			dgData.Rebind();
		}
		/// <summary>
		/// Applies a date-range filter from the From/To pickers that sit beside the button in the
		/// same parent container.
		/// </summary>
		protected void btnFilter_OnClick(object sender, EventArgs e)
		{
			DataStore.Local[DataViewConstants.Grid_DataSource] = null;
			Dictionary<string, object> HashNew = new Dictionary<string, object>();
			HashNew[DataViewConstants.FilterGroup] = false;
			HashNew[DataViewConstants.FilterQuarter] = false;
			HashNew[DataViewConstants.FilterMonth] = false;
			HashNew[DataViewConstants.FilterChallanMode] = false;
			HashNew[DataViewConstants.FilterByFrom] = ((RadDatePicker)((WebControl)sender).Parent.FindControl(KeyConstants.KEY_FROMDATE)).SelectedDate;
			HashNew[DataViewConstants.FilterByTo] = ((RadDatePicker)((WebControl)sender).Parent.FindControl(KeyConstants.KEY_TODATE)).SelectedDate;
			HashNew[DataViewConstants.FilterDateRange] = true;
			BindGrid(HashNew);
			dgData.Rebind();
		}

		#region
		protected void rmGroupItem_DataBinding(object sender, EventArgs e)
		{

		}
		#endregion

		#region 
		protected void rmFilter_ItemDataBound(object sender, RadMenuEventArgs e)
		{

		}
		#endregion

		/// <summary>
		/// Spreads txtChallanAmount across the unfiltered deductee rows in order. Each row with
		/// GrossAmount above 0 receives CommonFunctions.GetMinimum of its GrossAmount and the
		/// amount still left; rows with 0 or less receive 0. What a row receives is subtracted from
		/// the remainder, so later rows see less.
		/// </summary>
		protected void btnDistribute_Click(object sender, EventArgs e)
		{
			LiteTable LT = GetLiteDataTable();

			double dblChallanAmount = txtChallanAmount.Text.C2Dbl();

			double dblAvail = 0;
			double Interest = 0, Surcharge = 0, TaxAmt = 0, dblAdded=0;
			if (LT != null)
			{
				for (int i = 0; i < LT.Rows.Count; i++)
				{
					double dblTemp = LT.Rows[i]["GrossAmount"].C2Dbl();
					if (dblTemp > 0)
						dblAvail = TdsBAL.Globals.CommonFunctions.GetMinimum(dblTemp, dblChallanAmount);
					else
						dblAvail = 0;

					LT.Rows[i]["TDSAmount"] = dblAvail;
					dblAdded = dblAdded + dblAvail;
					// The row amount is split the same way as in a grid edit: EduCess and
					// Surcharge come from the two helpers, and IncomeTaxAmount takes the rest.
					Interest = FirstChallanInterest(dblAvail, LT.Rows[i]);
					Surcharge = FirstChallanSurcharge(dblAvail, LT.Rows[i]);
					TaxAmt = (dblAvail - (Interest + Surcharge));
					LT.Rows[i]["EduCess"] = Interest;
					LT.Rows[i]["Surcharge"] = Surcharge;
					LT.Rows[i]["IncomeTaxAmount"] = TaxAmt;


					dblChallanAmount = dblChallanAmount - dblAvail;
				}
			}
			dgData.Rebind();

			// Outside "A" mode the header is refreshed from the Total_ fields. The gross amount
			// equals the challan amount plus fees, other tax and interest.
			if (PageType != "A")
			{
				txtIncomeTax.Text = (Math.Round(txtChallanAmount.Text.C2Dbl() -( Total_EduCessAmt + Total_SurChargeAmt),2,MidpointRounding.AwayFromZero)).C2Str();
				txtSurcharge.Text = Total_SurChargeAmt.C2Str();
				txtEduCess.Text = Total_EduCessAmt.C2Str();
				txtInterest.Text = Math.Round(txtInterest.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero).C2Str();
				txtOtherTax.Text = Math.Round(txtOtherTax.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero).C2Str();
				txtFees.Text = Math.Round(txtFees.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero).C2Str();
				txtGrossAmount.Text = Math.Round(txtChallanAmount.Text.C2Dbl() + txtFees.Text.C2Dbl() + txtOtherTax.Text.C2Dbl() + txtInterest.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero).C2Str();
			}
		}
		/// <summary>
		/// Validates the header and saves it. Checks run in order and stop at the first failure:
		/// cheque year, deposit year, serial length, empty deposit date, then payment-mode
		/// requirements. A new challan is then created with the unfiltered deductee table, or an
		/// existing one is updated.
		/// </summary>
		protected void btnSubmit_Click(object sender, EventArgs e)
		{
			Hash = new Dictionary<string, object>();
			Hash[KeyConstants.KEY_ITEMID] = ItemID;
			Hash[ResultSets.Challan_UpdateDate] = txtDateofCheque.SelectedDate;
			
			Hash[ResultSets.Challan_UpdateChallanDate] = txtDateofDeposit.SelectedDate;

			if (rdoCheque.Checked)
			{
				DateTime dateOfCheque = txtDateofCheque.SelectedDate.C2Date();
				// The cheque year and the deposit year must be at least the assessment year's
				// first four digits minus 1. If those digits read N, years below N-1 are refused.
				if (dateOfCheque.Year < (((Users.AssessmentYear.C2Str()).Substring(0, 4)).C2Int() - 1))
				{
					ShowMessage(ActionMessage1, Result.ERROR, "Assessment Year should be more or equal to previous Assessment Year (or) Wrong Date Selected", string.Empty, string.Empty);
					return;
				}
			}
			if (txtDateofDeposit.SelectedDate.C2Date().Year < (((Users.AssessmentYear.C2Str()).Substring(0, 4)).C2Int() - 1))
			{
				ShowMessage(ActionMessage1, Result.ERROR, "Assessment Year Should be More or Equal to previous Assessment Year (or) Wrong Date Selected", string.Empty, string.Empty);
				return;
			}

			if (txtChallanSerial.Text.C2Str() != string.Empty)
			{
				// A non-empty serial must be exactly 5 characters long.
				if ((txtChallanSerial.Text.Length > 5) || (txtChallanSerial.Text.Length < 5))
				{
					ShowMessage(ActionMessage1, Result.ERROR, "Challan Serial No Must be 5 digit number", string.Empty, string.Empty);
					return;
				}
			}
			Hash[ResultSets.Challan_UpdateQE1Interest] = GetTextData(ntxtQ1Interest);
			Hash[ResultSets.Challan_UpdateQE2Interest] = GetTextData(ntxtQ2Interest);
			Hash[ResultSets.Challan_UpdateQE3Interest] = GetTextData(ntxtQ3Interest);
			Hash[ResultSets.Challan_UpdateQE4Interest] = GetTextData(ntxtQ4Interest);
			Hash[ResultSets.Challan_UpdateQE1Other] = GetTextData(ntxtQ1Other);
			Hash[ResultSets.Challan_UpdateQE2Other] = GetTextData(ntxtQ2Other);
			Hash[ResultSets.Challan_UpdateQE3Other] = GetTextData(ntxtQ3Other);
			Hash[ResultSets.Challan_UpdateQE4Other] = GetTextData(ntxtQ4Other);
			Hash[ResultSets.Challan_UpdateChallanType] = cboChallanType.SelectedValue.C2StrID();
			Hash[ResultSets.Challan_UpdateDrawnOn] = GetTextData(cboDrawnOn).C2IntID();
			Hash[ResultSets.Challan_UpdateDepositor] = GetTextData(cboBankDepositing).C2IntID();
			Hash[ResultSets.Challan_UpdateIncomeTax] = Math.Round(txtIncomeTax.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero);
			Hash[ResultSets.Challan_UpdateSurCharge] = Math.Round(txtSurcharge.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero);
			Hash[ResultSets.Challan_UpdateEduCess] = Math.Round(txtEduCess.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero);
			Hash[ResultSets.Challan_UpdateInterest] = Math.Round(txtInterest.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero);
			Hash[ResultSets.Challan_UpdateOtherTax] = Math.Round(txtOtherTax.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero);
			Hash[ResultSets.Challan_UpdateChallanSerialNo] = GetTextData(txtChallanSerial);
			Hash[DataViewConstants.SectionIDText] = SectionID;
			Hash[KeyConstants.KEY_ITEMID] = ItemID;
			Hash[ResultSets.Challan_UpdateChequeNo] = txtChequeNo.Text;
			Hash[SearchConstants.BranchID] = GetTextData(cboBranch).C2Str();
			// The challan amount is the rounded sum of the six amount boxes.
			Hash[ResultSets.Challan_UpdateChallanAmount] = Math.Round(txtIncomeTax.Text.C2Dbl() + txtSurcharge.Text.C2Dbl() + txtEduCess.Text.C2Dbl() + txtInterest.Text.C2Dbl() + txtOtherTax.Text.C2Dbl() + txtFees.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero);
			// The net amount is the challan amount box when it is filled; otherwise it is the same
			// six-box sum, unrounded.
			if (GetTextData(txtChallanAmount).C2Str() == string.Empty)
			{
				Hash[ResultSets.Challan_UpdateNetAmount] = txtIncomeTax.Text.C2Dbl()  + txtSurcharge.Text.C2Dbl() + txtEduCess.Text.C2Dbl() + txtInterest.Text.C2Dbl() + txtOtherTax.Text.C2Dbl() + txtFees.Text.C2Dbl();
			}
			else
			{
				Hash[ResultSets.Challan_UpdateNetAmount] = GetTextData(txtChallanAmount).C2Str();
			}
			if (Hash[ResultSets.Challan_UpdateChallanDate].C2Str() == string.Empty)
			{
				ShowMessage(ActionMessage1, Result.ERROR, "Please verify Date Of Deposit.", string.Empty, string.Empty);
				return;
			}
			if (rdoCash.Checked)
			{
				Hash[ResultSets.Challan_UpdatePaymentMode] = "Cash";
				// An unselected bank combo is detected as int.MinValue after C2IntID.
				if (Hash[ResultSets.Challan_UpdateDepositor].C2Int() == int.MinValue)
				{
					ShowMessage(ActionMessage1, Result.ERROR, "Please select Employer's Bank.", string.Empty, string.Empty);
					return;
				}
			}
			else if (rdoCheque.Checked)
			{
				// Cheque mode also needs a cheque date, a drawn-on bank and a cheque number. The
				// Cheque payment mode is set only after all four are present.
				if (Hash[ResultSets.Challan_UpdateDate].C2Str() == string.Empty)
				{
					ShowMessage(ActionMessage1, Result.ERROR, "Please select date of Cheque.", string.Empty, string.Empty);
					return;
				}
				if (Hash[ResultSets.Challan_UpdateDepositor].C2Int() == int.MinValue)
				{
					ShowMessage(ActionMessage1, Result.ERROR, "Please select Employer's Bank.", string.Empty, string.Empty);
					return;
				}
				if (Hash[ResultSets.Challan_UpdateDrawnOn].C2Int() == int.MinValue)
				{
					ShowMessage(ActionMessage1, Result.ERROR, "Please select Bank Drawn on.", string.Empty, string.Empty);
					return;
				}
				if (txtChequeNo.Text == string.Empty)
				{
					ShowMessage(ActionMessage1, Result.ERROR, "Please Insert Cheque No.", string.Empty, string.Empty);
					return;
				}
				else
					Hash[ResultSets.Challan_UpdatePaymentMode] = "Cheque";
			}
			else if (rdoTransfer.Checked)
			{
				Hash[ResultSets.Challan_UpdatePaymentMode] = "Transfer";
			}

			Hash["DDOSerial"] = txtDDOSerialNo.Text.C2Str();
			Hash["BINRegNo"] = txtBINRecNo.Text.C2Str();
			Hash[ResultSets.Challan_UpdateBsrCode] = string.Empty;
			Hash[ResultSets.Challan_UpdateMakerReference] = string.Empty;
			Hash[ResultSets.Challan_UpdateCIN] = string.Empty;
			Hash[ResultSets.Challan_UpdateMinorHead] = GetTextData(rcbMinorHead);
			Hash[ResultSets.Challan_UpdateFeesAmt] = GetTextData(txtFees);
			if (ItemID <= 0)
			{
				Hash[KeyConstants.KEY_RESULTSET] = ResultSets.Challan_Create;
				LiteTable LT = GetLiteDataTable();
				Hash[ResultSets.Challan_UpdateLT] = LT;
				Ctr.Create(Hash);
			}
			else
			{
				// Updates happen only when the button reads "Save", which SetLayout sets for mode
				// "A". The grid's TDSAmount total must not exceed the rounded sum of the six
				// amount boxes.
				if (GetTextData(btnSubmit) == "Save")
				{
					Totals();
					if (Total_ChallanAmt > Math.Round(txtIncomeTax.Text.C2Dbl() + txtEduCess.Text.C2Dbl() + txtSurcharge.Text.C2Dbl() + txtFees.Text.C2Dbl() + txtInterest.Text.C2Dbl() + txtOtherTax.Text.C2Dbl(), 2, MidpointRounding.AwayFromZero))
					{
						string strMessage = "Alloted Challan  Amount should be less than or equal to Challan Amount ";
						ShowMessage(ActionMessage1, Result.ERROR, strMessage, string.Empty, string.Empty);
					}
					else
					{
						LiteTable LT = GetLiteDataTable();
						Hash[ResultSets.Challan_UpdateLT] = LT;
						Hash[KeyConstants.KEY_RESULTSET] = ResultSets.Challan_Update;
						Ctr.Update(Hash);
					}
				}

			}
		}

		/// <summary>
		/// Reloads the grid for the chosen deductee type and sets the challan type to match. With
		/// the "all" radio, the challan type is left unchanged.
		/// </summary>
		protected void Button1_Click(object sender, EventArgs e)
		{
			DataStore.Local[DataViewConstants.Grid_DataSource] = null;
			BindGrid(null);
			dgData.Rebind();
			if (rdoNonCorporateDeductees.Checked)
			{
				SetTextData(cboChallanType, DataViewConstants.NonCorporateDeductees);
			}
			else if (rdoCorporateDeductees.Checked)
			{
				SetTextData(cboChallanType, DataViewConstants.CorporateDeductees);
			}
		}
	}
}
