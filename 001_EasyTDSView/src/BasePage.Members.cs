using System.Web.UI;
using System.Web.UI.WebControls;

using Telerik.Web.UI;

using HelperLib.Conversion;
using HelperLib.Enums;
using HelperLib.WebControls;

namespace EasyTDS.View
{
  public partial class BasePage
  {
    #region IView

    // Pages that do not handle Notify themselves show the outcome in their ActionMessage.
    public void Notify(string message, string exceptionMsg, Result result, string errorCode)
    {
      Control ctl = FindActionMessage(this);
      if (ctl != null)
      {
        ShowMessage(ctl, result, message, exceptionMsg, errorCode);
      }
    }

    private static Control FindActionMessage(Control root)
    {
      if (root is ActionMessage)
      {
        return root;
      }
      foreach (Control child in root.Controls)
      {
        Control found = FindActionMessage(child);
        if (found != null)
        {
          return found;
        }
      }
      return null;
    }

    #endregion

    // The counterpart of GetTextData: lists are set by value.
    protected void SetTextData(Control ctl, object val)
    {
      if (ctl is TextBox)
      {
        ((TextBox)ctl).Text = C.Str(val);
      }
      else if (ctl is RadInputControl)
      {
        ((RadInputControl)ctl).Text = C.Str(val);
      }
      else if (ctl is RadDatePicker)
      {
        if (!C.IsEmpty(val))
        {
          ((RadDatePicker)ctl).SelectedDate = C.Date(val);
        }
      }
      else if (ctl is Label)
      {
        ((Label)ctl).Text = C.Str(val);
      }
      else if (ctl is Button)
      {
        ((Button)ctl).Text = C.Str(val);
      }
      else if (ctl is HiddenField)
      {
        ((HiddenField)ctl).Value = C.Str(val);
      }
      else if (ctl is CheckBox)
      {
        ((CheckBox)ctl).Checked = C.Bool(val);
      }
      else if (ctl is DropDownList)
      {
        DropDownList ddl = (DropDownList)ctl;
        ListItem item = ddl.Items.FindByValue(C.Str(val));
        if (item != null)
        {
          ddl.ClearSelection();
          item.Selected = true;
        }
      }
      else if (ctl is RadComboBox)
      {
        RadComboBox cbo = (RadComboBox)ctl;
        if (cbo.CheckBoxes)
        {
          string szValues = "," + C.Str(val) + ",";
          for (int i = 0; i < cbo.Items.Count; i++)
          {
            cbo.Items[i].Checked = szValues.Contains("," + cbo.Items[i].Value + ",");
          }
        }
        else
        {
          cbo.SelectedValue = C.Str(val);
        }
      }
    }

    // status texts of the import pages
    protected const string OPERATIONSTATUSMESSAGE = "OPERATIONSTATUSMESSAGE";
    protected const string ERRORMESSAGE = "ERRORMESSAGE";

    protected static int C2Int(object value)
    {
      return C.Int(value);
    }

    protected static string C2Str(object value)
    {
      return C.Str(value);
    }
  }
}
