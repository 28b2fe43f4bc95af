/*
 * Stores and reads TDS challan data. Each operation asks the LP query engine to build a query from
 * the caller's Hash dictionary and runs it on the Dtr data tier. The step is chosen by the
 * "BoundDT" string in Hash. Save in "Create" mode first calls ToValue to get a single id. It then
 * inserts each detail row from Hash["Details"] as batched SQL over a live connection. "Update"
 * mode passes the same rows to BulkExecute through a per-row callback. The "Record" table is read
 * once and then kept in DataStore.Local.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using HelperLib.Conversion;
using HelperLib.DAL;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.ORM;
using HelperLib.Model;
using HelperLib.Queries;
using HelperLib.Store;

namespace TdsBAL.Model
{
	public class M_TDSChallan : ModelBase
	{
		/// <summary>
		/// Query builder created once for each instance; the data methods pass Hash to it to get
		/// the query text that Dtr then runs.
		/// </summary>
		IQuery LP = new AssessmentQueryEngine().GetActiveContext();

		public M_TDSChallan()
		{
		}

		public override void Load(BaseORM tbl)
		{
			// Binds the ORM table to this model's data tier before loading it, so the load runs
			// through the same Dtr.
			tbl.SetDAL(Dtr);
			tbl.Load(string.Empty, false, false);
			SetResultStatus();
		}

		public LiteTable GetDataStore(Dictionary<string, object> Hash)
		{
			// Once the table has been cached, later calls return it and ignore the filters in Hash
			// until the DataStore.Local entry is cleared.
			if(null!=DataStore.Local[HelperLib.Pub.Globals.KeyTDSChallanStore]) return (LiteTable)DataStore.Local[HelperLib.Pub.Globals.KeyTDSChallanStore];
			var Data=this.Dtr.GetLiteTable(this.LP.ToTable(Hash),Hash);
			DataStore.Local[HelperLib.Pub.Globals.KeyTDSChallanStore]=Data;
			return Data;
		}

		public void SaveORM(Dictionary<string, object> Hash,CRUDMode mode) 
		{
			SetResultStatus();
		}

		/// <summary>
		/// Copies the five payment columns of detail row i into Hash itself, so a per-row command
		/// can read them as top-level parameters; returns true when i is a valid row index.
		/// </summary>
		public bool ChallanItems(int i, Dictionary<string, object> Hash)
		{
			LiteTable lite = (LiteTable)Hash["Details"];
			Hash["TDSChalPaymentPid"] = lite.Rows[i]["TDSChalPaymentPid"];
			Hash["TaxAmount"] = lite.Rows[i]["TaxAmount"];
			Hash["SurchargeAmount"] = lite.Rows[i]["SurchargeAmount"];
			Hash["EduCessAmount"] = lite.Rows[i]["EduCessAmount"];
			Hash["InterestAmount"] = lite.Rows[i]["InterestAmount"];

			return i <= lite.Rows.Count - 1;
		}
		public override void Save(Dictionary<string, object> Hash,CRUDMode mode)
		{
			if ((Hash["BoundDT"]).C2Str() == "Create")
			{
				int Status = 0;
				// ToValue with BoundDT "Create" returns one value from LP's value query; converted
				// to int, it becomes PrimaryPid and the TDSChallanId of every inserted row.
				int Pid = ToValue(Hash).C2Int();
				Hash["PrimaryPid"] = Pid;

				LiteTable nDT = (LiteTable)Hash["Details"];
				StringBuilder sqlCmd = new StringBuilder();
				string sqlCmds;

				// Prefix placed before each batch passed to Execute_Live, built from the current
				// assessment year.
				String sFTableName = "TDSChalPayment_" + TdsBAL.Globals.Users.AssessmentYear + "_";

				try
				{
					Dtr.BeginConnection_Live();

					for (int iRow = 0; iRow < nDT.Rows.Count; iRow++)
					{
						// Only rows whose TaxAmount converts through C2Int to more than zero are
						// inserted; the rest are skipped.
						if (nDT.Rows[iRow]["TaxAmount"].C2Int() > 0)
						{
							// Every statement starts with '$' as a separator, and each number goes
							// through SqlNumber so decimals are written with '.' in any culture.
							sqlCmd.Append("$INSERT INTO TDSChalPayment (CompanyId,TDSChallanId,FormOrder,TaxAmount,SurchargeAmount,"
													   + "EduCessAmount,InterestAmount) VALUES ("
													   + TdsBAL.Globals.Users.CompanyID + "," + Pid + "," + SqlNumber(nDT.Rows[iRow]["TDSChalPaymentPid"]) + ","
													   + SqlNumber(nDT.Rows[iRow]["TaxAmount"]) + "," + SqlNumber(nDT.Rows[iRow]["SurchargeAmount"]) + ","
													   + SqlNumber(nDT.Rows[iRow]["EduCessAmount"]) + "," + SqlNumber(nDT.Rows[iRow]["InterestAmount"]) + ")");
							// Sends a batch when the index is a positive multiple of 100 and that
							// row was added; e.g. with 250 positive rows (0–249), batches end at
							// rows 100 and 200, and rows 201–249 go out after the loop.
							if (iRow > 0 && iRow % 100 == 0 && sqlCmd.Length > 0)
							{
								// Drops the leading '$' and turns the other separators into ';',
								// which gives one multi-statement command.
								sqlCmds = sqlCmd.ToString().TrimStart('$').Replace("$", ";");
								Dtr.Execute_Live(sFTableName + sqlCmds, Hash);
								sqlCmd = new StringBuilder();
							}
						}
					}
					// Sends whatever is left; skipped when no row had positive tax or when the
					// last added row closed a batch.
					if (sqlCmd.Length > 0)
					{
						sqlCmds = sqlCmd.ToString().TrimStart('$').Replace("$", ";");
						Dtr.Execute_Live(sFTableName + sqlCmds, Hash);
						sqlCmd = new StringBuilder();
					}
				}
				catch (Exception ex)
				{
					Dtr.CloseConnection_Live();
					// The exception is not rethrown; its message is left in Dtr.ErrorMessage, and
					// any batches already sent stay sent.
					Dtr.ErrorMessage = ex.Message;
				}
				finally
				{
					Dtr.CloseConnection_Live();
				}
				Hash["Status"] = Status;
				SetResultStatus();
			}

			if ((Hash["BoundDT"]).C2Str() == "Update")
			{
				int[] Status = { 0 };
				int Pid = ToValue(Hash).C2Int();
				Hash["PrimaryPid"] = Pid;

				LiteTable nDT = (LiteTable)Hash["Details"];

				// BulkExecute calls the callback with a row index and a parameter dictionary;
				// returning false ends the run once the index passes the last detail row.
				Dtr.BulkExecute(this.LP.Update(Hash), Hash, (i, x) =>
				{
					if (i > nDT.Rows.Count - 1) return false;

					// Rows with zero or negative tax are marked RowDeleted = 1 for the update
					// query; for positive rows the key is removed, so no mark is left on them.
					if (nDT.Rows[i]["TaxAmount"].C2Int() <= 0)
					{
						x["RowDeleted"] = 1;
					}
					else x.Remove("RowDeleted");

					x["TDSChalPaymentPid"] = nDT.Rows[i]["TDSChalPaymentPid"];
					x["TaxAmount"] = nDT.Rows[i]["TaxAmount"];
					x["SurchargeAmount"] = nDT.Rows[i]["SurchargeAmount"];
					x["EduCessAmount"] = nDT.Rows[i]["EduCessAmount"];
					x["InterestAmount"] = nDT.Rows[i]["InterestAmount"];
					x["CompanyId"] = TdsBAL.Globals.Users.CompanyID;

					return i <= nDT.Rows.Count - 1;
				});

				Hash["Status"] = Status[0];
				SetResultStatus();
			}
		}

		/// <summary>
		/// Uses the invariant culture, e.g. 1234.5 becomes "1234.5" even where ',' is the decimal
		/// mark; a value that cannot convert to decimal throws, and Save's catch handles it.
		/// </summary>
		private static string SqlNumber(object value)
		{
			return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}

		public override void Delete(Dictionary<string, object> Hash)
		{
			// Runs the delete only when BoundDT is "Delete"; any other value does nothing.
			if ((Hash["BoundDT"]).C2Str() == "Delete")
			{
				int Status = 0;
				Dtr.Execute(this.LP.Delete(Hash), Hash);
				Hash["Status"] = Status;
				SetResultStatus();
			}
		}

		public override LiteTable ToTable(Dictionary<string, object> Hash)
		{
			LiteTable dt = null;
			// "Record" reads through the cache in GetDataStore; every other BoundDT queries Dtr
			// afresh.
			if ((Hash["BoundDT"]).C2Str() == "Record")
			{
				dt = GetDataStore(Hash);
			}
			else
			{
				dt = this.Dtr.GetLiteTable(this.LP.ToTable(Hash), Hash);
				SetResultStatus();
				return dt;
			}

			SetResultStatus();
			return dt;
		}

		public override Dictionary<string, object> ToRecord(Dictionary<string, object> Hash)
		{
			Dictionary<string, object> dCol = this.Dtr.GetRecord(this.LP.ToRecord(Hash), Hash);
			SetResultStatus();
			return dCol;
		}

		public override object ToValue(Dictionary<string, object> Hash)
		{
			object val = null;

			if ((Hash["BoundDT"]).C2Str() == "GetPagedList")
			{
				int Count = 0;
				// By default the total counts distinct a.TdsChalDetailsId values; a caller can
				// pass its own expression in TotalRows.
				Hash["TotalRows"] = Hash["TotalRows"].IsBlank() ? "isnull(count(Distinct a.TdsChalDetailsId),0) as RecordCount" : Hash["TotalRows"].C2Str();

				val = this.Dtr.GetPagedList(this.LP.ToValue(Hash), Hash, Hash["PageNo"].C2Int(), Hash["PageSize"].C2Int(),
													 "RecordCount", Hash["TotalRows"].C2Str(), out Count);

				// The total row count from GetPagedList goes back to the caller in Hash["Status"].
				Hash["Status"] = Count;
			}

			// "Create" and "Update" return the value at once, without SetResultStatus; Save
			// depends on this to get its id.
			if ((Hash["BoundDT"]).C2Str() == "Create")
			{
				val = this.Dtr.GetValue(this.LP.ToValue(Hash), Hash);
				return val;
			}

			if ((Hash["BoundDT"]).C2Str() == "Update")
			{
				val = this.Dtr.GetValue(this.LP.ToValue(Hash), Hash);
				return val;
			}

			SetResultStatus();
			return val;
		}

		public override LiteSet ToSet(Dictionary<string, object> Hash)
		{
			LiteSet set = this.Dtr.GetLiteSet(this.LP.ToSet(Hash), Hash);
			SetResultStatus();
			return set;
		}

		public override DataTable ToDataTable(Dictionary<string, object> Hash)
		{
			
			DataTable Dt = new DataTable();
			// "Report" runs LP's record query and "Record" runs its table query; any other BoundDT
			// returns an empty DataTable.
			if ((Hash["BoundDT"]).C2Str() == "Report")
			{
				Dt = this.Dtr.GetDataTable(this.LP.ToRecord(Hash), Hash);
			}
			else if ((Hash["BoundDT"]).C2Str() == "Record")
			{
				Dt = this.Dtr.GetDataTable(this.LP.ToTable(Hash), Hash);
			}
			return Dt;
		}

	}
}
