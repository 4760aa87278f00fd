/*
 * Severity levels for events, stored as int in ReportEventInfo.EventType.
 */
namespace GARLENOR.Logger.Client
{
    public enum EventType : short
    {
        INTERNAL = 0,
        ERROR = 1,
        WARNING = 2,
        INFORMATION = 3,
        DEBUG = 4
    }
}
