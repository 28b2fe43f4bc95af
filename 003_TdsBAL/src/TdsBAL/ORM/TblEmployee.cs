using System;
using System.Collections.Generic;

using HelperLib.Data;
using HelperLib.DAL;

using HelperLib.Extensions;

namespace TdsBAL.ORM
{
    /// <summary>
	/// The class for table `tblEmployee'.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class inherits its behaviors from the <see cref="HelperLib.ORM.BaseORM"/> class.
	/// </para>
	/// </remarks>
	public sealed class TblEmployee : HelperLib.ORM.BaseORM
	{

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Constructs a new object under the default data tier. If you would rather
		/// supply a specific connection or data tier, use the next contructor instead.
		/// </para>
		/// </remarks>
		public TblEmployee()
			:
            base()
		{
            Initialize();
        }

		/// <summary>
		/// Constructs a new object under the specified data tier.
		/// </summary>
		/// <param name="dtr">Data tier.</param>
		/// <remarks>
		/// <para>
		/// To use the default data tier, you should use the default contructor instead.
		/// This one is particularly useful if you would like to specify a specific
		/// data tier to support testing.
		/// </para>
		/// </remarks>
		public TblEmployee( IDataTier dtr )
			:
            base(dtr)
		{
            Initialize();
        }

        public void Initialize()
        {
            // Initialize collections
            base.Store = new Dictionary<string, ColumnInfo>(StringComparer.OrdinalIgnoreCase);

            base.Meta = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            {
                base.Meta["ServerType"] = "HelperLib.DataHelpers.SqlHelper.SqlDataTier";
                base.Meta[StringLookup.dk(2044127852)] = "EmployeePid";
                base.Meta[StringLookup.dk(2044127835)] = true;
            }
		}


        #region "Properties and Fields"
        #region "Read-write fields"
        #region "CompanyFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>CompanyFid</c> column.
		/// </summary>
		/// <value>The <c>CompanyFid</c> column value.</value>
		public int CompanyFid
        {
            get
            {
                ColumnInfo info = Store.Get("CompanyFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["CompanyFid"].Value = value;
                Store["CompanyFid"].ValueSet = true;
            }
        }
        #endregion


        #region "EmployeePid (pk)"
        
        /// <summary>
		/// Gets or sets the value of the <c>EmployeePid</c> column.
		/// </summary>
		/// <value>The <c>EmployeePid</c> column value.</value>
		public int EmployeePid
        {
            get
            {
                ColumnInfo info = Store.Get("EmployeePid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["EmployeePid"].Value = value;
                Store["EmployeePid"].ValueSet = true;
            }
        }
        #endregion


        #region "Employeecode"
        
        /// <summary>
		/// Gets or sets the value of the <c>Employeecode</c> column.
		/// </summary>
		/// <value>The <c>Employeecode</c> column value.</value>
		public string Employeecode
        {
            get
            {
                ColumnInfo info = Store.Get("Employeecode");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Employeecode"].Value = value;
                Store["Employeecode"].ValueSet = true;
            }
        }
        #endregion


        #region "EmployeecodeTemp"
        
        /// <summary>
		/// Gets or sets the value of the <c>EmployeecodeTemp</c> column.
		/// </summary>
		/// <value>The <c>EmployeecodeTemp</c> column value.</value>
		public string EmployeecodeTemp
        {
            get
            {
                ColumnInfo info = Store.Get("EmployeecodeTemp");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["EmployeecodeTemp"].Value = value;
                Store["EmployeecodeTemp"].ValueSet = true;
            }
        }
        #endregion


        #region "Title"
        
        /// <summary>
		/// Gets or sets the value of the <c>Title</c> column.
		/// </summary>
		/// <value>The <c>Title</c> column value.</value>
		public string Title
        {
            get
            {
                ColumnInfo info = Store.Get("Title");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Title"].Value = value;
                Store["Title"].ValueSet = true;
            }
        }
        #endregion


        #region "Fname"
        
        /// <summary>
		/// Gets or sets the value of the <c>Fname</c> column.
		/// </summary>
		/// <value>The <c>Fname</c> column value.</value>
		public string Fname
        {
            get
            {
                ColumnInfo info = Store.Get("Fname");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Fname"].Value = value;
                Store["Fname"].ValueSet = true;
            }
        }
        #endregion


        #region "Mname"
        
        /// <summary>
		/// Gets or sets the value of the <c>Mname</c> column.
		/// </summary>
		/// <value>The <c>Mname</c> column value.</value>
		public string Mname
        {
            get
            {
                ColumnInfo info = Store.Get("Mname");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Mname"].Value = value;
                Store["Mname"].ValueSet = true;
            }
        }
        #endregion


        #region "Lname"
        
        /// <summary>
		/// Gets or sets the value of the <c>Lname</c> column.
		/// </summary>
		/// <value>The <c>Lname</c> column value.</value>
		public string Lname
        {
            get
            {
                ColumnInfo info = Store.Get("Lname");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Lname"].Value = value;
                Store["Lname"].ValueSet = true;
            }
        }
        #endregion


        #region "Fathersname"
        
        /// <summary>
		/// Gets or sets the value of the <c>Fathersname</c> column.
		/// </summary>
		/// <value>The <c>Fathersname</c> column value.</value>
		public string Fathersname
        {
            get
            {
                ColumnInfo info = Store.Get("Fathersname");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Fathersname"].Value = value;
                Store["Fathersname"].ValueSet = true;
            }
        }
        #endregion


        #region "Husbandname"
        
        /// <summary>
		/// Gets or sets the value of the <c>Husbandname</c> column.
		/// </summary>
		/// <value>The <c>Husbandname</c> column value.</value>
		public string Husbandname
        {
            get
            {
                ColumnInfo info = Store.Get("Husbandname");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Husbandname"].Value = value;
                Store["Husbandname"].ValueSet = true;
            }
        }
        #endregion


        #region "Gender"
        
        /// <summary>
		/// Gets or sets the value of the <c>Gender</c> column.
		/// </summary>
		/// <value>The <c>Gender</c> column value.</value>
		public string Gender
        {
            get
            {
                ColumnInfo info = Store.Get("Gender");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Gender"].Value = value;
                Store["Gender"].ValueSet = true;
            }
        }
        #endregion


        #region "Dateofbirth"
        
        /// <summary>
		/// Gets or sets the value of the <c>Dateofbirth</c> column.
		/// </summary>
		/// <value>The <c>Dateofbirth</c> column value.</value>
		public object Dateofbirth
        {
            get
            {
                ColumnInfo info = Store.Get("Dateofbirth");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Dateofbirth"].Value = value;
                Store["Dateofbirth"].ValueSet = true;
            }
        }
        #endregion


        #region "Dateofjoining"
        
        /// <summary>
		/// Gets or sets the value of the <c>Dateofjoining</c> column.
		/// </summary>
		/// <value>The <c>Dateofjoining</c> column value.</value>
		public object Dateofjoining
        {
            get
            {
                ColumnInfo info = Store.Get("Dateofjoining");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Dateofjoining"].Value = value;
                Store["Dateofjoining"].ValueSet = true;
            }
        }
        #endregion


        #region "Dateofprobation"
        
        /// <summary>
		/// Gets or sets the value of the <c>Dateofprobation</c> column.
		/// </summary>
		/// <value>The <c>Dateofprobation</c> column value.</value>
		public object Dateofprobation
        {
            get
            {
                ColumnInfo info = Store.Get("Dateofprobation");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Dateofprobation"].Value = value;
                Store["Dateofprobation"].ValueSet = true;
            }
        }
        #endregion


        #region "Dateofconfirmation"
        
        /// <summary>
		/// Gets or sets the value of the <c>Dateofconfirmation</c> column.
		/// </summary>
		/// <value>The <c>Dateofconfirmation</c> column value.</value>
		public object Dateofconfirmation
        {
            get
            {
                ColumnInfo info = Store.Get("Dateofconfirmation");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Dateofconfirmation"].Value = value;
                Store["Dateofconfirmation"].ValueSet = true;
            }
        }
        #endregion


        #region "Scheduleddateofexit"
        
        /// <summary>
		/// Gets or sets the value of the <c>Scheduleddateofexit</c> column.
		/// </summary>
		/// <value>The <c>Scheduleddateofexit</c> column value.</value>
		public object Scheduleddateofexit
        {
            get
            {
                ColumnInfo info = Store.Get("Scheduleddateofexit");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Scheduleddateofexit"].Value = value;
                Store["Scheduleddateofexit"].ValueSet = true;
            }
        }
        #endregion


        #region "Dateofexitintimation"
        
        /// <summary>
		/// Gets or sets the value of the <c>Dateofexitintimation</c> column.
		/// </summary>
		/// <value>The <c>Dateofexitintimation</c> column value.</value>
		public object Dateofexitintimation
        {
            get
            {
                ColumnInfo info = Store.Get("Dateofexitintimation");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Dateofexitintimation"].Value = value;
                Store["Dateofexitintimation"].ValueSet = true;
            }
        }
        #endregion


        #region "Dateofexit"
        
        /// <summary>
		/// Gets or sets the value of the <c>Dateofexit</c> column.
		/// </summary>
		/// <value>The <c>Dateofexit</c> column value.</value>
		public object Dateofexit
        {
            get
            {
                ColumnInfo info = Store.Get("Dateofexit");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Dateofexit"].Value = value;
                Store["Dateofexit"].ValueSet = true;
            }
        }
        #endregion


        #region "Noticeperiod"
        
        /// <summary>
		/// Gets or sets the value of the <c>Noticeperiod</c> column.
		/// </summary>
		/// <value>The <c>Noticeperiod</c> column value.</value>
		public int Noticeperiod
        {
            get
            {
                ColumnInfo info = Store.Get("Noticeperiod");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["Noticeperiod"].Value = value;
                Store["Noticeperiod"].ValueSet = true;
            }
        }
        #endregion


        #region "Shortnoticedays"
        
        /// <summary>
		/// Gets or sets the value of the <c>Shortnoticedays</c> column.
		/// </summary>
		/// <value>The <c>Shortnoticedays</c> column value.</value>
		public int Shortnoticedays
        {
            get
            {
                ColumnInfo info = Store.Get("Shortnoticedays");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["Shortnoticedays"].Value = value;
                Store["Shortnoticedays"].ValueSet = true;
            }
        }
        #endregion


        #region "Reasonforexit"
        
        /// <summary>
		/// Gets or sets the value of the <c>Reasonforexit</c> column.
		/// </summary>
		/// <value>The <c>Reasonforexit</c> column value.</value>
		public string Reasonforexit
        {
            get
            {
                ColumnInfo info = Store.Get("Reasonforexit");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Reasonforexit"].Value = value;
                Store["Reasonforexit"].ValueSet = true;
            }
        }
        #endregion


        #region "TypeofexitFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>TypeofexitFid</c> column.
		/// </summary>
		/// <value>The <c>TypeofexitFid</c> column value.</value>
		public string TypeofexitFid
        {
            get
            {
                ColumnInfo info = Store.Get("TypeofexitFid");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["TypeofexitFid"].Value = value;
                Store["TypeofexitFid"].ValueSet = true;
            }
        }
        #endregion


        #region "Pfapplicable"
        
        /// <summary>
		/// Gets or sets the value of the <c>Pfapplicable</c> column.
		/// </summary>
		/// <value>The <c>Pfapplicable</c> column value.</value>
		public bool Pfapplicable
        {
            get
            {
                ColumnInfo info = Store.Get("Pfapplicable");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Pfapplicable"].Value = value;
                Store["Pfapplicable"].ValueSet = true;
            }
        }
        #endregion


        #region "Pensionapplicable"
        
        /// <summary>
		/// Gets or sets the value of the <c>Pensionapplicable</c> column.
		/// </summary>
		/// <value>The <c>Pensionapplicable</c> column value.</value>
		public bool Pensionapplicable
        {
            get
            {
                ColumnInfo info = Store.Get("Pensionapplicable");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Pensionapplicable"].Value = value;
                Store["Pensionapplicable"].ValueSet = true;
            }
        }
        #endregion


        #region "Esiapplicable"
        
        /// <summary>
		/// Gets or sets the value of the <c>Esiapplicable</c> column.
		/// </summary>
		/// <value>The <c>Esiapplicable</c> column value.</value>
		public bool Esiapplicable
        {
            get
            {
                ColumnInfo info = Store.Get("Esiapplicable");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Esiapplicable"].Value = value;
                Store["Esiapplicable"].ValueSet = true;
            }
        }
        #endregion


        #region "Ptaxapplicable"
        
        /// <summary>
		/// Gets or sets the value of the <c>Ptaxapplicable</c> column.
		/// </summary>
		/// <value>The <c>Ptaxapplicable</c> column value.</value>
		public bool Ptaxapplicable
        {
            get
            {
                ColumnInfo info = Store.Get("Ptaxapplicable");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Ptaxapplicable"].Value = value;
                Store["Ptaxapplicable"].ValueSet = true;
            }
        }
        #endregion


        #region "Lwfapplicable"
        
        /// <summary>
		/// Gets or sets the value of the <c>Lwfapplicable</c> column.
		/// </summary>
		/// <value>The <c>Lwfapplicable</c> column value.</value>
		public bool Lwfapplicable
        {
            get
            {
                ColumnInfo info = Store.Get("Lwfapplicable");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Lwfapplicable"].Value = value;
                Store["Lwfapplicable"].ValueSet = true;
            }
        }
        #endregion


        #region "Pfno"
        
        /// <summary>
		/// Gets or sets the value of the <c>Pfno</c> column.
		/// </summary>
		/// <value>The <c>Pfno</c> column value.</value>
		public string Pfno
        {
            get
            {
                ColumnInfo info = Store.Get("Pfno");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Pfno"].Value = value;
                Store["Pfno"].ValueSet = true;
            }
        }
        #endregion


        #region "Ssn"
        
        /// <summary>
		/// Gets or sets the value of the <c>Ssn</c> column.
		/// </summary>
		/// <value>The <c>Ssn</c> column value.</value>
		public string Ssn
        {
            get
            {
                ColumnInfo info = Store.Get("Ssn");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Ssn"].Value = value;
                Store["Ssn"].ValueSet = true;
            }
        }
        #endregion


        #region "Esino"
        
        /// <summary>
		/// Gets or sets the value of the <c>Esino</c> column.
		/// </summary>
		/// <value>The <c>Esino</c> column value.</value>
		public string Esino
        {
            get
            {
                ColumnInfo info = Store.Get("Esino");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Esino"].Value = value;
                Store["Esino"].ValueSet = true;
            }
        }
        #endregion


        #region "Pan"
        
        /// <summary>
		/// Gets or sets the value of the <c>Pan</c> column.
		/// </summary>
		/// <value>The <c>Pan</c> column value.</value>
		public string Pan
        {
            get
            {
                ColumnInfo info = Store.Get("Pan");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Pan"].Value = value;
                Store["Pan"].ValueSet = true;
            }
        }
        #endregion


        #region "Swapcardno"
        
        /// <summary>
		/// Gets or sets the value of the <c>Swapcardno</c> column.
		/// </summary>
		/// <value>The <c>Swapcardno</c> column value.</value>
		public string Swapcardno
        {
            get
            {
                ColumnInfo info = Store.Get("Swapcardno");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Swapcardno"].Value = value;
                Store["Swapcardno"].ValueSet = true;
            }
        }
        #endregion


        #region "Ticketno"
        
        /// <summary>
		/// Gets or sets the value of the <c>Ticketno</c> column.
		/// </summary>
		/// <value>The <c>Ticketno</c> column value.</value>
		public string Ticketno
        {
            get
            {
                ColumnInfo info = Store.Get("Ticketno");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Ticketno"].Value = value;
                Store["Ticketno"].ValueSet = true;
            }
        }
        #endregion


        #region "Exportcode"
        
        /// <summary>
		/// Gets or sets the value of the <c>Exportcode</c> column.
		/// </summary>
		/// <value>The <c>Exportcode</c> column value.</value>
		public string Exportcode
        {
            get
            {
                ColumnInfo info = Store.Get("Exportcode");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Exportcode"].Value = value;
                Store["Exportcode"].ValueSet = true;
            }
        }
        #endregion


        #region "Contractemp"
        
        /// <summary>
		/// Gets or sets the value of the <c>Contractemp</c> column.
		/// </summary>
		/// <value>The <c>Contractemp</c> column value.</value>
		public bool Contractemp
        {
            get
            {
                ColumnInfo info = Store.Get("Contractemp");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Contractemp"].Value = value;
                Store["Contractemp"].ValueSet = true;
            }
        }
        #endregion


        #region "BranchFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>BranchFid</c> column.
		/// </summary>
		/// <value>The <c>BranchFid</c> column value.</value>
		public int BranchFid
        {
            get
            {
                ColumnInfo info = Store.Get("BranchFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["BranchFid"].Value = value;
                Store["BranchFid"].ValueSet = true;
            }
        }
        #endregion


        #region "DepartmentFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>DepartmentFid</c> column.
		/// </summary>
		/// <value>The <c>DepartmentFid</c> column value.</value>
		public int DepartmentFid
        {
            get
            {
                ColumnInfo info = Store.Get("DepartmentFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["DepartmentFid"].Value = value;
                Store["DepartmentFid"].ValueSet = true;
            }
        }
        #endregion


        #region "GradeFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>GradeFid</c> column.
		/// </summary>
		/// <value>The <c>GradeFid</c> column value.</value>
		public int GradeFid
        {
            get
            {
                ColumnInfo info = Store.Get("GradeFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["GradeFid"].Value = value;
                Store["GradeFid"].ValueSet = true;
            }
        }
        #endregion


        #region "DesignationFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>DesignationFid</c> column.
		/// </summary>
		/// <value>The <c>DesignationFid</c> column value.</value>
		public int DesignationFid
        {
            get
            {
                ColumnInfo info = Store.Get("DesignationFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["DesignationFid"].Value = value;
                Store["DesignationFid"].ValueSet = true;
            }
        }
        #endregion


        #region "UnitFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>UnitFid</c> column.
		/// </summary>
		/// <value>The <c>UnitFid</c> column value.</value>
		public int UnitFid
        {
            get
            {
                ColumnInfo info = Store.Get("UnitFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["UnitFid"].Value = value;
                Store["UnitFid"].ValueSet = true;
            }
        }
        #endregion


        #region "DivisionFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>DivisionFid</c> column.
		/// </summary>
		/// <value>The <c>DivisionFid</c> column value.</value>
		public int DivisionFid
        {
            get
            {
                ColumnInfo info = Store.Get("DivisionFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["DivisionFid"].Value = value;
                Store["DivisionFid"].ValueSet = true;
            }
        }
        #endregion


        #region "ProjectFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>ProjectFid</c> column.
		/// </summary>
		/// <value>The <c>ProjectFid</c> column value.</value>
		public int ProjectFid
        {
            get
            {
                ColumnInfo info = Store.Get("ProjectFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["ProjectFid"].Value = value;
                Store["ProjectFid"].ValueSet = true;
            }
        }
        #endregion


        #region "EmployeecategoryFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>EmployeecategoryFid</c> column.
		/// </summary>
		/// <value>The <c>EmployeecategoryFid</c> column value.</value>
		public int EmployeecategoryFid
        {
            get
            {
                ColumnInfo info = Store.Get("EmployeecategoryFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["EmployeecategoryFid"].Value = value;
                Store["EmployeecategoryFid"].ValueSet = true;
            }
        }
        #endregion


        #region "CostcategoryFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>CostcategoryFid</c> column.
		/// </summary>
		/// <value>The <c>CostcategoryFid</c> column value.</value>
		public int CostcategoryFid
        {
            get
            {
                ColumnInfo info = Store.Get("CostcategoryFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["CostcategoryFid"].Value = value;
                Store["CostcategoryFid"].ValueSet = true;
            }
        }
        #endregion


        #region "CurrencyFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>CurrencyFid</c> column.
		/// </summary>
		/// <value>The <c>CurrencyFid</c> column value.</value>
		public int CurrencyFid
        {
            get
            {
                ColumnInfo info = Store.Get("CurrencyFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["CurrencyFid"].Value = value;
                Store["CurrencyFid"].ValueSet = true;
            }
        }
        #endregion


        #region "CtFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>CtFid</c> column.
		/// </summary>
		/// <value>The <c>CtFid</c> column value.</value>
		public int CtFid
        {
            get
            {
                ColumnInfo info = Store.Get("CtFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["CtFid"].Value = value;
                Store["CtFid"].ValueSet = true;
            }
        }
        #endregion


        #region "AttendanceyeardefinitionFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>AttendanceyeardefinitionFid</c> column.
		/// </summary>
		/// <value>The <c>AttendanceyeardefinitionFid</c> column value.</value>
		public int AttendanceyeardefinitionFid
        {
            get
            {
                ColumnInfo info = Store.Get("AttendanceyeardefinitionFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["AttendanceyeardefinitionFid"].Value = value;
                Store["AttendanceyeardefinitionFid"].ValueSet = true;
            }
        }
        #endregion


        #region "Freeze"
        
        /// <summary>
		/// Gets or sets the value of the <c>Freeze</c> column.
		/// </summary>
		/// <value>The <c>Freeze</c> column value.</value>
		public bool Freeze
        {
            get
            {
                ColumnInfo info = Store.Get("Freeze");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Freeze"].Value = value;
                Store["Freeze"].ValueSet = true;
            }
        }
        #endregion


        #region "Freezedate"
        
        /// <summary>
		/// Gets or sets the value of the <c>Freezedate</c> column.
		/// </summary>
		/// <value>The <c>Freezedate</c> column value.</value>
		public object Freezedate
        {
            get
            {
                ColumnInfo info = Store.Get("Freezedate");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Freezedate"].Value = value;
                Store["Freezedate"].ValueSet = true;
            }
        }
        #endregion


        #region "Freezereason"
        
        /// <summary>
		/// Gets or sets the value of the <c>Freezereason</c> column.
		/// </summary>
		/// <value>The <c>Freezereason</c> column value.</value>
		public string Freezereason
        {
            get
            {
                ColumnInfo info = Store.Get("Freezereason");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Freezereason"].Value = value;
                Store["Freezereason"].ValueSet = true;
            }
        }
        #endregion


        #region "Employeenonactive"
        
        /// <summary>
		/// Gets or sets the value of the <c>Employeenonactive</c> column.
		/// </summary>
		/// <value>The <c>Employeenonactive</c> column value.</value>
		public bool Employeenonactive
        {
            get
            {
                ColumnInfo info = Store.Get("Employeenonactive");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Employeenonactive"].Value = value;
                Store["Employeenonactive"].ValueSet = true;
            }
        }
        #endregion


        #region "Enableemployeeautoincrement"
        
        /// <summary>
		/// Gets or sets the value of the <c>Enableemployeeautoincrement</c> column.
		/// </summary>
		/// <value>The <c>Enableemployeeautoincrement</c> column value.</value>
		public bool Enableemployeeautoincrement
        {
            get
            {
                ColumnInfo info = Store.Get("Enableemployeeautoincrement");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Enableemployeeautoincrement"].Value = value;
                Store["Enableemployeeautoincrement"].ValueSet = true;
            }
        }
        #endregion


        #region "Employeeautoincrementdate"
        
        /// <summary>
		/// Gets or sets the value of the <c>Employeeautoincrementdate</c> column.
		/// </summary>
		/// <value>The <c>Employeeautoincrementdate</c> column value.</value>
		public object Employeeautoincrementdate
        {
            get
            {
                ColumnInfo info = Store.Get("Employeeautoincrementdate");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Employeeautoincrementdate"].Value = value;
                Store["Employeeautoincrementdate"].ValueSet = true;
            }
        }
        #endregion


        #region "Weeklyoffoverride"
        
        /// <summary>
		/// Gets or sets the value of the <c>Weeklyoffoverride</c> column.
		/// </summary>
		/// <value>The <c>Weeklyoffoverride</c> column value.</value>
		public bool Weeklyoffoverride
        {
            get
            {
                ColumnInfo info = Store.Get("Weeklyoffoverride");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Weeklyoffoverride"].Value = value;
                Store["Weeklyoffoverride"].ValueSet = true;
            }
        }
        #endregion


        #region "WeeklyoffSun"
        
        /// <summary>
		/// Gets or sets the value of the <c>WeeklyoffSun</c> column.
		/// </summary>
		/// <value>The <c>WeeklyoffSun</c> column value.</value>
		public bool WeeklyoffSun
        {
            get
            {
                ColumnInfo info = Store.Get("WeeklyoffSun");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["WeeklyoffSun"].Value = value;
                Store["WeeklyoffSun"].ValueSet = true;
            }
        }
        #endregion


        #region "WeeklyoffMon"
        
        /// <summary>
		/// Gets or sets the value of the <c>WeeklyoffMon</c> column.
		/// </summary>
		/// <value>The <c>WeeklyoffMon</c> column value.</value>
		public bool WeeklyoffMon
        {
            get
            {
                ColumnInfo info = Store.Get("WeeklyoffMon");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["WeeklyoffMon"].Value = value;
                Store["WeeklyoffMon"].ValueSet = true;
            }
        }
        #endregion


        #region "WeeklyoffTue"
        
        /// <summary>
		/// Gets or sets the value of the <c>WeeklyoffTue</c> column.
		/// </summary>
		/// <value>The <c>WeeklyoffTue</c> column value.</value>
		public bool WeeklyoffTue
        {
            get
            {
                ColumnInfo info = Store.Get("WeeklyoffTue");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["WeeklyoffTue"].Value = value;
                Store["WeeklyoffTue"].ValueSet = true;
            }
        }
        #endregion


        #region "WeeklyoffWed"
        
        /// <summary>
		/// Gets or sets the value of the <c>WeeklyoffWed</c> column.
		/// </summary>
		/// <value>The <c>WeeklyoffWed</c> column value.</value>
		public bool WeeklyoffWed
        {
            get
            {
                ColumnInfo info = Store.Get("WeeklyoffWed");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["WeeklyoffWed"].Value = value;
                Store["WeeklyoffWed"].ValueSet = true;
            }
        }
        #endregion


        #region "WeeklyoffThu"
        
        /// <summary>
		/// Gets or sets the value of the <c>WeeklyoffThu</c> column.
		/// </summary>
		/// <value>The <c>WeeklyoffThu</c> column value.</value>
		public bool WeeklyoffThu
        {
            get
            {
                ColumnInfo info = Store.Get("WeeklyoffThu");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["WeeklyoffThu"].Value = value;
                Store["WeeklyoffThu"].ValueSet = true;
            }
        }
        #endregion


        #region "WeeklyoffFri"
        
        /// <summary>
		/// Gets or sets the value of the <c>WeeklyoffFri</c> column.
		/// </summary>
		/// <value>The <c>WeeklyoffFri</c> column value.</value>
		public bool WeeklyoffFri
        {
            get
            {
                ColumnInfo info = Store.Get("WeeklyoffFri");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["WeeklyoffFri"].Value = value;
                Store["WeeklyoffFri"].ValueSet = true;
            }
        }
        #endregion


        #region "WeeklyoffSat"
        
        /// <summary>
		/// Gets or sets the value of the <c>WeeklyoffSat</c> column.
		/// </summary>
		/// <value>The <c>WeeklyoffSat</c> column value.</value>
		public bool WeeklyoffSat
        {
            get
            {
                ColumnInfo info = Store.Get("WeeklyoffSat");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["WeeklyoffSat"].Value = value;
                Store["WeeklyoffSat"].ValueSet = true;
            }
        }
        #endregion


        #region "EmployeePayrollCalcbaseOverride"
        
        /// <summary>
		/// Gets or sets the value of the <c>EmployeePayrollCalcbaseOverride</c> column.
		/// </summary>
		/// <value>The <c>EmployeePayrollCalcbaseOverride</c> column value.</value>
		public bool EmployeePayrollCalcbaseOverride
        {
            get
            {
                ColumnInfo info = Store.Get("EmployeePayrollCalcbaseOverride");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["EmployeePayrollCalcbaseOverride"].Value = value;
                Store["EmployeePayrollCalcbaseOverride"].ValueSet = true;
            }
        }
        #endregion


        #region "EmployeePayrollCalcbaseFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>EmployeePayrollCalcbaseFid</c> column.
		/// </summary>
		/// <value>The <c>EmployeePayrollCalcbaseFid</c> column value.</value>
		public string EmployeePayrollCalcbaseFid
        {
            get
            {
                ColumnInfo info = Store.Get("EmployeePayrollCalcbaseFid");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["EmployeePayrollCalcbaseFid"].Value = value;
                Store["EmployeePayrollCalcbaseFid"].ValueSet = true;
            }
        }
        #endregion


        #region "EmployeeeGradeotRateOverride"
        
        /// <summary>
		/// Gets or sets the value of the <c>EmployeeeGradeotRateOverride</c> column.
		/// </summary>
		/// <value>The <c>EmployeeeGradeotRateOverride</c> column value.</value>
		public bool EmployeeeGradeotRateOverride
        {
            get
            {
                ColumnInfo info = Store.Get("EmployeeeGradeotRateOverride");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["EmployeeeGradeotRateOverride"].Value = value;
                Store["EmployeeeGradeotRateOverride"].ValueSet = true;
            }
        }
        #endregion


        #region "EmployeeotRatePerHour"
        
        /// <summary>
		/// Gets or sets the value of the <c>EmployeeotRatePerHour</c> column.
		/// </summary>
		/// <value>The <c>EmployeeotRatePerHour</c> column value.</value>
		public double EmployeeotRatePerHour
        {
            get
            {
                ColumnInfo info = Store.Get("EmployeeotRatePerHour");
                return ((info == null) || (info.Value == null)) ? double.MinValue : (double)info.Value;
            }
            set
            {
                Store["EmployeeotRatePerHour"].Value = value;
                Store["EmployeeotRatePerHour"].ValueSet = true;
            }
        }
        #endregion


        #region "Flat"
        
        /// <summary>
		/// Gets or sets the value of the <c>Flat</c> column.
		/// </summary>
		/// <value>The <c>Flat</c> column value.</value>
		public string Flat
        {
            get
            {
                ColumnInfo info = Store.Get("Flat");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Flat"].Value = value;
                Store["Flat"].ValueSet = true;
            }
        }
        #endregion


        #region "Premise"
        
        /// <summary>
		/// Gets or sets the value of the <c>Premise</c> column.
		/// </summary>
		/// <value>The <c>Premise</c> column value.</value>
		public string Premise
        {
            get
            {
                ColumnInfo info = Store.Get("Premise");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Premise"].Value = value;
                Store["Premise"].ValueSet = true;
            }
        }
        #endregion


        #region "Road"
        
        /// <summary>
		/// Gets or sets the value of the <c>Road</c> column.
		/// </summary>
		/// <value>The <c>Road</c> column value.</value>
		public string Road
        {
            get
            {
                ColumnInfo info = Store.Get("Road");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Road"].Value = value;
                Store["Road"].ValueSet = true;
            }
        }
        #endregion


        #region "Area"
        
        /// <summary>
		/// Gets or sets the value of the <c>Area</c> column.
		/// </summary>
		/// <value>The <c>Area</c> column value.</value>
		public string Area
        {
            get
            {
                ColumnInfo info = Store.Get("Area");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Area"].Value = value;
                Store["Area"].ValueSet = true;
            }
        }
        #endregion


        #region "Town"
        
        /// <summary>
		/// Gets or sets the value of the <c>Town</c> column.
		/// </summary>
		/// <value>The <c>Town</c> column value.</value>
		public string Town
        {
            get
            {
                ColumnInfo info = Store.Get("Town");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Town"].Value = value;
                Store["Town"].ValueSet = true;
            }
        }
        #endregion


        #region "Pincode"
        
        /// <summary>
		/// Gets or sets the value of the <c>Pincode</c> column.
		/// </summary>
		/// <value>The <c>Pincode</c> column value.</value>
		public string Pincode
        {
            get
            {
                ColumnInfo info = Store.Get("Pincode");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Pincode"].Value = value;
                Store["Pincode"].ValueSet = true;
            }
        }
        #endregion


        #region "State"
        
        /// <summary>
		/// Gets or sets the value of the <c>State</c> column.
		/// </summary>
		/// <value>The <c>State</c> column value.</value>
		public string State
        {
            get
            {
                ColumnInfo info = Store.Get("State");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["State"].Value = value;
                Store["State"].ValueSet = true;
            }
        }
        #endregion


        #region "Country"
        
        /// <summary>
		/// Gets or sets the value of the <c>Country</c> column.
		/// </summary>
		/// <value>The <c>Country</c> column value.</value>
		public string Country
        {
            get
            {
                ColumnInfo info = Store.Get("Country");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Country"].Value = value;
                Store["Country"].ValueSet = true;
            }
        }
        #endregion


        #region "Pflat"
        
        /// <summary>
		/// Gets or sets the value of the <c>Pflat</c> column.
		/// </summary>
		/// <value>The <c>Pflat</c> column value.</value>
		public string Pflat
        {
            get
            {
                ColumnInfo info = Store.Get("Pflat");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Pflat"].Value = value;
                Store["Pflat"].ValueSet = true;
            }
        }
        #endregion


        #region "Ppremise"
        
        /// <summary>
		/// Gets or sets the value of the <c>Ppremise</c> column.
		/// </summary>
		/// <value>The <c>Ppremise</c> column value.</value>
		public string Ppremise
        {
            get
            {
                ColumnInfo info = Store.Get("Ppremise");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Ppremise"].Value = value;
                Store["Ppremise"].ValueSet = true;
            }
        }
        #endregion


        #region "Proad"
        
        /// <summary>
		/// Gets or sets the value of the <c>Proad</c> column.
		/// </summary>
		/// <value>The <c>Proad</c> column value.</value>
		public string Proad
        {
            get
            {
                ColumnInfo info = Store.Get("Proad");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Proad"].Value = value;
                Store["Proad"].ValueSet = true;
            }
        }
        #endregion


        #region "Parea"
        
        /// <summary>
		/// Gets or sets the value of the <c>Parea</c> column.
		/// </summary>
		/// <value>The <c>Parea</c> column value.</value>
		public string Parea
        {
            get
            {
                ColumnInfo info = Store.Get("Parea");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Parea"].Value = value;
                Store["Parea"].ValueSet = true;
            }
        }
        #endregion


        #region "Ptown"
        
        /// <summary>
		/// Gets or sets the value of the <c>Ptown</c> column.
		/// </summary>
		/// <value>The <c>Ptown</c> column value.</value>
		public string Ptown
        {
            get
            {
                ColumnInfo info = Store.Get("Ptown");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Ptown"].Value = value;
                Store["Ptown"].ValueSet = true;
            }
        }
        #endregion


        #region "Ppincode"
        
        /// <summary>
		/// Gets or sets the value of the <c>Ppincode</c> column.
		/// </summary>
		/// <value>The <c>Ppincode</c> column value.</value>
		public string Ppincode
        {
            get
            {
                ColumnInfo info = Store.Get("Ppincode");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Ppincode"].Value = value;
                Store["Ppincode"].ValueSet = true;
            }
        }
        #endregion


        #region "Pstate"
        
        /// <summary>
		/// Gets or sets the value of the <c>Pstate</c> column.
		/// </summary>
		/// <value>The <c>Pstate</c> column value.</value>
		public string Pstate
        {
            get
            {
                ColumnInfo info = Store.Get("Pstate");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Pstate"].Value = value;
                Store["Pstate"].ValueSet = true;
            }
        }
        #endregion


        #region "Pcountry"
        
        /// <summary>
		/// Gets or sets the value of the <c>Pcountry</c> column.
		/// </summary>
		/// <value>The <c>Pcountry</c> column value.</value>
		public string Pcountry
        {
            get
            {
                ColumnInfo info = Store.Get("Pcountry");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Pcountry"].Value = value;
                Store["Pcountry"].ValueSet = true;
            }
        }
        #endregion


        #region "Phone1"
        
        /// <summary>
		/// Gets or sets the value of the <c>Phone1</c> column.
		/// </summary>
		/// <value>The <c>Phone1</c> column value.</value>
		public string Phone1
        {
            get
            {
                ColumnInfo info = Store.Get("Phone1");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Phone1"].Value = value;
                Store["Phone1"].ValueSet = true;
            }
        }
        #endregion


        #region "Phone2"
        
        /// <summary>
		/// Gets or sets the value of the <c>Phone2</c> column.
		/// </summary>
		/// <value>The <c>Phone2</c> column value.</value>
		public string Phone2
        {
            get
            {
                ColumnInfo info = Store.Get("Phone2");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Phone2"].Value = value;
                Store["Phone2"].ValueSet = true;
            }
        }
        #endregion


        #region "Mobile"
        
        /// <summary>
		/// Gets or sets the value of the <c>Mobile</c> column.
		/// </summary>
		/// <value>The <c>Mobile</c> column value.</value>
		public string Mobile
        {
            get
            {
                ColumnInfo info = Store.Get("Mobile");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Mobile"].Value = value;
                Store["Mobile"].ValueSet = true;
            }
        }
        #endregion


        #region "Email"
        
        /// <summary>
		/// Gets or sets the value of the <c>Email</c> column.
		/// </summary>
		/// <value>The <c>Email</c> column value.</value>
		public string Email
        {
            get
            {
                ColumnInfo info = Store.Get("Email");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Email"].Value = value;
                Store["Email"].ValueSet = true;
            }
        }
        #endregion


        #region "Maritalstatus"
        
        /// <summary>
		/// Gets or sets the value of the <c>Maritalstatus</c> column.
		/// </summary>
		/// <value>The <c>Maritalstatus</c> column value.</value>
		public string Maritalstatus
        {
            get
            {
                ColumnInfo info = Store.Get("Maritalstatus");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Maritalstatus"].Value = value;
                Store["Maritalstatus"].ValueSet = true;
            }
        }
        #endregion


        #region "Dateofmarriage"
        
        /// <summary>
		/// Gets or sets the value of the <c>Dateofmarriage</c> column.
		/// </summary>
		/// <value>The <c>Dateofmarriage</c> column value.</value>
		public object Dateofmarriage
        {
            get
            {
                ColumnInfo info = Store.Get("Dateofmarriage");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Dateofmarriage"].Value = value;
                Store["Dateofmarriage"].ValueSet = true;
            }
        }
        #endregion


        #region "Children"
        
        /// <summary>
		/// Gets or sets the value of the <c>Children</c> column.
		/// </summary>
		/// <value>The <c>Children</c> column value.</value>
		public int Children
        {
            get
            {
                ColumnInfo info = Store.Get("Children");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["Children"].Value = value;
                Store["Children"].ValueSet = true;
            }
        }
        #endregion


        #region "Birthplace"
        
        /// <summary>
		/// Gets or sets the value of the <c>Birthplace</c> column.
		/// </summary>
		/// <value>The <c>Birthplace</c> column value.</value>
		public string Birthplace
        {
            get
            {
                ColumnInfo info = Store.Get("Birthplace");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Birthplace"].Value = value;
                Store["Birthplace"].ValueSet = true;
            }
        }
        #endregion


        #region "Religion"
        
        /// <summary>
		/// Gets or sets the value of the <c>Religion</c> column.
		/// </summary>
		/// <value>The <c>Religion</c> column value.</value>
		public string Religion
        {
            get
            {
                ColumnInfo info = Store.Get("Religion");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Religion"].Value = value;
                Store["Religion"].ValueSet = true;
            }
        }
        #endregion


        #region "Bloodgroup"
        
        /// <summary>
		/// Gets or sets the value of the <c>Bloodgroup</c> column.
		/// </summary>
		/// <value>The <c>Bloodgroup</c> column value.</value>
		public string Bloodgroup
        {
            get
            {
                ColumnInfo info = Store.Get("Bloodgroup");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Bloodgroup"].Value = value;
                Store["Bloodgroup"].ValueSet = true;
            }
        }
        #endregion


        #region "Caste"
        
        /// <summary>
		/// Gets or sets the value of the <c>Caste</c> column.
		/// </summary>
		/// <value>The <c>Caste</c> column value.</value>
		public string Caste
        {
            get
            {
                ColumnInfo info = Store.Get("Caste");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Caste"].Value = value;
                Store["Caste"].ValueSet = true;
            }
        }
        #endregion


        #region "Subcaste"
        
        /// <summary>
		/// Gets or sets the value of the <c>Subcaste</c> column.
		/// </summary>
		/// <value>The <c>Subcaste</c> column value.</value>
		public string Subcaste
        {
            get
            {
                ColumnInfo info = Store.Get("Subcaste");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Subcaste"].Value = value;
                Store["Subcaste"].ValueSet = true;
            }
        }
        #endregion


        #region "Languages"
        
        /// <summary>
		/// Gets or sets the value of the <c>Languages</c> column.
		/// </summary>
		/// <value>The <c>Languages</c> column value.</value>
		public string Languages
        {
            get
            {
                ColumnInfo info = Store.Get("Languages");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Languages"].Value = value;
                Store["Languages"].ValueSet = true;
            }
        }
        #endregion


        #region "Height"
        
        /// <summary>
		/// Gets or sets the value of the <c>Height</c> column.
		/// </summary>
		/// <value>The <c>Height</c> column value.</value>
		public double Height
        {
            get
            {
                ColumnInfo info = Store.Get("Height");
                return ((info == null) || (info.Value == null)) ? double.MinValue : (double)info.Value;
            }
            set
            {
                Store["Height"].Value = value;
                Store["Height"].ValueSet = true;
            }
        }
        #endregion


        #region "Weight"
        
        /// <summary>
		/// Gets or sets the value of the <c>Weight</c> column.
		/// </summary>
		/// <value>The <c>Weight</c> column value.</value>
		public double Weight
        {
            get
            {
                ColumnInfo info = Store.Get("Weight");
                return ((info == null) || (info.Value == null)) ? double.MinValue : (double)info.Value;
            }
            set
            {
                Store["Weight"].Value = value;
                Store["Weight"].ValueSet = true;
            }
        }
        #endregion


        #region "Identificationmark"
        
        /// <summary>
		/// Gets or sets the value of the <c>Identificationmark</c> column.
		/// </summary>
		/// <value>The <c>Identificationmark</c> column value.</value>
		public string Identificationmark
        {
            get
            {
                ColumnInfo info = Store.Get("Identificationmark");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Identificationmark"].Value = value;
                Store["Identificationmark"].ValueSet = true;
            }
        }
        #endregion


        #region "Nationality"
        
        /// <summary>
		/// Gets or sets the value of the <c>Nationality</c> column.
		/// </summary>
		/// <value>The <c>Nationality</c> column value.</value>
		public string Nationality
        {
            get
            {
                ColumnInfo info = Store.Get("Nationality");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Nationality"].Value = value;
                Store["Nationality"].ValueSet = true;
            }
        }
        #endregion


        #region "InternationalWorker"
        
        /// <summary>
		/// Gets or sets the value of the <c>InternationalWorker</c> column.
		/// </summary>
		/// <value>The <c>InternationalWorker</c> column value.</value>
		public bool InternationalWorker
        {
            get
            {
                ColumnInfo info = Store.Get("InternationalWorker");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["InternationalWorker"].Value = value;
                Store["InternationalWorker"].ValueSet = true;
            }
        }
        #endregion


        #region "Passportnumber"
        
        /// <summary>
		/// Gets or sets the value of the <c>Passportnumber</c> column.
		/// </summary>
		/// <value>The <c>Passportnumber</c> column value.</value>
		public string Passportnumber
        {
            get
            {
                ColumnInfo info = Store.Get("Passportnumber");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Passportnumber"].Value = value;
                Store["Passportnumber"].ValueSet = true;
            }
        }
        #endregion


        #region "Passportissuedate"
        
        /// <summary>
		/// Gets or sets the value of the <c>Passportissuedate</c> column.
		/// </summary>
		/// <value>The <c>Passportissuedate</c> column value.</value>
		public object Passportissuedate
        {
            get
            {
                ColumnInfo info = Store.Get("Passportissuedate");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Passportissuedate"].Value = value;
                Store["Passportissuedate"].ValueSet = true;
            }
        }
        #endregion


        #region "Passportexpirydate"
        
        /// <summary>
		/// Gets or sets the value of the <c>Passportexpirydate</c> column.
		/// </summary>
		/// <value>The <c>Passportexpirydate</c> column value.</value>
		public object Passportexpirydate
        {
            get
            {
                ColumnInfo info = Store.Get("Passportexpirydate");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Passportexpirydate"].Value = value;
                Store["Passportexpirydate"].ValueSet = true;
            }
        }
        #endregion


        #region "Passportplaceofissue"
        
        /// <summary>
		/// Gets or sets the value of the <c>Passportplaceofissue</c> column.
		/// </summary>
		/// <value>The <c>Passportplaceofissue</c> column value.</value>
		public string Passportplaceofissue
        {
            get
            {
                ColumnInfo info = Store.Get("Passportplaceofissue");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Passportplaceofissue"].Value = value;
                Store["Passportplaceofissue"].ValueSet = true;
            }
        }
        #endregion


        #region "Vehicledetails"
        
        /// <summary>
		/// Gets or sets the value of the <c>Vehicledetails</c> column.
		/// </summary>
		/// <value>The <c>Vehicledetails</c> column value.</value>
		public string Vehicledetails
        {
            get
            {
                ColumnInfo info = Store.Get("Vehicledetails");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Vehicledetails"].Value = value;
                Store["Vehicledetails"].ValueSet = true;
            }
        }
        #endregion


        #region "Drivinglicenceno"
        
        /// <summary>
		/// Gets or sets the value of the <c>Drivinglicenceno</c> column.
		/// </summary>
		/// <value>The <c>Drivinglicenceno</c> column value.</value>
		public string Drivinglicenceno
        {
            get
            {
                ColumnInfo info = Store.Get("Drivinglicenceno");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Drivinglicenceno"].Value = value;
                Store["Drivinglicenceno"].ValueSet = true;
            }
        }
        #endregion


        #region "Drivinglicenceissuedate"
        
        /// <summary>
		/// Gets or sets the value of the <c>Drivinglicenceissuedate</c> column.
		/// </summary>
		/// <value>The <c>Drivinglicenceissuedate</c> column value.</value>
		public object Drivinglicenceissuedate
        {
            get
            {
                ColumnInfo info = Store.Get("Drivinglicenceissuedate");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Drivinglicenceissuedate"].Value = value;
                Store["Drivinglicenceissuedate"].ValueSet = true;
            }
        }
        #endregion


        #region "Drivinglicenceexpirydate"
        
        /// <summary>
		/// Gets or sets the value of the <c>Drivinglicenceexpirydate</c> column.
		/// </summary>
		/// <value>The <c>Drivinglicenceexpirydate</c> column value.</value>
		public object Drivinglicenceexpirydate
        {
            get
            {
                ColumnInfo info = Store.Get("Drivinglicenceexpirydate");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Drivinglicenceexpirydate"].Value = value;
                Store["Drivinglicenceexpirydate"].ValueSet = true;
            }
        }
        #endregion


        #region "Drivinglicencetwowheeler"
        
        /// <summary>
		/// Gets or sets the value of the <c>Drivinglicencetwowheeler</c> column.
		/// </summary>
		/// <value>The <c>Drivinglicencetwowheeler</c> column value.</value>
		public bool Drivinglicencetwowheeler
        {
            get
            {
                ColumnInfo info = Store.Get("Drivinglicencetwowheeler");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Drivinglicencetwowheeler"].Value = value;
                Store["Drivinglicencetwowheeler"].ValueSet = true;
            }
        }
        #endregion


        #region "Drivinglicencethreewheeler"
        
        /// <summary>
		/// Gets or sets the value of the <c>Drivinglicencethreewheeler</c> column.
		/// </summary>
		/// <value>The <c>Drivinglicencethreewheeler</c> column value.</value>
		public bool Drivinglicencethreewheeler
        {
            get
            {
                ColumnInfo info = Store.Get("Drivinglicencethreewheeler");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Drivinglicencethreewheeler"].Value = value;
                Store["Drivinglicencethreewheeler"].ValueSet = true;
            }
        }
        #endregion


        #region "Drivinglicencefourwheeler"
        
        /// <summary>
		/// Gets or sets the value of the <c>Drivinglicencefourwheeler</c> column.
		/// </summary>
		/// <value>The <c>Drivinglicencefourwheeler</c> column value.</value>
		public bool Drivinglicencefourwheeler
        {
            get
            {
                ColumnInfo info = Store.Get("Drivinglicencefourwheeler");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Drivinglicencefourwheeler"].Value = value;
                Store["Drivinglicencefourwheeler"].ValueSet = true;
            }
        }
        #endregion


        #region "Professionalmembershipdetails"
        
        /// <summary>
		/// Gets or sets the value of the <c>Professionalmembershipdetails</c> column.
		/// </summary>
		/// <value>The <c>Professionalmembershipdetails</c> column value.</value>
		public string Professionalmembershipdetails
        {
            get
            {
                ColumnInfo info = Store.Get("Professionalmembershipdetails");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Professionalmembershipdetails"].Value = value;
                Store["Professionalmembershipdetails"].ValueSet = true;
            }
        }
        #endregion


        #region "Offered"
        
        /// <summary>
		/// Gets or sets the value of the <c>Offered</c> column.
		/// </summary>
		/// <value>The <c>Offered</c> column value.</value>
		public bool Offered
        {
            get
            {
                ColumnInfo info = Store.Get("Offered");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Offered"].Value = value;
                Store["Offered"].ValueSet = true;
            }
        }
        #endregion


        #region "OfferRefNo"
        
        /// <summary>
		/// Gets or sets the value of the <c>OfferRefNo</c> column.
		/// </summary>
		/// <value>The <c>OfferRefNo</c> column value.</value>
		public string OfferRefNo
        {
            get
            {
                ColumnInfo info = Store.Get("OfferRefNo");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["OfferRefNo"].Value = value;
                Store["OfferRefNo"].ValueSet = true;
            }
        }
        #endregion


        #region "OfferDate"
        
        /// <summary>
		/// Gets or sets the value of the <c>OfferDate</c> column.
		/// </summary>
		/// <value>The <c>OfferDate</c> column value.</value>
		public object OfferDate
        {
            get
            {
                ColumnInfo info = Store.Get("OfferDate");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["OfferDate"].Value = value;
                Store["OfferDate"].ValueSet = true;
            }
        }
        #endregion


        #region "OfferValidityDate"
        
        /// <summary>
		/// Gets or sets the value of the <c>OfferValidityDate</c> column.
		/// </summary>
		/// <value>The <c>OfferValidityDate</c> column value.</value>
		public object OfferValidityDate
        {
            get
            {
                ColumnInfo info = Store.Get("OfferValidityDate");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["OfferValidityDate"].Value = value;
                Store["OfferValidityDate"].ValueSet = true;
            }
        }
        #endregion


        #region "OfferHeadhrmEmployeeFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>OfferHeadhrmEmployeeFid</c> column.
		/// </summary>
		/// <value>The <c>OfferHeadhrmEmployeeFid</c> column value.</value>
		public int OfferHeadhrmEmployeeFid
        {
            get
            {
                ColumnInfo info = Store.Get("OfferHeadhrmEmployeeFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["OfferHeadhrmEmployeeFid"].Value = value;
                Store["OfferHeadhrmEmployeeFid"].ValueSet = true;
            }
        }
        #endregion


        #region "RecruitmenttypeFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>RecruitmenttypeFid</c> column.
		/// </summary>
		/// <value>The <c>RecruitmenttypeFid</c> column value.</value>
		public int RecruitmenttypeFid
        {
            get
            {
                ColumnInfo info = Store.Get("RecruitmenttypeFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["RecruitmenttypeFid"].Value = value;
                Store["RecruitmenttypeFid"].ValueSet = true;
            }
        }
        #endregion


        #region "Appointed"
        
        /// <summary>
		/// Gets or sets the value of the <c>Appointed</c> column.
		/// </summary>
		/// <value>The <c>Appointed</c> column value.</value>
		public bool Appointed
        {
            get
            {
                ColumnInfo info = Store.Get("Appointed");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Appointed"].Value = value;
                Store["Appointed"].ValueSet = true;
            }
        }
        #endregion


        #region "AppointmentRefNo"
        
        /// <summary>
		/// Gets or sets the value of the <c>AppointmentRefNo</c> column.
		/// </summary>
		/// <value>The <c>AppointmentRefNo</c> column value.</value>
		public string AppointmentRefNo
        {
            get
            {
                ColumnInfo info = Store.Get("AppointmentRefNo");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["AppointmentRefNo"].Value = value;
                Store["AppointmentRefNo"].ValueSet = true;
            }
        }
        #endregion


        #region "AppointmentDate"
        
        /// <summary>
		/// Gets or sets the value of the <c>AppointmentDate</c> column.
		/// </summary>
		/// <value>The <c>AppointmentDate</c> column value.</value>
		public object AppointmentDate
        {
            get
            {
                ColumnInfo info = Store.Get("AppointmentDate");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["AppointmentDate"].Value = value;
                Store["AppointmentDate"].ValueSet = true;
            }
        }
        #endregion


        #region "AppointmentDateOfJoining"
        
        /// <summary>
		/// Gets or sets the value of the <c>AppointmentDateOfJoining</c> column.
		/// </summary>
		/// <value>The <c>AppointmentDateOfJoining</c> column value.</value>
		public object AppointmentDateOfJoining
        {
            get
            {
                ColumnInfo info = Store.Get("AppointmentDateOfJoining");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["AppointmentDateOfJoining"].Value = value;
                Store["AppointmentDateOfJoining"].ValueSet = true;
            }
        }
        #endregion


        #region "AppointmentDurationofTraining"
        
        /// <summary>
		/// Gets or sets the value of the <c>AppointmentDurationofTraining</c> column.
		/// </summary>
		/// <value>The <c>AppointmentDurationofTraining</c> column value.</value>
		public double AppointmentDurationofTraining
        {
            get
            {
                ColumnInfo info = Store.Get("AppointmentDurationofTraining");
                return ((info == null) || (info.Value == null)) ? double.MinValue : (double)info.Value;
            }
            set
            {
                Store["AppointmentDurationofTraining"].Value = value;
                Store["AppointmentDurationofTraining"].ValueSet = true;
            }
        }
        #endregion


        #region "AppointmentCancelled"
        
        /// <summary>
		/// Gets or sets the value of the <c>AppointmentCancelled</c> column.
		/// </summary>
		/// <value>The <c>AppointmentCancelled</c> column value.</value>
		public bool AppointmentCancelled
        {
            get
            {
                ColumnInfo info = Store.Get("AppointmentCancelled");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["AppointmentCancelled"].Value = value;
                Store["AppointmentCancelled"].ValueSet = true;
            }
        }
        #endregion


        #region "NotOnPayroll"
        
        /// <summary>
		/// Gets or sets the value of the <c>NotOnPayroll</c> column.
		/// </summary>
		/// <value>The <c>NotOnPayroll</c> column value.</value>
		public bool NotOnPayroll
        {
            get
            {
                ColumnInfo info = Store.Get("NotOnPayroll");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["NotOnPayroll"].Value = value;
                Store["NotOnPayroll"].ValueSet = true;
            }
        }
        #endregion


        #region "EmployeeDeviceCode"
        
        /// <summary>
		/// Gets or sets the value of the <c>EmployeeDeviceCode</c> column.
		/// </summary>
		/// <value>The <c>EmployeeDeviceCode</c> column value.</value>
		public string EmployeeDeviceCode
        {
            get
            {
                ColumnInfo info = Store.Get("EmployeeDeviceCode");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["EmployeeDeviceCode"].Value = value;
                Store["EmployeeDeviceCode"].ValueSet = true;
            }
        }
        #endregion


        #region "Punchstatus"
        
        /// <summary>
		/// Gets or sets the value of the <c>Punchstatus</c> column.
		/// </summary>
		/// <value>The <c>Punchstatus</c> column value.</value>
		public string Punchstatus
        {
            get
            {
                ColumnInfo info = Store.Get("Punchstatus");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Punchstatus"].Value = value;
                Store["Punchstatus"].ValueSet = true;
            }
        }
        #endregion


        #region "Exitclearance"
        
        /// <summary>
		/// Gets or sets the value of the <c>Exitclearance</c> column.
		/// </summary>
		/// <value>The <c>Exitclearance</c> column value.</value>
		public bool Exitclearance
        {
            get
            {
                ColumnInfo info = Store.Get("Exitclearance");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Exitclearance"].Value = value;
                Store["Exitclearance"].ValueSet = true;
            }
        }
        #endregion


        #region "Arrearstype"
        
        /// <summary>
		/// Gets or sets the value of the <c>Arrearstype</c> column.
		/// </summary>
		/// <value>The <c>Arrearstype</c> column value.</value>
		public string Arrearstype
        {
            get
            {
                ColumnInfo info = Store.Get("Arrearstype");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Arrearstype"].Value = value;
                Store["Arrearstype"].ValueSet = true;
            }
        }
        #endregion


        #region "CandidateFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>CandidateFid</c> column.
		/// </summary>
		/// <value>The <c>CandidateFid</c> column value.</value>
		public int CandidateFid
        {
            get
            {
                ColumnInfo info = Store.Get("CandidateFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["CandidateFid"].Value = value;
                Store["CandidateFid"].ValueSet = true;
            }
        }
        #endregion


        #region "VacancyFid"
        
        /// <summary>
		/// Gets or sets the value of the <c>VacancyFid</c> column.
		/// </summary>
		/// <value>The <c>VacancyFid</c> column value.</value>
		public int VacancyFid
        {
            get
            {
                ColumnInfo info = Store.Get("VacancyFid");
                return ((info == null) || (info.Value == null)) ? int.MinValue : (int)info.Value;
            }
            set
            {
                Store["VacancyFid"].Value = value;
                Store["VacancyFid"].ValueSet = true;
            }
        }
        #endregion


        #region "Fromrcr"
        
        /// <summary>
		/// Gets or sets the value of the <c>Fromrcr</c> column.
		/// </summary>
		/// <value>The <c>Fromrcr</c> column value.</value>
		public bool Fromrcr
        {
            get
            {
                ColumnInfo info = Store.Get("Fromrcr");
                return ((info == null) || (info.Value == null)) ? false : (bool)info.Value;
            }
            set
            {
                Store["Fromrcr"].Value = value;
                Store["Fromrcr"].ValueSet = true;
            }
        }
        #endregion


        #region "Epfdateofjoining"
        
        /// <summary>
		/// Gets or sets the value of the <c>Epfdateofjoining</c> column.
		/// </summary>
		/// <value>The <c>Epfdateofjoining</c> column value.</value>
		public object Epfdateofjoining
        {
            get
            {
                ColumnInfo info = Store.Get("Epfdateofjoining");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Epfdateofjoining"].Value = value;
                Store["Epfdateofjoining"].ValueSet = true;
            }
        }
        #endregion


        #region "Epsdateofjoining"
        
        /// <summary>
		/// Gets or sets the value of the <c>Epsdateofjoining</c> column.
		/// </summary>
		/// <value>The <c>Epsdateofjoining</c> column value.</value>
		public object Epsdateofjoining
        {
            get
            {
                ColumnInfo info = Store.Get("Epsdateofjoining");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Epsdateofjoining"].Value = value;
                Store["Epsdateofjoining"].ValueSet = true;
            }
        }
        #endregion


        #region "Epsdateofexit"
        
        /// <summary>
		/// Gets or sets the value of the <c>Epsdateofexit</c> column.
		/// </summary>
		/// <value>The <c>Epsdateofexit</c> column value.</value>
		public object Epsdateofexit
        {
            get
            {
                ColumnInfo info = Store.Get("Epsdateofexit");
                if ((info == null) || (info.Value == null))
                { return null; }
                return info.Value;
            }
            set
            {
                Store["Epsdateofexit"].Value = value;
                Store["Epsdateofexit"].ValueSet = true;
            }
        }
        #endregion


        #region "Personalemail"
        
        /// <summary>
		/// Gets or sets the value of the <c>Personalemail</c> column.
		/// </summary>
		/// <value>The <c>Personalemail</c> column value.</value>
		public string Personalemail
        {
            get
            {
                ColumnInfo info = Store.Get("Personalemail");
                return ((info == null) || (info.Value == null)) ? string.Empty : (string)info.Value;
            }
            set
            {
                Store["Personalemail"].Value = value;
                Store["Personalemail"].ValueSet = true;
            }
        }
        #endregion

        #endregion
        #endregion
	}
}
