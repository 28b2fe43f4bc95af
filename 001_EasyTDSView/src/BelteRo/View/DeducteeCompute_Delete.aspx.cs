/*
 * Serves a section-filtered grid of deductee computations whose rows can be read or deleted.
 * Page_Load puts a deductee model on the controller and calls SetLayout. SetLayout shows a toolbar
 * item chosen by a query-string mode and fills the section combo on the first load. Page_Load also
 * sends the deductee's latest TAN registration id to client script. The static GridCommand web
 * method uses a compute model per call and maps each grid command to an action value in args.
 */
using System.Collections.Generic;
using System;
using System.Web;
using System.Web.UI;
using System.Web.Services;
using System.Web.UI.WebControls;
using Telerik.Web.UI;


using HelperLib;
using HelperLib.Controller;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.Model;
using HelperLib.View;
using TdsBAL;
using TdsBAL.Core;
using TdsBAL.Model;
using EasyTDS.View;




namespace BelteRo.View {
	public class DeducteeCompute_Delete : BasePage, IView {
		
		protected System.Web.UI.UpdatePanel UpdatePanel1;
		protected HelperLib.WebControls.ActionMessage ActionMessage1;
		protected System.Web.UI.WebControls.Label lblSection;
		protected Telerik.Web.UI.RadComboBox CboSection;
		protected Telerik.Web.UI.RadGrid dgData;
		protected Telerik.Web.UI.RadToolBar RadToolBar1;

		public string Permission =>
			QS(k.bi(808723238)).C2Str();


		protected void Page_Load(object sender,EventArgs e) {

			Ctr = new Controller(this);
			Ctr.DataModel = new M_Deductee();//Deductee Master
		

			SetLayout();
			SetPermissions(RadToolBar1);


			// The deductee id comes from the query string. GetLatestTanRegID returns the id that
			// is pushed to the client.
			string TDSID = TDSHelper.GetLatestTanRegID(QS(k.bi(808723244)).C2Int());
			Window.SetValue(this,k.bi(808723259),TDSID);
		}

		

		/// <summary>
		/// Asks TDSHelper for the sections of the deductee named in the query string. On Failure
		/// the combo is left unfilled.
		/// </summary>
		public void loadSectionList() {
			Hash = new Dictionary<string,object>();
			Hash[k.bi(808742118)] = k.bi(808723212);
			Hash[k.bi(808723226)] = QS(k.bi(808723244)).C2Int();
			LiteTable DtSection = TDSHelper.SectionList(Hash);
			if (Ctr.DataModel.ResultType == Result.Failure) {
				return;
			}

			SetListData(CboSection,DtSection,k.bi(808731984),k.bi(808731947));
			PreSeedList(CboSection,true,k.bi(808731810),k.bi(808731810));

		}



		[WebMethod(EnableSession = true)]
		public static Dictionary<string,object> GridCommand(string command,string gridId,Dictionary<string,object> args) {
			M_DeducteeCompute Mdl = new M_DeducteeCompute();
			Dictionary<string,object> Out = new Dictionary<string,object>();

			Out[k.bi(808744163)] = gridId;
			Out[k.bi(808744182)] = command;
			Out[k.bi(808744184)] = null;

			if (command == k.bi(808744141)) {
				// The read action is chosen by comparing one args value with the same mode value
				// SetLayout tests.
				if (args[k.bi(808723987)].C2Str() == k.bi(808723182)) {
					args[k.bi(808742118)] = k.bi(808723143);
				} else {
					args[k.bi(808742118)] = k.bi(808723118);
				}
				Out[k.bi(808744184)] = Mdl.ToValue(args);
				Out[k.bi(808744105)] = Mdl.ResultType.C2Str();
				Out[k.bi(808744124)] = Mdl.Message;
				Out[k.bi(808744078)] = args[k.bi(808744078)].C2Int();
			} else if (command == k.bi(808744091)) {
				args[k.bi(808742118)] = k.bi(808723077);
				Mdl.Delete(args);
				Out[k.bi(808744105)] = Mdl.ResultType.C2Str();
				Out[k.bi(808744124)] = Mdl.Message;
			}else if(command == k.bi(808723971)) {
				args[k.bi(808742118)] = k.bi(808723952);
				Mdl.Delete(args);
				Out[k.bi(808744105)] = Mdl.ResultType.C2Str();
				Out[k.bi(808744124)] = Mdl.Message;
			}
			return Out;
		}

		
		
		/// <summary>
		/// Only sets items visible and never hides them, so the rest keep the visibility given in
		/// markup.
		/// </summary>
		public void SetLayout() {
			
			if (QS(k.bi(808744242)) == k.bi(808723182)) {
				RadToolBar1.FindItemByText(k.bi(808723267)).Visible = true;
			} else {
				RadToolBar1.FindItemByText(k.bi(808744091)).Visible = true;
			}
			if (!IsPostBack) {
				loadSectionList();

			}
		       
		}
		

	}
}
