/*
 * Shared base for the application's web pages, built on a view-state page and the view and
 * input-validator contracts. It works out the current user's page permissions from the global page
 * table and uses them to hide toolbar items or tag combo boxes. It moves values between Web Forms
 * and Telerik controls and strings, CSV lists and quoted database date literals. It fills list
 * controls and builds HTML tables or empty grid schemas, and shows result messages. The nested
 * Window class registers client scripts that close dialogs, call functions in parent windows and
 * pass values back, and it sends posted hidden-field calls to server handlers.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Security;

using TdsBAL;
using Globals = TdsBAL.Globals;
using ViewStateToFS;

using Telerik.Web.UI;

using HelperLib;
using HelperLib.Enums;
using HelperLib.Conversion;
using HelperLib.Utils;
using HelperLib.View;
using HelperLib.Controller;
using HelperLib.WebControls;
// using HelperLib.WebControls.MessageBoard; (namespace not in the project)
using HelperLib.WebControls.Validator;
using HelperLib.Data;

namespace EasyTDS.View
{
  public partial class BasePage : BasePageViewState, IView, IInputValidator
  {
    /// <summary>
    /// Controller whose data model structure is used by MapControls and SaveDataToStructure, so it
    /// must be assigned before either is called.
    /// </summary>
    protected IController Ctr;
    protected Dictionary<string, object> Hash;
    /// <summary>
    /// Page row last found by a GetPermissions call; each lookup overwrites it, so its value
    /// depends on the most recent call.
    /// </summary>
    private LiteRow dr;

    public BasePage()
    {
    }

    /// <summary>
    /// Field name to control map filled by MapControls; mapping a name again replaces the earlier
    /// control.
    /// </summary>
    private Dictionary<string, WebControl> controlMap = new Dictionary<String, WebControl>();
    /// <summary>
    /// Backing store for Validations, created lazily on first read.
    /// </summary>
    private InputValidations inputValidations;
    
    /// <summary>
    /// Rules collected by the three-argument MapControls, one entry per call.
    /// </summary>
    protected List<InputRule> InputRules = new List<InputRule>();

    public void SetLayout()
    {
    }
    #region Security

    
    // This will return all permission that are given to the role
    public string GetPermissions()
    {
      // Stays empty when the page table is not loaded, so callers then see no permissions at all.
      string szPermission = string.Empty;

      if (Globals.Users.dtPages != null)
      {
        // The page is taken from the PageID query string value, and the first page row with the
        // same numeric id is used.
        dr = Globals.Users.dtPages.SelectFirst(e => e[LU.pgID].Int() == Request.QueryString[Qs.PageID].Int());
        
        // Role lists are stored comma-wrapped, and the role id is wrapped the same way so that
        // role 1 does not match ",11,"; for example ",2,4," with role 4 contains ",4," and grants
        // Edit.
        if (dr[LU.pgEdit].Str().Contains("," + Globals.Users.UserRoleID + ","))
        {
          // The result is the plain joined text of the granted permission constants, so callers
          // test it with Contains.
          szPermission += PgPermissions.Edit;
        }
        if (dr[LU.pgView].Str().Contains("," + Globals.Users.UserRoleID + ","))
        {
          szPermission += PgPermissions.View;
        }
        if (dr[LU.pgPrint].Str().Contains("," + Globals.Users.UserRoleID + ","))
        {
          szPermission += PgPermissions.Print;
        }
      }

      return szPermission;
    }

    // This will return all permission that are given to the role
    public string GetPermissions(int pgID)
    {
      // Preview and setup modes, the "SAMS" role code and a role code equal to the Edit constant
      // all return Edit at once, without reading the page table.
      if (Request.QueryString[Qs.PreviewMode].Bool() || Request.QueryString[Qs.SetupMode].Bool())
      {
        return PgPermissions.Edit;
      }

      if (Globals.Users.UserRoleCode == "SAMS")
      {
        return PgPermissions.Edit;
      }

      if (Globals.Users.UserRoleCode == PgPermissions.Edit)
      {
        return PgPermissions.Edit;
      }

      string szPermission = string.Empty;

      if (Globals.Users.dtPages != null)
      {
        // Same lookup as the parameterless overload, but for the page id passed in rather than the
        // query string value.
        dr = Globals.Users.dtPages.SelectFirst(e => e[LU.pgID].Int() == pgID);

        if (dr[LU.pgEdit].Str().Contains("," + Globals.Users.UserRoleID + ","))
        {
          szPermission += PgPermissions.Edit;
        }
        if (dr[LU.pgView].Str().Contains("," + Globals.Users.UserRoleID + ","))
        {
          szPermission += PgPermissions.View;
        }
        if (dr[LU.pgPrint].Str().Contains("," + Globals.Users.UserRoleID + ","))
        {
          szPermission += PgPermissions.Print;
        }
      }

      return szPermission;
    }

    /// <summary>
    /// Returns the union of permissions over a comma-separated list of page ids; for example "3,7"
    /// with Edit on page 3 and View on page 7 gives Edit followed by View.
    /// </summary>
    public string GetPermissions(string pgIDs)
    {
      string szPermission = string.Empty;

      if (Request.QueryString[Qs.PreviewMode].Bool() || Request.QueryString[Qs.SetupMode].Bool())
      {
        return PgPermissions.Edit;
      }

      if (Globals.Users.UserRoleCode == "SAMS")
      {
        return PgPermissions.Edit;
      }

      if (Globals.Users.UserRoleCode == PgPermissions.Edit)
      {
        return PgPermissions.Edit;
      }

      if (Globals.Users.dtPages != null)
      {
        // Pieces whose Int() is not above zero, such as blanks from a trailing comma, are skipped
        // by the check below.
        string[] pageIDs = pgIDs.Split(",".ToCharArray());
        for (int i = 0; i < pageIDs.Length; i++)
        {
          if (pageIDs[i].Int() > 0)
          {
            dr = Globals.Users.dtPages.SelectFirst(e => e[LU.pgID].Int() == pageIDs[i].Int());

            // Each Contains guard keeps a permission from being appended twice when several pages
            // grant it.
            if (dr[LU.pgEdit].Str().Contains("," + Globals.Users.UserRoleID + ",") && !szPermission.Contains(PgPermissions.Edit))
            {
              szPermission += PgPermissions.Edit;
            }
            if (dr[LU.pgView].Str().Contains("," + Globals.Users.UserRoleID + ",") && !szPermission.Contains(PgPermissions.View))
            {
              szPermission += PgPermissions.View;
            }
            if (dr[LU.pgPrint].Str().Contains("," + Globals.Users.UserRoleID + ",") && !szPermission.Contains(PgPermissions.Print))
            {
              szPermission += PgPermissions.Print;
            }
          }
        }
      }

      return szPermission;
    }

    public bool SetPermissions(string type)
    {
      return true;
    }

    /// <summary>
    /// Hides toolbar items whose "permission" attribute names a right that the current page does
    /// not grant; the same bypass rules as GetPermissions(int) leave every item as it is.
    /// </summary>
    public void SetPermissions(RadToolBar tbr)
    {
      if (Request.QueryString[Qs.PreviewMode].Bool() || Request.QueryString[Qs.SetupMode].Bool())
      {
        return;
      }

      if (Globals.Users.UserRoleCode == "SAMS")
      {
        return;
      }

      if (Globals.Users.UserRoleCode == PgPermissions.Edit)
      {
        return;
      }

      // Uses the parameterless overload, so the page comes from the PageID query string.
      string szPermissions = GetPermissions();

      for (int i = 0; i < tbr.Items.Count; i++)
      {
        RadToolBarItem item = tbr.Items[i];
        string szPermission = item.Attributes[PgPermissions.Name].Str();

        // Items with no attribute, or with the literal text "null", are left visible and are not
        // touched.
        if (!szPermission.IsBlank() && szPermission != "null")
        {
          tbr.Items[i].Visible = (szPermissions.Contains(szPermission));
        }
      }
    }

    /// <summary>
    /// Stores the effective permission on the combo box as attributes, both in plain form and
    /// passed through Encrypt(), instead of hiding anything.
    /// </summary>
    public void SetPermissions(RadComboBox cbo)
    {
      string szPermissions = string.Empty;

      if (Request.QueryString[Qs.PreviewMode].Bool() || Request.QueryString[Qs.SetupMode].Bool() || Globals.Users.UserRoleCode == "SAMS" || Globals.Users.UserRoleCode == PgPermissions.Edit)
      {
        szPermissions = PgPermissions.Edit;
      }
      else
      {
        szPermissions = GetPermissions();
      }
      cbo.Attributes.Add("permission", szPermissions);
      cbo.Attributes.Add("encpermission", szPermissions.Encrypt());
    }

    /// <summary>
    /// Same as the previous overload, but permissions come from the given page id.
    /// </summary>
    public void SetPermissions(RadComboBox cbo, int pgId)
    {
      string szPermissions = string.Empty;
      if (Request.QueryString[Qs.PreviewMode].Bool() || Request.QueryString[Qs.SetupMode].Bool() || Globals.Users.UserRoleCode == "SAMS" || Globals.Users.UserRoleCode == PgPermissions.Edit)
      {
        szPermissions = PgPermissions.Edit;
      }
      else
      {
        szPermissions = GetPermissions(pgId);
      }

      cbo.Attributes.Add("permission", szPermissions);
      cbo.Attributes.Add("encpermission", szPermissions.Encrypt());
    }

    /// <summary>
    /// Shows the control only when the page grants Edit or View; Print alone hides it.
    /// </summary>
    public void SetPermissions(WebControl btn, int pgId)
    {
      string szPermissions = string.Empty;
      szPermissions = GetPermissions(pgId);
      btn.Visible = (szPermissions.Contains(PgPermissions.Edit) || szPermissions.Contains(PgPermissions.View));
    }


    #endregion

    #region Query String Handlings



    /// <summary>
    /// Raw query string value as a string through Str().
    /// </summary>
    protected string QS(string key)
    {
      return Request.QueryString[key].Str();
    }

    /// <summary>
    /// Encrypts and then URL-encodes, so the cipher text can be placed in a query string.
    /// </summary>
    protected string QSEncrypt(string strToEncrypt)
    {
      return HttpUtility.UrlEncode(strToEncrypt.Encrypt());
    }

    protected string QSDecrypt(string key)
    {
      // ASP.NET has already URL-decoded the value read from Request.QueryString, so it is
      // decrypted directly.
      return Request.QueryString[key].Str().Decrypt();
    }
    #endregion
    protected void loadDataFromStructure()
    {
    }
    protected void SaveDataToStructure()
    {
      // Needs Ctr to be set, as the structure is read from its data model.
      Ctr.DataModel.Structure.Create();
    }

    /// <summary>
    /// Registers a control under a trimmed field name and keeps its input rule; a blank name skips
    /// the map but the rule is still added.
    /// </summary>
    protected void MapControls(string fieldName, WebControl ctl, InputRule inputRule)
    {
      fieldName = fieldName.Trim();
      if (fieldName != string.Empty)
      {
        controlMap[fieldName] = ctl;
        // Asks the data model structure for column info on the field; the returned value is not
        // kept.
        Ctr.DataModel.Structure.GetColumnInfo(fieldName);
      }
      InputRules.Add(inputRule);
    }

    protected void MapControls(string fieldName, WebControl ctl)
    {
      fieldName = fieldName.Trim();
      if (fieldName != string.Empty)
      {
        controlMap[fieldName] = ctl;
        Ctr.DataModel.Structure.GetColumnInfo(fieldName);
      }
    }

    /// <summary>
    /// Leaves the picker unchanged when the value is empty or the control is not a RadDatePicker.
    /// </summary>
    protected void SetDateTimeData(WebControl ctl, object val)
    {
      if (ctl is RadDatePicker && !val.IsEmpty())
      {
        ((RadDatePicker)ctl).SelectedDate = val.Date();
      }
    }

    /// <summary>
    /// Builds a date-time value for inclusion in SQL text: a single-quoted string in the database
    /// format, or the bare word Null.
    /// </summary>
    protected string GetDBDateTimeString(Control ctl)
    {
      if (ctl is RadDatePicker)
      {
        if (((RadDatePicker)ctl).SelectedDate != null)
        {
          return "'" + ((RadDatePicker)ctl).SelectedDate.Value.ToString(Globals.AppManager.DbDateTimeFormat) + "'";
        }
        else
        {
          return "Null";
        }
      }
      else if (ctl is TextBox)
      {
        // The text is accepted only when its formatted date has a year of 100 or more; anything
        // else turns into Null.
        if (((TextBox)ctl).Text.FormatDate().Date().Year >= 100)
        {
          return "'" + ((TextBox)ctl).Text.FormatDate() + "'";
        }
        else
        {
          return "Null";
        }
      }
      // Controls that are neither date pickers nor text boxes always give Null.
      return "Null";
    }

    /// <summary>
    /// Uses the same date-time format as GetDBDateTimeString, and accepts only date pickers.
    /// </summary>
    protected string GetDBTimeString(Control ctl)
    {
      if (ctl is RadDatePicker)
      {
        if (((RadDatePicker)ctl).SelectedDate != null)
        {
          return "'" + ((RadDatePicker)ctl).SelectedDate.Value.ToString(Globals.AppManager.DbDateTimeFormat) + "'";
        }
        else
        {
          return "Null";
        }
      }
      return "Null";
    }

    /// <summary>
    /// Convert.ToDateTime throws on text it cannot parse, and the catch turns that into Null; a
    /// null argument converts to DateTime.MinValue and is formatted.
    /// </summary>
    protected string GetDateTimeString(object strDate)
    {
      try
      {
        DateTime dt = Convert.ToDateTime(strDate);
        return "'" + dt.ToString(Globals.AppManager.DbDateFormat) + "'";
      }
      catch
      {
        return "Null";
      }
    }


    /// <summary>
    /// Returns the picked day ending at 23:59:59 as a quoted string whose parts are joined by
    /// colons and not zero-padded, for example 'Y:M:D 23:59:59'; with no date it returns Null. The
    /// control is cast straight to RadDatePicker.
    /// </summary>
    public static string SetMaxTime(Control ctl)
    {
      // This starting value is never returned, because both paths below return other text.
      string strMax = "23:59:59:000";
      if (((RadDatePicker)ctl).SelectedDate != null)
      {
        int hr = 0, mn = 0, sc = 0;
        hr = 23;
        mn = 59;
        sc = 59;
        strMax = "'" + ((RadDatePicker)ctl).SelectedDate.Value.Year + ":" + ((RadDatePicker)ctl).SelectedDate.Value.Month + ":" + ((RadDatePicker)ctl).SelectedDate.Value.Day + " " + hr + ":"
          + mn + ":" + sc + "'";
        return strMax;
      }
      return "Null";
    }

    protected string GetCurrentDBDateString()
    {
      // Uses the date-only database format, unlike the date-time helpers above.
      return "'" + DateTime.Now.ToString(Globals.AppManager.DbDateFormat) + "'";
    }

    protected string GetCurrentDisplayDateTimeString(DateTime date, string format)
    {
      return date.ToString(format);
    }

    protected string GetDisplayDateTimeString(Control ctl)
    {
      if (ctl is RadDatePicker)
      {
        if (((RadDatePicker)ctl).SelectedDate != null)
        {
          return ((RadDatePicker)ctl).SelectedDate.Value.ToString(Globals.AppManager.DateFormat);
        }
        else
        {
          return string.Empty;
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Returns the display text of the selection; for a checkbox combo box and a CheckBoxList the
    /// checked texts are joined with commas.
    /// </summary>
    protected string GetSelectedText(object ctl)
    {
      if (ctl is DropDownList)
      {
        return ((DropDownList)ctl).SelectedItem.Text;
      }
      else if (ctl is RadComboBox)
      {
        RadComboBox cbo = (RadComboBox)ctl;
        if (cbo.CheckBoxes)
        {
          string str = string.Empty;
          for (int i = 0; i < cbo.CheckedItems.Count; i++)
          {
            str += cbo.CheckedItems[i].Text + ", ";
          }
          // Trim removes the trailing ", " (and any commas or spaces at the start); for example
          // "A, B, " becomes "A, B".
          return str.Trim(", ".ToCharArray());
        }
        else
        {
          return cbo.SelectedItem.Text;
        }
      }
      else if (ctl is CheckBoxList)
      {
        CheckBoxList chk = (CheckBoxList)ctl;
        string szVal = string.Empty;
        for (int i = 0; i < chk.Items.Count; i++)
        {
          if (chk.Items[i].Selected)
          {
            szVal += chk.Items[i].Text + ",";
          }
        }
        if (szVal.Length > 0)
        {
          // Drops the single trailing comma; when nothing is selected the empty string is
          // returned.
          szVal = szVal.Substring(0, szVal.Length - 1);
        }
        return szVal;
      }

      return string.Empty;
    }

    /// <summary>
    /// Selects items whose text matches one of the comma-separated values; values that match
    /// nothing are ignored.
    /// </summary>
    protected void SetSelectedText(Control ctl, string szValue)
    {
      if (ctl is CheckBoxList)
      {
        string[] szvals = szValue.Split(",".ToCharArray());
        CheckBoxList chk = (CheckBoxList)ctl;
        for (int i = 0; i < szvals.Length; i++)
        {
          for (int j = 0; j < chk.Items.Count; j++)
          {
            if (chk.Items[j].Text == szvals[i])
            {
              chk.Items[j].Selected = true;
            }
          }
        }
      }
      else if (ctl is RadListBox)
      {
        string[] szvals = szValue.Split(",".ToCharArray());
        RadListBox rlb = (RadListBox)ctl;
        for (int i = 0; i < szvals.Length; i++)
        {
          for (int j = 0; j < rlb.Items.Count; j++)
          {
            if (rlb.Items[j].Text == szvals[i])
            {
              rlb.Items[j].Selected = true;
            }
          }
        }
      }
      else if (ctl is DropDownList)
      {
        string[] szvals = szValue.Split(",".ToCharArray());
        DropDownList cbx = (DropDownList)ctl;
        for (int i = 0; i < szvals.Length; i++)
        {
          for (int j = 0; j < cbx.Items.Count; j++)
          {
            if (cbx.Items[j].Text == szvals[i])
            {
              cbx.Items[j].Selected = true;
            }
          }
        }
      }
      else if (ctl is RadComboBox)
      {
        // The combo box is matched on the whole string rather than split pieces, and falls back to
        // the first item when no text matches.
        RadComboBoxItem item = ((RadComboBox)ctl).FindItemByText(szValue);
        if (item != null)
        {
          item.Selected = true;
        }
        else
        {
          ((RadComboBox)ctl).SelectedIndex = 0;
        }
      }
    }

    /// <summary>
    /// Reads the value a control holds: the text of text-like controls, and the value (not the
    /// text) of list controls.
    /// </summary>
    protected string GetTextData(object ctl)
    {
      if (ctl is TextBox)
      {
        return ((TextBox)ctl).Text;
      }
      else if (ctl is RadTextBox)
      {
        return ((RadTextBox)ctl).Text;
      }
      else if (ctl is RadNumericTextBox)
      {
        return ((RadNumericTextBox)ctl).Text;
      }
      else if (ctl is Label)
      {
        return ((Label)ctl).Text;
      }
      else if (ctl is Button)
      {
        return ((Button)ctl).Text;
      }
      else if (ctl is IconButton)
      {
        return ((IconButton)ctl).Text;
      }
      else if (ctl is HiddenField)
      {
        return ((HiddenField)ctl).Value;
      }
      else if (ctl is DropDownList)
      {
        DropDownList ddl = (DropDownList)ctl;
        if (ddl.SelectedValue.IsBlank())
        {
          // A blank selected value is reported as null, not as an empty string.
          return null;
        }
        return ddl.SelectedValue;
      }
      else if (ctl is RadComboBox)
      {
        RadComboBox cbo = (RadComboBox)ctl;
        if (cbo.CheckBoxes)
        {
          string szValue = string.Empty;
          for (int i = 0; i < cbo.CheckedItems.Count; i++)
          {
            szValue += cbo.CheckedItems[i].Value + ",";
          }
          // Checked values are joined as "1,2,3"; the trim removes the trailing comma.
          return szValue.Trim(", ".ToCharArray());
        }
        else
        {
          RadComboBox dd = (RadComboBox)ctl;
          if (dd.SelectedValue.IsBlank())
          {
            return null;
          }
          return dd.SelectedValue;
        }
      }
      else if (ctl is CheckBoxList)
      {
        CheckBoxList chk = (CheckBoxList)ctl;
        string szVal = string.Empty;
        for (int i = 0; i < chk.Items.Count; i++)
        {
          if (chk.Items[i].Selected)
          {
            szVal += chk.Items[i].Value + ",";
          }
        }
        if (szVal.Length > 0)
        {
          szVal = szVal.Substring(0, szVal.Length - 1);
        }
        return szVal;
      }

      // Any type not listed here gives an empty string.
      return string.Empty;
    }

    protected string GetAttributeData(Control ctl, string attribute)
    {
      // Reads an attribute of the selected combo box item; with no selection, or another control
      // type, the result is empty.
      if (ctl is RadComboBox && ((RadComboBox)ctl).SelectedItem != null)
      {
        return ((RadComboBox)ctl).SelectedItem.Attributes[attribute].Str();
      }
      return string.Empty;
    }

    /// <summary>
    /// Reads an attribute of the item at the given index; the index is used without a range check.
    /// </summary>
    protected string GetAttributeData(Control ctl, string attribute, int index)
    {
      if (ctl is RadComboBox)
      {
        return ((RadComboBox)ctl).Items[index].Attributes[attribute].Str();
      }

      if (ctl is RadListBox)
      {
        return ((RadListBox)ctl).Items[index].Attributes[attribute].Str();
      }

      return string.Empty;
    }

    /// <summary>
    /// Joins the attribute of every list item, selected or not, with commas; a null control gives
    /// an empty string.
    /// </summary>
    protected string GetListAttributeData(RadListBox ctl, string attribute)
    {
      string szValue = string.Empty;

      if (ctl != null) 
      {
        for (int i = 0; i < ctl.Items.Count; i++)
        {
          szValue += ctl.Items[i].Attributes[attribute].Str() + ",";
        }

        if (ctl.Items.Count > 0)
        {
          szValue = szValue.Trim(",".ToCharArray());
        }
        return szValue;
      }
      return string.Empty;
    }

    /// <summary>
    /// Like GetListAttributeData, but only for the selected items.
    /// </summary>
    protected string GetSelectedListAttributeData(RadListBox ctl, string attribute)
    {
      string szValue = string.Empty;

      if (ctl != null)
      {
        for (int i = 0; i < ctl.SelectedItems.Count; i++)
        {
          szValue += ctl.SelectedItems[i].Attributes[attribute].Str() + ",";
        }

        // The trim depends on the total item count, but when nothing is selected the string is
        // already empty.
        if (ctl.Items.Count > 0)
        {
          szValue = szValue.Trim(",".ToCharArray());
        }
        return szValue;
      }
      return string.Empty;
    }
    /// <summary>
    /// Selects every combo box item whose attribute equals the value exactly, so several items can
    /// be marked.
    /// </summary>
    protected void SetComboByAttribute(Control ctl, string attribute, string value)
    {
      if (ctl is RadComboBox)
      {
        RadComboBox cbo = (RadComboBox)ctl;
        for (int i = 0; i < cbo.Items.Count; i++)
        {
          if(cbo.Items[i].Attributes[attribute] == value)
          {
            cbo.Items[i].Selected = true;
          }
        }
      }
    }

    /// <summary>
    /// RadioButton derives from CheckBox, so both branches read Checked; any other control gives
    /// false.
    /// </summary>
    protected bool GetBoolData(WebControl ctl)
    {
      if (ctl is RadioButton)
      {
        return ((RadioButton)ctl).Checked;
      }
      else if (ctl is CheckBox)
      {
        return ((CheckBox)ctl).Checked;
      }
      return false;
    }

    protected void SetBoolData(WebControl ctl, object val)
    {
      if (ctl is RadioButton)
      {
        ((RadioButton)ctl).Checked = val.Bool();
      }
      else if (ctl is CheckBox)
      {
        ((CheckBox)ctl).Checked = val.Bool();
      }
    }

    /// <summary>
    /// Binds the data source to the first matching list control type, using the given text and
    /// value fields; other control types are left untouched.
    /// </summary>
    protected void SetListData(Control ctl, object ds, string displayField, string valueField)
    {
      if (ctl is DropDownList)
      {
        ((DropDownList)ctl).DataSource = ds;
        ((DropDownList)ctl).DataTextField = displayField;
        ((DropDownList)ctl).DataValueField = valueField;
        ((DropDownList)ctl).DataBind();
      }
      else if (ctl is RadComboBox)
      {
        ((RadComboBox)ctl).DataSource = ds;
        ((RadComboBox)ctl).DataTextField = displayField;
        ((RadComboBox)ctl).DataValueField = valueField;
        ((RadComboBox)ctl).DataBind();

      }
      else if (ctl is CheckBoxList)
      {
        ((CheckBoxList)ctl).DataSource = ds;
        ((CheckBoxList)ctl).DataTextField = displayField;
        ((CheckBoxList)ctl).DataValueField = valueField;
        ((CheckBoxList)ctl).DataBind();
      }
      else if (ctl is ListBox)
      {
        ((ListBox)ctl).DataSource = ds;
        ((ListBox)ctl).DataTextField = displayField;
        ((ListBox)ctl).DataValueField = valueField;
        ((ListBox)ctl).DataBind();
      }
      else if (ctl is RadioButtonList)
      {
        ((RadioButtonList)ctl).DataSource = ds;
        ((RadioButtonList)ctl).DataTextField = displayField;
        ((RadioButtonList)ctl).DataValueField = valueField;
        ((RadioButtonList)ctl).DataBind();
      }
      else if (ctl is RadListBox)
      {
        ((RadListBox)ctl).DataSource = ds;
        ((RadListBox)ctl).DataTextField = displayField;
        ((RadListBox)ctl).DataValueField = valueField;
        ((RadListBox)ctl).DataBind();

      }
    }

    /// <summary>
    /// Builds a comma-separated list for SQL IN clauses: values whose Int() is above zero stay bare
    /// and others are single-quoted, for example checked "5" and "0" give 5,'0'.
    /// </summary>
    protected string GetCSVData(Control ctl)
    {
      string szValue = string.Empty;
      if (ctl is CheckBoxList)
      {
        CheckBoxList chk = (CheckBoxList)ctl;

        for (int i = 0; i < chk.Items.Count; i++)
        {
          if (chk.Items[i].Selected)
          {
            if (chk.Items[i].Value.Int() > 0)
            {
              szValue += chk.Items[i].Value + ",";
            }
            else
            {
              szValue += "'" + chk.Items[i].Value + "',";
            }
          }
        }
      }

      if (ctl is RadListBox)
      {
        RadListBox rlb = (RadListBox)ctl;

        for (int i = 0; i < rlb.Items.Count; i++)
        {
          if (rlb.Items[i].Checked)
          {
            if (rlb.Items[i].Value.Int() > 0)
            {
              szValue += rlb.Items[i].Value + ",";
            }
            else
            {
              szValue += "'" + rlb.Items[i].Value + "',";
            }
          }
        }
      }

      if (ctl is DropDownList)
      {
        DropDownList dd = (DropDownList)ctl;

        for (int i = 0; i < dd.Items.Count; i++)
        {
          // For a drop-down list every item is added and always quoted, whether selected or not.
          szValue += "'" + dd.Items[i].Value + "',";
        }
      }

      if (ctl is RadComboBox)
      {
        RadComboBox rcb = (RadComboBox)ctl;
        for (int i = 0; i < rcb.Items.Count; i++)
        {
          string szChecked = "0";
          if (rcb.Items[i].Selected)
          {
            szChecked = "1";
          }
          else
          {
            szChecked = "0";
          }
          // A combo box gives a pair for each item, its value and then 1 or 0 for selected, for
          // example "4,1,9,0".
          szValue += rcb.Items[i].Value + "," + szChecked + ",";
        }
      }

      // Only root nodes of the tree are examined; child nodes are not visited.
      if (ctl is RadTreeView)
      {
        RadTreeView rcb = (RadTreeView)ctl;

        for (int i = 0; i < rcb.Nodes.Count; i++)
        {
          if (rcb.Nodes[i].Checked)
          {
            if (rcb.Nodes[i].Value.Int() > 0)
            {
              szValue += rcb.Nodes[i].Value + ",";
            }
            else
            {
              szValue += "'" + rcb.Nodes[i].Value + "',";
            }
          }
        }
      }

      if (ctl is RadGrid)
      {
        RadGrid grd = (RadGrid)ctl;
        for (int i = 0; i < grd.SelectedItems.Count; i++)
        {
          if (grd.SelectedItems[i].Selected)
          {
            // Grid rows add the first client data key of each selected row, taken from the master
            // table's key values by item index.
            szValue += grd.MasterTableView.DataKeyValues[grd.SelectedItems[i].ItemIndex][grd.MasterTableView.ClientDataKeyNames[0]].Str() + ",";
          }
        }
      }

      if (szValue.Length > 0)
      {
        // Removes the single trailing comma left by the loops above.
        szValue = szValue.TrimEnd(",".ToCharArray());
      }

      return szValue;
    }

    /// <summary>
    /// Reverse of GetCSVData for three list types: each comma-separated value found by item value
    /// is marked, and values with no match are skipped.
    /// </summary>
    protected void SetCSVData(Control ctl, string szValue)
    {
      if (ctl is CheckBoxList)
      {
        string[] szvals = szValue.Split(",".ToCharArray());
        CheckBoxList chk = (CheckBoxList)ctl;
        for (int i = 0; i < szvals.Length; i++)
        {
          if (chk.Items.FindByValue(szvals[i]) != null)
          {
            chk.Items.FindByValue(szvals[i]).Selected = true;
          }
        }
      }
      else if (ctl is RadListBox)
      {
        string[] szvals = szValue.Split(",".ToCharArray());
        RadListBox rlb = (RadListBox)ctl;
        for (int i = 0; i < szvals.Length; i++)
        {
          if (rlb.FindItemByValue(szvals[i]) != null)
          {
            // RadListBox items are marked through Checked, which matches how GetCSVData reads
            // them.
            rlb.FindItemByValue(szvals[i]).Checked = true;
          }
        }
      }
      else if (ctl is RadioButtonList)
      {
        string[] szvals = szValue.Split(",".ToCharArray());
        RadioButtonList rbl = (RadioButtonList)ctl;
        for (int i = 0; i < szvals.Length; i++)
        {
          if (rbl.Items.FindByValue(szvals[i]) != null)
          {
            rbl.Items.FindByValue(szvals[i]).Selected = true;
          }
        }
      }
    }

    /// <summary>
    /// Same as SetCSVData but matches CheckBoxList items on their text.
    /// </summary>
    protected void SetCSVDataByText(Control ctl, string szValue)
    {
      if (ctl is CheckBoxList)
      {
        string[] szvals = szValue.Split(",".ToCharArray());
        CheckBoxList chk = (CheckBoxList)ctl;
        for (int i = 0; i < szvals.Length; i++)
        {
          if (chk.Items.FindByText(szvals[i]) != null)
          {
            chk.Items.FindByText(szvals[i]).Selected = true;
          }
        }
      }
    }


    /// <summary>
    /// Inserts text/value pairs at the top of the list; items alternate text then value. Working
    /// from the end and inserting at index 0 keeps the given order: "All","0","None","-1" ends with
    /// All above None. With an odd count the first string is not used.
    /// </summary>
    protected void PreSeedList(Control ctl, bool selected, params string[] items)
    {
      if (ctl is DropDownList)
      {
        for (int i = items.Length - 1; i > 0; i -= 2)
        {
          ListItem item = new ListItem(items[i - 1], items[i]);
          ((DropDownList)ctl).Items.Insert(0, item);
        }

        if (selected && ((DropDownList)ctl).Items.Count > 0)
        {
          ((DropDownList)ctl).SelectedIndex = 0;
        }
      }
      else if (ctl is RadComboBox)
      {
        for (int i = items.Length - 1; i > 0; i -= 2)
        {
          RadComboBoxItem item = new RadComboBoxItem(items[i - 1], items[i]);
          ((RadComboBox)ctl).Items.Insert(0, item);
        }

        if (selected && ((RadComboBox)ctl).Items.Count > 0)
        {
          ((RadComboBox)ctl).SelectedIndex = 0;
        }
      }
      else if (ctl is CheckBoxList)
      {
        for (int i = items.Length - 1; i > 0; i -= 2)
        {
          ListItem item = new ListItem(items[i - 1], items[i]);
          ((CheckBoxList)ctl).Items.Insert(0, item);
        }

        // Unlike the two branches above, this marks item 0 without checking that the list has
        // items.
        if (selected)
        {
          ((CheckBoxList)ctl).Items[0].Selected = true;
        }
      }
      else if (ctl is RadListBox)
      {
        for (int i = items.Length - 1; i > 0; i -= 2)
        {
          RadListBoxItem item = new RadListBoxItem(items[i - 1], items[i]);
          ((RadListBox)ctl).Items.Insert(0, item);
        }

        if (selected)
        {
          ((RadListBox)ctl).Items[0].Selected = true;
        }
      }
    }

    #region GetHtmlTable
    /// <summary>
    /// Builds a bordered HTML table with a bold header row of column names, then one row per data
    /// row; InnerText HTML-encodes each cell value.
    /// </summary>
    public HtmlTable CreateHtmlTable(DataTable dt)
    {
      HtmlTable resTable = new HtmlTable();

      int rowCount = dt.Rows.Count;
      int columnCount = dt.Columns.Count;

      HtmlTableRow row = new HtmlTableRow();
      for (int i = 0; i < columnCount; i++)
      {
        HtmlTableCell cell = new HtmlTableCell();
        cell.InnerText = dt.Columns[i].ColumnName.Str();
        cell.Style.Add("font-weight", "bold");
        row.Cells.Add(cell);
      }
      resTable.Rows.Add(row);

      for (int i = 0; i < rowCount; i++)
      {
        HtmlTableRow row2 = new HtmlTableRow();
        for (int j = 0; j < columnCount; j++)
        {
          HtmlTableCell cell = new HtmlTableCell();
          cell.InnerText = dt.Rows[i][j].Str();
          cell.Style.Add("font-family", "verdana");
          row2.Cells.Add(cell);
        }
        resTable.Rows.Add(row2);
      }

      resTable.Width = "100%";
      resTable.CellPadding = 2;
      resTable.CellSpacing = 0;
      resTable.Border = 1;
      resTable.BorderColor = "Black";
      resTable.Style.Add("font-family", "verdana");

      return resTable;
    }

    /// <summary>
    /// Returns a table with no rows whose columns are the data fields of the grid's bound columns,
    /// plus the key field when it is set and not already among them.
    /// </summary>
    protected DataTable GetEmptyGridData(DataGrid dg)
    {
      DataTable dt = new DataTable();

      for (int i = 0; i < dg.Columns.Count; i++)
      {
        if (dg.Columns[i] is BoundColumn)
        {
          dt.Columns.Add(((BoundColumn)dg.Columns[i]).DataField);
        }
      }
      if (!dg.DataKeyField.IsEmpty() && !dt.Columns.Contains(dg.DataKeyField.Str()))
      {
        dt.Columns.Add(dg.DataKeyField.Str());
      } 
      return dt;
    }

    /// <summary>
    /// Telerik version of the previous method; the first client data key name is added as a column
    /// when present and not already listed.
    /// </summary>
    protected DataTable GetEmptyGridData(RadGrid dg)
    {
      DataTable dt = new DataTable();

      for (int i = 0; i < dg.Columns.Count; i++)
      {
        if (dg.Columns[i] is GridBoundColumn)
        {
          dt.Columns.Add(((GridBoundColumn)dg.Columns[i]).DataField);
        }
      }
      if (dg.MasterTableView.ClientDataKeyNames.Length.Int() > 0 && !dt.Columns.Contains(dg.MasterTableView.ClientDataKeyNames[0].Str()))
      {
        dt.Columns.Add(dg.MasterTableView.ClientDataKeyNames[0].Str());
      }
      return dt;
    }
    #endregion

    /// <summary>
    /// Adds every country name from CountryList, using the name as both text and value; existing
    /// items are kept.
    /// </summary>
    protected void SetCountryListData(Control ctl)
    {
      CountryList csl = new CountryList();
      string[] szCountries = csl.GetCountryList();

      if (ctl is DropDownList)
      {
        DropDownList cbo = (DropDownList)ctl as DropDownList;
        ListItem item = null;
        for (int i = 0; i < szCountries.GetLength(0); i++)
        {
          item = new ListItem(szCountries[i], szCountries[i]);
          cbo.Items.Add(item);
        }
      }
      else if (ctl is RadComboBox)
      {
        RadComboBox cbo = ctl as RadComboBox;
        RadComboBoxItem item = null;
        for (int i = 0; i < szCountries.GetLength(0); i++)
        {
          item = new RadComboBoxItem(szCountries[i], szCountries[i]);
          cbo.Items.Add(item);
        }
      }
    }

    /// <summary>
    /// Same as SetCountryListData but fills the list from the nationality list.
    /// </summary>
    protected void SetNationlityData(Control ctl)
    {
      CountryList csl = new CountryList();
      string[] szCountries = csl.GetNationality();

      if (ctl is DropDownList)
      {
        DropDownList cbo = (DropDownList)ctl as DropDownList;
        ListItem item = null;
        for (int i = 0; i < szCountries.GetLength(0); i++)
        {
          item = new ListItem(szCountries[i], szCountries[i]);
          cbo.Items.Add(item);
        }
      }
      else if (ctl is RadComboBox)
      {
        RadComboBox cbo = ctl as RadComboBox;
        RadComboBoxItem item = null;
        for (int i = 0; i < szCountries.GetLength(0); i++)
        {
          item = new RadComboBoxItem(szCountries[i], szCountries[i]);
          cbo.Items.Add(item);
        }
      }
    }

    /// <summary>
    /// Depth-first search that checks the root before its children and returns the first control
    /// with a matching ID, or null when none has it.
    /// </summary>
    public static Control FindControlRecursive(Control Root, string Id)
    {
      if (Root.ID == Id)
      {
        return Root;
      }
      foreach (Control Ctl in Root.Controls)
      {
        Control FoundCtl = FindControlRecursive(Ctl, Id);
        if (FoundCtl != null)
        {
          return FoundCtl;
        }
      }
      return null;
    }

    /// <summary>
    /// Shortcut that passes no error text and no error code.
    /// </summary>
    protected void ShowMessage(Control ctl, Result result, string msg)
    {
      ShowMessage(ctl, result, msg, string.Empty, string.Empty);
    }

    /// <summary>
    /// Shows a result on an ActionMessage or a Label, choosing the style class by result; the error
    /// code is not read, and other control types are ignored.
    /// </summary>
    protected void ShowMessage(Control ctl, Result result, string msg, string error, string errorCode)
    {
      if (ctl is ActionMessage)
      {
        ActionMessage tb = (ActionMessage)ctl;
        tb.OffsetTop = 0;
        tb.FadeOut = 15000;
        // Single quotes, "-->" and "</script>" are removed before the text reaches the
        // ActionMessage; the Label branch below does not do this.
        error = error.Str().Replace("'", string.Empty).Replace("-->", string.Empty).Replace("</script>", string.Empty);
        msg = msg.Str().Replace("'", string.Empty).Replace("-->", string.Empty).Replace("</script>", string.Empty);
        if (result == Result.Error)
        {
          // For errors the error text is shown in place of the message whenever it is not blank.
          tb.ShowError(error.Trim() == string.Empty ? msg : error, "txtAccessErr");
        }
        else if (result == Result.Success)
        {
          tb.ShowSuccess(msg, "txtLbl");
        }
        else if (result == Result.Warning)
        {
          tb.ShowError(msg, "txtNoteErr");
        }
      }
      else if (ctl is Label)
      {
        Label lbl = (Label)ctl;
        lbl.Text = msg;
        if (result == Result.Error)
        {
          lbl.CssClass = "txtAccessErr";
        }
        else if (result == Result.Success)
        {
          lbl.CssClass = "txtLbl";
        }
        else if (result == Result.Warning)
        {
          lbl.CssClass = "txtNoteErr";
        }
      }
    }

    protected void RenderCtl(WebControl ctl, bool val)
    {
      ctl.Enabled = val;
    }

    protected void ShowControl(WebControl ctl, bool val)
    {
      ctl.Visible = val;
    }

    protected bool AllPagesSelected(RadGrid grid)
    {
      // Reads a posted form field named after the grid's client ID with "_allPagesSelected"
      // appended, as a bool.
      return Request.Form[grid.ClientID + "_allPagesSelected"].Bool();
    }

    /// <summary>
    /// On first read, creates the validator and links its value reader to GetValidationInputValue;
    /// a value set through the setter does not get that link.
    /// </summary>
    public InputValidations Validations
    {
      get
      {
        if (this.inputValidations == null)
        {
          inputValidations = new InputValidations();
          inputValidations.GetInputValue = GetValidationInputValue;
        }
        return inputValidations;
      }
      set
      {
        inputValidations = value;
      }
    }

    /// <summary>
    /// Gives the validator a string to test for each control type: dates are formatted with the
    /// rule's format, and other controls fall back to GetTextData.
    /// </summary>
    public string GetValidationInputValue(InputRule rule, WebControl ctl)
    {
      // An empty format is written back into the rule as dd/MM/yyyy, so the rule object itself is
      // changed.
      rule.DateFormat = rule.DateFormat == string.Empty ? "dd/MM/yyyy" : rule.DateFormat;

      if (ctl is RadDatePicker)
      {
        RadDatePicker dtp = (RadDatePicker)ctl;
        if (dtp.SelectedDate == null)
        {
          return string.Empty;
        }
        return dtp.SelectedDate.Value.ToString(rule.DateFormat);
      }
      else if (ctl is RadDateTimePicker)
      {
        RadDateTimePicker dtp = (RadDateTimePicker)ctl;
        if (dtp.SelectedDate == null)
        {
          return string.Empty;
        }
        return dtp.SelectedDate.Value.ToString(rule.DateFormat);
      }
      else if(ctl is RadInputControl)
      {
        return ((RadInputControl)ctl).Text;
      }
      else if (ctl is RadComboBox)
      {
        if (rule.ValidationType == InputRule.TypeOfValidation.RequiredCSVs)
        {
          // For RequiredCSVs the selected index is returned as text, so an empty selection gives
          // "-1" rather than a blank value.
          return ((RadComboBox)ctl).SelectedIndex.ToString();
        }
        else
        {
          return ((RadComboBox)ctl).SelectedValue.Str();
        }
      }
      else
      {
        return this.GetTextData(ctl);
      }
    }
    #region protected class

    /// <summary>
    /// Client-side helpers for dialog windows and script calls between a page and its parent or
    /// opener window.
    /// </summary>
    protected class Window
    {
      /// <summary>
      /// Builds a client function named after the server method; when called, it reads the hidden
      /// operation field from the target window's first form and passes that value to the window's
      /// own function of the same name, if there is one.
      /// </summary>
      private static string WindowScript(string method, object sender)
      {
        StringBuilder sb = new StringBuilder();
        // When the sender is an UpdatePanel, its ID is placed as a quoted string, and the script
        // uses the contentWindow of the element with that ID; otherwise it uses the current
        // window.
        string szUpdatePanelScript = sender is UpdatePanel ? "\"" + ((UpdatePanel)sender).ID + "\"" : "null";

        sb.Append("function " + method + "(sender, args){");
        sb.Append("var wnd = " + szUpdatePanelScript + " ? document.getElementById(" + szUpdatePanelScript + ").contentWindow : window;");
        sb.Append("if(typeof(wnd)!='undefined'){");
        sb.Append("var strJSON = wnd.document.forms[0]." + Qs.HiddenOperationValue + ".value;");
        sb.Append("if(typeof(wnd." + method + ") != 'undefined') {");
        sb.Append("wnd." + method + "(strJSON);");
        sb.Append("}}}");

        return sb.ToString();
      }

      public delegate void ServerMethodHandler(object sender);

      /// <summary>
      /// Registers client stubs for the handlers on first load, then on every request sends a
      /// posted "_method=Name|args" call to the handler with that method name. Senders other than a
      /// Page or UpdatePanel are ignored.
      /// </summary>
      public static void SetFunction(object sender, params ServerMethodHandler[] Methods)
      {
        bool isPostBack = false;
        if (sender is Page)
        {
          isPostBack = ((Page)sender).IsPostBack;
        }
        else if (sender is UpdatePanel)
        {
          isPostBack = ((UpdatePanel)sender).Page.IsPostBack;
        }
        else
        {
          return;
        }
        Page pg = sender is Page ? (Page)sender : ((UpdatePanel)sender).Page;
        if (!isPostBack)
        {
          string strScript = "if(window.clientmethods == null){window.clientmethods = [];}";
          for (int i = 0; i < Methods.Length; i++)
          {
            strScript += WindowScript(Methods[i].Method.Name, sender);
          }
          // The fixed key means that a second registration for the same page type during one
          // request is ignored by the ScriptManager.
          ScriptManager.RegisterStartupScript(pg, pg.GetType(), "PageMethodScript", strScript, true);
        }

        if (pg.Request.Form[Qs.HiddenOperationName] != null)
        {
          string strQS = pg.Request.Form[Qs.HiddenOperationName].Str();
          if (strQS.Contains("_method="))
          {
            strQS = strQS.Replace("_method=", string.Empty);
            // The method name is the text before the first "|", and every "Name|" in the text is
            // then removed to leave the arguments.
            string szMethod = strQS.Substring(0, strQS.IndexOf("|"));
            string szArgs = strQS.Replace(szMethod + "|", string.Empty);

            object objArgs = new object();
            // Arguments shaped as "[...]" and containing ":" are parsed into a dictionary; any
            // other text is passed on as a plain string.
            if (szArgs.IndexOf("[") == 0 && szArgs.LastIndexOf("]") == szArgs.Length - 1 && szArgs.Contains(":"))
            {
              szArgs = szArgs.Substring(1, szArgs.Length - 2);
              // Properties are separated by "#;#" and keys from values by "#:#"; for example
              // ["a"#:#%22x%22#;#"b"#:#true] gives a = "x" and b = true.
              string[] tmpProperties = szArgs.Split(new string[] { "#;#" }, StringSplitOptions.None);
              string[] tmpProperty = new string[] { };
              HybridDictionary objProps = new HybridDictionary();
              for (int i = 0; i < tmpProperties.Length; i++)
              {
                if (tmpProperties[i].Contains(":"))
                {
                  tmpProperty = tmpProperties[i].Split(new string[] { "#:#" }, StringSplitOptions.None);
                  tmpProperty[0] = tmpProperty[0].Trim(("\"").ToCharArray());

                  // A value wrapped in %22 is a string: the markers are cut off ("%22abc%22" gives
                  // "abc") and the "##;20;##" written by SetValue is turned back into %22.
                  if (tmpProperty[1].StartsWith("%22") && tmpProperty[1].EndsWith("%22") && tmpProperty[1].Length >= 6)
                  {
                    objProps[tmpProperty[0]] = tmpProperty[1].Substring(3, tmpProperty[1].Length - 6).Replace("##;20;##", "%22");
                  }
                  else if (tmpProperty[1].ToLower() == "true")
                  {
                    objProps[tmpProperty[0]] = true;
                  }
                  else if (tmpProperty[1].ToLower() == "false")
                  {
                    objProps[tmpProperty[0]] = false;
                  }
                  else
                  {
                    // Values that are not strings or booleans go through Dbl().
                    objProps[tmpProperty[0]] = tmpProperty[1].Dbl();
                  }
                }
              }
              objArgs = objProps;
            }
            else
            {
              objArgs = szArgs;
            }

            for (int i = 0; i < Methods.Length; i++)
            {
              // Only the first handler whose method name matches is invoked, and then the method
              // returns.
              if (Methods[i].Method.Name == szMethod)
              {
                Methods[i].Invoke(objArgs);
                return;
              }
            }
          }
        }
      }



      #region client scripting

      /// <summary>
      /// Asks the parent window to remove the dialog, passing "function();" as text when a function
      /// name is given so the parent can call it.
      /// </summary>
      public static void Close(Page pg, string function)
      {
        // This is most important for closing windows
        ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), Globals.AppManager.UniqueString, "if(window.parent){window.parent.deleteDialogWindow('" + (function != string.Empty ? function + "();" : string.Empty) + "');}else if(opener){opener.deleteDialogWindow('');}else{parent.deleteDialogWindow('');}", true);
      }

      public static void Close(Page pg)
      {
        // This is most important for closing windows
        ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), Globals.AppManager.UniqueString, "if(window.parent){window.parent.deleteDialogWindow('');}else if(opener){opener.deleteDialogWindow('');}else{parent.deleteDialogWindow('');}", true);
      }

      /// <summary>
      /// Registers through ClientScript, so it takes effect only on full page renders, not on async
      /// postbacks; a RadWindow that hosts the page is closed directly.
      /// </summary>
      public static void Close_Sync(Page pg)
      {
        // This is most important for closing windows
        pg.ClientScript.RegisterClientScriptBlock(pg.GetType(), Globals.AppManager.UniqueString, "if(window.frameElement &&  window.frameElement.radWindow){window.frameElement.radWindow.close();}else if(window.parent){window.parent.deleteDialogWindow('');}else if(window.opener){window.opener.deleteDialogWindow('');}else{parent.deleteDialogWindow('');}", true);
      }

      public static void Close_Sync(Page pg, string function)
      {
        string szUnique = Globals.AppManager.UniqueString;
        // The window flag named after the unique key makes the close script run only once, even if
        // the block is emitted more than once.
        pg.ClientScript.RegisterClientScriptBlock(pg.GetType(), szUnique, "if(!window['" + szUnique + "']){window['" + szUnique + "']=true;if(window.parent){window.parent.deleteDialogWindow('" + (function != string.Empty ? function + "();" : string.Empty) + "');}else if(window.opener){window.opener.deleteDialogWindow('');}else{parent.deleteDialogWindow('');}}", true);
      }

      /// <summary>
      /// Wraps the named function in a callback and passes it to executeScript on the parent, on
      /// the parent's opener, or on the opener.
      /// </summary>
      public static void Execute(Page pg, string function)
      {
        ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), Globals.AppManager.UniqueString, "var callback=function(){" + function + "();};" +
          "if(window.parent){if(window.parent.executeScript){window.parent.executeScript(callback);}else if(window.parent.opener){window.parent.opener.executeScript(callback);}}" +
            "else if(window.opener){if(window.opener.executeScript){window.opener.executeScript(callback);}}", true);
      }

      public static void Execute(Page pg, string function, bool lateBinding)
      {
        // Same script as Execute, but registered as a startup script so that it runs after the
        // form's elements have loaded.
        ScriptManager.RegisterStartupScript(pg, pg.GetType(), Globals.AppManager.UniqueString, "var callback=function(){" + function + "();};" +
          "if(window.parent){if(window.parent.executeScript){window.parent.executeScript(callback);}else if(window.parent.opener){window.parent.opener.executeScript(callback);}}" +
            "else if(window.opener){if(window.opener.executeScript){window.opener.executeScript(callback);}}", true);
      }

      public static void Execute_Sync(Page pg, string function)
      {
        // When no executeScript is found, the lookup is tried again every 100 ms; starting from 2
        // and stopping below -1, it makes at most four attempts.
        pg.ClientScript.RegisterClientScriptBlock(pg.GetType(), Globals.AppManager.UniqueString, "function _executeScriptRecursive(fn,times){if(window.parent){if(window.parent.executeScript){window.parent.executeScript(fn);return;}else if(window.parent.opener){window.parent.opener.executeScript(fn);return;}}" +
          "else if(window.opener){if(window.opener.executeScript){window.opener.executeScript(fn);return;}}if(times>-1){setTimeout('_executeScriptRecursive('+fn+','+(times-1)+')',100);}};var callback=function(){" + function + "();};_executeScriptRecursive(callback,2);", true);
      }

      public static void WriteCodeBlock(Page pg, string block)
      {
        ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), Globals.AppManager.UniqueString, block, true);
      }

      /// <summary>
      /// Sets a named variable on the parent window through its setValue; %22 and single quotes are
      /// encoded as markers so the value fits inside a single-quoted script string.
      /// </summary>
      public static void SetValue(Page pg, string key, object value)
      {
        ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), Globals.AppManager.UniqueString, "if(window.parent && window.parent.setValue){window.parent.setValue(window.parent." + key + " = '" + value.Str().Replace("%22", "##;20;##").Replace("'", "##;22;##") + "');}", true);
      }

      public static void SetValue_Sync(Page pg, string key, object value)
      {
        string szUnique = Globals.AppManager.UniqueString;
        pg.ClientScript.RegisterClientScriptBlock(pg.GetType(), szUnique, "if(window.parent && window.parent.setValue){window.parent.setValue(window.parent." + key + " = '" + value.Str().Replace("%22", "##;20;##").Replace("'", "##;22;##") + "');}", true);
      }

      /// <summary>
      /// Like SetValue, but assigns an object literal built by HashToString instead of a quoted
      /// string.
      /// </summary>
      public static void SetObject(Page pg, string key, HybridDictionary value)
      {
        ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), Globals.AppManager.UniqueString, "if(window.parent && window.parent.setValue){window.parent.setValue(window.parent." + key + " = " + HashToString(value) + ");}", true);
      }

      public static void SetObject_Sync(Page pg, string key, HybridDictionary value)
      {
        string szUnique = Globals.AppManager.UniqueString;
        pg.ClientScript.RegisterClientScriptBlock(pg.GetType(), szUnique, "if(window.parent && window.parent.setValue){window.parent.setValue(window.parent." + key + " = " + HashToString(value) + ");}", true);
      }

      /// <summary>
      /// Builds an object literal with quoted keys and JSEncode()d string values, for example
      /// {"a":"1","b":"x"}; keys are not encoded, and an empty dictionary gives "{}".
      /// </summary>
      public static string HashToString(HybridDictionary value)
      {
        string szValue = "{";
        foreach (DictionaryEntry entry in value)
        {
          szValue = szValue + "\"" + entry.Key + "\":\"" + entry.Value.JSEncode() + "\",";
        }
        szValue = szValue.TrimEnd(",".ToCharArray());
        szValue += "}";

        return szValue;
      }

      #region Window Launch Method
      public static void Download(Page pg, string filename, bool isFile)
      {
        // The file name is added to the URL as it is, and backslashes are turned into forward
        // slashes so that Windows paths read as URL paths.
        string szURL = "ExecutionMode.aspx?code=99&download=" + isFile.Int() + "&file=" + filename + "";
        szURL = szURL.Replace('\\', '/');
        ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), Globals.AppManager.UniqueString, "window.open('" + szURL + "','_blank');", true);
      }

      public static void Download(Page pg, string filename, bool isFile, bool igonreExistance)
      {
        // The extra flag is added as the bool's text, True or False, while the download flag goes
        // through Int().
        string szURL = "ExecutionMode.aspx?code=99&ignoreExistance=" + igonreExistance + "&download=" + isFile.Int() + "&file=" + filename + "";
        szURL = szURL.Replace('\\', '/');
        ScriptManager.RegisterClientScriptBlock(pg, pg.GetType(), Globals.AppManager.UniqueString, "window.open('" + szURL + "','_blank');", true);
      }

      /// <summary>
      /// Same as the first Download overload, but registered through ClientScript for full page
      /// renders.
      /// </summary>
      public static void Download_Sync(Page pg, string filename, bool isFile)
      {
        string szURL = "ExecutionMode.aspx?code=99&download=" + isFile.Int() + "&file=" + filename + "";
        szURL = szURL.Replace('\\', '/');
        pg.ClientScript.RegisterClientScriptBlock(pg.GetType(), Globals.AppManager.UniqueString, "window.open('" + szURL + "','_blank');", true);
      }

      #endregion

      #endregion
    }

    #endregion
  }
}
