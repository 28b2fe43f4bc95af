namespace HelperLib.WebControls.Validator
{
    /// <summary>
    /// Helper methods to aid adding validation to a page inheriting the interface.
    /// </summary>
    public static class InputValidatorHelper
    {
        public const string vldPrefix = "vld_";

        #region Validate_Submit

        /// <summary>
        /// Validate all registered rules and submit.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        public static void Validate_Submit(this System.Web.UI.WebControls.WebControl ctl)
        {
            var p = ctl.Page as IInputValidator;
            p.Validations.Validate_And_Submit(ctl);
        }

        /// <summary>
        /// Validate all registered rules and submit. Executes a custom function in page code behind when all validations are OK.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="customFunction">Function name to be execute, must be public in page code behind.</param>
        /// <param name="customFirst">True to execute function before submitting the control, otherwise, false.</param>
        public static void Validate_Submit(this System.Web.UI.WebControls.WebControl ctl, string customFunction, bool customFirst)
        {
            var p = ctl.Page as IInputValidator;
            p.Validations.Validate_And_Submit(ctl, customFunction, customFirst);
        }

        #endregion

        #region Validate

        /// <summary>
        /// Add a required field validation default rule.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate(this System.Web.UI.WebControls.WebControl ctl, string title)
        {
            InputRule rule = new InputRule(ctl, InputRule.TypeOfValidation.Required, true, title);

            var p = ctl.Page as IInputValidator;
            p.Validations.AddRule(rule, ctl);

            return rule;
        }

        private static InputRule Validate_Ex(this System.Web.UI.WebControls.WebControl c, InputRule.TypeOfValidation ruleType, bool mandatory, string title, int min, int max)
        {
            InputRule rule = new InputRule(c, ruleType, mandatory, title);
            rule.MinValue = min;
            rule.MaxValue = max;

            var p = c.Page as IInputValidator;
            p.Validations.AddRule(rule, c);

            return rule;
        }

        #endregion
        #region Validate_String
        /// <summary>
        /// Add a rule where string is not empty or null.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_String(this System.Web.UI.WebControls.WebControl ctl, string title)
        {
            return Validate_String(ctl, true, title, 1, -1);
        }

        /// <summary>
        /// Add a rule for string validation, specifing the minimum string's length.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="mandatory">True to specify the string is required, otherwise, false.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <param name="minLength">Minimum string length.</param>
        /// <returns></returns>
        public static InputRule Validate_String(this System.Web.UI.WebControls.WebControl ctl, bool mandatory, string title, int minLength)
        {
            return Validate_String(ctl, mandatory, title, minLength, -1);
        }

        /// <summary>
        /// Add a rule for string validation, specifing the length range.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="mandatory">True to specify the string is required, otherwise, false.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <param name="minLength">Minimum string length.</param>
        /// <param name="maxLength">Maximum string length.</param>
        /// <returns></returns>
        public static InputRule Validate_String(this System.Web.UI.WebControls.WebControl ctl, bool mandatory, string title, int minLength, int maxLength)
        {
            return Validate_Ex(ctl, InputRule.TypeOfValidation.String, mandatory, title, minLength, maxLength);
        }

        #endregion
        #region Validate_Alphanumeric

        /// <summary>
        /// Add a rule for a alphanumeric validation
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Alphanumeric(this System.Web.UI.WebControls.WebControl ctl, string title)
        {
            return Validate_Ex(ctl, InputRule.TypeOfValidation.Alphanumeric, true, title, 1, -1);
        }

        /// <summary>
        /// Add a rule for a alphanumeric validation.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="mandatory">True to specify the string is required, otherwise, false.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <param name="minLength">Minimum string length.</param>
        /// <returns></returns>
        public static InputRule Validate_Alphanumeric(this System.Web.UI.WebControls.WebControl ctl, bool mandatory, string title, int minLength)
        {
            return Validate_Ex(ctl, InputRule.TypeOfValidation.Alphanumeric, mandatory, title, minLength, -1);
        }

        /// <summary>
        /// Add a rule for a alphanumeric validation.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="mandatory">True to specify the string is required, otherwise, false.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <param name="minLength">Minimum string length.</param>
        /// <param name="maxLength">Maximum string length.</param>
        /// <returns></returns>
        public static InputRule Validate_Alphanumeric(this System.Web.UI.WebControls.WebControl ctl, bool mandatory, string title, int minLength, int maxLength)
        {
            return Validate_Ex(ctl, InputRule.TypeOfValidation.Alphanumeric, mandatory, title, minLength, maxLength);
        }

        #endregion
        #region Validate_Email

        /// <summary>
        /// Add a rule for an e-mail validation.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Email(this System.Web.UI.WebControls.WebControl ctl, string title)
        {
            return Validate_Ex(ctl, InputRule.TypeOfValidation.Email, true, title, 1, -1);
        }

        /// <summary>
        /// Add a rule for an e-mail validation.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="mandatory">True to specify the string is required, otherwise, false.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Email(this System.Web.UI.WebControls.WebControl ctl, bool mandatory, string title)
        {
            return Validate_Ex(ctl, InputRule.TypeOfValidation.Email, mandatory, title, 1, -1);
        }

        #endregion
        #region Validate_Weblink

        /// <summary>
        /// Add a rule for a weblink validation.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Website(this System.Web.UI.WebControls.WebControl ctl, string title)
        {
            return Validate_Ex(ctl, InputRule.TypeOfValidation.Website, true, title, 1, -1);
        }

        /// <summary>
        /// Add a rule for a weblink validation.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="mandatory">True to specify the string is required, otherwise, false.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Website(this System.Web.UI.WebControls.WebControl ctl, bool mandatory, string title)
        {
            return Validate_Ex(ctl, InputRule.TypeOfValidation.Website, mandatory, title, -1, -1);
        }

        #endregion
        #region Validate Numeric

        /// <summary>
        /// Add a rule where the control value is a number.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Numeric(this System.Web.UI.WebControls.WebControl ctl, string title)
        {
            return Validate_Numeric(ctl, true, title);
        }

        /// <summary>
        /// Add a rule where the control value is a number.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="mandatory">True to specify the string is required, otherwise, false.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Numeric(this System.Web.UI.WebControls.WebControl ctl, bool mandatory, string title)
        {
            InputRule rule = new InputRule(ctl, InputRule.TypeOfValidation.Number, mandatory, title);

            var p = ctl.Page as IInputValidator;
            p.Validations.AddRule(rule, ctl);

            return rule;

        }

        #endregion
        #region Validate Date

        /// <summary>
        /// Add a rule for validating a date.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="dateFormat">Date format.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Date(this System.Web.UI.WebControls.WebControl ctl, string dateFormat, string title)
        {
            return Validate_Date(ctl, true, dateFormat, title);
        }

        /// <summary>
        /// Add a rule for validating a date.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="mandatory">True to specify the string is required, otherwise, false.</param>
        /// <param name="dateFormat">Date format.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Date(this System.Web.UI.WebControls.WebControl ctl, bool mandatory, string dateFormat, string title)
        {
            InputRule rule = new InputRule(ctl, InputRule.TypeOfValidation.Date, mandatory, title);
            rule.DateFormat = dateFormat;

            var p = ctl.Page as IInputValidator;
            p.Validations.AddRule(rule, ctl);

            return rule;

        }

        #endregion
        #region Validate_Custom

        /// <summary>
        /// Add a rule to match the control's value with a valid regular expression.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="expression">Regular Expression</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Custom(this System.Web.UI.WebControls.WebControl ctl, string expression, string title)
        {
            return Validate_Custom(ctl, true, expression, title);
        }

        /// <summary>
        /// Add a rule to match the control's value with a valid regular expression.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="mandatory">True to specify the check is required, otherwise, false.</param>
        /// <param name="expression">Regular Expression</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Custom(this System.Web.UI.WebControls.WebControl ctl, bool mandatory, string expression, string title)
        {
            InputRule rule = new InputRule(ctl, InputRule.TypeOfValidation.RegularExpression, mandatory, title);
            rule.Regex = expression;

            var p = ctl.Page as IInputValidator;
            p.Validations.AddRule(rule, ctl);

            return rule;

        }

        #endregion
        #region Validate_Range

        /// <summary>
        /// Add a rule to check if the control value is in a specific range.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="minValue">Minimum expected value.</param>
        /// <param name="maxValue">Maximum expected value.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Range(this System.Web.UI.WebControls.WebControl ctl, object minValue, object maxValue, string title)
        {
            return Validate_Range(ctl, true, minValue, maxValue, title);
        }

        /// <summary>
        /// Add a rule to check if the control value is in a specific range.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="mandatory">True to specify the check is required, otherwise, false.</param>
        /// <param name="minValue">Minimum expected value.</param>
        /// <param name="maxValue">Maximum expected value.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Range(this System.Web.UI.WebControls.WebControl ctl, bool mandatory, object minValue, object maxValue, string title)
        {
            InputRule rule = new InputRule(ctl, InputRule.TypeOfValidation.Range, mandatory, title);
            rule.MinValue = minValue;
            rule.MaxValue = maxValue;

            var p = ctl.Page as IInputValidator;
            p.Validations.AddRule(rule, ctl);

            return rule;

        }

        #endregion
        #region Validate_Index

        /// <summary>
        /// Add a rule to check if the value is less than 1 or if is UniqueIdentifier.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="minIndex">Minimum expected index.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Index(this System.Web.UI.WebControls.WebControl ctl, int minIndex, string title)
        {
            return Validate_Index(ctl, true, minIndex, title);
        }

        /// <summary>
        /// Add a rule to check if the value is less than 1 or if is UniqueIdentifier.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="mandatory">True to specify the string is required, otherwise, false.</param>
        /// <param name="minIndex">Minimum expected index.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Index(this System.Web.UI.WebControls.WebControl ctl, bool mandatory, int minIndex, string title)
        {
            InputRule rule = new InputRule(ctl, InputRule.TypeOfValidation.Index, mandatory, title);
            rule.MinValue = minIndex;

            var p = ctl.Page as IInputValidator;
            p.Validations.AddRule(rule, ctl);

            return rule;
        }

        #endregion
        #region Validate_Compare

        /// <summary>
        /// Add a rule to compare control value with expected.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="controlToCompare">Control to compares with.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Compare(this System.Web.UI.WebControls.WebControl ctl, System.Web.UI.WebControls.WebControl controlToCompare, string title, string compareTitle)
        {
            return Validate_Compare(ctl, true, controlToCompare, InputRule.CompareSign.Equal, typeof(string), title, compareTitle);
        }

        /// <summary>
        /// Register a rule to validate a comparing.
        /// </summary>
        /// <param name="ctl">Extended control.</param>
        /// <param name="mandatory">True to specify the check is required, otherwise, false.</param>
        /// <param name="controlToCompare">Control to compares with.</param>
        /// <param name="compareSign">Comparation sign.</param>
        /// <param name="compareDataType">Object's type comparison.</param>
        /// <param name="title">Friendly control's name.</param>
        /// <returns></returns>
        public static InputRule Validate_Compare(this System.Web.UI.WebControls.WebControl ctl, bool mandatory, System.Web.UI.WebControls.WebControl controlToCompare, InputRule.CompareSign compareSign, System.Type compareDataType, string title, string compareTitle)
        {
            InputRule rule = new InputRule(ctl, InputRule.TypeOfValidation.Compare, mandatory, title);
            rule.ControlToCompare = controlToCompare;
            rule.Sign = compareSign;
            rule.CompareDataType = compareDataType;
            rule.CompareTitle = compareTitle;

            var p = ctl.Page as IInputValidator;
            p.Validations.AddRule(rule, ctl);

            return rule;
        }

        #endregion
    }
}
