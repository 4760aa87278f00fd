using System;

namespace GARLENOR.Logger.Client
{
    /// <summary>
    /// Public contract of EventSender. EventSender.INSTANCE can be set to any implementation.
    /// </summary>
    public interface IEventSender
    {
        /// <summary>
        /// In EventSender, this is raised when a result asks for configuration. The files the
        /// handler returns are uploaded when there is at least one.
        /// </summary>
        event RequestConfigEventHandler RequestConfigEvent;

        /// <summary>
        /// Send nightly "IsAlive" (health check) signal. This is not the real event and can be left out if service is not serviced 24/7. If not sent alerts are not sent and lights on web page will be gray because service might be down.
        /// </summary>
        /// <returns>True, if web service was accessed and event was reported.</returns>
        bool SendIsAlive();

        /// <summary>
        /// Reports event to monitoring tool. Event is saved to CSV or EventLog if service is down or internet problems.
        /// </summary>
        /// <param name="e">Event, which cannot be null and has to have message.</param>
        /// <returns>True, if web service was accessed and event was sent.</returns>
        bool ReportEvent(Event e);

        /// <summary>
        /// Reports exception event to monitoring tool. Event is saved to CSV or EventLog if service is down or internet problems.
        /// </summary>
        /// <param name="eventException">Exception event, which cannot be null and has to have exception.</param>
        /// <returns>True, if web service was accessed and event was sent.</returns>
        bool ReportException(ExceptionEvent eventException);

        /// <summary>
        /// Reports ending of a day (business day or program start day).
        /// </summary>
        /// <param name="summary">String, which will be shown as comment in monitoring tool.</param>
        bool ReportSummary(string summary);

        /// <summary>
        /// Sends reports, that could not be sent when create. If they where appended to existing file or eventlog.
        /// This is automatically called when you create event if connection is up.
        /// </summary>
        /// <returns>True, if web service was accessed and all events where sent and reading directory can continue.</returns>
        bool SendPreviousEvents();
    }
}
