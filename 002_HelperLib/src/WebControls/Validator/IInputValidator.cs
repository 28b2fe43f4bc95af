#pragma warning disable 1591
namespace HelperLib.WebControls.Validator
{
    /// <summary>
    /// A page that holds input validation rules.
    /// </summary>
    public interface IInputValidator
    {
        InputValidations Validations { get; }
    }
}
