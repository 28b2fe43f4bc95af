/*
 * Holds the settings of one validation rule: the control to check, the kind of check, whether
 * empty input fails, a title used in messages, and optional bounds, a control to compare with, a
 * sign, a data type, a date format, a pattern and a custom message.
 */
#pragma warning disable 1591
namespace HelperLib.WebControls.Validator
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class InputRule
    {
        public enum TypeOfValidation
        {
            None, String, Alphanumeric, RegularExpression, Email, Website, Number, Range, Compare, Date, Index, Required, RequiredCSVs
        }

        public enum CompareSign
        {
            Equal, GreaterThan, GreaterThanEqualTo, LessThan, LessThanEqualTo 
        }

        public Type CompareDataType;
        public string Title = string.Empty;
        public TypeOfValidation ValidationType;
        public CompareSign Sign;
        public bool Mandatory;
        /// <summary>
        /// These are plain objects because String, Alphanumeric and Index rules read them as
        /// integers, while Range rules may hold numbers or dates.
        /// </summary>
        public object MinValue;
        public object MaxValue;
        public WebControl Control;
        public WebControl ControlToCompare;
        public string CustomMessage = string.Empty;
        public string CompareTitle = string.Empty;
        public string DateFormat = string.Empty;
        public string Regex = string.Empty;

        public InputRule(WebControl control, TypeOfValidation validationType, bool mandatory, string title)
        {
            this.Control = control;
            this.ValidationType = validationType;
            this.Mandatory = mandatory;
            this.Title = title;
        }
    }
}
