/*
 * Messages of M_ApplicationResources; ModelTagConstants.T0 marks where the component's message goes.
 */
namespace TdsBAL.MessageConstants
{
    public static class ModelErrorMsgs
    {
        public const string NotApplicable = "Feature not applicable: " + ModelTagConstants.T0;
        public const string NotActive = "Feature not active: " + ModelTagConstants.T0;
    }
}
