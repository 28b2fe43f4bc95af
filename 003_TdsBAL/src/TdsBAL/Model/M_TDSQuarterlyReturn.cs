/*
 * Gives read access to TDS quarterly return data by running queries that LP builds from the
 * caller's Hash on Dtr, returned as a table, a record or a DataSet. Save, SaveORM and ToValue only
 * call SetResultStatus, and Delete does nothing, so no changes are written from here.
 */
using System.Collections.Generic;
using System.Data;
using HelperLib.Conversion;
using HelperLib.DAL;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.Extensions;
using HelperLib.ORM;
using HelperLib.Model;
using HelperLib.Queries;

namespace TdsBAL.Model
{
	public class M_TDSQuarterlyReturn : ModelBase
	{
		IQuery LP = new MsSqlEngine().GetActiveContext();

		public M_TDSQuarterlyReturn()
		{
		}

		public override void Load(BaseORM tbl)
		{
			// The ORM table is given this model's data tier before loading, so the load uses the
			// same Dtr.
			tbl.SetDAL(Dtr);
			tbl.Load(string.Empty, false, false);
			SetResultStatus();
		}

		public void SaveORM(Dictionary<string, object> Hash, CRUDMode mode)
		{
			SetResultStatus();
		}
		public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
		{
			SetResultStatus();
		}

		public override void Delete(Dictionary<string, object> Hash)
		{
		}

		public override string ToString(Dictionary<string, object> Hash)
		{
			string str = string.Empty;
			return str;
		}

		public override LiteTable ToTable(Dictionary<string, object> Hash)
		{
			LiteTable dt = null;
			dt = this.Dtr.GetLiteTable(this.LP.ToTable(Hash), Hash);
			SetResultStatus();
			return dt;
		}

		public override Dictionary<string, object> ToRecord(Dictionary<string, object> Hash)
		{
			
				Dictionary <string, object> dCol= this.Dtr.GetRecord(this.LP.ToRecord(Hash), Hash);
				SetResultStatus();
				return dCol;
		}

		public override object ToValue(Dictionary<string, object> Hash)
		{
			SetResultStatus();
			// No query is run; the result is always null.
			return null;
		}

		public override DataSet ToDataSet(Dictionary<string, object> Hash)
		{
			// LP builds the query with its set builder, but the result comes back as a plain
			// DataSet instead of a LiteSet.
			DataSet ds = Dtr.GetDataSet(this.LP.ToSet(Hash), Hash);
			SetResultStatus();
			return ds;
		}

		
	}
}
