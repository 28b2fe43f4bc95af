/*
 * Handles maintenance requests against the MsSqlContext2 query context, chosen by the selector
 * stored in the Hash under StringLookup.Get(2044104540). ToValue runs an existence check and
 * treats a blank result as success. Save follows one of two flows. The first may apply updates, a
 * menu-and-masters update and a version update, then reports either success or a warning. The
 * second runs a single update through Dtr. UpdateMenuAndMasters and the second flow both swap the
 * selector for their update and then put it back, so callers get the Hash with its selector as
 * they sent it.
 */
using System.Collections.Generic;
using System.Data;
using HelperLib.Enums;
using HelperLib.Conversion;
using HelperLib.Extensions;
using HelperLib.Model;
using HelperLib.Data;
using HelperLib.DAL;
using HelperLib.Queries;
using TdsBAL.Utils;
using TdsBAL.ORM;
using TdsBAL.Globals;
using TdsBAL.Core;
namespace TdsBAL.Model
{
    public partial class M_DataBase:ModelBase
    {
        /// <summary>
        /// The query context is taken once per instance, and every query in this class comes from
        /// it, including those in UpdateVersion and UpdateMenuAndMasters.
        /// </summary>
        IQuery ic = new MsSqlContext2().GetActiveContext();
        public M_DataBase()
            : base()
		{
        }
        #region Custom Methods
        public override object ToValue(Dictionary<string, object> Hash)
        {
            // The string from ic.Exists is kept in ExceptionMsg for the caller. The method returns
            // true only when that string is blank, so any non-blank text means the check failed
            // and holds the reason.
            return (ExceptionMsg = ic.Exists(Hash)).IsBlank();
        }

        public override void Save(Dictionary<string, object> Hash, CRUDMode mode)
        {
            // The Dictionary indexer throws KeyNotFoundException for a missing key, so the
            // selector and every flag read in this branch must be present in the Hash.
            if (ValueConverter.Str(Hash[StringLookup.Get(2044104540)]) == StringLookup.Get(2044119481))
            {
                if (ValueConverter.Bool(Hash[StringLookup.Get(2044119464)]) || ValueConverter.Bool(Hash[StringLookup.Get(2044119463)]))
                { 
                    ic.Update(Hash); 
                }
                // When this flag is true the update flow is skipped, and the error branch below
                // reports the message held in the Hash instead.
                if (!ValueConverter.Bool(Hash[StringLookup.Get(2044119434)]))
                {
                    string UpdateStatus = string.Empty;
                    // UpdateStatus stays empty unless one of these two flags is set. When one is
                    // set, it receives the text returned by UpdateMenuAndMasters followed by a
                    // fixed suffix.
                    if (ValueConverter.Bool(Hash[StringLookup.Get(2044117753)]) || ValueConverter.Bool(Hash[StringLookup.Get(2044119549)]))
                        UpdateStatus = UpdateStatus + UpdateMenuAndMasters(Hash)+StringLookup.Get(2044119520);
                    if (!UpdateStatus.IsBlank())
                    {
                        // A non-blank status sets this flag and wraps the status text into the
                        // existing message entry. That flag is what makes the check further down
                        // report a warning instead of success.
                        Hash[StringLookup.Get(2044119513)] = true;
                        Hash[StringLookup.Get(2044119497)] = ValueConverter.Str(Hash[StringLookup.Get(2044119497)]) +StringLookup.Get(2044119099)+UpdateStatus+StringLookup.Get(2044119131);
                    }
                    if (ValueConverter.Bool(Hash[StringLookup.Get(2044119127)]))
                    {
                        UpdateVersion();
                    }
                    if (!ValueConverter.Bool(Hash[StringLookup.Get(2044119513)]))
                        SetResultStatus(StringLookup.Get(2044119227));
                    else
                    {
                        Message = StringLookup.Get(2044119184);
                        ResultType = Result.Warning;
                    }

                }
                else
                {
                    // Message and ExceptionMsg both receive the error text from the Hash. The
                    // early return skips the version update and the success or warning logic.
                    Message = ExceptionMsg = ValueConverter.Str(Hash[StringLookup.Get(2044122943)]);
                    ResultType = Result.Error;
                    return;
                }
            }
            else if (ValueConverter.Str(Hash[StringLookup.Get(2044104540)]) == StringLookup.Get(2044122912))
            {
                // The update runs only when Dtr has no pending error message and the Hash carries
                // this key. Otherwise the branch goes straight to recording its status.
                if (Dtr.ErrorMessage.IsBlank() && Hash.ContainsKey(StringLookup.Get(2044119915)))
                {
                    // The selector is switched so that ic.Update builds the request for this
                    // variant. It is set back to the value that chose this branch right after
                    // execution.
                    Hash[StringLookup.Get(2044104540)] = StringLookup.Get(2044122897);
                    Dtr.Execute(ic.Update(Hash), Hash);
                }
                Hash[StringLookup.Get(2044104540)] = StringLookup.Get(2044122912);
                SetResultStatus(StringLookup.Get(2044123002));
            }
        }

        public void UpdateVersion()
        {
            // A fresh Hash holding only the selector is built, so the version update sees none of
            // the caller's entries.
            Dictionary<string, object> HashChk = new Dictionary<string, object>();
            HashChk[StringLookup.Get(2044104540)] = StringLookup.Get(2044122978);
            ic.Update(HashChk);
        }
        
        public string UpdateMenuAndMasters(Dictionary<string, object> hsh)
        {
            // The caller's selector is saved first and put back after ic.Update, so the checks
            // Save makes later on the same Hash still see their original selector. The string from
            // ic.Update is returned unchanged.
            string tempQ = ValueConverter.Str(hsh[StringLookup.Get(2044104540)]);
            hsh[StringLookup.Get(2044104540)] = StringLookup.Get(2044122960);
            string executenReturn = ic.Update(hsh);
            hsh[StringLookup.Get(2044104540)] = tempQ;
            return executenReturn;
        }

        #endregion

    }
}
