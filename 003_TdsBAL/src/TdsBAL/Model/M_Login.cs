/*
 * Routes every read and write through lh, an IQuery from Q_Login, whose output is passed with the
 * same Hash to Dtr. ToString reads a table and, on Success, stores a Hash value in
 * AppManager.MultiDatabaseKey, then returns the first row's value with commas and spaces trimmed,
 * or sets an Error status when nothing remains. ToSet runs an existence check first for three
 * specific values of the Hash entry under dk(2044104540). Callers read ResultType and Message
 * after each call to learn the outcome.
 */
using System;
using System.Collections.Generic;
using HelperLib;
using HelperLib.Model;
using HelperLib.Queries;
using HelperLib.Data;
using HelperLib.Enums;
using HelperLib.ORM;
using HelperLib.Extensions;
using TdsBAL.Globals;
using TdsBAL.Queries;

namespace TdsBAL.Model
{
    public class M_Login : ModelBase
    {
        IQuery lh = new Q_Login().GetActiveContext();
        public M_Login()
        { }

        /// <summary>
        /// Takes no CRUD mode: every call runs lh.Update through Dtr.Execute, and the outcome is
        /// reported only through SetResultStatus.
        /// </summary>
        public override void Save(Dictionary<string, object> Hash)
        {
            Dtr.Execute(lh.Update(Hash), Hash);
            SetResultStatus();
        }

        public override void Delete(Dictionary<string, object> Hash)
        {
        }

        public override LiteTable ToTable(Dictionary<string, object> Hash)
        {
            LiteTable lt = Dtr.GetLiteTable(lh.ToTable(Hash), Hash);
            SetResultStatus();
            return lt;
        }

        public override Dictionary<string, object> ToRecord(Dictionary<string, object> Hash)
        {
            Dictionary<string, object> lr = Dtr.GetRecord(lh.ToRecord(Hash), Hash);
            SetResultStatus();
            return lr;
        }

        public override string ToString(Dictionary<string, object> Hash)
        {
            LiteTable lp = Dtr.GetLiteTable(lh.ToTable(Hash), Hash);
            SetResultStatus();
            string Comp = "";
            if (ResultType == HelperLib.Enums.Result.Success)
            {
                // Set before the rows are examined, so on Success this global changes even when
                // the method goes on to report an Error; a missing key in Hash makes the indexer
                // throw KeyNotFoundException.
                AppManager.MultiDatabaseKey = Hash[StringLookup.dk(2044121809)].C2Str();

                if (lp.Rows.Count > 0)
                {
                    // Only the first row is used; Trim strips commas and spaces from both ends, so
                    // ", A, B ," becomes "A, B", while ", ," becomes empty and falls through to
                    // the error below.
                    Comp = lp.Rows[0][StringLookup.dk(2044121804)].C2Str().Trim(new char[] { ',', ' ' });

                    if (Comp.Length > 0)
                        return Comp;
                }
                // Reached on Success with no rows or an all-comma-and-space value; the method then
                // returns string.Empty with ResultType set to Error and Message filled.
                if (Comp.Length == 0)
                {
                    ResultType = HelperLib.Enums.Result.Error;
                    Message = StringLookup.dk(2044121407);
                }
            }
            return string.Empty;
        }

        public override LiteSet ToSet(Dictionary<string, object> Hash)
        {
            LiteSet ls;

            // For these three values the existence check gates the read: when RecordsFound reports
            // nothing, ToSet returns null with Error status and the same text in ExceptionMsg and
            // Message, so callers must check for null; any other value reads the set directly.
            if (Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121365) || Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121468) || Hash[StringLookup.dk(2044104540)].C2Str() == StringLookup.dk(2044121444))
            {
                if (Dtr.RecordsFound(lh.Exists(Hash), Hash))
                {
                    ls = Dtr.GetLiteSet(lh.ToSet(Hash), Hash);
                    SetResultStatus();
                    return ls;
                }
                else
                {
                    ResultType = HelperLib.Enums.Result.Error;
                    ExceptionMsg = Message = StringLookup.dk(2044121426);
                    return null;
                }
            }

            ls = Dtr.GetLiteSet(lh.ToSet(Hash), Hash);
            SetResultStatus();
            return ls;
        }

    }
}
