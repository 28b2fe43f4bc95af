/*
 * Derives date strings and lookup data for the TDS layer from shared state in Globals. Quarter and
 * financial-year boundaries are all computed from Globals.Users.AssessmentYear, an integer whose
 * first four digits and next four digits are read as two calendar years, and each resulting date
 * is moved back one year and returned as a yyyy-MM-dd string. GetTableNameArray expands a
 * '$'-separated list of names against Globals.AppManager.YearList, and GetStateCodeList builds a
 * fresh code-to-name map on each call. No state is kept between calls.
 */
using System;
using System.Collections.Generic;

using System.Collections;
// using HelperLib.Developer; (namespace not in the project)
using HelperLib.Data;
using HelperLib.Conversion;

namespace TdsBAL.Utils
    {
    public class TDSUtils
        {
        #region Constructor

        /// <summary>
        /// Every member is static, so an instance carries nothing.
        /// </summary>
        public TDSUtils()
            {
            }
        #endregion

        /// <summary>
        /// Quarters 1 and 2 take the first four digits and quarters 3 and 4 the last four, then
        /// every date is moved back one year. For 20242025 the results are Q1 2023-07-01, Q2
        /// 2023-10-01, Q3 2024-01-01 and Q4 2024-04-01. Any other QuarterID returns an empty
        /// string.
        /// </summary>
        public static string GetStartingDateOfQuarter(string QuarterID)
            {
            // Quarters 3 and 4 need at least eight digits here, or Substring(4, 4) throws
            // ArgumentOutOfRangeException.
            string assessmentYear = Globals.Users.AssessmentYear.ToString();
            string startingDateOfQuarter = string.Empty;

            if (QuarterID == "1")
                {
                DateTime date = ValueConverter.Date(assessmentYear.Substring(0, 4) + "0701");
                DateTime movingDate = date.AddYears(-1);
                startingDateOfQuarter = movingDate.ToString("yyyy-MM-dd");
                    }
            else if (QuarterID == "2")
                {
                DateTime date = ValueConverter.Date(assessmentYear.Substring(0, 4) + "1001");
                DateTime movingDate = date.AddYears(-1);
                startingDateOfQuarter = movingDate.ToString("yyyy-MM-dd");
                }
            else if (QuarterID == "3")
                {
                DateTime date = ValueConverter.Date(assessmentYear.Substring(4, 4) + "0101");
                DateTime movingDate = date.AddYears(-1);
                startingDateOfQuarter = movingDate.ToString("yyyy-MM-dd");
                }
            else if (QuarterID == "4")
                {
                DateTime date = ValueConverter.Date(assessmentYear.Substring(4,4) + "0401");
                startingDateOfQuarter = date.AddYears(-1).ToString("yyyy-MM-dd");
                }
            return startingDateOfQuarter;
            }

        /// <summary>
        /// For 20242025 this returns 2024-2025.
        /// </summary>
        public static string SplitAssessmentYear()
            {
            string splitedAssessmentYear ;
            splitedAssessmentYear = Globals.Users.AssessmentYear.ToString().Substring(0, 4) + "-" + Globals.Users.AssessmentYear.ToString().Substring(4, 4);
            return splitedAssessmentYear;
            }

        /// <summary>
        /// Uses the same year halves and one-year shift as GetStartingDateOfQuarter, with the day
        /// taken from DateTime.DaysInMonth. For 20242025 the results are Q1 2023-09-30, Q2
        /// 2023-12-31, Q3 2024-03-31 and Q4 2024-06-30. Unknown IDs give an empty string.
        /// </summary>
        public static string GetEndingDateOfQuarter(string QuarterID)
            {
            string assessmentYear = Globals.Users.AssessmentYear.ToString();
            string endingDateOfQuarter = string.Empty;
            if (QuarterID == "1")
                {
                // DaysInMonth(year, 6) is 30, so 20242025 yields the string 20240930.
                DateTime date = ValueConverter.Date(assessmentYear.Substring(0, 4) + "09" + System.DateTime.DaysInMonth( ValueConverter.Int(assessmentYear.Substring(0, 4)), 6).ToString());
                DateTime movingDate = date.AddYears(-1);
                endingDateOfQuarter = movingDate.ToString("yyyy-MM-dd");
                }
            else if (QuarterID == "2")
                {
                DateTime date = ValueConverter.Date(assessmentYear.Substring(0, 4) + "12" + System.DateTime.DaysInMonth( ValueConverter.Int(assessmentYear.Substring(0, 4)), 12) .ToString());
                DateTime movingDate = date.AddYears(-1);
                endingDateOfQuarter = movingDate.ToString("yyyy-MM-dd");
                }
            else if (QuarterID == "3")
                {
                // The day count comes from the second year, so March gives 31 and the string is
                // 20250331.
                DateTime date = ValueConverter.Date(assessmentYear.Substring(4, 4) + "03" + System.DateTime.DaysInMonth(  ValueConverter.Int(assessmentYear.Substring(4, 4)) , 3 ).ToString());
                DateTime movingDate = date.AddYears(-1);
                endingDateOfQuarter = movingDate.ToString("yyyy-MM-dd");
                }
            else if (QuarterID == "4")
                {
                // The int day count is joined by string concatenation, giving 20250630 for
                // 20242025.
                DateTime date = ValueConverter.Date(assessmentYear.Substring(4, 4) + "06" + System.DateTime.DaysInMonth( ValueConverter.Int(assessmentYear.Substring(4,4)) , 6));
                endingDateOfQuarter = date.AddYears(-1).ToString("yyyy-MM-dd");
                }
            return endingDateOfQuarter;
            }

        /// <summary>
        /// July 1 of the first year moved back one year, e.g. 2023-07-01 for 20242025, the same
        /// date as the start of quarter 1.
        /// </summary>
        public static string GetStartingDateOfFinancialYear()
            {
            int s=  Globals.Users.AssessmentYear;
            DateTime date = ValueConverter.Date(s.ToString().Substring(0, 4) + "0701");
            return date.AddYears(-1).ToString("yyyy-MM-dd");
            }

        /// <summary>
        /// June 30 of the second year moved back one year, e.g. 2024-06-30 for 20242025, the same
        /// date as the end of quarter 4.
        /// </summary>
        public static string GetEndingDateOfFinancialYear()
            {
            DateTime date = ValueConverter.Date(Globals.Users.AssessmentYear.ToString().Substring(4,4) + "06" + System.DateTime.DaysInMonth(ValueConverter.Int(Globals.Users.AssessmentYear.ToString().Substring(4,4)), 6));
            return date.AddYears(-1).ToString("yyyy-MM-dd");
            }

        /// <summary>
        /// Splits on '$' and keeps segment order. A segment containing &lt;YEAR&gt; is replaced by
        /// one copy per YearList entry in list order, so "A$B_&lt;YEAR&gt;" with years X and Y
        /// gives A, B_X, B_Y. An empty YearList drops templated segments, and doubled '$' leaves
        /// empty strings in the result.
        /// </summary>
        public static string[] GetTableNameArray(string data)
            {
            ArrayList arrayList = new ArrayList();
            string[] array = data.Split('$');
            for (int i = 0; i < array.Length; i++)
                {
                if (array[i].Contains("<YEAR>"))
                    {
                    for (int j = 0; j < Globals.AppManager.YearList.Length; j++)
                        {
                        arrayList.Add(array[i].Replace("<YEAR>", Globals.AppManager.YearList[j]));
                        }
                    }
                else
                    {
                    arrayList.Add(array[i]);
                    }
                }
            // ToArray(typeof(string)) builds a string-typed array, which is what lets the cast to
            // string[] succeed.
            return (string[])arrayList.ToArray(typeof(string));
            }


        /// <summary>
        /// A new dictionary is built on each call, so callers may change it without affecting
        /// others. Keys are strings, so leading zeros matter, and Add throws ArgumentException if a
        /// key repeats.
        /// </summary>
        public static Dictionary<string, object >  GetStateCodeList()
            {
            Dictionary<string, object> scode = new Dictionary<string,object>() ;
            // Only keys 00 and 097 have names without the ".." prefix.
            scode.Add("00", "All India");
            scode.Add("011", "..Jammu and Kashmir");
            scode.Add("012", "..Himachal Pradesh");
            scode.Add("013", "..Punjab");
            scode.Add("014", "..Chandigarh");
            scode.Add("015", "..Uttarakhand");
            scode.Add("016", "..Haryana");
            scode.Add("017", "..Delhi");
            scode.Add("021", "..Rajasthan");
            scode.Add("022", "..Uttar Pradesh");
            scode.Add("023", "..Bihar");
            scode.Add("024", "..Sikkim");
            scode.Add("025", "..Arunachal Pradesh");
            scode.Add("026", "..Nagaland");
            scode.Add("027", "..Manipur");
            scode.Add("028", "..Mizoram");
            scode.Add("029", "..Tripura");
            scode.Add("031", "..Meghalaya");
            scode.Add("032", "..Assam");
            scode.Add("033", "..West Bengal");
            scode.Add("034", "..Jharkhand");
            scode.Add("036", "..Odisha");
            scode.Add("037", "..Chattisgarh");
            scode.Add("038", "..Madhya Pradesh");
            scode.Add("041", "..Gujarat");
            scode.Add("042", "..Daman and Diu");
            scode.Add("044", "..Dadra and Nagar Haveli");
            scode.Add("043", "..Maharashtra");
            scode.Add("051", "..Karnataka");
            scode.Add("052", "..Goa");
            scode.Add("053", "..Lakshadweep");
            scode.Add("055", "..Kerala");
            scode.Add("054", "..Tamil Nadu");
            scode.Add("056", "..Puducherry");
            scode.Add("057", "..Andaman and Nicobar Islands");
            scode.Add("097", "Others (Please specify)");
            return scode;


            }

        }
    }
