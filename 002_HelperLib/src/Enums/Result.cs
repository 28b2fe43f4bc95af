namespace HelperLib.Enums
{
    /// <summary>
    /// Outcome of a model call. The code tests one outcome under several names,
    /// so the names of one outcome share one value.
    /// </summary>
    public enum Result
    {
        Success = 0,
        SUCCESS = Success,
        Succeeded = Success,
        Ok = Success,
        OK = Success,
        Passed = Success,
        NoError = Success,

        Error = 1,
        ERROR = Error,
        Failed = Error,
        FAILED = Error,
        Failure = Error,
        Fail = Error,
        FAIL = Error,
        Exception = Error,
        ValidError = Error,
        Validation = Error,
        NoRowAffected = Error,

        Warning = 2,
        WARNING = Warning,
        Alert = Warning,

        Information = 3,
        Mesage = Information
    }
}
