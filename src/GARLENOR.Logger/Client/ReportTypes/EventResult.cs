/*
 * Holds the outcome of one report: whether it was processed, whether a config was requested, and
 * whether the event quota was exceeded.
 */
namespace GARLENOR.Logger.Client
{
    internal class EventResult
    {
        public bool Processed { get; private set; }

        public bool RequestConfig { get; private set; }

        public bool EventQuotaExceed { get; private set; }

        /// <summary>
        /// The optional flags default to false, so new EventResult(true) means processed with
        /// neither flag set.
        /// </summary>
        public EventResult(bool successfulRequest, bool requestConfig = false, bool eventQuotaExceed = false, bool noInternetConnection = false)
        {
            Processed = successfulRequest;
            RequestConfig = requestConfig;
            EventQuotaExceed = eventQuotaExceed;
        }
    }
}
