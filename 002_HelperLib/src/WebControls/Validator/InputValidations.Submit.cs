#pragma warning disable 1591
namespace HelperLib.WebControls.Validator
{
    using System.Web.UI.WebControls;

    public partial class InputValidations
    {
        /// <summary>
        /// Makes the control run the client-side rules before it submits.
        /// </summary>
        public void Validate_And_Submit(WebControl ctl)
        {
            Validate_And_Submit(ctl, string.Empty, false);
        }

        /// <summary>
        /// As Validate_And_Submit(ctl); customFunction (client function name) runs when the rules pass, before the submit if customFirst.
        /// </summary>
        public void Validate_And_Submit(WebControl ctl, string customFunction, bool customFirst)
        {
            if (_Page == null)
            {
                _Page = ctl.Page;
            }
            ctl.Attributes["onclick"] = "if (!ValidateAndSubmit(this, '" + customFunction + "', " + (customFirst ? "true" : "false") + ")) return false;";
        }

        // Page code reaches the helper methods through the BasePage.Validations property.
        public InputRule Validate(WebControl ctl, string title)
        {
            return InputValidatorHelper.Validate(ctl, title);
        }

        public void Validate_Submit(WebControl ctl)
        {
            Validate_And_Submit(ctl);
        }

        public InputRule Validate_Index(WebControl ctl, int minIndex, string title)
        {
            return InputValidatorHelper.Validate_Index(ctl, minIndex, title);
        }
    }
}
