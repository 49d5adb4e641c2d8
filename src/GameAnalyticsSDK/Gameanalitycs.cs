/*
 * Defines enums for error severity, progression status, resource flow direction and gender, each
 * with Undefined at 0. Only GAGender sets its numbers explicitly; the others count up in
 * declaration order.
 */
namespace GameAnalyticsSDK
{

    public enum GAErrorSeverity
    {
        Undefined,
        Debug,
        Info,
        Warning,
        Error,
        Critical
    };
}
namespace GameAnalyticsSDK
{

    public enum GAProgressionStatus
    {
        Undefined,
        Start,
        Complete,
        Fail
    };
}
namespace GameAnalyticsSDK
{

    public enum GAResourceFlowType
    {
        Undefined,
        Source,
        Sink
    };
}
namespace GameAnalyticsSDK
{

    public enum GAGender
    {
        Undefined = 0,
        male = 1,
        female = 2
    };
}
