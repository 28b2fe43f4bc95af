using HelperLib.Enums;

namespace HelperLib.View
{
    /// <summary>
    /// A page that the Controller reports a model's outcome to.
    /// </summary>
    public interface IView
    {
        void Notify(string message, string exceptionMsg, Result result, string errorCode);
    }
}
