/*
 * Builds SQL Server statement text for several screens, keyed on one engine-type value. Each of
 * five DBContext subclasses returns a new nested IQuery object from its MsSql property. Each
 * IQuery method that produces text reads i[Word.txtEngineType], compares it with known engine
 * types, and returns a whole statement, a fragment starting with AND or Set, or an empty string
 * when nothing matches. Assessment tables are named from Globals.Users.AssessmentYear and
 * ApplicableBranch, and company-scoped statements use Globals.Users.CompanyID. Some branches also
 * write @-prefixed entries into the caller's dictionary, so that dictionary carries the values the
 * returned text names.
 */
using HelperLib;
using HelperLib.Extensions;
using HelperLib.Queries;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TdsBAL
{
    /// <summary>
    /// Query source for the assessment, deductee, section and deletion screens; all of its SQL text
    /// comes from AssessmentQuery.
    /// </summary>
    sealed class MsSqlContext:HelperLib.Queries.DBContext, IDBEngine
    {
        public MsSqlContext() { }

        /// <summary>
        /// A new AssessmentQuery is created on every read, so no query object or state carries over
        /// from one call to the next.
        /// </summary>
        public override IQuery MsSql
        {
            get
            {
                return new AssessmentQuery();
            }
        }
        /// <summary>
        /// Its methods implement IQuery explicitly, so they can be called only through an IQuery
        /// reference and not on an AssessmentQuery variable.
        /// </summary>
        public sealed class AssessmentQuery: HelperLib.Queries.QueryBase, IQuery
	    { 
            public AssessmentQuery() { }
           
            string IQuery.ToTable(Dictionary<string, object> i)
            {
                string res = string.Empty;

                // The engine-type key must be in the dictionary, because the Dictionary indexer
                // throws KeyNotFoundException for a missing key; the same holds for every other
                // key read below.
                if (i[Word.txtEngineType].C2Str() == Word.AssessmentCorporation )
		        {
                    // The table name is joined from the current user's year and branch; for
                    // example, year "2" and branch "7" give BDO_S1_Part2_2_7.
                    res = @"SELECT DISTINCT Course_Of_Payment FROM BDO_S1_Part2_" + Globals.Users.AssessmentYear + "_" + Globals.Users.ApplicableBranch;
                            // The NOT NULL filter is added unless txtIsFilter reads as Word.False,
                            // so this engine type also needs the txtIsFilter key.
                            if (i[Word.txtIsFilter].C2Str() != Word.False)
                            {
                                res += " WHERE Course_Of_Payment IS NOT NULL ";
                            }
                }
                else if (i[Word.txtEngineType].C2Str() == Word.AssessmentCorporationDividendDetails || i[Word.txtEngineType].C2Str() == Word.AssessmentCorporationDividend)
                {
                    // Returns one row with a single empty-text column named COL, without reading
                    // any table.
                    res = @"SELECT '' COL";
                }
                else if (i[Word.txtEngineType].C2Str() == Word.BDOS1Part2CorporationPaymentTable)
                {
                    res = @"SELECT ID ,Gross_Payment
                                FROM BDO_S1_Part2_" + Globals.Users.AssessmentYear + "_" + Globals.Users.ApplicableBranch;
                }
                else if (i[Word.txtEngineType].C2Str() == Word.AssessmentCorporationOfficeHolderSalary)
                {
                    // Returns only the office-holder salary rows whose [type] column is 1.
                    res = @"Select ID,GrossAmount from Corporation_OfficeHolderSalary
                                where [type] = 1";
                }
                else if (i[Word.txtEngineType].C2Str() == "SectionListForm26Q")
                {
                    // DeleteAllTransaction_View: the sections of Form 26Q
                    res = @"SELECT TDSSectionPID AS nSectionID, TDSSectionName AS sSectionName FROM TblTdssection WHERE FormNo = '26Q'";
                }
                else if (i[Word.txtEngineType].C2Str() == Model.Constants.LIST || i[Word.txtEngineType].C2Str() == "SECTION_LIST" || i[Word.txtEngineType].C2Str() == "One")
                {
                    // the certificate registers, ChallanRegister and InterestPenaltyReport: the section list
                    res = PreTableQuery.IncomeTaxSection;
                }
                else if (i[Word.txtEngineType].C2Str() == "DEDUCTEELIST" || i[Word.txtEngineType].C2Str() == Model.Constants._DEDUCTEE)
                {
                    // TDSRegister (sectionid, DeducteeType, startdate, todate) and the certificate registers (Section,
                    // _STARTDATE, _TODATE): the company's deductees that have payments in the section and period
                    bool tds = i.ContainsKey("sectionid");
                    // These assignments add or overwrite keys in the caller's dictionary, so after
                    // the call that dictionary holds the values the returned SQL refers to by
                    // name.
                    i["@CompanyID"] = Globals.Users.CompanyID;
                    // The key "sectionid" selects the source keys. When it is present, all four
                    // values come from the lowercase keys and "DeducteeType"; when it is absent,
                    // they come from the Model.Constants keys.
                    i["@SectionID"] = tds ? i["sectionid"] : i[Model.Constants._SECTION];
                    i["@FromDate"] = tds ? i["startdate"] : i[Model.Constants._STARTDATE];
                    i["@ToDate"] = tds ? i["todate"] : i[Model.Constants._TODATE];
                    // Without "sectionid" the type is set to "All", and the SQL's "@DeducteeType =
                    // 'All' OR" test then lets deductees of every type through.
                    i["@DeducteeType"] = tds ? i["DeducteeType"] : "All";
                    // DISTINCT is needed because the join yields one row per payment, so a
                    // deductee with three payments in the period would otherwise appear three
                    // times. The id and name are each returned under two column names, and BETWEEN
                    // includes both the start and end dates.
                    res = @"SELECT DISTINCT d.DeducteePid AS DeducteeID, d.Name AS DeducteeFullName, d.DeducteePid AS " + Model.Constants.VALGRIDDATA + ", d.Name AS " + Model.Constants.TXTGRIDDATA + @"
                            FROM TblDeductee d INNER JOIN DeducteePayment p ON p.DID = d.DeducteePid
                            WHERE p.CompanyID = @CompanyID AND p.SectionID = @SectionID AND p.PaymentDate BETWEEN @FromDate AND @ToDate
                            AND (@DeducteeType = 'All' OR d.DeducteetypeFid = @DeducteeType) ORDER BY d.Name";
                }
                return res;
           }
        
            /// <summary>
            /// ToRecord, ToValue, Create and Update in this class return an empty string for every
            /// input.
            /// </summary>
            string IQuery.ToRecord(Dictionary<string, object> i)
            {
                string res = string.Empty;

                return res;
            }
            string IQuery.ToValue(Dictionary<string, object> i)
            {
                string res = string.Empty;

                return res;
            }
            string IQuery.ToSet(Dictionary<string, object> i)
            {
                string res = string.Empty;

                // For the assessment type, ToSet returns only a Set clause with two parameters,
                // with no UPDATE or WHERE; it does not stand as a statement on its own.
                if (i[Word.txtEngineType].C2Str() == Word.AssessmentCorporation)
                {
                    res = @"Set Course_Of_Payment=@Course_Of_Payment,Payment_Section=@Payment_Section";
                }
                else if (i[Word.txtEngineType].C2Str() == "FILLCONTROLS")
                {
                    // TDSRegister: the deductee types of the company's deductees (DeducteeTypeMstrID, Type)
                    i["@CompanyID"] = Globals.Users.CompanyID;
                    // Although this is ToSet, this branch returns a full SELECT. DISTINCT
                    // collapses the one-row-per-deductee join into one row per deductee type used
                    // by the company.
                    res = @"SELECT DISTINCT t.DeducteetypePid AS DeducteeTypeMstrID, t.Deducteetypename AS [Type]
                            FROM TblDeducteetype t INNER JOIN TblDeductee d ON d.DeducteetypeFid = t.DeducteetypePid WHERE d.CompanyFid = @CompanyID";
                }

                return res;
            }


            string IQuery.Delete(Dictionary<string, object> i)
            {
                string res = string.Empty;

                if (i[Word.txtEngineType].C2Str() == Word.AssessmentCorporation)
		        {
                    // A blank challan number resets every Part2 row whose Payee_TIN appears
                    // anywhere in Part1. Either variant touches only rows whose Course_Of_Payment
                    // is not null and puts the amounts back to 0.0. The table names here use the
                    // assessment year only; year "2" gives BDO_S1_Part2_2.
                    if (i[Word.txtChallanNumber].C2Str() == string.Empty || i[Word.txtChallanNumber].C2Str() == null) 
			        {
                        res = @"Update BDO_S1_Part2_"+ Globals.Users.AssessmentYear+ @" 
                             set Course_Of_Payment=null, Payment_Section=null,Payment_Section_Value='',Employer_Share=0.0,Employee_Share=0.0,Additional_Gratuity=0.0,Commuted_Value_Pension=0.0,Allowable_Deduction_Retiring_Employee=0.0,Commutation_Of_Pension=0.0,
                                    Unrecouped_Contribution=0.0,Withdrawn=0.0,Actual_Payment_Cost=0.0,Ex_Gratia_Pension=0.0,Final_Payment_Cost=0.0,Dividend=0.0,Monetary=0.0,Benefits_Kind=0.0, Total_Dividend=0.0 
                                    where exists(select * from BDO_S1_Part1_"+ Globals.Users.AssessmentYear + @" as P1
		                    where (P1.Payee_TIN = BDO_S1_Part2_"+ Globals.Users.AssessmentYear +".Payee_TIN)) and Course_Of_Payment is NOT NULL";
			        }
			        else
			        {
				        // With a challan number, the EXISTS test also requires the matching Part1
				        // row to carry @Challan_Number, so a payee whose Part1 rows all have
				        // another challan keeps its values.
				        res = @"Update BDO_S1_Part2_"+ Globals.Users.AssessmentYear+ @" 
                             set Course_Of_Payment=null, Payment_Section=null,Payment_Section_Value='',Employer_Share=0.0,Employee_Share=0.0,Additional_Gratuity=0.0,Commuted_Value_Pension=0.0,Allowable_Deduction_Retiring_Employee=0.0,Commutation_Of_Pension=0.0,
                                    Unrecouped_Contribution=0.0,Withdrawn=0.0,Actual_Payment_Cost=0.0,Ex_Gratia_Pension=0.0,Final_Payment_Cost=0.0,Dividend=0.0,Monetary=0.0,Benefits_Kind=0.0, Total_Dividend=0.0 
                                    where exists(select * from BDO_S1_Part1_"+ Globals.Users.AssessmentYear +@" as P1
		                    where (P1.Payee_TIN = BDO_S1_Part2_"+ Globals.Users.AssessmentYear + @".Payee_TIN) AND P1.Challan_Number = @Challan_Number) and Course_Of_Payment is NOT NULL";
			        }  
          }
                else if (i[Word.txtEngineType].C2Str() == Word.AssessmentCorporationDividend)
                {
                    // This UPDATE has no WHERE clause, so it sets Dividend to 0.0 on every row of
                    // the year's Part2 table.
                    res = @"Update BDO_S1_Part2_"+ Globals.Users.AssessmentYear+ @" 
                             set Dividend=0.0"; 
                }
                else if (i[Word.txtEngineType].C2Str() == Word.AssessmentCorporationDividendDetails)
                {
                    // Uses the same blank-or-given challan split as the assessment reset, but it
                    // clears the dividend and activity columns and has no Course_Of_Payment
                    // condition.
                    if (i[Word.txtChallanNumber].C2Str() == string.Empty || i[Word.txtChallanNumber].C2Str() == null)
                    {
                        res = @"Update BDO_S1_Part2_" + Globals.Users.AssessmentYear + @" 
                             set Dividend=0.0,Dividend_Date='',Syndicate=0.0,Driving_School=0.0,Insurance=0.0,[Warehouse] = 0.0,Indepedure=0.0,Electric=0.0,Theater=0.0,Fair_Of_Production=0.0,
                             Others=0.0 
                                    where exists(select * from BDO_S1_Part1_" + Globals.Users.AssessmentYear + @" as P1
		                    where (P1.Payee_TIN = BDO_S1_Part2_" + Globals.Users.AssessmentYear + ".Payee_TIN))";
                    }
                    else
                    {
                        res = @"Update BDO_S1_Part2_" + Globals.Users.AssessmentYear + @" 
                             set Dividend=0.0,Dividend_Date='',Syndicate=0.0,Driving_School=0.0,Insurance=0.0,[Warehouse] = 0.0,Indepedure=0.0,Electric=0.0,Theater=0.0,Fair_Of_Production=0.0,
                             Others=0.0 
                                    where exists(select * from BDO_S1_Part1_" + Globals.Users.AssessmentYear + @" as P1
		                    where (P1.Payee_TIN = BDO_S1_Part2_" + Globals.Users.AssessmentYear + @".Payee_TIN) AND P1.Challan_Number = @Challan_Number)";
                    }
                }
                else if (i[Word.txtEngineType].C2Str() == "DeleteAllTransaction")
                {
                    // DeleteAllTransaction_View: deductees (DED), or the section's payments of the period, all or imported only
                    i["@CompanyID"] = i["CompanyID"];
                    // The company id here comes from the dictionary's "CompanyID" key, not from
                    // Globals. "nSectionID", "FromDate", "ToDate" and "TransType" must also be
                    // present even for DED, because all of them are read first.
                    i["@SectionID"] = i["nSectionID"];
                    i["@FromDate"] = i["FromDate"];
                    i["@ToDate"] = i["ToDate"];
                    // "DED" deletes every deductee of the company whatever the section or period.
                    // "IMP" deletes only the section's payments in the period that have Imported =
                    // 1. Any other TransType deletes all the section's payments in the period.
                    if (i["TransType"].C2Str() == "DED")
                        res = @"DELETE FROM TblDeductee WHERE CompanyFid = @CompanyID";
                    else
                        res = @"DELETE FROM DeducteePayment WHERE CompanyID = @CompanyID AND SectionID = @SectionID AND PaymentDate BETWEEN @FromDate AND @ToDate" + (i["TransType"].C2Str() == "IMP" ? " AND Imported = 1" : string.Empty);
                }


                return res;
            }
            string IQuery.Create(Dictionary<string, object> i)
            {
                string res = string.Empty;
                return res;
            }

            //Sql Query
            string IQuery.Update(Dictionary<string, object> i)
            {
                string res = string.Empty;

                return res;
            }
        }
    }

    /// <summary>
    /// Query source for the device-registration list; only ToTable and ToValue of PagedQuery
    /// produce text.
    /// </summary>
    sealed class PagedContext:HelperLib.Queries.DBContext, IDBEngine
    {
        public PagedContext() { }

        public override IQuery MsSql
        {
            get
            {
                return new PagedQuery();
            }
        }
        public sealed class PagedQuery: HelperLib.Queries.QueryBase, IQuery
	    { 
            public PagedQuery() { }
           
            string IQuery.ToTable(Dictionary<string, object> i)
            {
                string res = string.Empty;

                if (i[Word.txtEngineType].C2Str() == Word.SendEmailListTable)
                {
                    // Returns every column of every Device_Registration row, with no filter.
                    res = @" SELECT * FROM Device_Registration";
                }
                
                return res;
            }
            string IQuery.ToRecord(Dictionary<string, object> i)
            {
                string res = string.Empty;

                return res;
            }
            string IQuery.ToValue(Dictionary<string, object> i)
            {
                string res = string.Empty;

                if (i[Word.txtEngineType].C2Str() == Word.SendEmailListUpdate)
                {
                    // The fragment starts with AND and extends an existing condition. FBEGIN, FEND
                    // and JOIN come from QueryBase and are placed around the field names. Single
                    // quotes in the search text are doubled so it stays inside the N'%...%'
                    // literal; for example, ab'c becomes ab''c.
                    res = @" AND (" + FBEGIN + @"Registration" + FEND + @"=@Registration" + JOIN + @"DEviceToken=@DEviceToken)" + (i[Word.txtValueFind].IsBlank() ? string.Empty : " OR [Corporation_Name] like N'%" + i[Word.txtValueFind].C2Str().Replace("'", "''") + "%'");
                }
                
                return res;
            }
           
            string IQuery.ToSet(Dictionary<string, object> i)
            {
                string res = string.Empty;


                return res;
            }
           
            string IQuery.Delete(Dictionary<string, object> i)
            {
                string res = string.Empty;

                return res;
            }
            string IQuery.Create(Dictionary<string, object> i)
            {
                string res = string.Empty;

                return res;
            }

            //Sql Query
            string IQuery.Update(Dictionary<string, object> i)
            {
                string res = string.Empty;

                return res;
            }
        }
    }

    /// <summary>
    /// Query source for corporation lookups; BranchQuery's ToTable and Update hold its text.
    /// </summary>
    sealed class BranchContext:HelperLib.Queries.DBContext, IDBEngine
    {
        public BranchContext() { }

        public override IQuery MsSql
        {
            get
            {
                return new BranchQuery();
            }
        }
        public sealed class BranchQuery: HelperLib.Queries.QueryBase, IQuery
	    { 
            public BranchQuery() { }
           
            string IQuery.ToTable(Dictionary<string, object> i)
            {
                string res = string.Empty;

                if (i[Word.txtEngineType].C2Str() == Word.CorporationSelectTable )
		        {
                    // TOP(5) caps the result at five corporation rows.
                    res = @" SELECT TOP(5) Corporation_ID, 
		                                    Corporation_Name,
		                                    Corporation_Tin,
		                                    Corporation_Address,
		                                    Corporation_Office,
		                                    Corporation_Telephone,
		                                    Corporation_Email,
		                                    Corporation_Activity,
		                                    Corporation_City,
	                                        Industry_Type_ID
                               FROM       Company_Corporation ";
                }
                else if (i[Word.txtEngineType].C2Str() == Word.CorporationListTable )
		        {
                    // Returns Name and Corporation_ID for every Company_Corporation row.
                    res = @"SELECT    Name,
                                        Corporation_ID 
                                            FROM Company_Corporation ";
                }

                return res;
            }
            string IQuery.ToRecord(Dictionary<string, object> i)
            {
                string res = string.Empty;

                return res;
            }
            string IQuery.ToValue(Dictionary<string, object> i)
            {
                string res = string.Empty;

                
                
                return res;
            }
           
            string IQuery.Delete(Dictionary<string, object> i)
            {
                string res = string.Empty;

                return res;
            }

            //Sql Query
            string IQuery.Update(Dictionary<string, object> i)
            {
                string res = string.Empty;

                // Despite the method name, these branches return either AND fragments or whole
                // SELECT statements; none of them is an UPDATE.
                if (i[Word.txtEngineType].C2Str() == Word.CorporationSelectUpdate)
                {
                    res = @" AND ([Corporation_ID]= @Corporation_ID)";
                }
                else if (i[Word.txtEngineType].C2Str() == Word.CorporationSelectMessageUpdate || i[Word.txtEngineType].C2Str() == Word.CorporationListMessageUpdate)
                {
                    // Row T=1 is a fixed notice and rows T=2 describe matching corporations, so
                    // ORDER BY t puts the notice first and TOP(5) leaves at most four corporation
                    // lines. UNION also drops duplicate lines. COALESCE turns each null into '' so
                    // that one missing part does not make the whole concatenated text null.
                    res = @" SELECT TOP(5) * FROM (SELECT 1 T,N'" + Word.Corporationinitial + @"' NOTICE 
                                    UNION
                                    SELECT 2 T,N'öàådøé': '+COALESCE(Corporation_Name,'') +' --->' +COALESCE((SELECT [Description] FROM BDO_Industry_Type WHERE ID = Industry_Type_ID),'') +' --->' +COALESCE((SELECT BDO_Industry_Class.Code +'-'+ BDO_Industry_Class.Description FROM BDO_Industry_Class WHERE BDO_Industry_Class.ID = Industry_Class_ID ),'') 
                                        +' --->' + COALESCE([Corporation_Tin],'') 
                                 FROM Company_Corporation
                                WHERE 1=1 AND (Corporation_Tin LIKE   '%'+@Corporation_ID+'%' OR Corporation_Name LIKE '%'+@Corporation_ID+'%' 
                                    OR '-2147483648' = @Corporation_ID 
                                    OR Corporation_ID=Industry_Type_ID)) T
                        ORDER BY t";
                }
                else if (i[Word.txtEngineType].C2Str() == Word.CorporationTinUpdate || i[Word.txtEngineType].C2Str() == Word.CorporationTinListUpdate)
                {
                    // The TIN is compared with the parameter named @Corporation_ID, so callers
                    // pass the TIN under that name.
                    res = @" AND ([Corporation_Tin]= @Corporation_ID)";
                }
                else if (i[Word.txtEngineType].C2Str() == Word.CorporationYearSelectUpdate || i[Word.txtEngineType].C2Str() == Word.CorporationYearListUpdate)
                {
                    res = @" SELECT Corporation_ID, Corporation_Name, Corporation_Tin";
                    res += @" FROM Company_Corporation";
                    res += @" WHERE Corporation_ID=@Corporation_ID";
                    // The [Year] condition is added only when the txtYear text is in
                    // Globals.AppManager.YearList; otherwise every row with that Corporation_ID is
                    // returned, whatever its year.
                    if (Globals.AppManager.YearList.Contains(i[Word.txtYear].C2Str()))
                    {
                        res += @" AND [Year]=@Year";
                    }
                }
                else if (i[Word.txtEngineType].C2Str() == Word.CorporationDeleteCheckUpdate)
                {
                    // Finds other corporations that share the TIN. For example, id 4 with TIN T
                    // matches rows whose TIN is T and whose id is not 4.
                    res = @" AND ([Corporation_ID] <> @Corporation_ID AND [Corporation_Tin] = @Corporation_Tin)";
                }
                else if (i[Word.txtEngineType].C2Str() == Word.CorporationNoticeUpdate)
                {
                    // txtAlias equal to Word.SpanGreen chooses Word.Corporationinitial, and any
                    // other value chooses Word.noCorporation; both rows carry the same text.
                    res = @" SELECT 1 T,N'" + ((i[Word.txtAlias].C2Str()) == Word.SpanGreen ? Word.Corporationinitial : Word.noCorporation) + @"' NOTICE";
                    res += @" FROM Company_Corporation";
                    // The second SELECT has no FROM, so it always yields one T=2 row. The first
                    // yields T=1 only when the id exists, and UNION keeps it to at most one such
                    // row, so the result has one or two rows.
                    res = res + @" WHERE Corporation_ID=@Corporation_ID UNION SELECT 2 T,N'" + ((i[Word.txtAlias].C2Str()) == Word.SpanGreen ? Word.Corporationinitial : Word.noCorporation) + @"' NOTICE";
                }

                return res;
            }
        }
    }

    /// <summary>
    /// Query source for the current company's Company_Addresses row and its flags.
    /// </summary>
    sealed class CompanyContext:HelperLib.Queries.DBContext, IDBEngine
    {
        public CompanyContext() { }

        public override IQuery MsSql
        {
            get
            {
                return new CompanyQuery();
            }
        }
        public sealed class CompanyQuery: HelperLib.Queries.QueryBase, IQuery
	    { 
            public CompanyQuery() { }
           
            string IQuery.ToTable(Dictionary<string, object> i)
            {
                string res = string.Empty;

                if (i[Word.txtEngineType].C2Str() == Word.SendEmailUniqueMessageTable )
		        {
                    // The company id is turned to a number with C2Int and written straight into
                    // the text, so the query reads only the current user's company row.
                    res = @" SELECT * FROM Company_Addresses WHERE ID=" + Globals.Users.CompanyID.C2Int();
                }

                return res;
            }
            string IQuery.ToRecord(Dictionary<string, object> i)
            {
                string res = string.Empty;

                return res;
            }
            string IQuery.ToValue(Dictionary<string, object> i)
            {
                string res = string.Empty;

                
                if (i[Word.txtEngineType].C2Str() == Word.CorporationListUpdate)
                {
                    // One parameter, @Corporation_ID, is tested against both the id column and the
                    // TIN column.
                    res = @" AND (" + FBEGIN + @"[Corporation_ID]" + FEND + @"=@Corporation_ID" + JOIN + @"[Corporation_Tin]=@Corporation_ID)" + (i[Word.txtValueFind].IsBlank() ? string.Empty : " OR [Corporation_Name] like N'%" + i[Word.txtValueFind].C2Str().Replace("'", "''") + "%'");
                }
                
                return res;
            }
           
            string IQuery.ToSet(Dictionary<string, object> i)
            {
                string res = string.Empty;


                return res;
            }
           
            string IQuery.Delete(Dictionary<string, object> i)
            {
                string res = string.Empty;

                if (i[Word.txtEngineType].C2Str() == Word.SendEmailUniqueMessageDelete)
                {
                    // Despite being in Delete, this is an UPDATE. It sets the ten IS flags to
                    // 'False' for the current company and leaves Email, Attn and the amount
                    // columns as they are.
                    res = @" UPDATE Company_Addresses 
                                SET ISSyndicate='False',
	                                ISDrivingSchool='False',
	                                ISInsurance='False',
	                                ISTheater='False',
		                            ISWarehouse='False',
		                            ISElectric='False',
	                                ISIndepedure='False',
	                                ISFair_Of_Production='False',
	                                ISPension_Goes_To_Employer='False',
	                                ISPension_Goes_To_Insurance='False'
                            WHERE id=" + Globals.Users.CompanyID;
                }

                return res;
            }
            string IQuery.Create(Dictionary<string, object> i)
            {
                string res = string.Empty;

                if (i[Word.txtEngineType].C2Str() == Word.SendEmailUniqueMessageCreate)
		        {
                    // The 22 columns and the 22 parameters match by position: Email, Attn, then
                    // ten value-and-flag pairs. Adding or moving a column means changing both
                    // lists at the same place.
                    res = @"INSERT INTO [Company_Addresses]
                                ([Email],
	                                [Attn],
	                                [Syndicate],
	                                [ISSyndicate],
	                                [DrivingSchool],
	                                [ISDrivingSchool],
	                                [Insurance],
	                                [ISInsurance],
	                                [Theater],
	                                [ISTheater],
	                                [Electric],
	                                [ISElectric],
	                                [Warehouse],
	                                [ISWarehouse],
	                                [Indepedure],
	                                [ISIndepedure],
	                                [Fair_Of_Production],
	                                [ISFair_Of_Production],
	                                [Pension_Goes_To_Employer],
	                                [ISPension_Goes_To_Employer],
	                                [Pension_Goes_To_Insurance],
	                                [ISPension_Goes_To_Insurance])
                            VALUES(@Email,
		                            @Attn,
		                            @Syndicate,
		                            @ISSyndicate,
		                            @DrivingSchool,
		                            @ISDrivingSchool,
		                            @Insurance,
		                            @ISInsurance,
		                            @Theater,
		                            @ISTheater,
		                            @Electric,
		                            @ISElectric,
		                            @Warehouse,
		                            @ISWarehouse,
		                            @Indepedure,
		                            @ISIndepedure,
                                    @Fair_Of_Production,
		                            @ISFair_Of_Production,
		                            @Pension_Goes_To_Employer,
		                            @ISPension_Goes_To_Employer,
		                            @Pension_Goes_To_Insurance,
		                            @ISPension_Goes_To_Insurance);";
                }

                return res;
            }

            //Sql Query
            string IQuery.Update(Dictionary<string, object> i)
            {
                string res = string.Empty;

                if (i[Word.txtEngineType].C2Str() == Word.SendEmailUniqueMessageUpdate)
                {
                    // Overwrites all 22 columns from parameters, only on the row whose id is
                    // Globals.Users.CompanyID.
                    res = @" UPDATE Company_Addresses 
                                SET Email=@Email,
		                            Attn=@Attn,
		                            Syndicate=@Syndicate,
		                            ISSyndicate=@ISSyndicate,
		                            DrivingSchool=@DrivingSchool,
		                            ISDrivingSchool=@ISDrivingSchool,
		                            Insurance=@Insurance,
		                            ISInsurance=@ISInsurance,
		                            Theater=@Theater,
		                            ISTheater=@ISTheater,
		                            Electric=@Electric,
		                            ISElectric=@ISElectric,
		                            Warehouse=@Warehouse,
		                            ISWarehouse=@ISWarehouse,
		                            Indepedure=@Indepedure,
		                            ISIndepedure=@ISIndepedure,
		                            Fair_Of_Production=@Fair_Of_Production,
		                            ISFair_Of_Production=@ISFair_Of_Production,
		                            Pension_Goes_To_Employer=@Pension_Goes_To_Employer,
		                            ISPension_Goes_To_Employer=@ISPension_Goes_To_Employer,
		                            Pension_Goes_To_Insurance=@Pension_Goes_To_Insurance,
		                            ISPension_Goes_To_Insurance=@ISPension_Goes_To_Insurance
                            WHERE id=" + Globals.Users.CompanyID;
                }

                return res;
            }
        }
    }

    /// <summary>
    /// Query source for the device-token lookup; only ToValue of PagedLookupQuery produces text.
    /// </summary>
    sealed class PagedLookupContext:HelperLib.Queries.DBContext, IDBEngine
    {
        public PagedLookupContext() { }

        public override IQuery MsSql
        {
            get
            {
                return new PagedLookupQuery();
            }
        }
        public sealed class PagedLookupQuery: HelperLib.Queries.QueryBase, IQuery
	    { 
            public PagedLookupQuery() { }
           
            /// <summary>
            /// ToTable and every method here except ToValue return an empty string for every input.
            /// </summary>
            string IQuery.ToTable(Dictionary<string, object> i)
            {
                string res = string.Empty;


                
                return res;
            }
            string IQuery.ToRecord(Dictionary<string, object> i)
            {
                string res = string.Empty;

                return res;
            }
            string IQuery.ToValue(Dictionary<string, object> i)
            {
                string res = string.Empty;

                if (i[Word.txtEngineType].C2Str() == Word.SendEmailUpdate)
                {
                    // Same shape as the device-registration fragment, with the fields swapped:
                    // DEviceToken is wrapped by FBEGIN and FEND, and Registration follows JOIN. As
                    // SQL's AND binds tighter than OR, a non-blank search term is ORed with the
                    // whole preceding condition.
                    res = @" AND (" + FBEGIN + @"DEviceToken" + FEND + @"=@DEviceToken" + JOIN + @"Registration=@Registration)" + (i[Word.txtValueFind].IsBlank() ? string.Empty : " OR [Corporation_Name] like N'%" + i[Word.txtValueFind].C2Str().Replace("'", "''") + "%'");
                }
                
                return res;
            }
           
            string IQuery.ToSet(Dictionary<string, object> i)
            {
                string res = string.Empty;


                return res;
            }
           
            string IQuery.Delete(Dictionary<string, object> i)
            {
                string res = string.Empty;

                return res;
            }
            string IQuery.Create(Dictionary<string, object> i)
            {
                string res = string.Empty;

                return res;
            }

            //Sql Query
            string IQuery.Update(Dictionary<string, object> i)
            {
                string res = string.Empty;

                return res;
            }
        }
    }

}
