/*
 * Builds T-SQL text for login-related lookups and picks the statement from the "ArgsName" entry of
 * the argument dictionary. MsSql exposes the nested MsSQL builder and creates a new instance on
 * each access. Each IQuery method returns a string, which is empty when no branch matches. The
 * SELECT texts reference @UserName and @Password, so the command that runs them must bind those
 * parameters. Update reads the current user and company from Globals.Users.
 */
using System;
using System.Collections.Generic;
using HelperLib;
using HelperLib.Queries;
using HelperLib.Extensions;
using HelperLib.Logging;

namespace TdsBAL.Queries
{
    /// <summary>
    /// Q_Login
    /// </summary>
    public class Q_Login : DBContext, IDBEngine
    {
        #region IDBEngine Members

        /// <summary>
        /// Define T-SQL statements 
        /// </summary>
        public override IQuery MsSql { get { return new MsSQL(); } }

        public class MsSQL : QueryBase, IQuery
        {
            #region IQuery Members
            /// <summary>
            /// ToTable, ToSet, Exists and Update index i["ArgsName"] directly, so a dictionary
            /// without that key throws KeyNotFoundException. Here i["UserName"] is read only by the
            /// FetchUserRolePiD branch.
            /// </summary>
            string IQuery.ToTable(Dictionary<string, object> i)
            {
                string q = string.Empty;
                if (i["ArgsName"].C2Str() == "FetchAppVersion") { q = " "+
					" DECLARE	@appID INT" + Globals.AppManager.AppVersionID.ToString() + " " +
					" DECLARE	@appVersion AS NVARCHAR(20) " ;
                }
				else if (i["ArgsName"].C2Str() == "FetchUserRolePiD") { q = " "+
					" DECLARE	@UserRoleID INT" + (i["UserName"].C2Int()).ToString();
                }
				else if (i["ArgsName"].C2Str() == "VerifyUserDetails") { q = " "+
					" DECLARE 	@compID as int " ;
                }
                return q;
            }

            string IQuery.ToRecord(Dictionary<string, object> i)
            {
                string q = string.Empty;                
                // No record query is defined, so the result is always empty.
                return q;
            }

            string IQuery.ToSet(Dictionary<string, object> i)
            {
                string q = string.Empty;
                // i["UserName"] is read only when ArgsName is "YYY": "Support" selects appVersion
                // after TOP(1), and any other name selects YYY. FetchUserRolePiD yields
                // MAX(UserroleFID) then appVersion, and FetchAppVersion yields MAX(UserroleFID)
                // then YYY.
                if (i["ArgsName"].C2Str() == "FetchAppVersion" || i["ArgsName"].C2Str() == "FetchUserRolePiD" || i["ArgsName"].C2Str() == "YYY") {
					q = " SELECT  ";
					if (i["ArgsName"].C2Str() == "YYY") {
						q += " TOP(1) ";
						if (i["UserName"].C2Str() == "Support") {
							q += " appVersion "; 
						} else {
							q += " YYY ";
						} 
					} else {
						q += " MAX(UserroleFID) ";
						if (i["ArgsName"].C2Str() == "FetchUserRolePiD") {
							q += " appVersion ";
						} else {
							q += " YYY ";
						}
					}
					q += " FROM tblUser WHERE IsUserDisabled=0 AND LoginUserName=@UserName AND  LoginPassword=@Password  ";
				} else if (i["ArgsName"].C2Str() == "VerifyUserDetails") {
					q = " SELECT a.CompanyFID FROM tblUser a ";
					q += " JOIN tblCompany c On a.CompanyFID = c.CompanyPID ";
                    q += " JOIN tblUserRole b On a.UserRoleFID = b.UserRolePID ";
                    q += " WHERE b.IsSystemDefined=0 AND c.IsDeactivated=0 AND a.IsUserDisabled=0 ";
                    q += " AND a.LoginUserName=@UserName AND a.LoginPassword=@Password ";
                    q += " AND a.ValidFromDate <= GETDATE()  ";
				}
                return q;
            }

            string IQuery.Exists(Dictionary<string, object> i)
            {
                string q = string.Empty;          
                // && binds tighter than ||, so this reads VerifyUserDetails or (YYY and Support).
                // YYY with another UserName, such as "Admin", falls to the next branch, which
                // counts from tblUser, or from dbo when the dystable key is present.
                if (i["ArgsName"].C2Str() == "VerifyUserDetails" || i["ArgsName"].C2Str() == "YYY" && i["UserName"].C2Str() == "Support") {
					q = " (SELECT COUNT(*) FROM  ";
				}else if(i["ArgsName"].C2Str() == "FetchAppVersion" || i["ArgsName"].C2Str() == "YYY") {
					q = " SELECT COUNT(*) FROM  "+
                     (i.ContainsKey("dystable")?"dbo":"tblUser")+" a " ;
				}
                return q;
            }

            string IQuery.Update(Dictionary<string, object> i)
            {
                string q = string.Empty;
                if (i["ArgsName"].C2Str() == "XXX") {
                    // No statement is built unless the logged-in user ID is above zero.
                    if (Globals.Users.UserID <= 0) return string.Empty;
                    string updatTble = i["UpdatTable"].C2Str(), updtTble = updatTble;
                    // UpdatTable must hold at least three '#'-separated parts or indexing throws:
                    // comma-separated col$value pairs, the SET list for tblUser, and the FROM
                    // table. Each non-empty pair needs a '$', because IndexOf returning -1 makes
                    // Substring(0, -1) throw. Example: "A$1,B$2#X=1#tblT" gives colName "A,B," and
                    // updOtherVals "1,2,CompanyID,UserID".
                    string[] strTables = updtTble.Split('#');
                    string[] strCols = strTables[0].Split(',');
                    string updVals = strTables[1].Trim(' ', ',');
                    string masterTable = strTables[2].Trim();
                    string updateVal = string.Empty;
                    string colName = string.Empty;
                    string updOtherVals = string.Empty;
                    for (int f = 0; f < strCols.Length; f++) {
                        if (strCols[f] != String.Empty) {
                            updateVal += strCols[f] + ',';
                            colName += strCols[f].Substring(0, strCols[f].IndexOf('$')) + ",";
                            updOtherVals += strCols[f].Substring(strCols[f].IndexOf('$') + 1) + ",";                        
                        }
                    }
                    updateVal = updateVal.Trim(' ', ',');
                    colName = colName.Trim(' ', ',') + ",";
                    updOtherVals = updOtherVals.Trim(' ', ',') + "," + Globals.Users.CompanyID + "," + Globals.Users.UserID;
                    q = " update tblUserLog set " + updateVal + " Where UserFID=" + Globals.Users.UserID + " And CompanyFID=" + Globals.Users.CompanyID;
                    // IF without BEGIN guards only the next statement, so the insert runs only
                    // when the log update touched no row, while the tblUser update always runs.
                    q += " If @@ROWCOUNT=0 ";
                    q = q + " Insert Into tblUserLog (" + colName + "CompanyFID,UserFID) Values (" + updOtherVals + ")";
                    q = q + " update tblUser set " + updVals + ",LogUserFID=" + Globals.Users.UserID;
                    q = q + ",LogDateTimeStamp=getdate() From " + masterTable + " Where LogUserFID=" + Globals.Users.UserID + " And CompanyFID=" + Globals.Users.CompanyID;
                    return q;
                }
                return q;
            }
            #endregion
            #endregion
        }
    }
}
